/*
 * Runs the wizard's communication test on a BackgroundWorker and handles the form's page, button
 * and closing events around it. Showing the test page starts the worker. It walks a state machine
 * that sends fourteen commands over m_usbCdc, one at a time, and hands the reply text to the
 * matching m_CS parser, restarting a stopwatch after every send. Progress climbs from 10 to 100 on
 * the progress bar. A reply timeout offers Retry, which restarts from the first command, or
 * Cancel, which sets m_Error and exits the application. When the worker ends without a
 * cancellation request, the completion handler moves the wizard on; FormClosing asks before
 * quitting mid-wizard, cancels the workers and stops m_usbCdc.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;

using Return;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Runs on the worker thread. Each state either sends a command and starts the clock, or
        /// passes strRec to the parser for the reply it is waiting on. A state advances only on
        /// COM_NO_ERROR; with any other result it waits for more text until the stopwatch passes
        /// iComTimeoutMS. Every failure path calls CancelAsync, so the loop ends either at DONE or
        /// at the next check of CancellationPending.
        /// </summary>
        private void bgwTestCommuncation_DoWork(object sender, DoWorkEventArgs e)
        {
            // Restarted after every send, so each reply gets its own iComTimeoutMS window counted
            // from its own command, not from the start of the test.
            Stopwatch mySw = new Stopwatch();
            // Every run starts here and every Retry comes back here, so a retry repeats the whole
            // sequence from the version query rather than resending only the command that timed
            // out.
            TEST_COMMUNICATION_STATEMACHINE state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            // Holds the text gathered for the reply currently awaited; it is cleared together with
            // m_receivedData before each send.
            string strRec = "";

            // CancelAsync only sets CancellationPending, so a state that calls it still finishes
            // its pass; the flag is checked here before the next pass begins.
            while (!bgwTestCommuncation.CancellationPending &&
                   state != TEST_COMMUNICATION_STATEMACHINE.ERROR &&
                   state != TEST_COMMUNICATION_STATEMACHINE.DONE)
            {
                // Each pass takes the text received since the last pass out of m_receivedData and
                // appends it, so a reply that arrives in pieces is parsed as a whole, and the
                // parsers are handed strRec as it stands.
                strRec += System.Threading.Interlocked.Exchange(ref m_receivedData, "");
                switch (state)
                {
                    case TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        // Progress rises through 10, 20, 30, 40, 50, 60, 70, 75, 80, 85, 90, 91,
                        // 92, 95, 96, 97 and 100, one value per step. The ProgressChanged handler
                        // copies each value onto pbTestingCommunication.
                        bgwTestCommuncation.ReportProgress(10);
                        state = TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST;
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.SEND_VERSION_REQUEST:
                        // Both buffers are emptied before sending, so text left from an earlier
                        // run or a previous Retry cannot be parsed as the reply to this request.
                        strRec = "";
                        m_receivedData = "";
                        // m_CS both supplies each command and later parses its reply, while
                        // m_usbCdc does the sending.
                        m_usbCdc.SendData(m_CS.CmdGetVersion);
                        // Timing starts only after SendData returns, so the time the send itself
                        // takes does not count against the reply.
                        mySw.Reset();
                        mySw.Start();
                        bgwTestCommuncation.ReportProgress(20);
                        state = TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST;
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.WAIT_RECEIVE_VERSION_REQUEST:
                        // COM_NO_ERROR moves on. ERROR drops the first character of
                        // strRec, so leading stray text is shed one character per pass until a
                        // reply lines up. While that result keeps coming, the 1000 ms timeout is
                        // not checked. Substring(1) throws on an empty strRec, so this relies on
                        // the parser not giving that result for an empty buffer.
                        RESULT result = m_CS.CmdGetVersionResult(strRec);
                        if (result == RESULT.COM_NO_ERROR)
                        {
                            bgwTestCommuncation.ReportProgress(30);
                            // BeginInvoke posts the label update to the UI thread without waiting,
                            // since controls cannot be touched from the worker. The lambda reads
                            // m_CS.StrFirmwareVersion when it runs there.
                            this.BeginInvoke((Action)(() =>
                            {
                                lbReadlistReaderVersion.Text = textWizard.Lid57xFirmwareVersion + m_CS.StrFirmwareVersion;
                            }));
                            // The next pass, in VERSION_OK, sends the bootloader query.
                            state = TEST_COMMUNICATION_STATEMACHINE.VERSION_OK;
                        }
                        else if (result == RESULT.ERROR)
                        {
                            //In case of other reducdant data are received
                            strRec = strRec.Substring(1);
                        }
                        else if (result == RESULT.CMD_VERSION_NOT_SUPPORTED)
                        {
                            // The box is shown from the worker thread and blocks the loop until it
                            // is dismissed. Setting m_Error makes FormClosing, raised by
                            // Application.Exit, skip its quit question and go straight to stopping
                            // m_usbCdc.
                            System.Windows.Forms.MessageBox.Show(textWizard.Lid57xFirmwareVersionUnsupported + m_CS.StrFirmwareVersion, textWizard.Error,
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            bgwTestCommuncation.CancelAsync();
                            Application.Exit();
                            // Leaves the switch; the loop then sees CancellationPending and ends,
                            // and RunWorkerCompleted does not navigate.
                            break;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            // The stopwatch stays stopped while the box is open. On Retry,
                            // SEND_VERSION_REQUEST resets and restarts it.
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveVersionString + ", " + textWizard.UsbDriverCheck, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            // The same three-way handling follows every timeout below; only the
                            // message text changes.
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    // No buffer clearing is needed here, because
                                    // SEND_VERSION_REQUEST empties both buffers on the way.
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                // Any other result cancels the worker and closes only this form,
                                // leaving m_Error false, so FormClosing still asks the quit
                                // question and may keep the form open.
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    // From here on, each state is named for the reply it waits on. It parses
                    // strRec for that reply and, on COM_NO_ERROR, empties both buffers, sends the
                    // next command, restarts the stopwatch and reports progress.
                    case TEST_COMMUNICATION_STATEMACHINE.VERSION_OK:
                        strRec = "";
                        m_receivedData = "";
                        m_usbCdc.SendData(m_CS.CmdGetBootVersion);
                        mySw.Reset();
                        mySw.Start();
                        bgwTestCommuncation.ReportProgress(40);
                        state = TEST_COMMUNICATION_STATEMACHINE.BOOLOADER_VERSION_OK;
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.BOOLOADER_VERSION_OK:
                        // Unlike the version and settings steps, a failed parse here does not trim
                        // anything. strRec keeps growing with each pass until the parser accepts
                        // it or the timeout fires.
                        RESULT resBoot = m_CS.CmdGetBootResult(strRec);
                        if (resBoot == RESULT.COM_NO_ERROR)
                        {
                            // m_receivedData is emptied before the next send, so leftover text
                            // from the bootloader reply is discarded rather than put in front of
                            // the next reply.
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetCSVersion);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(50);
                            state = TEST_COMMUNICATION_STATEMACHINE.CMDSUM_VERSION_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            // Same Retry, Cancel and fallback handling as the version step; only
                            // the message names the missing reply differently.
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveBootloaderVersionString, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.CMDSUM_VERSION_OK:
                        RESULT resCsOk = m_CS.CmdGetCSVersionResult(strRec);
                        if (resCsOk == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetSerialNumber);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(60);
                            state = TEST_COMMUNICATION_STATEMACHINE.SERIAL_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveCodeSumString, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.SERIAL_OK:
                        RESULT resSerial = m_CS.CmdGetSerialNumberResult(strRec);
                        if (resSerial == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            // The four format queries run back to back at progress 70, 75, 80 and
                            // 85. Each waits for its own reply before the next one is sent.
                            m_usbCdc.SendData(m_CS.CmdGetFormatStrLcd);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(70);
                            state = TEST_COMMUNICATION_STATEMACHINE.FORMAT_LCD_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveSerialNumber, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.FORMAT_LCD_OK:
                        RESULT resFmtLCD = m_CS.CmdGetFormatStrLcdResult(strRec);
                        if (resFmtLCD == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetFormatStrUsbCdc);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(75);
                            state = TEST_COMMUNICATION_STATEMACHINE.FORMAT_USB_CDC_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveFormatLcd, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.FORMAT_USB_CDC_OK:
                        RESULT resFmtCdc = m_CS.CmdGetFormatStrUsbCdcResult(strRec);
                        if (resFmtCdc == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetFormatStrUsbHid);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(80);
                            state = TEST_COMMUNICATION_STATEMACHINE.FORMAT_USB_HID_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveFormatUsbCdc, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.FORMAT_USB_HID_OK:
                        RESULT resFmtHid = m_CS.CmdGetFormatStrUsbHidResult(strRec);
                        if (resFmtHid == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetFormatStrBle);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(85);
                            state = TEST_COMMUNICATION_STATEMACHINE.FORMAT_BLE_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveFormatUsbHid, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.FORMAT_BLE_OK:
                        RESULT resFmtBle = m_CS.CmdGetFormatStrBleResult(strRec);
                        if (resFmtBle == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            // The reply to this command is handled by the second of the three
                            // states that shed leading text when the parser returns ERROR.
                            m_usbCdc.SendData(m_CS.CmdGetSettingsC);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(90);
                            state = TEST_COMMUNICATION_STATEMACHINE.POCKET_SETTINGS_C_RECEIVED;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveFormatBle, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.POCKET_SETTINGS_C_RECEIVED:
                        // As in the version step, ERROR drops one leading character per pass
                        // and holds off the timeout.
                        RESULT resSettingsC = m_CS.CmdGetSettingsCResult(strRec);
                        if (resSettingsC == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            // This command sets rather than reads. Its answer is still collected
                            // and checked by CmdSetDateTimeFullResult before the sequence
                            // continues.
                            m_usbCdc.SendData(m_CS.CmdSetDateTimeFull);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(91);
                            state = TEST_COMMUNICATION_STATEMACHINE.POCKET_DATE_TIME_SYNC_RECEIVED;
                        }
                        else if (resSettingsC == RESULT.ERROR)
                        {
                            strRec = strRec.Substring(1);
                        }
                        else if (resSettingsC != RESULT.ERROR && mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveConfigString, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.POCKET_DATE_TIME_SYNC_RECEIVED:
                        // As in the version step, ERROR drops one leading
                        // character per pass and holds off the timeout. The Substring(1) needs a
                        // non-empty strRec here too.
                        RESULT resDateTime = m_CS.CmdSetDateTimeFullResult(strRec);
                        if (resDateTime == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            // The code list is requested only after the date-time reply has been
                            // accepted, keeping the strict one-command-at-a-time order.
                            m_usbCdc.SendData(m_CS.CmdGetCodelist);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(92);
                            state = TEST_COMMUNICATION_STATEMACHINE.CODELIST_OK;
                        }
                        else if (resDateTime == RESULT.ERROR)
                        {
                            //In case of other reducdant data are received
                            strRec = strRec.Substring(1);
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            // Only this message and the version-step message add the
                            // UsbDriverCheck hint.
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveDateTimeString + ", " + textWizard.UsbDriverCheck, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.CODELIST_OK:
                        // From the code list onward the steps go back to plain accumulation
                        // without trimming. The progress values 92, 95, 96 and 97 leave 100 for
                        // the final step.
                        RESULT resCodeList = m_CS.CmdGetCodeListResult(strRec);
                        if (resCodeList == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetReadlist);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(95);
                            state = TEST_COMMUNICATION_STATEMACHINE.READLIST_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveCodeList, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.READLIST_OK:
                        RESULT resReadList = m_CS.CmdGetReadListResult(strRec);
                        if (resReadList == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetTimeSett);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(96);
                            state = TEST_COMMUNICATION_STATEMACHINE.TIMESETT_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveReadList, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.TIMESETT_OK:
                        RESULT resTimeSett = m_CS.CmdGetTimeSettResult(strRec);
                        if (resTimeSett == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            m_usbCdc.SendData(m_CS.CmdGetMemoryStatus);
                            mySw.Reset();
                            mySw.Start();
                            bgwTestCommuncation.ReportProgress(97);
                            state = TEST_COMMUNICATION_STATEMACHINE.MEMORY_STATE_OK;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveTimeSett, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.MEMORY_STATE_OK:
                        // This is the last step: on success no further command is sent. Both
                        // buffers are cleared, progress reaches 100 and DONE ends the loop, after
                        // which RunWorkerCompleted moves the wizard on.
                        RESULT resMemState = m_CS.CmdGetMemoryStatusResult(strRec);
                        if (resMemState == RESULT.COM_NO_ERROR)
                        {
                            m_receivedData = "";
                            strRec = "";
                            bgwTestCommuncation.ReportProgress(100);
                            state = TEST_COMMUNICATION_STATEMACHINE.DONE;
                        }
                        else if (mySw.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            mySw.Stop();
                            DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.TimeoutReceiveMemState, textWizard.Error,
                                                                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dialogResult)
                            {
                                case DialogResult.Retry:
                                    state = TEST_COMMUNICATION_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwTestCommuncation.CancelAsync();
                                    Application.Exit();
                                    break;
                                default:
                                    bgwTestCommuncation.CancelAsync();
                                    this.Close();
                                    break;
                            }
                        }
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.ERROR:
                        bgwTestCommuncation.CancelAsync();
                        break;
                    case TEST_COMMUNICATION_STATEMACHINE.DONE:
                        break;
                    default:
                        bgwTestCommuncation.CancelAsync();
                        break;
                }
            }
        }

        #region ascii
        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy, so this
        /// page must not be displayed again while a test is running.
        /// </summary>
        private void wizPagTestCommunication_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            bgwTestCommuncation.RunWorkerAsync();
        }

        /// <summary>
        /// updateTimeSett is called every time before the general-settings page appears, not just
        /// once when the form loads.
        /// </summary>
        private void wizPagSelectGeneralSettings_BeforePageDisplayed(object sender, DevComponents.DotNetBar.WizardCancelPageChangeEventArgs e)
        {
            updateTimeSett();
        }

        /// <summary>
        /// Closing raises FormClosing, which asks for confirmation unless the finish page is
        /// visible or m_Error is set; answering No keeps the form open.
        /// </summary>
        private void wizSettingsGr252_CancelButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on the UI thread. Every percentage from 10 to 100 that the worker reports must lie
        /// within the bar's Minimum and Maximum, or setting Value throws.
        /// </summary>
        private void bgwTestCommuncation_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.pbTestingCommunication.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// The question is asked only mid-wizard and only when no error is flagged; after an error,
        /// Application.Exit is already closing the program.
        /// </summary>
        private void frmAsciiSettings_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (wizPagFinish.Visible == false && m_Error == false)
            {
                DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(textWizard.QuitWizardQuistion, textWizard.Question,
                                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dialogResult == DialogResult.Yes)
                {
                    // CancelAsync only requests a stop. Each worker ends at its own next check of
                    // CancellationPending, so this line does not wait for them.
                    bgwTestCommuncation.CancelAsync();
                    bgwTestCommExp.CancelAsync();
                    bgwUpdateReadlist.CancelAsync();
                }
                else
                {
                    // Setting e.Cancel keeps the form open and also skips the m_usbCdc.Stop call
                    // below.
                    e.Cancel = true;
                }
            }
            // Reached as well when the question was skipped, so m_usbCdc is stopped on every close
            // that goes through, including Application.Exit after an error.
            if (!e.Cancel)
            {
                m_usbCdc.Stop();
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns. CancellationPending still reflects any
        /// CancelAsync made during the run, so a test ended by a timeout choice, the
        /// unsupported-version path or a closing form does not advance the wizard.
        /// </summary>
        private void bgwTestCommuncation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (bgwTestCommuncation.CancellationPending == false)
            {
                this.wizPagTestCommunication.NextButtonEnabled = DevComponents.DotNetBar.eWizardButtonState.True;
                this.wizSettingsGr252.NavigateNext();

                // Turns BoolConfigExpUseIt on when any of the three connection options is set. For
                // example, UseIt false with KeepConnected true gives UseIt true. UseIt false with
                // all three options false stays false, and UseIt that is already true is left
                // unchanged.
                if ((m_CS.BoolConfigExpUseIt == false) &&
                     ((m_CS.BoolConfigExpAlwaysConnected == true) ||
                     (m_CS.BoolConfigExpDisconAfterRead == true) ||
                     (m_CS.BoolConfigExpKeepConnected == true)))
                {
                    m_CS.BoolConfigExpUseIt = true;
                }
            }
        }

        /// <summary>
        /// The result of ShowDialog is not checked; a chosen file is passed on through the dialog's
        /// FileOk event.
        /// </summary>
        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            openBootloaderFileDialog.ShowDialog();
        }

        /// <summary>
        /// Reads two hex digits per byte, starting a pair at every even index. For example, "0A1F"
        /// gives pairs at 0 and 2, "0A" and "1F", so the bytes are 10 and 31. An empty string gives
        /// an empty array. With an odd length, the last Substring runs past the end and throws
        /// ArgumentOutOfRangeException, and a non-hex digit makes Convert.ToByte throw
        /// FormatException.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        private void openBootloaderFileDialog_FileOk(object sender, CancelEventArgs e)
        {

        }

        #endregion

        private void wizPagSelectGeneralSettings_Click(object sender, EventArgs e)
        {

        }
       
        private void wizPagSelecCommSett_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {

        }

        /// <summary>
        /// If wizPagFinish is visible at this point, FormClosing closes without the quit question
        /// and stops m_usbCdc.
        /// </summary>
        private void wizSettingsGr252_FinishButtonClick(object sender, CancelEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Can be called from the worker thread: when InvokeRequired is true, the method runs
        /// itself again on the UI thread through a SetCursor delegate. Invoke waits until the
        /// cursor has been set.
        /// </summary>
        private void SetDefaultCursor()
        {
            if (this.InvokeRequired)
            {
                var d = new SetCursor(SetDefaultCursor);
                this.Invoke(d);
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same marshalling as SetDefaultCursor but sets the wait cursor instead.
        /// </summary>
        private void SetWaitCursor()
        {
            if (this.InvokeRequired)
            {
                var d = new SetCursor(SetWaitCursor);
                this.Invoke(d);
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>
        /// Stops m_usbCdc as soon as this page appears; FormClosing calls Stop again later unless
        /// that close is cancelled.
        /// </summary>
        private void wizPagBootloadCompleted_AfterPageDisplayed(object sender, DevComponents.DotNetBar.WizardPageChangeEventArgs e)
        {
            m_usbCdc.Stop();
        }

        private void frmAsciiSettings_Load(object sender, EventArgs e)
        {

        }

        private void lblWelcomeMid_Click(object sender, EventArgs e)
        {

        }

        private void lblExpBlueSecuEnaDis_Click(object sender, EventArgs e)
        {

        }

    }
}
