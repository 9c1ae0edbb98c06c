using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;


/// <summary>
/// Class for USB CDC (serial) communication with embedded device
/// </summary>
class UsbCdcCommunication
{
    /// <summary>
    /// Vendor and product id in a pair
    /// </summary>
    public class UsbCdcVidPid
    {
        public UsbCdcVidPid(string vendorId, string productId)
        {
            vid = vendorId;
            pid = productId;
        }

        public string vid { get; set; }
        public string pid { get; set; }

        public string vidpid()
        {
            return "VID_" + vid + "&PID_" + pid;
        }
    }

    private class ComportNameAndVidPid
    {
        public string PortName { get; set; }
        public string VidPid { get; set; }

        public ComportNameAndVidPid()
        {

        }

        public ComportNameAndVidPid(string portName)
        {
            PortName = portName;
        }

        public ComportNameAndVidPid(string portName, string vidPid)
        {
            PortName = portName;
            VidPid = vidPid;
        }
    }

    /// <summary>
    /// Vendor and product ids for the communication sense
    /// </summary>
    private UsbCdcVidPid[] m_senseList = new UsbCdcVidPid[] { };
    /// <summary>
    /// USB device events listener
    /// </summary>
    private static ManagementEventWatcher m_usbWatcher = null;

    /// <summary>
    /// Serial ports associated with the USB device
    /// </summary>
    private System.Collections.Generic.List<SerialPort> m_connectedPorts = new System.Collections.Generic.List<SerialPort>();

    private string m_lastCommand = "";

    /// <summary>
    /// Default constructor without sense definitions
    /// </summary>
    public UsbCdcCommunication()
    {
    }

    /// <summary>
    /// Constructor with sense definitions
    /// </summary>
    /// <param name="senseList">List of vendor and product id pairs</param>
    public UsbCdcCommunication(System.Collections.Generic.List<UsbCdcVidPid> senseList)
    {
        // The list is copied into an array, so later changes to the caller's list have no effect.
        m_senseList = senseList.ToArray();
    }

    /// <summary>
    /// Start listening the device and comport changes
    /// </summary>
    public void Start()
    {
        StartWatcher();
    }

    /// <summary>
    /// Stop listening the device and comport changes
    /// </summary>
    public void Stop()
    {
        // Only valid after Start. The watcher is static, so it is shared by every instance.
        m_usbWatcher.Stop();
        m_usbWatcher.EventArrived -= new EventArrivedEventHandler(deviceChangeDetected);
    }

    /// <summary>
    /// Add a change listener for the system and detect the changes for events
    /// </summary>
    private void StartWatcher()
    {
        GetCurrentCdcComports();

        // WITHIN 1 makes WMI poll once a second for any creation, deletion or change of a USB hub
        // instance.
        m_usbWatcher = new ManagementEventWatcher("SELECT * FROM __InstanceOperationEvent WITHIN 1 WHERE TargetInstance ISA 'Win32_USBHub'");
        m_usbWatcher.EventArrived += new EventArrivedEventHandler(deviceChangeDetected);

        // Runs one pass before events start, so devices already plugged in are picked up and
        // reported.
        deviceChangeDetected(null, null);

        m_usbWatcher.Start();
    }

    /// <summary>
    /// Event on adding a new device
    /// </summary>
    /// <param name="numberOfDevices">Current number of devices</param>
    /// <param name="lastAddedPortNames">List of port names of added devices</param>
    public delegate void AddCdcDevice(int numberOfDevices, string[] lastAddedPortNames);
    public event AddCdcDevice OnAddCdcDevice;

    /// <summary>
    /// Event on remove a device
    /// </summary>
    /// <param name="numberOfDevices">Current number of devices</param>
    /// <param name="removedPortNames">List of port names of removed devices</param>
    public delegate void RemoveCdcDevice(int numberOfDevices, string[] removedPortNames);
    public event RemoveCdcDevice OnRemoveCdcDevice;

    public delegate void NoCdcDevice();
    public event NoCdcDevice OnNoCdcDevice;

    /// <summary>
    /// Logic for the device change event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void deviceChangeDetected(object sender, EventArrivedEventArgs e)
    {
        // Gives the driver time to record the new COM port in the registry before it is read.
        Thread.Sleep(500);
        
        Application.DoEvents();
        // The starting count is compared at the end to decide which event to raise.
        int currentConnectedCount = m_connectedPorts.Count;

        System.Collections.Generic.List<string> removedList = new System.Collections.Generic.List<string>();
        System.Collections.Generic.List<string> addedList = new System.Collections.Generic.List<string>();

        // The list is locked while ports are closed, removed and opened again, so SendData on another
        // thread waits for the end of this pass.
        lock (m_connectedPorts)
        {
            // A Close that throws is taken to mean the device is gone.
            for (int i = 0; i < m_connectedPorts.Count; i++)
            {
                try
                {
                    m_connectedPorts[i].Close();
                }
                catch
                {
                    removedList.Add(m_connectedPorts[i].PortName);

                    m_connectedPorts[i].DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                    // The next port moves to index i, so i is taken again.
                    m_connectedPorts.RemoveAt(i--);
                }
            }

            ComportNameAndVidPid[] portNames = GetCurrentCdcComports();

            if (portNames.Length != m_connectedPorts.Count)
            {
                if (m_connectedPorts.Count < portNames.Length)
                {
                    foreach (ComportNameAndVidPid cpn in portNames)
                    {
                        bool exists = false;

                        for (int a = 0; a < m_connectedPorts.Count; a++)
                        {
                            if (cpn.PortName == m_connectedPorts[a].PortName)
                            {
                                exists = true;
                            }
                        }

                        if (!exists)
                        {
                            SerialPort p = new SerialPort(cpn.PortName);

                            m_connectedPorts.Add(p);
                            p.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);

                            addedList.Add(cpn.PortName);
                        }
                    }
                }
                else if (m_connectedPorts.Count > portNames.Length)
                {
                    // The ports that are no longer found are the removed ones.
                    for (int a = m_connectedPorts.Count - 1; a >= 0; a--)
                    {
                        if (!portNames.Any(cpn => cpn.PortName == m_connectedPorts[a].PortName))
                        {
                            removedList.Add(m_connectedPorts[a].PortName);
                            m_connectedPorts[a].Close();
                            m_connectedPorts[a].DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
                            m_connectedPorts.RemoveAt(a);
                        }
                    }
                }
            }

            // Ports that cannot be opened are dropped from the list.
            for (int i = 0; i < m_connectedPorts.Count; i++)
            {
                try
                {
                    if (!m_connectedPorts[i].IsOpen)
                    {
                        m_connectedPorts[i].Open();
                    }
                }
                catch
                {
                    // The next port moves to index i, so i is taken again.
                    m_connectedPorts.RemoveAt(i--);
                }
            }
        }

        // Order matters: an empty list always raises the no-device event, even when ports were
        // removed. When the count is unchanged, no event is raised.
        if (m_connectedPorts.Count == 0)
        {
            if (OnNoCdcDevice != null)
            {
                OnNoCdcDevice();
            }
        } 
        else if (currentConnectedCount > m_connectedPorts.Count)
        {
            if (OnRemoveCdcDevice != null)
            {
                OnRemoveCdcDevice(m_connectedPorts.Count, removedList.ToArray());
            }
        }
        else if (currentConnectedCount < m_connectedPorts.Count)
        {
            if (OnAddCdcDevice != null)
            {
                OnAddCdcDevice(m_connectedPorts.Count, addedList.ToArray());
            }
        }
    }

    /// <summary>
    /// Event class for data received
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event</param>
    public delegate void DataReceived(object sender, SerialDataReceivedEventArgs e);
    public event DataReceived OnDataReceived;

    /// <summary>
    /// Send data received to the registered event handler
    /// </summary>
    /// <param name="sender">Event sender</param>
    /// <param name="e">Event</param>
    private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
    {
        if (OnDataReceived != null)
        {
            OnDataReceived(sender, e);
        }
    }

    /// <summary>
    /// Send data to all the connected ports
    /// </summary>
    /// <param name="data">Data string to send</param>
    public void SendData(string data)
    {
        // WriteLine appends the port's NewLine to the data. Every port in the list must be open;
        // the lock waits for a device change pass to end.
        m_lastCommand = data;
        lock (m_connectedPorts)
        {
            foreach (System.IO.Ports.SerialPort p in m_connectedPorts)
            {
                p.WriteLine(data);
            }
        }
    }

    /// <summary>
    /// Get the latest command string
    /// </summary>
    /// <returns>Last command</returns>
    public string GetLastCommand()
    {
        return m_lastCommand;
    }

    /// <summary>
    /// Get all connected CDC ports
    /// </summary>
    /// <returns>Array of port names with vid and pid pairs</returns>
    private ComportNameAndVidPid[] GetCurrentCdcComports()
    {
        System.Collections.Generic.List<ComportNameAndVidPid> portNamesAndVidPids = new System.Collections.Generic.List<ComportNameAndVidPid>();

        // The 64-bit registry view gives the same keys whether the process runs as 32-bit or
        // 64-bit.
        using (RegistryKey hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
        {
            using (var usbEnum = hklm.OpenSubKey(@"SYSTEM\CurrentControlset\Services\usbser\Enum", false))
            {
                if (usbEnum != null)
                {
                    // Each value under the usbser Enum key names a device instance handled by that
                    // driver. The name is uppercased because the VID/PID prefix comparison is
                    // case-sensitive.
                    foreach (string valueName in usbEnum.GetValueNames())
                    {
                        string connectionId = usbEnum.GetValue(valueName).ToString();
                        connectionId = connectionId.ToUpper();

                        // An empty sense list accepts every usbser device.
                        if (m_senseList.Length == 0)
                        {
                            string path = string.Format(@"SYSTEM\CurrentControlset\Enum\{0}\Device Parameters", connectionId);
                            using (RegistryKey currentUsbKey = hklm.OpenSubKey(path))
                            {
                                if (currentUsbKey != null)
                                {
                                    portNamesAndVidPids.Add(new ComportNameAndVidPid(currentUsbKey.GetValue("PortName").ToString(), connectionId));
                                }
                                // Skips the sense-list loop, which would have nothing to match
                                // anyway.
                                continue;
                            }
                        }

                        foreach (UsbCdcVidPid senseTargetUsb in m_senseList)
                        {
                            // Matches on the prefix only, so any interface or serial suffix after
                            // the PID is accepted.
                            if (connectionId.StartsWith("USB\\" + senseTargetUsb.vidpid()))
                            {
                                string path = string.Format(@"SYSTEM\CurrentControlset\Enum\{0}\Device Parameters", connectionId);
                                using (RegistryKey currentUsbKey = hklm.OpenSubKey(path))
                                {
                                    if (currentUsbKey != null)
                                    {
                                        portNamesAndVidPids.Add(new ComportNameAndVidPid(currentUsbKey.GetValue("PortName").ToString(), connectionId));
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    System.Console.WriteLine("key was NULL");
                }
            }
        }
        return portNamesAndVidPids.ToArray();
    }
}
