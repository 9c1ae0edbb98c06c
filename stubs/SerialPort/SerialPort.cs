// Stand-in for System.IO.Ports.SerialPort, SerialDataReceivedEventArgs and SerialDataReceivedEventHandler
// (System.dll). Mono's SerialPort never raises DataReceived and cannot open a pseudo-terminal, and the
// suite's serial code (Generic_RFID's Communicator, LID57x_ASCII_Bootloader's UsbCdcCommunication) depends on that event. This source is
// compiled into each assembly that uses the type (it wins over System.dll's, warning CS0436) and holds
// only the members those files use. The port name is a device path: /dev/ttyACM0, or the program end of
// a socat pseudo-terminal pair such as /tmp/ttyACM0 (stubs/ReaderDevice). The port is opened as a file in
// raw mode, a thread reads it and DataReceived is raised on an event thread, as the framework does.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    internal delegate void SerialDataReceivedEventHandler(object sender, SerialDataReceivedEventArgs e);

    // Public because a public handler of the code takes it (Generic_RFID's Communicator.DataReceived).
    public class SerialDataReceivedEventArgs : EventArgs
    {
        internal SerialDataReceivedEventArgs()
        {
        }
    }

    internal class SerialPort : IDisposable
    {
        private const int O_RDWR = 2;
        private const int O_NOCTTY = 0x100;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);
        [DllImport("libc")]
        private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, byte[] buffer, IntPtr count);
        [DllImport("libc")]
        private static extern int poll([In, Out] PollFd[] fds, uint count, int timeout);
        [DllImport("libc")]
        private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")]
        private static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")]
        private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")]
        private static extern int tcflush(int fd, int queue);

        private readonly List<byte> received = new List<byte>();
        private int fd = -1;
        private Thread readThread;
        private bool dataArrived;
        private int generation;
        private bool gone;

        public event SerialDataReceivedEventHandler DataReceived;

        public SerialPort(string portName)
        {
            this.PortName = portName;
        }

        public string PortName { get; private set; }

        public string NewLine { get; set; } = "\n";

        public bool IsOpen
        {
            get { return this.fd >= 0; }
        }

        public int BytesToRead
        {
            get { lock (this.received) { return this.received.Count; } }
        }

        /// <summary>
        /// The serial devices of this machine: USB CDC (ttyACM), USB serial (ttyUSB) and built-in ports (ttyS).
        /// </summary>
        public static string[] GetPortNames()
        {
            return new[] { "ttyACM*", "ttyUSB*", "ttyS*" }
                .SelectMany(pattern => Directory.GetFiles("/dev", pattern).OrderBy(name => name.Length).ThenBy(name => name))
                .ToArray();
        }

        public void Open()
        {
            if (this.IsOpen)
                throw new InvalidOperationException("The port is already open.");
            int handle = open(this.PortName, O_RDWR | O_NOCTTY);
            if (handle < 0)
                throw new IOException("The port '" + this.PortName + "' does not exist.");
            byte[] termios = new byte[256];
            if (tcgetattr(handle, termios) == 0)
            {
                cfmakeraw(termios);
                tcsetattr(handle, 0, termios);
            }
            // Like a freshly opened device, the port holds nothing that arrived before it was opened.
            tcflush(handle, 0);
            int current;
            lock (this.received)
            {
                this.received.Clear();
                this.dataArrived = false;
                this.gone = false;
                this.fd = handle;
                current = ++this.generation;
            }
            this.readThread = new Thread(() => this.ReadLoop(handle, current)) { IsBackground = true, Name = "SerialPort read " + this.PortName };
            this.readThread.Start();
            new Thread(() => this.EventLoop(current)) { IsBackground = true, Name = "SerialPort events " + this.PortName }.Start();
        }

        public void Close()
        {
            int handle = this.fd;
            if (handle < 0)
                return;
            this.fd = -1;
            lock (this.received)
            {
                this.generation++;
                Monitor.PulseAll(this.received);
            }
            if (Thread.CurrentThread != this.readThread)
                this.readThread.Join();
            close(handle);
        }

        public void Dispose()
        {
            this.Close();
        }

        public void Write(string text)
        {
            if (!this.IsOpen)
                throw new InvalidOperationException("The port is closed.");
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            int done = 0;
            while (done < bytes.Length)
            {
                byte[] rest = bytes.Skip(done).ToArray();
                int count = (int)write(this.fd, rest, (IntPtr)rest.Length);
                if (count <= 0)
                    throw new IOException("Writing to '" + this.PortName + "' failed.");
                done += count;
            }
        }

        public void WriteLine(string text)
        {
            this.Write(text + this.NewLine);
        }

        /// <summary>
        /// Waits until NewLine has arrived and returns the text before it (without the NewLine).
        /// </summary>
        public string ReadLine()
        {
            lock (this.received)
            {
                while (true)
                {
                    string text = Encoding.ASCII.GetString(this.received.ToArray());
                    int end = text.IndexOf(this.NewLine, StringComparison.Ordinal);
                    if (end >= 0)
                    {
                        this.received.RemoveRange(0, end + this.NewLine.Length);
                        return text.Substring(0, end);
                    }
                    if (!this.IsOpen)
                        throw new InvalidOperationException("The port is closed.");
                    if (this.gone)
                        throw new IOException("The device on '" + this.PortName + "' is gone.");
                    Monitor.Wait(this.received);
                }
            }
        }

        public string ReadExisting()
        {
            lock (this.received)
            {
                string text = Encoding.ASCII.GetString(this.received.ToArray());
                this.received.Clear();
                return text;
            }
        }

        private void ReadLoop(int handle, int current)
        {
            PollFd[] fds = { new PollFd { fd = handle, events = POLLIN } };
            byte[] buffer = new byte[4096];
            while (this.generation == current)
            {
                fds[0].revents = 0;
                if (poll(fds, 1, 50) <= 0)
                    continue;
                int count = (int)read(handle, buffer, (IntPtr)buffer.Length);
                if (count <= 0)
                {
                    // The device is gone (the other end of the line was closed).
                    lock (this.received)
                    {
                        this.gone = true;
                        Monitor.PulseAll(this.received);
                    }
                    break;
                }
                lock (this.received)
                {
                    this.received.AddRange(buffer.Take(count));
                    this.dataArrived = true;
                    Monitor.PulseAll(this.received);
                }
            }
        }

        private void EventLoop(int current)
        {
            while (true)
            {
                lock (this.received)
                {
                    while (!this.dataArrived && this.generation == current)
                        Monitor.Wait(this.received);
                    if (this.generation != current)
                        return;
                    this.dataArrived = false;
                }
                this.DataReceived?.Invoke(this, new SerialDataReceivedEventArgs());
            }
        }
    }
}
