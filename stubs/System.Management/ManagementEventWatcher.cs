// Stand-in for WMI event watching of System.Management (System.Management.dll), whose
// ManagementEventWatcher throws NotImplementedException under Mono. Only the members that
// LID57x_ASCII_Bootloader's UsbCdcCommunication uses: ManagementEventWatcher(query), EventArrived, Start, Stop.
// Instead of WMI it polls the USB CDC devices registered in the (Mono) registry, where the
// Windows usbser driver lists them and the reader stand-in (stubs/ReaderDevice) registers itself:
// the values of HKLM\SYSTEM\CurrentControlSet\Services\usbser\Enum (device instance IDs) and each
// device's Enum\<id>\Device Parameters\PortName. It polls every n seconds of the query's "WITHIN n"
// and raises EventArrived, on its own thread, each time that set of devices has changed.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Win32;

namespace System.Management
{
    public delegate void EventArrivedEventHandler(object sender, EventArrivedEventArgs e);

    public class EventArrivedEventArgs : EventArgs
    {
        internal EventArrivedEventArgs()
        {
        }
    }

    public class ManagementEventWatcher
    {
        private const string UsbserEnumKey = @"SYSTEM\CurrentControlSet\Services\usbser\Enum";

        private readonly int pollMilliseconds = 1000;
        private Thread pollThread;
        private volatile bool running;

        public event EventArrivedEventHandler EventArrived;

        public ManagementEventWatcher(string query)
        {
            Match within = Regex.Match(query ?? "", @"\bWITHIN\s+([0-9.]+)", RegexOptions.IgnoreCase);
            if (within.Success)
            {
                this.pollMilliseconds = (int)(double.Parse(within.Groups[1].Value, Globalization.CultureInfo.InvariantCulture) * 1000);
            }
        }

        public void Start()
        {
            if (this.running)
            {
                return;
            }
            this.running = true;
            string known = ReadUsbCdcDevices();
            this.pollThread = new Thread(() =>
            {
                while (this.running)
                {
                    Thread.Sleep(this.pollMilliseconds);
                    string current = ReadUsbCdcDevices();
                    if (this.running && current != known)
                    {
                        known = current;
                        this.EventArrived?.Invoke(this, new EventArrivedEventArgs());
                    }
                }
            });
            this.pollThread.IsBackground = true;
            this.pollThread.Name = "ManagementEventWatcher";
            this.pollThread.Start();
        }

        public void Stop()
        {
            this.running = false;
        }

        /// <summary>
        /// One line per registered device, "instance id=port name", sorted, so that any plug,
        /// unplug or port change gives a different text.
        /// </summary>
        private static string ReadUsbCdcDevices()
        {
            List<string> devices = new List<string>();
            try
            {
                using (RegistryKey usbEnum = Registry.LocalMachine.OpenSubKey(UsbserEnumKey, false))
                {
                    if (usbEnum != null)
                    {
                        foreach (string valueName in usbEnum.GetValueNames())
                        {
                            string id = Convert.ToString(usbEnum.GetValue(valueName));
                            string port = "";
                            using (RegistryKey parameters = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Enum\" + id + @"\Device Parameters", false))
                            {
                                if (parameters != null)
                                {
                                    port = Convert.ToString(parameters.GetValue("PortName"));
                                }
                            }
                            devices.Add(id + "=" + port);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // A registry being rewritten by the device's driver is read again on the next poll.
            }
            devices.Sort(StringComparer.Ordinal);
            return string.Join("\n", devices);
        }
    }
}
