using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Tests.GenericRfid
{
    /// <summary>
    /// Starts the simulated reader for a test: a socat pseudo-terminal pair and ReaderDevice.exe
    /// (stubs/ReaderDevice) serving the device end, with a temporary reader description file.
    /// Dispose stops both (the reader removes its registration) and deletes the files.
    /// </summary>
    public static class SimulatedReader
    {
        [DllImport("libc")]
        private static extern int kill(int pid, int signal);

        /// <summary>
        /// The lines of an example reader file in stubs/readers (e.g. "l575.txt").
        /// </summary>
        public static string[] Example(string name)
        {
            string dir = Path.GetDirectoryName(typeof(SimulatedReader).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs", "readers")))
                dir = Path.GetDirectoryName(dir);
            return File.ReadAllLines(Path.Combine(dir, "stubs", "readers", name));
        }

        /// <summary>
        /// A reader described by these lines; its port is Session.PortName.
        /// </summary>
        public static Session Start(params string[] readerLines)
        {
            return new Session(readerLines, false);
        }

        /// <summary>
        /// The same, registered in the Mono registry (MONO_REGISTRY_PATH) as a plugged-in USB reader.
        /// </summary>
        public static Session StartRegistered(params string[] readerLines)
        {
            return new Session(readerLines, true);
        }

        /// <summary>
        /// A port with no reader on it: nothing answers.
        /// </summary>
        public static Session StartWithoutReader()
        {
            return new Session(null, false);
        }

        public sealed class Session : IDisposable
        {
            private readonly string dir = Path.Combine(Path.GetTempPath(), "simreader-" + Guid.NewGuid().ToString("N"));
            private readonly Process socat;
            private readonly Process device;

            internal Session(string[] readerLines, bool register)
            {
                Directory.CreateDirectory(this.dir);
                this.PortName = Path.Combine(this.dir, "ttyACM0");
                this.ReaderFile = Path.Combine(this.dir, "reader.txt");
                string deviceEnd = Path.Combine(this.dir, "reader-dev");
                if (readerLines != null)
                    File.WriteAllLines(this.ReaderFile, readerLines);

                this.socat = Process.Start(new ProcessStartInfo("socat",
                    "pty,raw,echo=0,link=" + this.PortName + " pty,raw,echo=0,link=" + deviceEnd) { UseShellExecute = false });
                for (int i = 0; i < 100 && !(File.Exists(this.PortName) && File.Exists(deviceEnd)); i++)
                    Thread.Sleep(50);

                string exe = Path.Combine(Path.GetDirectoryName(typeof(SimulatedReader).Assembly.Location), "ReaderDevice.exe");
                ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + exe + "\" " + deviceEnd + (register ? " " + this.PortName : ""))
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                start.EnvironmentVariables["READER_FILE"] = this.ReaderFile;
                ManualResetEvent ready = new ManualResetEvent(false);
                this.device = new Process { StartInfo = start };
                this.device.OutputDataReceived += (sender, e) =>
                {
                    if (e.Data != null && e.Data.StartsWith("reader on"))
                        ready.Set();
                };
                this.device.ErrorDataReceived += (sender, e) => { };
                this.device.Start();
                this.device.BeginOutputReadLine();
                this.device.BeginErrorReadLine();
                if (!ready.WaitOne(10000))
                    throw new InvalidOperationException("The simulated reader did not start.");
            }

            /// <summary>
            /// The program end of the line: the port name to open.
            /// </summary>
            public string PortName { get; private set; }

            /// <summary>
            /// The reader description file (READER_FILE of the simulated reader).
            /// </summary>
            public string ReaderFile { get; private set; }

            /// <summary>
            /// A tag scanned, "[TT ]ID"; an empty text presses the scan button with no tag.
            /// </summary>
            public void Scan(string typed)
            {
                this.device.StandardInput.WriteLine(typed);
                this.device.StandardInput.Flush();
            }

            /// <summary>
            /// The value of a key in the reader file now ("" when absent).
            /// </summary>
            public string Get(string key)
            {
                return this.GetAll(key).DefaultIfEmpty("").First();
            }

            public string[] GetAll(string key)
            {
                return File.ReadAllLines(this.ReaderFile).Where(line => line.StartsWith(key + "=")).Select(line => line.Substring(key.Length + 1)).ToArray();
            }

            /// <summary>
            /// Unplugs the reader: stops it (it removes its registration) and the line.
            /// </summary>
            public void Dispose()
            {
                foreach (Process process in new[] { this.device, this.socat })
                {
                    if (!process.HasExited)
                    {
                        kill(process.Id, 15);
                        if (!process.WaitForExit(5000))
                            process.Kill();
                    }
                    process.Dispose();
                }
                Directory.Delete(this.dir, true);
            }
        }
    }
}
