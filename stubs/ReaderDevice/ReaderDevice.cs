// Stand-in for the reader itself: a handheld RFID reader (LID/KID573/575, GR252, LID574, LID674) on USB,
// seen by the PC as a USB CDC serial port. It serves the reader's ASCII protocol on the device end of a
// socat pseudo-terminal pair; the programs open the other end as their COM port:
//
//   socat -d -d pty,raw,echo=0,link=/tmp/ttyACM0 pty,raw,echo=0,link=/tmp/reader-dev &
//   cp stubs/readers/gr252.txt /tmp/reader.txt
//   READER_FILE=/tmp/reader.txt MONO_REGISTRY_PATH=$PWD/out/registry \
//       mono out/stubs/ReaderDevice.exe /tmp/reader-dev /tmp/ttyACM0
//
// Arguments: the device end, then (optional) the program end, which it registers in the (Mono) registry
// as the Windows usbser driver lists a plugged-in reader: a value of HKLM\SYSTEM\CurrentControlSet\
// Services\usbser\Enum (plus Count) naming USB\VID_306A&PID_6004\SIM<process id>, whose
// Enum\...\Device Parameters\PortName is that port. The registration goes on exit (end of the line,
// Ctrl-C, SIGTERM). Each line typed on standard input is a scanned tag, "[TT ]ID" (TT: tag type in hex,
// 01 when left out); an empty line is the scan button pressed with no tag.
//
// It answers from the reader description file named by READER_FILE (no file: no reader, no answer),
// read again for every command, and writes changes back into it. Commands end in "\r" (a "\n" after it
// is skipped); each reply is one line: the command's echo, the value, "OK", "\r"; "<letter>NO" when the
// reader refuses the command; "Qxx" (software trigger): Reader.StartTrigger. Keys besides version= and
// expmodule= (stubs/HistoryExtractor):
//   config=     57x: 28 hex digits (14 bytes; byte 1 0x80 codes to COM, 0x40 custom names on, 0x10 send
//               the custom name; byte 6 0x04 no checksum; byte 8 0x20 no tag type, 0x40 HID, 0x02
//               expansion module). GR252/LID574/LID674: 20 hex digits (byte 2 0x80 custom names on;
//               byte 5 0x80 USB CDC, 0x40 USB HID, 0x20 BLE). "C" reads it, "c<hex>" writes it.
//               LID650/665 ("L650665" in the version): 2 hex digits (0x20 codes to COM, 0x40 checksum),
//               read by "C3", written by "c3<hex>".
//   name=       a stored custom name, "TT,ID,Name" (one line each; "S" lists, "s..." adds, "E" erases)
//   GR252/LID574/LID674 only (the settings wizard's commands):
//   bootloader= "VB" text;  codesum= "VC" text after "VCS" (1.0.0);  serial= "G" text
//   codelist=   "U": 4 hex digits, the tag types the reader supports;  readlist= "CR"/"cR": 4 hex digits
//   timesett=   "CT"/"cT": 8 hex digits (12 from firmware 1.06)
//   format.lcd=, format.cdc=, format.hid=, format.ble=   "FL"/"fL"... format strings (%t %I %r ...);
//               format.cdc is how a tag goes to the COM port (default %t%M%I%r)
//   memsize=, memused=   "A": memory size and bytes used (decimal)
//   clock=      the reader's clock, "yyyy-MM-dd HH:mm:ss" (as stubs/HistoryExtractor reads it), set by "dssmmhhDDMMYY"
//   battery=low  the software trigger "Qxx" is refused with "QBATTERY"
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Mono.Unix;
using Mono.Unix.Native;

namespace ReaderDevice
{
    internal static class Program
    {
        private const string UsbserEnum = @"SYSTEM\CurrentControlSet\Services\usbser\Enum";
        private const string DeviceEnum = @"SYSTEM\CurrentControlSet\Enum\";

        private static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: ReaderDevice.exe <device end of the line> [<port name to register>]");
                return 2;
            }
            SerialPort line = new SerialPort(args[0]) { NewLine = "\r" };
            line.Open();
            object writing = new object();
            Reader reader = new Reader(text =>
            {
                Console.WriteLine("-> " + text.Replace("\r", "\\r").Replace("\n", "\\n"));
                lock (writing)
                {
                    line.Write(text);
                }
            });
            string instance = args.Length > 1 && ReaderFile.Load() != null ? Register(args[1]) : null;

            new Thread(() =>
            {
                UnixSignal.WaitAny(new[] { new UnixSignal(Signum.SIGINT), new UnixSignal(Signum.SIGTERM) });
                line.Close();
            }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                string typed;
                while ((typed = Console.ReadLine()) != null)
                    reader.Scan(typed);
            }) { IsBackground = true }.Start();

            Console.WriteLine("reader on " + args[0] + (instance == null ? "" : " (registered as " + instance + ")"));
            try
            {
                while (true)
                {
                    string command = line.ReadLine().Trim('\n');
                    Console.WriteLine("<- " + command);
                    reader.Command(command);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is InvalidOperationException)
            {
                // the line is gone (socat has stopped), or closed on Ctrl-C or SIGTERM
            }
            Unregister(instance);
            return 0;
        }

        private static string Register(string portName)
        {
            string instance = @"USB\VID_306A&PID_6004\SIM" + Process.GetCurrentProcess().Id;
            using (RegistryKey parameters = Registry.LocalMachine.CreateSubKey(DeviceEnum + instance + @"\Device Parameters"))
            {
                parameters.SetValue("PortName", portName);
            }
            using (RegistryKey devices = Registry.LocalMachine.CreateSubKey(UsbserEnum))
            {
                int index = 0;
                while (devices.GetValue(index.ToString()) != null)
                    index++;
                devices.SetValue(index.ToString(), instance);
                SetCount(devices);
            }
            return instance;
        }

        private static void Unregister(string instance)
        {
            if (instance == null)
                return;
            using (RegistryKey devices = Registry.LocalMachine.CreateSubKey(UsbserEnum))
            {
                foreach (string name in devices.GetValueNames().Where(name => instance.Equals(devices.GetValue(name))).ToList())
                    devices.DeleteValue(name);
                SetCount(devices);
            }
            Registry.LocalMachine.DeleteSubKeyTree(DeviceEnum + instance, false);
        }

        private static void SetCount(RegistryKey devices)
        {
            devices.SetValue("Count", devices.GetValueNames().Count(name => name != "Count" && name != "NextInstance"), RegistryValueKind.DWord);
            devices.Flush();
        }
    }
}
