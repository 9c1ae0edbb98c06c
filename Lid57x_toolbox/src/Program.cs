using System;
using System.Windows.Forms;

namespace Lid57x_toolbox
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles(); 
            // SetCompatibleTextRenderingDefault must run before any window is created, or it
            // throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Toolbox toolbox = new Toolbox();
            // Without a readable language file the toolbox has shown its message and closed itself.
            if (!toolbox.IsDisposed)
            {
                Application.Run(toolbox);
            }
        }
    }
}
