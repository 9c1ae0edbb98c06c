/*
 * Runs a tool's executable on a BackgroundWorker so the caller never waits for it. ToolOpened is
 * raised from the worker thread once the process starts. ToolClosed is raised from
 * RunWorkerCompleted after the process exits, also when starting it threw.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Lid57x_toolbox
{
    internal class ToolEventArgs : EventArgs
    {
        public Tool Tool { get; set; }
        public ToolEventArgs(Tool tool)
        {
            Tool = tool;
        }
    }

    internal class ToolboxController
    {
        public event EventHandler<ToolEventArgs> ToolOpened;

        public event EventHandler<ToolEventArgs> ToolClosed;

        public void OpenTool(Tool tool)
        {
           
            var worker = new BackgroundWorker();

            worker.DoWork += (s, e) =>
            {

                
                // With shell execution off, FileName must name an executable directly; no streams
                // are redirected.
                using (var process = new Process
                {
                    StartInfo =
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        RedirectStandardInput = false,
                        CreateNoWindow = false,
                        FileName = tool.Filename
                    }
                })
                {
                    process.Start();

                    // Runs on the worker thread, so handlers touching controls must marshal
                    // themselves.
                    if (ToolOpened != null)
                        ToolOpened(this, new ToolEventArgs(tool));
                    process.WaitForExit();
                }
            };

            worker.RunWorkerCompleted += (s, e) =>
            {
                if (ToolClosed != null)
                    ToolClosed(this, new ToolEventArgs(tool));
            };

            worker.RunWorkerAsync();
        }
    }
}
