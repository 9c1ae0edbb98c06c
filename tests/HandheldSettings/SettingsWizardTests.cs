/*
 * Walks the settings wizard from page to page against a simulated reader that starts from the
 * Lid574 answers, and checks each value the reader then holds. The form's private controls,
 * workers and wizard are reached by reflection through Field. Every change is followed by Written,
 * which pumps the message loop until the four update workers are idle, so the test reads the
 * reader only after the write has finished. The USB link tests add and remove fake registry
 * entries with DeadPort, and check what UsbCdcCommunication raises or tolerates as ports fail,
 * vanish or change while data is being sent.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using HandheldSettings;
using Tests.GenericRfid;
using Xunit;

namespace Tests.HandheldSettings
{
    /// <summary>
    /// The settings wizard against the simulated reader, plugged in on USB (registered in the Mono registry),
    /// and its USB link (UsbCdcCommunication) as readers come and go.
    /// </summary>
    public class SettingsWizardTests
    {
        /// <summary>
        /// The reader's starting answers as key=value lines, and the baseline for every later Get:
        /// for example readlist goes from "8200" to "8300" and config from "C0800080A90000000000"
        /// to "C0808080A90000000000" as boxes are checked.
        /// </summary>
        private static readonly string[] Lid574 =
        {
            "version=LID574V1.06.00 MFDXB/ISO/ASK/TR PC_USB_GT_EXT_HR_BLE_", "bootloader=1.02", "codesum=1.0.0", "serial=574000123",
            "codelist=FFE0", "readlist=8200", "config=C0800080A90000000000", "timesett=0A0F1E28050A",
            "format.cdc=%I%n", "format.hid=%t%I%n", "format.ble=%H%r", "memsize=65536", "memused=1024",
        };

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelled control name fails here with
        /// a NullReferenceException, and a wrong T fails with an InvalidCastException.
        /// </summary>
        private static T Field<T>(frmAsciiSettings form, string name)
        {
            return (T)typeof(frmAsciiSettings).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Pumps the window messages between checks, so the wizard's page changes and the workers'
        /// completion events can run on this thread while the test waits for them.
        /// </summary>
        private static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // The assert inside the loop ends the test with "timed out" after 15 seconds,
                // instead of letting the loop spin forever.
                Assert.True(watch.ElapsedMilliseconds < 15000, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Waits until the workers that write a change to the reader are done.</summary>
        private static void Written(frmAsciiSettings form)
        {
            // Each of these four workers sends one kind of change to the reader.
            string[] workers = { "bgwUpdateSetting", "bgwUpdateReadlist", "bgwUpdateTimeSett", "bgwUpdateFormat" };
            // The wait ends only when all four are idle at the same time.
            Until(() => workers.All(name => !Field<BackgroundWorker>(form, name).IsBusy));
        }

        private static void Next(frmAsciiSettings form, string page)
        {
            // Page changes can wait on the reader, so the helper returns only once the named page
            // is actually visible.
            Field<Wizard>(form, "wizSettingsGr252").NavigateNext();
            Until(() => Field<WizardPage>(form, page).Visible);
        }

        private static void Close(frmAsciiSettings form)
        {
            // as after a failed reader test: no "quit?" question
            typeof(frmAsciiSettings).GetField("m_Error", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, true);
            form.Close();
            // Close alone can leave the form's resources in place, so the form is also disposed.
            form.Dispose();
        }

        [Fact]
        public void ReadsTheReaderAndWritesAChangeOnEachPage()
        {
            // The reader is registered before the form is created, so the wizard finds it: a
            // single NavigateNext then moves on to the read list by itself, whereas without a
            // reader it stays on the connection page.
            using (var reader = SimulatedReader.StartRegistered(Lid574))
            {
                var form = new frmAsciiSettings();
                try
                {
                    form.Show();
                    Next(form, "wizPagSelecReadList");
                    // Substring(8) drops the eight characters of "version=", so the label must
                    // show "LID574V1.06.00 MFDXB/..." after the "Firmware version: " prefix.
                    Assert.Equal("Firmware version: " + Lid574[0].Substring(8), Field<Label>(form, "lbReadlistReaderVersion").Text);
                    // Expects the clock to have been written to the reader while the wizard
                    // connected.
                    Assert.NotEqual("", reader.Get("clock"));
                    Assert.True(Field<CheckBox>(form, "cbReadlistPsk1").Checked);
                    Assert.True(Field<CheckBox>(form, "cbReadlistIsoFdxb").Checked);
                    Assert.True(Field<CheckBox>(form, "cbReadlistHdxRO").Visible);
                    Assert.False(Field<CheckBox>(form, "cbReadlistHdxRW").Visible);
                    // Checking the box starts the read list worker, which writes the new readlist.
                    Field<CheckBox>(form, "cbReadlistFecava").Checked = true;
                    Written(form);
                    Assert.Equal("8300", reader.Get("readlist"));

                    Next(form, "wizPagSelectGeneralSettings");
                    Assert.True(Field<CheckBox>(form, "cbSettGenShowLastCode").Checked);
                    // These values are read from the reader's timesett "0A0F1E28050A" when the
                    // page opens.
                    Assert.Equal(10m, Field<NumericUpDown>(form, "numSettGenShutDownTime").Value);
                    Assert.Equal(3.0m, Field<NumericUpDown>(form, "numSettGenBuzzerTime").Value);
                    Assert.Equal(1.0m, Field<NumericUpDown>(form, "numSettGenCNVibTime").Value);
                    Field<CheckBox>(form, "cbSettGenReadOnlyNewId").Checked = true;
                    Written(form);
                    Assert.Equal("C0808080A90000000000", reader.Get("config"));
                    NumericUpDown buzzer = Field<NumericUpDown>(form, "numSettGenBuzzerTime");
                    buzzer.Value = 2.5m;
                    // The numeric box writes its change only when it loses focus, which cannot
                    // happen without real focus in a test, so OnLeave is invoked directly. Buzzer
                    // time 3.0 matches the byte 1E (30) and 2.5 becomes 19 (25), so timesett turns
                    // into "0A0F1928050A".
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(buzzer, new object[] { EventArgs.Empty });
                    Written(form);
                    Assert.Equal("0A0F1928050A", reader.Get("timesett"));

                    Next(form, "wizPagSelecSave");
                    // 65536 from memsize divided by 1024 gives the "64" shown.
                    Assert.Equal("64", Field<Label>(form, "lblSettSaveMemorySizeValue").Text);
                    Assert.Equal("1.5600 %", Field<Label>(form, "lblSettSaveMemoryStateValue").Text);
                    Field<CheckBox>(form, "cbSettSaveDateTime").Checked = false;
                    Written(form);
                    Assert.Equal("80808080A90000000000", reader.Get("config"));

                    Next(form, "wizPagSelecCommSett");
                    TextBox usbFormat = Field<TextBox>(form, "tbSettCommHidUsbFormat");
                    Assert.Equal("<ID><LF>", usbFormat.Text);
                    // 16 x %r is past the reader's 30 characters: not sent
                    usbFormat.Text = string.Concat(Enumerable.Repeat("<CR>", 16));
                    // Leaving the box triggers the check against the reader's limit, so the
                    // over-long text never reaches the reader and format.cdc keeps "%I%n".
                    typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(usbFormat, new object[] { EventArgs.Empty });
                    Written(form);
                    Assert.Equal("%I%n", reader.Get("format.cdc"));
                    usbFormat.Text = "<ID><LF>";
                    // After the button is clicked, the format the reader holds ends with a tab,
                    // while the text box itself still shows only "<ID><LF>".
                    Field<Button>(form, "btSettCommUsbTab").PerformClick();
                    Written(form);
                    Assert.Equal("%I%n\t", reader.Get("format.cdc"));
                    // an LCD format is sent as such, and the BLE format stays
                    Field<CmdSum>(form, "m_CS").CmdSetFormatStrLcd = "%I%n";
                    // The LCD format has no control on this page, so it is set on the command
                    // object m_CS and the format worker is started by hand.
                    Field<BackgroundWorker>(form, "bgwUpdateFormat").RunWorkerAsync();
                    Written(form);
                    Assert.Equal("%I%n", reader.Get("format.lcd"));
                    Assert.Equal("%H%r", reader.Get("format.ble"));

                    Next(form, "wizPagBle");
                    // The BLE format "%H%r" from the reader appears as <IDH><CR>.
                    Assert.Equal("<IDH><CR>", Field<TextBox>(form, "tbSettCommBleFormat").Text);
                    Assert.True(Field<RadioButton>(form, "rbSettCommExpSentAfterFound").Checked);
                    // Choosing to keep the connection changes only the config sent to the reader,
                    // from "80808080A9..." to "80808080Ac...".
                    Field<RadioButton>(form, "rbSettCommExpKeepConnected").PerformClick();
                    Written(form);
                    Assert.Equal("80808080Ac0000000000", reader.Get("config"));
                    // Switching the feature off writes "80808080A4..." over that value.
                    Field<CheckBox>(form, "cbSettExpUseIt").Checked = false;
                    Written(form);
                    Assert.Equal("80808080A40000000000", reader.Get("config"));

                    Next(form, "wizPagFinish");
                    // The Finish button is looked up by its text among the wizard's own buttons;
                    // Single throws if there is no such button or more than one.
                    Field<Wizard>(form, "wizSettingsGr252").Controls.OfType<Button>().Single(b => b.Text == "Finish").PerformClick();
                    // Finishing either hides or disposes the form, so both outcomes end the wait.
                    Until(() => form.IsDisposed || !form.Visible);
                }
                finally
                {
                    // Runs even when an assertion above fails, so a failed test still closes the
                    // form without waiting on a question.
                    Close(form);
                }
            }
        }

        /// <summary>A registered USB reader whose port cannot be opened; Dispose unregisters it.</summary>
        private sealed class DeadPort : IDisposable
        {
            /// <summary>
            /// Registry key whose values list the instance paths of the serial devices.
            /// </summary>
            private const string Devices = @"SYSTEM\CurrentControlSet\Services\usbser\Enum";
            /// <summary>
            /// A fresh Guid in each name keeps two DeadPorts in the same test from overwriting each
            /// other's keys.
            /// </summary>
            private readonly string name = "dead" + Guid.NewGuid().ToString("N");
            private readonly string instance;

            public DeadPort()
            {
                // Uses the same VID and PID that UsbLink watches for, so the link tries to open
                // this port.
                this.instance = @"USB\VID_306A&PID_6004\" + this.name;
                // PortName points to a path that does not exist, so opening the port fails.
                using (RegistryKey parameters = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Enum\" + this.instance + @"\Device Parameters"))
                    parameters.SetValue("PortName", "/nonexistent/" + this.name);
                using (RegistryKey devices = Registry.LocalMachine.CreateSubKey(Devices))
                    devices.SetValue(this.instance, this.instance);
            }

            public void Dispose()
            {
                using (RegistryKey devices = Registry.LocalMachine.CreateSubKey(Devices))
                    devices.DeleteValue(this.instance);
                // Removes the device key with its Device Parameters subkey, together with the list
                // entry removed above.
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Enum\" + this.instance);
            }
        }

        private static UsbCdcCommunication UsbLink()
        {
            // The link is built to accept devices with VID 306A and PID 6004 only.
            return new UsbCdcCommunication(new System.Collections.Generic.List<UsbCdcCommunication.UsbCdcVidPid> { new UsbCdcCommunication.UsbCdcVidPid("306A", "6004") });
        }

        [Fact]
        public void UsbLinkDropsEveryPortThatCannotOpen()
        {
            using (new DeadPort())
            using (new DeadPort())
            {
                UsbCdcCommunication usb = UsbLink();
                bool none = false;
                usb.OnNoCdcDevice += () => none = true;
                usb.Start();
                usb.Stop();

                // Both ports fail to open, so the link must report that it has no device by the
                // time Stop returns.
                Assert.True(none);
                // With no port open, sending must return without an exception for the test to
                // pass.
                usb.SendData("V");
            }
        }

        [Fact]
        public void UsbLinkUnpluggingOneOfTwoReadersKeepsTheOther()
        {
            using (var kept = SimulatedReader.StartRegistered(Lid574))
            {
                UsbCdcCommunication usb = UsbLink();
                string unplugged;
                // The second reader is disposed right after Start, so the link sees two readers at
                // first and then loses one.
                using (var other = SimulatedReader.StartRegistered(Lid574))
                {
                    unplugged = other.PortName;
                    usb.Start();
                }
                // -1 marks "nothing reported yet", because both events below set a value of 0 or
                // more.
                int left = -1;
                string[] removed = null;
                usb.OnRemoveCdcDevice += (count, names) => { left = count; removed = names; };
                // If both readers were reported gone, the wait still ends, and the assertion on 1
                // then fails.
                usb.OnNoCdcDevice += () => left = 0;
                try
                {
                    Until(() => left >= 0);
                    Assert.Equal(1, left);
                    // Only the port of the disposed reader may be in the list of removed names.
                    Assert.Equal(new[] { unplugged }, removed);
                    // Sending afterwards must reach the remaining reader without throwing.
                    usb.SendData("V");
                }
                finally
                {
                    usb.Stop();
                }
            }
        }

        [Fact]
        public void UsbLinkSendsWhileADeviceChangeReopensThePorts()
        {
            using (SimulatedReader.StartRegistered(Lid574))
            {
                UsbCdcCommunication usb = UsbLink();
                usb.Start();
                try
                {
                    // Adding a DeadPort's registry entries is the device change that makes the
                    // watcher close and reopen its ports.
                    using (new DeadPort())
                    {
                        // the watcher's pass (after its poll and half a second) closes and reopens the port
                        Stopwatch watch = Stopwatch.StartNew();
                        // Sends every millisecond for three seconds, so sends are running while
                        // the ports are closed and reopened; the test fails if any send throws.
                        while (watch.ElapsedMilliseconds < 3000)
                        {
                            usb.SendData("V");
                            System.Threading.Thread.Sleep(1);
                        }
                    }
                }
                finally
                {
                    usb.Stop();
                }
            }
        }

        [Fact]
        public void WithoutAReaderWaitsOnTheConnectPage()
        {
            var form = new frmAsciiSettings();
            SimulatedReader.Session reader = null;
            try
            {
                form.Show();
                Next(form, "wizPagCommunication");
                Stopwatch watch = Stopwatch.StartNew();
                // Waits 1.5 seconds without a reader and then checks that the wizard has not moved
                // past the connection page.
                Until(() => watch.ElapsedMilliseconds > 1500);
                Assert.True(Field<WizardPage>(form, "wizPagCommunication").Visible);

                // left and shown again before the reader is plugged in: it goes on once, to the read list
                typeof(Wizard).GetMethod("NavigateBack", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<Wizard>(form, "wizSettingsGr252"), null);
                Next(form, "wizPagCommunication");
                // The reader is plugged in only after the page is shown for the second time.
                reader = SimulatedReader.StartRegistered(Lid574);
                Until(() => Field<WizardPage>(form, "wizPagSelecReadList").Visible);
                watch.Restart();
                // Waits one more second and checks the wizard is still on the read list, so the
                // earlier visit to the connection page did not cause a second step forward.
                Until(() => watch.ElapsedMilliseconds > 1000);
                Assert.True(Field<WizardPage>(form, "wizPagSelecReadList").Visible);
            }
            finally
            {
                Close(form);
                if (reader != null)
                    reader.Dispose();
            }
        }
    }
}
