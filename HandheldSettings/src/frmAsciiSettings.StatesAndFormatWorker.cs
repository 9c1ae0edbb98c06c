/*
 * Sends changed output format strings to a handheld device over a USB CDC link, one channel after
 * another, from a BackgroundWorker. bgwUpdateFormat_DoWork moves through the channels in a fixed
 * order: LCD, USB CDC, USB HID, then BLE. Each channel is sent only when m_CS flags it as changed.
 * Replies collect in the shared m_receivedData field, and m_CS parses them. A timer per command
 * decides when to ask the user to retry. The completion handler then refreshes the settings pages
 * from m_CS. The rest of the file holds the smaller settings state machine, the expert checkbox
 * handler and two link handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

using DevComponents.DotNetBar;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : Office2007Form
    {
        /// <summary>
        /// Members use default enum numbering, so TEST_AND_OPEN_COMPORT is 0, FORMAT_LCD_OK is 7
        /// and ERROR is 18.
        /// </summary>
        private enum TEST_COMMUNICATION_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_VERSION_REQUEST,
            WAIT_RECEIVE_VERSION_REQUEST,
            VERSION_OK,
            BOOLOADER_VERSION_OK,
            CMDSUM_VERSION_OK,
            SERIAL_OK,
            FORMAT_LCD_OK,
            FORMAT_USB_CDC_OK,
            FORMAT_USB_HID_OK,
            FORMAT_BLE_OK,
            POCKET_SETTINGS_C_RECEIVED,
            POCKET_DATE_TIME_SYNC_RECEIVED,
            CODELIST_OK,
            READLIST_OK,
            TIMESETT_OK,
            MEMORY_STATE_OK,
            DONE,
            ERROR
        }

        /// <summary>
        /// Each output channel has a SEND state and a WAIT state, declared in the order
        /// bgwUpdateFormat_DoWork visits them. A SEND state whose channel has no new setting jumps
        /// straight to the next channel's SEND.
        /// </summary>
        private enum UPDATE_FORMAT_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_NEW_LCD_CONFIG,
            WAIT_LCD,
            SEND_USB_CDC,
            WAIT_USB_CDC,
            SEND_USB_HID,
            WAIT_USB_HID,
            SEND_BLE,
            WAIT_BLE,
            DONE,
            ERROR,
        }

        /// <summary>
        /// A five-state sequence driven by bgwUpdateSettingExp_DoWork: start, send, wait, then DONE
        /// or ERROR.
        /// </summary>
        private enum UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_NEW_CONFIG_J,
            WAIT_NEW_CONFIG_J,
            DONE,
            ERROR,
        }


        /// <summary>
        /// Has the same start, send, wait, DONE and ERROR shape as
        /// UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.
        /// </summary>
        private enum UPDATE_POCKET_SETTINGS_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_NEW_CONFIG_C,
            WAIT_NEW_CONFIG_C,
            DONE,
            ERROR,
        }


        /// <summary>
        /// Has the same start, send, wait, DONE and ERROR shape as the other settings sequences.
        /// </summary>
        private enum UPDATE_READLIST_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_NEW_CONFIG_READLIST,
            WAIT_NEW_CONFIG_READLIST,
            DONE,
            ERROR,
        }

        /// <summary>
        /// Has the same start, send, wait, DONE and ERROR shape as the other settings sequences.
        /// </summary>
        private enum UPDATE_TIMESETT_STATEMACHINE
        {
            TEST_AND_OPEN_COMPORT,
            SEND_NEW_CONFIG_TIMESETT,
            WAIT_NEW_CONFIG_TIMESETT,
            DONE,
            ERROR,
        }

        /// <summary>
        /// A parameterless void delegate, the shape Control.Invoke accepts for running a method on
        /// the UI thread.
        /// </summary>
        delegate void SetCursor();

        private void bgwUpdateFormat_DoWork(object sender, DoWorkEventArgs e)
        {
            // The state, receive buffer and timer are locals, so each run of the worker starts
            // fresh from the first state.
            UPDATE_FORMAT_STATEMACHINE state = UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            string rxData = "";
            Stopwatch sw = new Stopwatch();

            // The loop checks cancellation on bgwUpdateFormat. DONE and
            // ERROR also end the loop, so those two switch cases are never reached inside it.
            while (!this.bgwUpdateFormat.CancellationPending && (state != UPDATE_FORMAT_STATEMACHINE.ERROR)
                && (state != UPDATE_FORMAT_STATEMACHINE.DONE))
            {
                // Interlocked.Exchange takes the pending text and leaves an empty string in one
                // atomic step. A chunk is therefore appended to rxData only once and is not lost
                // between the read and the clear.
                rxData += Interlocked.Exchange(ref m_receivedData, "");
                switch (state)
                {
                    case UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        // Every Retry after a timeout returns to this state, so a retry runs the
                        // sequence again from the LCD channel.
                        state = UPDATE_FORMAT_STATEMACHINE.SEND_NEW_LCD_CONFIG;
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.SEND_NEW_LCD_CONFIG:
                        // Both buffers are cleared before sending, so leftover bytes from an
                        // earlier command are not parsed as this command's reply.
                        rxData = "";
                        m_receivedData = "";
                        // When the LCD string has no new setting, WAIT_LCD is skipped and the next
                        // pass handles the USB CDC channel.
                        if (m_CS.FormatStrLcdNewSett)
                        {
                            m_usbCdc.SendData(m_CS.CmdSetFormatStrLcd);
                            state = UPDATE_FORMAT_STATEMACHINE.WAIT_LCD;
                        }
                        else
                        {
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_USB_CDC;
                        }

                        // The timer restarts whether or not a command was sent. The following SEND
                        // state restarts it again in any case.
                        sw.Reset();
                        sw.Start();
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.WAIT_LCD:
                        // The whole accumulated buffer is parsed on every pass. Any result other
                        // than the four handled below leaves the state unchanged, so an incomplete
                        // reply keeps waiting until more data arrives or the timeout passes.
                        Return.RESULT resultLcd = m_CS.CmdSetFormatStrLcdResult(rxData);
                        if (resultLcd == Return.RESULT.COM_NO_ERROR)
                        {
                            rxData = "";
                            m_receivedData = "";
                            // On success, the buffers are cleared and the timer restarts, and the
                            // next pass moves on to the USB CDC channel.
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_USB_CDC;
                            sw.Reset();
                            sw.Start();
                        }
                        else if (resultLcd == Return.RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            // Any RESULT_WARN_UNSUPPORTED_SETTING reply ends the whole sequence. The channels after
                            // this one are not sent, even if their flags are set.
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        else if (resultLcd == Return.RESULT.CHECKSUM)
                        {
                            // On a checksum result, the first two characters are dropped. For
                            // example, a five-character buffer keeps its last three, and the next
                            // pass parses them together with any newly received text.
                            rxData = rxData.Substring(2);
                        }
                        else if (resultLcd == Return.RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            // The loop condition watches bgwUpdateFormat, so this cancel request
                            // makes this pass the last one.
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // m_Error records the failure. CancelAsync also makes
                            // bgwUpdateFormat_RunWorkerCompleted skip the page refresh, and
                            // Application.Exit asks the application's message loops to close.
                            m_Error = true;
                            this.bgwUpdateFormat.CancelAsync();
                            Application.Exit();
                        }
                        else if (sw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            // The timer is stopped while the dialog is open. A Retry reaches a
                            // SEND state again, which resets and restarts it.
                            sw.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending LCD format string, please check the USB connection and driver",
                                "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                            // Cancel ends the application the same way as an illegal command
                            // reply.
                            switch (dr)
                            {
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    this.bgwUpdateFormat.CancelAsync();
                                    Application.Exit();
                                    break;

                                case DialogResult.Retry:
                                    // State is the only thing changed here: the buffers are
                                    // cleared when the sequence reaches SEND_NEW_LCD_CONFIG again.
                                    state = UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;

                                // The dialog offers only Retry and Cancel. Any other result
                                // cancels the worker and closes the form without setting m_Error.
                                case DialogResult.Abort:
                                default:
                                    {
                                        this.bgwUpdateFormat.CancelAsync();
                                        this.Close();
                                    }
                                    break;
                            }
                        }
                        break;

                    // Same send step as the LCD channel, using the USB CDC flag and command. When
                    // nothing is to be sent, it goes to the USB HID channel.
                    case UPDATE_FORMAT_STATEMACHINE.SEND_USB_CDC:
                        rxData = "";
                        m_receivedData = "";
                        if (m_CS.FormatStrUsbCdcNewSett)
                        {
                            m_usbCdc.SendData(m_CS.CmdSetFormatStrUsbCdc);
                            state = UPDATE_FORMAT_STATEMACHINE.WAIT_USB_CDC;
                        }
                        else
                        {
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_USB_HID;
                        }
                        sw.Reset();
                        sw.Start();
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.WAIT_USB_CDC:

                        // Same reply handling as WAIT_LCD. A warning here still skips the USB HID
                        // and BLE channels.
                        Return.RESULT resultUsbCdc = m_CS.CmdSetFormatStrUsbCdcResult(rxData);
                        if (resultUsbCdc == Return.RESULT.COM_NO_ERROR)
                        {
                            rxData = "";
                            m_receivedData = "";
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_USB_HID;
                            sw.Reset();
                            sw.Start();
                        }
                        else if (resultUsbCdc == Return.RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        else if (resultUsbCdc == Return.RESULT.CHECKSUM)
                        {
                            // The checksum case drops two leading characters and parses again on
                            // the next pass, as for the LCD reply.
                            rxData = rxData.Substring(2);
                        }
                        else if (resultUsbCdc == Return.RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            this.bgwUpdateFormat.CancelAsync();
                            Application.Exit();
                        }
                        else if (sw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            sw.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending USB CDC string, please check the USB connection and driver",
                                "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                            switch (dr)
                            {
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    this.bgwUpdateFormat.CancelAsync();
                                    Application.Exit();
                                    break;

                                case DialogResult.Retry:
                                    state = UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;

                                case DialogResult.Abort:
                                default:
                                    {
                                        this.bgwUpdateFormat.CancelAsync();
                                        this.Close();
                                    }
                                    break;
                            }
                        }
                        break;

                    // Same send step for the USB HID channel. When nothing is to be sent, it goes
                    // to the BLE channel.
                    case UPDATE_FORMAT_STATEMACHINE.SEND_USB_HID:
                        rxData = "";
                        m_receivedData = "";

                        if (m_CS.FormatStrUsbHidNewSett)
                        {
                            m_usbCdc.SendData(m_CS.CmdSetFormatStrUsbHid);
                            state = UPDATE_FORMAT_STATEMACHINE.WAIT_USB_HID;
                        }
                        else
                        {
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_BLE;
                        }

                        sw.Reset();
                        sw.Start();
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.WAIT_USB_HID:
                        // Same reply handling as the LCD channel. A warning here ends the sequence
                        // before BLE.
                        Return.RESULT resultUsbHid = m_CS.CmdSetFormatStrUsbHidResult(rxData);
                        if (resultUsbHid == Return.RESULT.COM_NO_ERROR)
                        {
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            sw.Start();
                            state = UPDATE_FORMAT_STATEMACHINE.SEND_BLE;
                        }
                        else if (resultUsbHid == Return.RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        else if (resultUsbHid == Return.RESULT.CHECKSUM)
                        {
                            rxData = rxData.Substring(2);
                        }
                        else if (resultUsbHid == Return.RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            this.bgwUpdateFormat.CancelAsync();
                            Application.Exit();
                        }
                        else if (sw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            sw.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending USB HID string, please check the USB connection and driver",
                                "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                            switch (dr)
                            {
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    this.bgwUpdateFormat.CancelAsync();
                                    Application.Exit();
                                    break;

                                case DialogResult.Retry:
                                    state = UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;

                                case DialogResult.Abort:
                                default:
                                    {
                                        this.bgwUpdateFormat.CancelAsync();
                                        this.Close();
                                    }
                                    break;

                            }
                        }
                        break;

                    // BLE is the last channel. With no new BLE setting, the sequence goes straight
                    // to DONE.
                    case UPDATE_FORMAT_STATEMACHINE.SEND_BLE:
                        rxData = "";
                        m_receivedData = "";
                        if (m_CS.FormatStrBleNewSett)
                        {
                            m_usbCdc.SendData(m_CS.CmdSetFormatStrBle);
                            state = UPDATE_FORMAT_STATEMACHINE.WAIT_BLE;
                        }
                        else
                        {
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        sw.Reset();
                        sw.Start();
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.WAIT_BLE:

                        // A successful BLE reply ends the sequence with DONE. A warning also ends
                        // it, after the message box.
                        Return.RESULT resultBle = m_CS.CmdSetFormatStrBleResult(rxData);
                        if (resultBle == Return.RESULT.COM_NO_ERROR)
                        {
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            sw.Start();
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        else if (resultBle == Return.RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            rxData = "";
                            m_receivedData = "";
                            sw.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            state = UPDATE_FORMAT_STATEMACHINE.DONE;
                        }
                        else if (resultBle == Return.RESULT.CHECKSUM)
                        {
                            rxData = rxData.Substring(2);
                        }
                        else if (resultBle == Return.RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            this.bgwUpdateFormat.CancelAsync();
                            Application.Exit();
                        }
                        else if (sw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            sw.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending BLE string, please check the USB connection and driver",
                                "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);

                            switch (dr)
                            {
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    this.bgwUpdateFormat.CancelAsync();
                                    Application.Exit();
                                    break;

                                case DialogResult.Retry:
                                    state = UPDATE_FORMAT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;

                                case DialogResult.Abort:
                                default:
                                    {
                                        this.bgwUpdateFormat.CancelAsync();
                                        this.Close();
                                    }
                                    break;

                            }
                        }
                        break;

                    // This case and the next one are only reachable if the state changes to ERROR
                    // or DONE inside a pass. The loop condition stops before either is switched
                    // on.
                    case UPDATE_FORMAT_STATEMACHINE.ERROR:
                        this.bgwUpdateFormat.CancelAsync();
                        break;

                    case UPDATE_FORMAT_STATEMACHINE.DONE:
                        break;

                    // An unknown state value cancels the worker, which ends the loop at its next
                    // check.
                    default:
                        this.bgwUpdateFormat.CancelAsync();
                        break;
                }
            }
        }

        /// <summary>
        /// The pages are refreshed from m_CS so the form shows the values that were sent. This is
        /// skipped while bgwUpdateFormat has a cancellation pending.
        /// </summary>
        private void bgwUpdateFormat_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The LCD paths for Cancel and illegal command reply both call CancelAsync, so after
            // them the pages keep their old values. After a normal DONE or an unsupported-setting
            // warning, the pages are refreshed.
            if (!this.bgwUpdateFormat.CancellationPending)
            {
                updateReadlistPage();
                updateGeneralSettingsPage();
                UpdateSaveSettings();
                updateCommSettingsPage();             
            }
        }

        private void updateExpTestConnectionPage()
        {
            // RunWorkerAsync throws InvalidOperationException if bgwTestCommExp is already
            // running. This method does not check IsBusy first.
            this.bgwTestCommExp.RunWorkerAsync();
        }

        private void UpdateSelectExpOptions()
        {
        }


        private void cbSettExpUseIt_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Enabled makes changes made while the box is disabled leave m_CS alone and
            // start no worker.
            if (this.cbSettExpUseIt.Enabled)
            {
                // The property is written only when the value differs, so setting the same state
                // again does not touch m_CS.
                if (m_CS.BoolConfigExpUseIt != cbSettExpUseIt.Checked)
                {
                    m_CS.BoolConfigExpUseIt = cbSettExpUseIt.Checked;
                }
                // IsBusy prevents a second RunWorkerAsync call on a running bgwUpdateSetting,
                // which would throw. The worker starts only when m_CS reports ConfigcNewSett.
                if (!bgwUpdateSetting.IsBusy && m_CS.ConfigcNewSett)
                {
                    bgwUpdateSetting.RunWorkerAsync();
                }
            }
        }

        private void bgwUpdateSettingExp_DoWork(object sender, DoWorkEventArgs e)
        {
            // The loop condition reads CancellationPending from bgwUpdateSetting, not from a
            // worker named after this method.
            UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE state = UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            string rxData = "";
            Stopwatch sw = new Stopwatch();

            while (!this.bgwUpdateSetting.CancellationPending && (state != UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.ERROR)
                && (state != UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.DONE))
            {
                // A plain read, unlike the Interlocked.Exchange in the format worker. The same
                // text is appended again on each pass until m_receivedData is cleared.
                rxData += m_receivedData;
                switch (state)
                {
                    case UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        state = UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.SEND_NEW_CONFIG_J;
                        break;

                    // Both buffers are cleared and the timer restarts before moving to the wait
                    // state.
                    case UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.SEND_NEW_CONFIG_J:
                        rxData = "";
                        m_receivedData = "";
                        sw.Reset();
                        sw.Start();
                        state = UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.WAIT_NEW_CONFIG_J;
                        break;

                    case UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.ERROR:
                        // Here the ERROR and default cases cancel bgwTestCommuncation, not
                        // bgwUpdateSetting.
                        this.bgwTestCommuncation.CancelAsync();
                        break;

                    // The wait state makes no change, so the loop stays here until
                    // bgwUpdateSetting has a cancellation pending.
                    case UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.WAIT_NEW_CONFIG_J:
                        break;

                    case UPDATE_POCKET_SETTINGS_EXP_STATEMACHINE.DONE:
                        break;

                    default:
                        this.bgwTestCommuncation.CancelAsync();
                        break;
                }
            }
        }

        private void llWebsiteCysavex_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start receives a web address rather than an executable path.
            System.Diagnostics.Process.Start("https://www.vendor.example/");
        }

        private void pbEvrimex_Click(object sender, EventArgs e)
        {
            // Opens the same address as the link label handler above.
            System.Diagnostics.Process.Start("https://www.vendor.example/");
        }
    }
}
