/*
 * Adds a COM-port connection bar to the vendor ribbon and keeps its buttons in step with a
 * connection model. The constructor builds the bar's items and wires their clicks: Refresh reloads
 * the port names, Connect passes the selected port to the model, and Disconnect calls
 * Disconnect(true). PostInitialize must run after the tabs exist, so the bar can be placed on the
 * panel of the chosen tab. A port pick, a refresh, a language switch and each model event all lead
 * to UpdateState, which recomputes every enabled flag and text from the model and selectedPort.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ApplicationShared.Interfaces;
using ApplicationShared.Resources;
using DevComponents.DotNetBar;
using TalneVo;
using TalneVo.Controls;

namespace ApplicationShared.Controls
{
    /// <summary>
    /// The ribbon of the reader programs: the vendor ribbon (logo, languages) with a connection bar
    /// on the tab at ConnectButtonTabIndex in Items. The bar picks a COM port (the names
    /// SerialPort.GetPortNames gives; Refresh reads them again) and connects or disconnects the
    /// model given to SetModel, whose ConnectionChanged and PropertyChanged it follows.
    /// </summary>
    public class ComportRibbonControl : CysavexIdRibbonControl
    {
        /// <summary>
        /// Null until SetModel runs; the click handlers use ?. so a Connect or Disconnect click
        /// before then does nothing.
        /// </summary>
        private IConnectionModel model;
        /// <summary>
        /// The port the user picked, or the first name found; null when no port exists, which keeps
        /// Connect disabled.
        /// </summary>
        private string selectedPort;

        private RibbonBar connectionBar;
        private ItemContainer portContainer;
        private ButtonItem btnComPort;
        private ButtonItem btnRefreshPorts;
        private ButtonItem btnConnect;
        private ButtonItem btnDisconnect;

        public ComportRibbonControl()
        {
            // AutoExpandOnClick opens the list of port sub-items that RefreshPorts fills.
            this.btnComPort = new ButtonItem { Name = "btnComPort", AutoExpandOnClick = true, ButtonStyle = eButtonStyle.ImageAndText };
            this.btnRefreshPorts = new ButtonItem { Name = "btnRefreshPorts", Image = Properties.Resources.refresh_small, ButtonStyle = eButtonStyle.ImageAndText };
            this.portContainer = new ItemContainer { Name = "portContainer", LayoutOrientation = eOrientation.Vertical };
            this.portContainer.SubItems.AddRange(new BaseItem[] { this.btnComPort, this.btnRefreshPorts });
            this.btnConnect = new ButtonItem { Name = "btnConnect", Image = Properties.Resources.network_connect_2, ImagePosition = eImagePosition.Top, FixedSize = new System.Drawing.Size(90, 90) };
            this.btnDisconnect = new ButtonItem { Name = "btnDisconnect", Image = Properties.Resources.network_disconnect_2, ImagePosition = eImagePosition.Top, FixedSize = new System.Drawing.Size(90, 90) };
            this.connectionBar = new RibbonBar { Name = "connectionBar", LicenseKey = DotNetBarInfo.LicenseKey, AutoOverflowEnabled = false, Left = 500 };
            this.connectionBar.Items.AddRange(new BaseItem[] { this.portContainer, this.btnConnect, this.btnDisconnect });

            this.btnRefreshPorts.Click += (s, e) => this.RefreshPorts();
            // selectedPort is read at click time, so the port the picker currently shows is the
            // one sent to the model.
            this.btnConnect.Click += (s, e) => this.model?.Connect(this.selectedPort);
            this.btnDisconnect.Click += (s, e) => this.model?.Disconnect(true);
            // After a language switch the bar's texts are read again from MyStrings in the new
            // culture.
            this.LanguageButtonClick += (s, e) => this.UpdateState();

            // Runs before any model is set, so UpdateState leaves Connect disabled until SetModel.
            this.RefreshPorts();
        }

        /// <summary>
        /// Index in Items of the ribbon tab that shows the connection bar.
        /// </summary>
        public int ConnectButtonTabIndex { get; set; }

        /// <summary>
        /// The model must not be null, since its events are subscribed at once; the final
        /// UpdateState shows its current state without waiting for an event.
        /// </summary>
        public void SetModel(IConnectionModel model)
        {
            this.model = model;
            this.model.ConnectionChanged += (s, e) => this.UpdateState();
            this.model.PropertyChanged += (s, e) => this.UpdateState();
            this.UpdateState();
        }

        public override void PostInitialize()
        {
            // If the index is past the end of Items, or that item is not a RibbonTabItem with a
            // panel, the bar is not added anywhere.
            RibbonTabItem tab = this.ConnectButtonTabIndex < this.Items.Count ? this.Items[this.ConnectButtonTabIndex] as RibbonTabItem : null;
            if (tab != null && tab.Panel != null)
            {
                tab.Panel.Controls.Add(this.connectionBar);
            }

            base.PostInitialize();
        }

        private void RefreshPorts()
        {
            string[] ports = SerialPort.GetPortNames();
            // The list is rebuilt from scratch, so ports that have disappeared are dropped.
            this.btnComPort.SubItems.Clear();
            foreach (string port in ports)
            {
                ButtonItem item = new ButtonItem { Text = port };
                // The foreach variable is fresh on each iteration, so each item's handler stores
                // its own port name.
                item.Click += (s, e) =>
                {
                    this.selectedPort = port;
                    this.UpdateState();
                };
                this.btnComPort.SubItems.Add(item);
            }

            // Keeps the user's choice while that port still exists. Example: selected "COM3",
            // ports now {"COM1", "COM4"}, so "COM1" is chosen; with no ports it becomes null.
            if (!ports.Contains(this.selectedPort))
            {
                this.selectedPort = ports.FirstOrDefault();
            }

            this.UpdateState();
        }

        /// <summary>
        /// Shows the model's state: while connected only Disconnect is enabled and the picker shows
        /// the model's port. Events from other threads are handled on the control's thread.
        /// </summary>
        private void UpdateState()
        {
            // Before the handle exists, BeginInvoke cannot be used, so the update runs on the
            // calling thread; afterwards a call from another thread is queued and returns without
            // waiting.
            if (this.IsHandleCreated && this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(this.UpdateState));
                return;
            }

            bool connected = this.model != null && this.model.IsConnected();
            // When not connected and no port is known, the picker shows an empty text.
            this.btnComPort.Text = connected ? this.model.GetPortName() : this.selectedPort ?? "";
            this.btnComPort.Enabled = this.btnRefreshPorts.Enabled = !connected;
            // Example: a model is set and disconnected but selectedPort is null, so Connect stays
            // disabled.
            this.btnConnect.Enabled = !connected && this.model != null && this.selectedPort != null;
            this.btnDisconnect.Enabled = connected;

            // These texts are fetched on every call, so they follow the current UI culture.
            this.connectionBar.Text = MyStrings.Instance.RibbonConnection;
            this.btnRefreshPorts.Text = MyStrings.Instance.RibbonRefresh;
            this.btnConnect.Text = MyStrings.Instance.RibbonConnect;
            this.btnDisconnect.Text = MyStrings.Instance.RibbonDisconnect;
        }
    }
}
