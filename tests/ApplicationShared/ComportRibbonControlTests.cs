using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using ApplicationShared.Controls;
using ApplicationShared.Interfaces;
using DevComponents.DotNetBar;
using Xunit;

namespace Tests.ApplicationShared
{
    public class ComportRibbonControlTests
    {
        /// <summary>A connection model that records the calls and reports the state they leave.</summary>
        private class RecordingModel : IConnectionModel
        {
            public readonly List<string> Calls = new List<string>();
            private string port;

            public event ConnectionChangedEventHandler ConnectionChanged;
            public event PropertyChangedEventHandler PropertyChanged;

            public string RfidFirmware { get { return null; } }

            public void Connect(string port)
            {
                this.Calls.Add("Connect " + port);
                this.port = port;
                // ConnectionChanged is raised after the port is stored, so a listener that reads
                // IsConnected and GetPortName already sees the new state.
                this.ConnectionChanged?.Invoke(this, EventArgs.Empty);
            }

            public void Disconnect()
            {
                // The parameterless form records "Disconnect False", so a test can tell it apart
                // from the button's "Disconnect True".
                this.Disconnect(false);
            }

            public void Disconnect(bool fromButton)
            {
                this.Calls.Add("Disconnect " + fromButton);
                this.port = null;
                this.ConnectionChanged?.Invoke(this, EventArgs.Empty);
            }

            /// <summary>
            /// Connected just means a port is stored; Disconnect clears it, so GetPortName then
            /// returns "".
            /// </summary>
            public bool IsConnected() { return this.port != null; }

            public string GetPortName() { return this.port ?? ""; }
        }

        private readonly ComportRibbonControl ribbon = new ComportRibbonControl { ConnectButtonTabIndex = 1 };
        private readonly RibbonPanel panel = new RibbonPanel();
        private readonly RecordingModel model = new RecordingModel();

        public ComportRibbonControlTests()
        {
            this.ribbon.Controls.Add(this.panel);
            this.ribbon.Items.AddRange(new BaseItem[] { new ApplicationButton(), new RibbonTabItem { Panel = this.panel } });
            this.ribbon.PostInitialize();
            this.ribbon.SetModel(this.model);
        }

        private ButtonItem Item(string name)
        {
            RibbonBar bar = this.panel.Controls.OfType<RibbonBar>().Single(b => b.Name == "connectionBar");
            // Only one level of sub items is searched; the port entries are sub items of
            // btnComPort.
            return bar.Items.Cast<BaseItem>().SelectMany(i => new[] { i }.Concat(i.SubItems.Cast<BaseItem>()))
                .OfType<ButtonItem>().Single(i => i.Name == name);
        }

        /// <summary>A user's click on the item, as its host control passes it on.</summary>
        private static void Click(BaseItem item)
        {
            typeof(BaseItem).GetMethod("PerformClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item, null);
        }

        [Fact]
        public void ConnectsTheChosenPortOfTheMachine()
        {
            ButtonItem picker = this.Item("btnComPort");
            BaseItem[] ports = picker.SubItems.Cast<BaseItem>().ToArray();
            // Each entry is a device path that exists on this machine. With no serial device the
            // list is empty, and the test only checks that the connect button is disabled.
            Assert.All(ports, p => Assert.True(File.Exists(p.Text), p.Text));
            if (ports.Length == 0)
            {
                Assert.False(this.Item("btnConnect").Enabled);
                return;
            }

            Click(ports.Last());
            Assert.Equal(ports.Last().Text, picker.Text);
            Click(this.Item("btnConnect"));

            // Choosing a port calls nothing on the model; only the connect click does.
            Assert.Equal(new[] { "Connect " + ports.Last().Text }, this.model.Calls);
        }

        [Fact]
        public void FollowsTheModelsConnectionAndDisconnectsIt()
        {
            // No click here: the model's own ConnectionChanged event must update the bar.
            this.model.Connect("/dev/ttyACM7");

            Assert.Equal("/dev/ttyACM7", this.Item("btnComPort").Text);
            Assert.False(this.Item("btnConnect").Enabled);
            Assert.False(this.Item("btnComPort").Enabled);
            Assert.True(this.Item("btnDisconnect").Enabled);

            Click(this.Item("btnDisconnect"));

            Assert.Equal("Disconnect True", this.model.Calls.Last());
            Assert.False(this.Item("btnDisconnect").Enabled);
            Assert.True(this.Item("btnComPort").Enabled);
        }
    }
}
