/*
 * Edits the handheld reader's BLE output format and external-connection options on the settings
 * form, and sends changed settings, the read list and time settings to the device over the USB CDC
 * link in background workers. Tag buttons append a tag to a format text box and then call that
 * box's Leave handler directly, which converts the text and starts a format-update worker.
 * Checkbox and radio handlers write flags into the shared m_CS object and start bgwUpdateSetting
 * when it is idle and m_CS.ConfigcNewSett is true. Each DoWork method runs the same loop: drain
 * m_receivedData, send one command, and poll its result parser until success, warning, error or
 * timeout. The completed handlers refresh the form pages from m_CS unless cancellation is pending.
 */
using System;
using System.Windows.Forms;
using Return;
using System.ComponentModel;
using System.Threading;
using System.Diagnostics;
using DevComponents.DotNetBar;
using System.Management;

namespace HandheldSettings
{
    public partial class frmAsciiSettings : DevComponents.DotNetBar.Office2007Form
    {
        #region Communication / USB HID Format
        /// <summary>
        /// Appends the carriage-return tag to the USB HID format text and commits it at once by
        /// calling the box's Leave handler with a null EventArgs, so the user does not have to move
        /// focus. The 32-character check is made before appending, so the text can end up longer
        /// than 32 (31 characters plus "&lt;CR&gt;" gives 35).
        /// </summary>
        private void btSettCommUsbCr_Click(object sender, EventArgs e)
        {
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                tbSettCommHidUsbFormat.AppendText("<CR>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Same as the CR button but appends the line-feed tag; the length check is again made on
        /// the text before the tag is added.
        /// </summary>
        private void btSettCommUsbLf_Click(object sender, EventArgs e)
        {
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                tbSettCommHidUsbFormat.AppendText("<LF>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Same as the CR button but appends the tab tag, then commits through the Leave handler.
        /// </summary>
        private void btSettCommUsbTab_Click(object sender, EventArgs e)
        {
            if (tbSettCommHidUsbFormat.Text.Length < 32)
            {
                tbSettCommHidUsbFormat.AppendText("<TAB>");
                tbSettCommHidUsbFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Writes the checkbox state into m_CS.BoolConfigSendCodeExp and may start a settings
        /// upload. The Enabled guard means a change to Checked while the box is disabled is neither
        /// stored nor sent. updateCommBlePage sets Checked before it enables the box.
        /// </summary>
        private void cbSettCommExp_CheckedChanged(object sender, EventArgs e)
        {
            if (cbSettCommExp.Enabled)
            {
                // Assigns only on a real difference, so m_CS is not touched when the box already
                // matches.
                if (m_CS.BoolConfigSendCodeExp != cbSettCommExp.Checked)
                {
                    m_CS.BoolConfigSendCodeExp = cbSettCommExp.Checked;
                }

                // RunWorkerAsync throws if the worker is already running. A change made during a
                // running upload is kept in m_CS but is not sent by this call.
                if (!bgwUpdateSetting.IsBusy)
                {
                    // The upload starts only while m_CS.ConfigcNewSett is true; otherwise the flag
                    // stays in m_CS unsent.
                    if (m_CS.ConfigcNewSett)
                    {
                        bgwUpdateSetting.RunWorkerAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Maps the four connection radio buttons to the flag set. KeepConnected sets Keep only.
        /// AlwaysConnect sets Always with Discon false. ConnectBootDisconSent sets Always and
        /// Discon. SentAfterFound clears all three. Every branch sets BoolConfigExpUseIt true, and
        /// if no radio is checked no flag changes. updateCommBlePage decodes these flags back into
        /// a radio, so the two mappings must be changed together.
        /// </summary>
        private void rbSettCommExp_Click(object sender, EventArgs e)
        {
            // The page stays disabled until updateCommBlePage runs and sets Enabled back to true.
            // That happens in bgwUpdateSetting_RunWorkerCompleted after an upload that was not
            // cancelled.
            wizSettingsGr252.Enabled = false;
            if (rbSettCommExpKeepConnected.Checked)
            {
                m_CS.BoolConfigExpUseIt = true;
                m_CS.BoolConfigExpKeepConnected = true;
                m_CS.BoolConfigExpAlwaysConnected = false;
                m_CS.BoolConfigExpDisconAfterRead = false;
            }
            else if (rbSettCommExpAlwaysConnect.Checked)
            {
                m_CS.BoolConfigExpUseIt = true;
                m_CS.BoolConfigExpKeepConnected = false;
                m_CS.BoolConfigExpAlwaysConnected = true;
                m_CS.BoolConfigExpDisconAfterRead = false;
            }
            else if (rbSettCommExpConnectBootDisconSent.Checked)
            {
                m_CS.BoolConfigExpUseIt = true;
                m_CS.BoolConfigExpKeepConnected = false;
                m_CS.BoolConfigExpAlwaysConnected = true;
                m_CS.BoolConfigExpDisconAfterRead = true;
            }
            else if (rbSettCommExpSentAfterFound.Checked)
            {
                m_CS.BoolConfigExpUseIt = true;
                m_CS.BoolConfigExpKeepConnected = false;
                m_CS.BoolConfigExpAlwaysConnected = false;
                m_CS.BoolConfigExpDisconAfterRead = false;
            }
            // Same gating as the checkbox handler: no upload if a worker run is in progress or
            // ConfigcNewSett is false.
            if (!bgwUpdateSetting.IsBusy)
            {
                if (m_CS.ConfigcNewSett)
                {
                    bgwUpdateSetting.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Redraws the BLE page from m_CS: the send checkbox, format text, radio buttons and the
        /// tag buttons. Call it after m_CS has been refreshed; it does not write to m_CS itself.
        /// </summary>
        private void updateCommBlePage()
        {
            cbSettCommExp.Checked = m_CS.BoolConfigSendCodeExp;
            wizSettingsGr252.Enabled = true;
            // With BLE sending on, the format text is rebuilt in display form from m_CS and the
            // group, the four radios and seven of the tag buttons are enabled or shown.
            if (m_CS.BoolConfigSendCodeExp == true)
            {
                gbSettCommBleFormat.Text = "Ble format";
                tbSettCommBleFormat.Text = m_CS.FormatStringToHumenBle();
                gbSettCommBleFormat.Enabled = true;

                rbSettCommExpKeepConnected.Enabled = true;
                rbSettCommExpAlwaysConnect.Enabled = true;
                rbSettCommExpConnectBootDisconSent.Enabled = true;
                rbSettCommExpSentAfterFound.Enabled = true;

                btSettCommBleTagTypeHex.Visible = true;
                btSettCommBleTagTypeText.Visible = true;
                btSettCommBleIdCode.Visible = true;
                btSettCommBleCustomName.Visible = true;
                btSettCommBleCr.Visible = true;
                btSettCommBleLf.Visible = true;
                btSettCommBleTab.Visible = true;

                // Shows the country code, manufacturer code and both hex-ISO tag buttons only when
                // at least one of the three code-list flags is set. With all three false, those
                // four stay hidden even though BLE sending is on.
                if ((m_CS.BoolCodeListIsoFdxB == true) || (m_CS.BoolCodeListHdxRo == true) || (m_CS.BoolCodeListHdxRw == true))
                {
                    btSettCommBleCountryCode.Visible = true;
                    btSettCommBleMfCode.Visible = true;
                    btSettCommBleHexIso.Visible = true;
                    btSettCommBleHexIsoInvert.Visible = true;
                }
                else
                {
                    btSettCommBleCountryCode.Visible = false;
                    btSettCommBleMfCode.Visible = false;
                    btSettCommBleHexIso.Visible = false;
                    btSettCommBleHexIsoInvert.Visible = false;
                }
            }
            else
            {
                // With BLE sending off, all eleven tag buttons are hidden and the radios are
                // disabled. The group caption and format text keep whatever they showed before.
                gbSettCommBleFormat.Enabled = false;

                rbSettCommExpKeepConnected.Enabled = false;
                rbSettCommExpAlwaysConnect.Enabled = false;
                rbSettCommExpConnectBootDisconSent.Enabled = false;
                rbSettCommExpSentAfterFound.Enabled = false;

                btSettCommBleTagTypeHex.Visible = false;
                btSettCommBleTagTypeText.Visible = false;
                btSettCommBleCountryCode.Visible = false;
                btSettCommBleMfCode.Visible = false;
                btSettCommBleIdCode.Visible = false;
                btSettCommBleHexIso.Visible = false;
                btSettCommBleHexIsoInvert.Visible = false;
                btSettCommBleCustomName.Visible = false;
                btSettCommBleCr.Visible = false;
                btSettCommBleLf.Visible = false;
                btSettCommBleTab.Visible = false;
            }

            // Setting Checked in code raises CheckedChanged only when the value actually changes.
            cbSettExpUseIt.Checked = m_CS.BoolConfigExpUseIt;

            // Enabled is set after Checked was assigned at the top of the method. If the box was
            // still disabled then, that assignment did not reach m_CS or start an upload.
            cbSettCommExp.Enabled = true;
            cbSettExpUseIt.Enabled = true;

            // Clears all four radios first so exactly one ends up checked by the branch below.
            // Setting Checked in code does not raise Click, so rbSettCommExp_Click is not
            // triggered here.
            rbSettCommExpKeepConnected.Checked = false;
            rbSettCommExpAlwaysConnect.Checked = false;
            rbSettCommExpConnectBootDisconSent.Checked = false;
            rbSettCommExpSentAfterFound.Checked = false;
            
            // KeepConnected takes precedence over AlwaysConnected, and DisconAfterRead counts only
            // when AlwaysConnected is set. For example, Keep=false, Always=true, Discon=true
            // selects ConnectBootDisconSent, while Keep=false, Always=false, Discon=true selects
            // SentAfterFound.
            if (m_CS.BoolConfigExpKeepConnected == true)
            {
                rbSettCommExpKeepConnected.Checked = true;
            }
            else if (m_CS.BoolConfigExpAlwaysConnected == true)
            {
                if (m_CS.BoolConfigExpDisconAfterRead == true)
                {
                    rbSettCommExpConnectBootDisconSent.Checked = true;
                }
                else
                {
                    rbSettCommExpAlwaysConnect.Checked = true;
                }
            }
            else
            {
                rbSettCommExpSentAfterFound.Checked = true;
            }
        }
        /// <summary>
        /// Converts the display text into the reader's form with FormatStringToReaderBle. The
        /// result is stored in CmdSetFormatStrBle only when it is 30 characters or fewer. Longer
        /// results are dropped and the previous stored value stays.
        /// </summary>
        private void tbSettCommBleFormat_Leave(object sender, EventArgs e)
        {
            string readerFormat = m_CS.FormatStringToReaderBle(tbSettCommBleFormat.Text);
            if (readerFormat.Length <= 30)
            {
                m_CS.CmdSetFormatStrBle = readerFormat;
            }
            // The format worker is started whether or not the new string was stored, as long as it
            // is idle, so an over-long entry leads to sending the value already held in m_CS.
            if (!bgwUpdateFormat.IsBusy)
            {
                bgwUpdateFormat.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Each BLE tag button below follows one pattern: if the display text is under 32
        /// characters, append one tag and commit through tbSettCommBleFormat_Leave. The 32 limit
        /// applies to the display text, while the 30 limit in the Leave handler applies to the
        /// converted reader string.
        /// </summary>
        private void btSettCommBleIdCode_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<ID>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the TTH tag under the same 32-character pre-check, then commits.
        /// </summary>
        private void btSettCommBleTagTypeHex_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<TTH>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the TTT tag under the same pre-check, then commits.
        /// </summary>
        private void btSettCommBleTagTypeText_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<TTT>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the SCN tag under the same pre-check, then commits.
        /// </summary>
        private void btSettCommBleCustomName_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<SCN>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the IDH tag. The button is visible only when one of the code-list flags checked
        /// in updateCommBlePage is set.
        /// </summary>
        private void btSettCommBleHexIso_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<IDH>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the IDHI tag. It has the same visibility rule as the IDH button.
        /// </summary>
        private void btSettCommBleHexIsoInvert_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<IDHI>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the MFC tag. It has the same visibility rule as the IDH button.
        /// </summary>
        private void btSettCommBleMfCode_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<MFC>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the TCC tag. It has the same visibility rule as the IDH button.
        /// </summary>
        private void btSettCommBleCountryCode_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<TCC>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the CR tag to the BLE format, like the USB HID CR button does for its own box.
        /// </summary>
        private void btSettCommBleCr_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<CR>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the LF tag to the BLE format and commits.
        /// </summary>
        private void btSettCommBleLf_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<LF>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }

        /// <summary>
        /// Appends the TAB tag to the BLE format and commits.
        /// </summary>
        private void btSettCommBleTab_Click(object sender, EventArgs e)
        {
            if (tbSettCommBleFormat.Text.Length < 32)
            {
                tbSettCommBleFormat.AppendText("<TAB>");
                tbSettCommBleFormat_Leave(this, null);
            }
        }
        #endregion

        /// <summary>
        /// Sends m_CS.CmdSetSettingsC to the device and waits for its reply in a state machine. The
        /// loop ends on DONE, ERROR or a pending cancellation. It polls without sleeping, so it
        /// keeps a thread busy until the reply arrives or iComTimeoutMS passes.
        /// </summary>
        private void bgwUpdateSetting_DoWork(object sender, DoWorkEventArgs e)
        {
            UPDATE_POCKET_SETTINGS_STATEMACHINE currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            String receives = "";
            Stopwatch StopWatchForTiming = new Stopwatch();
            while ((!bgwUpdateSetting.CancellationPending) && (currentStateUpdateSettings != UPDATE_POCKET_SETTINGS_STATEMACHINE.ERROR) && (currentStateUpdateSettings != UPDATE_POCKET_SETTINGS_STATEMACHINE.DONE))
            {
                // Moves whatever has collected in m_receivedData since the last pass into the
                // local buffer. Interlocked.Exchange swaps in an empty string in the same step, so
                // no received text is taken twice or lost between read and clear.
                receives = receives + Interlocked.Exchange(ref m_receivedData, "");
                RESULT result;
                switch (currentStateUpdateSettings)
                {
                    // No port work is done in this state; it only moves on to sending. Retry after
                    // a timeout returns here, which leads straight to a resend.
                    case UPDATE_POCKET_SETTINGS_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.SEND_NEW_CONFIG_C;
                        break;
                    case UPDATE_POCKET_SETTINGS_STATEMACHINE.SEND_NEW_CONFIG_C:
                        // Clears both buffers before sending so that leftover text from an earlier
                        // exchange is not parsed as the reply to this command.
                        receives = "";
                        m_receivedData = "";
                        m_usbCdc.SendData(m_CS.CmdSetSettingsC);
                        // The timeout is measured from the moment the command has been handed to
                        // SendData.
                        StopWatchForTiming.Reset();
                        StopWatchForTiming.Start();
                        currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.WAIT_NEW_CONFIG_C;
                        break;
                    case UPDATE_POCKET_SETTINGS_STATEMACHINE.WAIT_NEW_CONFIG_C:
                        // The parser gets the whole accumulated reply on every pass. A result not
                        // handled below, for example an incomplete reply, leaves the state
                        // unchanged until more data or the timeout arrives.
                        result = m_CS.CmdSetSettingsCResult(receives);

                        if (result == RESULT.COM_NO_ERROR)
                        {
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.DONE;
                        }
                        //These means someting in the settings are not supported so show a message
                        else if (result == RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            // A warning result still ends in DONE, so the completed handler
                            // refreshes the pages after the user closes the message.
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.DONE;
                        }
                        else if (result == RESULT.CHECKSUM)
                        {
                            // On a checksum result the first character is discarded and the
                            // shortened buffer is parsed again on the next pass. This worker drops
                            // one character, while the read-list and time workers drop two.
                            receives = receives.Substring(1);
                        }
                        //This means totaly unsupported command or HW error
                        else if (result == RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            // An illegal-command result sets m_Error, requests cancellation and
                            // asks the application to exit. The loop then stops at its next
                            // CancellationPending check, and the completed handler skips the page
                            // refresh.
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            bgwUpdateSetting.CancelAsync();
                            Application.Exit();
                        }
                        else if (StopWatchForTiming.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            StopWatchForTiming.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending config string, please check the USB connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dr)
                            {
                                case DialogResult.Abort:
                                    bgwUpdateSetting.CancelAsync();
                                    this.Close();
                                    break;
                                case DialogResult.Retry:
                                    // Retry restarts from the first state, which clears the
                                    // buffers, resends the command and restarts the stopwatch.
                                    currentStateUpdateSettings = UPDATE_POCKET_SETTINGS_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    // Cancel marks the error and exits the application, as the
                                    // illegal-command branch does.
                                    m_Error = true;
                                    bgwUpdateSetting.CancelAsync();
                                    Application.Exit();
                                    break;
                            }
                        }
                        break;
                    case UPDATE_POCKET_SETTINGS_STATEMACHINE.ERROR:
                        bgwUpdateSetting.CancelAsync();
                        break;
                    case UPDATE_POCKET_SETTINGS_STATEMACHINE.DONE:
                        break;
                    // Any state not listed cancels the worker, which ends the loop at its next
                    // check.
                    default:
                        bgwUpdateSetting.CancelAsync();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs after the settings worker ends and refreshes every page from m_CS, including the
        /// BLE page, which also re-enables wizSettingsGr252. When cancellation was requested, as on
        /// the error and cancel paths, nothing is refreshed.
        /// </summary>
        private void bgwUpdateSetting_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bgwUpdateSetting.CancellationPending)
            {
                updateReadlistPage();
                updateGeneralSettingsPage();
                UpdateSaveSettings();
                updateCommSettingsPage();
                updateCommBlePage();
            }
        }

        /// <summary>
        /// Sends m_CS.CmdSetReadlist and waits for the reply with the same send, poll and timeout
        /// states as the settings worker, parsed by CmdSetReadlistResult.
        /// </summary>
        private void bgwUpdateReadlist_DoWork(object sender, DoWorkEventArgs e)
        {
            UPDATE_READLIST_STATEMACHINE currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            String receives = "";
            Stopwatch StopWatchForTiming = new Stopwatch();
            while ((!bgwUpdateReadlist.CancellationPending) && (currentStateUpdateReadlist != UPDATE_READLIST_STATEMACHINE.ERROR) && (currentStateUpdateReadlist != UPDATE_READLIST_STATEMACHINE.DONE))
            {
                // Takes and clears the shared receive text atomically, as in the settings worker.
                receives = receives + Interlocked.Exchange(ref m_receivedData, "");
                RESULT result;
                switch (currentStateUpdateReadlist)
                {
                    case UPDATE_READLIST_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.SEND_NEW_CONFIG_READLIST;
                        break;
                    case UPDATE_READLIST_STATEMACHINE.SEND_NEW_CONFIG_READLIST:
                        // Clears stale reply text before sending so that only the answer to this
                        // command is parsed.
                        receives = "";
                        m_receivedData = "";
                        m_usbCdc.SendData(m_CS.CmdSetReadlist);
                        StopWatchForTiming.Reset();
                        StopWatchForTiming.Start();
                        currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.WAIT_NEW_CONFIG_READLIST;
                        break;
                    case UPDATE_READLIST_STATEMACHINE.WAIT_NEW_CONFIG_READLIST:
                        // The parser sees the full accumulated text on each pass. Unhandled
                        // results keep waiting until the timeout.
                        result = m_CS.CmdSetReadlistResult(receives);

                        if (result == RESULT.COM_NO_ERROR)
                        {
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.DONE;
                        }
                        //These means someting in the settings are not supported so show a message
                        else if (result == RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.DONE;
                        }
                        else if (result == RESULT.CHECKSUM)
                        {
                            // On a checksum result two leading characters are discarded before the
                            // next parse attempt.
                            receives = receives.Substring(2);
                        }
                        //This means totaly unsupported command or HW error
                        else if (result == RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            // Sets m_Error, requests cancellation and exits the application. The
                            // completed handler then skips the refresh.
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            bgwUpdateReadlist.CancelAsync();
                            Application.Exit();
                        }
                        else if (StopWatchForTiming.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            StopWatchForTiming.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending readlist string, please check the USB connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dr)
                            {
                                case DialogResult.Abort:
                                    bgwUpdateReadlist.CancelAsync();
                                    this.Close();
                                    break;
                                case DialogResult.Retry:
                                    currentStateUpdateReadlist = UPDATE_READLIST_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwUpdateReadlist.CancelAsync();
                                    Application.Exit();
                                    break;
                            }
                        }
                        break;
                    case UPDATE_READLIST_STATEMACHINE.ERROR:
                        bgwUpdateReadlist.CancelAsync();
                        break;
                    case UPDATE_READLIST_STATEMACHINE.DONE:
                        break;
                    // Any unlisted state cancels the worker.
                    default:
                        bgwUpdateReadlist.CancelAsync();
                        break;
                }
            }
        }

        /// <summary>
        /// Refreshes the read list, general, save and communication pages after a read-list upload
        /// that was not cancelled. The BLE page is not redrawn here.
        /// </summary>
        private void bgwUpdateReadlist_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bgwUpdateReadlist.CancellationPending)
            {
                updateReadlistPage();
                updateGeneralSettingsPage();
                UpdateSaveSettings();
                updateCommSettingsPage();
            }
        }
        #region General settings
        #region Time settings
        /// <summary>
        /// Shows the buzzer and vibration time labels and inputs only for firmware version 106 or
        /// later. For example, IFirmwareVersion 105 hides all four controls and 106 shows them.
        /// </summary>
        private void updateTimeSett()
        {
            if (m_CS.IFirmwareVersion >= 106)
            {
                lblSettGenCNBuzzerTime.Visible = true;
                lblSettGenCNVibTime.Visible = true;

                numSettGenCNBuzzerTime.Visible = true;
                numSettGenCNVibTime.Visible = true;
            }
            else
            {
                lblSettGenCNBuzzerTime.Visible = false;
                lblSettGenCNVibTime.Visible = false;

                numSettGenCNBuzzerTime.Visible = false;
                numSettGenCNVibTime.Visible = false;
            }

        }

        /// <summary>
        /// Sends m_CS.CmdSetTimeSett and waits for the reply with the same state machine as the
        /// other workers, parsed by CmdSetTimeSettResult.
        /// </summary>
        private void bgwUpdateTimeSett_DoWork(object sender, DoWorkEventArgs e)
        {
            UPDATE_TIMESETT_STATEMACHINE currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
            String receives = "";
            Stopwatch StopWatchForTiming = new Stopwatch();
            while ((!bgwUpdateTimeSett.CancellationPending) && (currentStateUpdateTimeSett != UPDATE_TIMESETT_STATEMACHINE.ERROR) && (currentStateUpdateTimeSett != UPDATE_TIMESETT_STATEMACHINE.DONE))
            {
                // Atomically takes and clears the shared receive text for this pass.
                receives = receives + Interlocked.Exchange(ref m_receivedData, "");
                RESULT result;
                switch (currentStateUpdateTimeSett)
                {
                    case UPDATE_TIMESETT_STATEMACHINE.TEST_AND_OPEN_COMPORT:
                        currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.SEND_NEW_CONFIG_TIMESETT;
                        break;
                    case UPDATE_TIMESETT_STATEMACHINE.SEND_NEW_CONFIG_TIMESETT:
                        // Clears stale reply text before sending the time settings command, then
                        // starts timing from the send.
                        receives = "";
                        m_receivedData = "";
                        m_usbCdc.SendData(m_CS.CmdSetTimeSett);
                        StopWatchForTiming.Reset();
                        StopWatchForTiming.Start();
                        currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.WAIT_NEW_CONFIG_TIMESETT;
                        break;
                    case UPDATE_TIMESETT_STATEMACHINE.WAIT_NEW_CONFIG_TIMESETT:
                        // The parser receives the whole accumulated reply each pass. Unhandled
                        // results wait for more data or the timeout.
                        result = m_CS.CmdSetTimeSettResult(receives);

                        if (result == RESULT.COM_NO_ERROR)
                        {
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.DONE;
                        }
                        //These means someting in the settings are not supported so show a message
                        else if (result == RESULT.RESULT_WARN_UNSUPPORTED_SETTING)
                        {
                            receives = "";
                            m_receivedData = "";
                            StopWatchForTiming.Reset();
                            MessageBox.Show("Unsupported setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.DONE;
                        }
                        else if (result == RESULT.CHECKSUM)
                        {
                            // On a checksum result two leading characters are removed before
                            // parsing again.
                            receives = receives.Substring(2);
                        }
                        //This means totaly unsupported command or HW error
                        else if (result == RESULT.RESULT_ERROR_ILLEGAL_COMMAND)
                        {
                            // Marks the error, requests cancellation and exits the application.
                            MessageBox.Show("Unsupported setting: ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_Error = true;
                            bgwUpdateTimeSett.CancelAsync();
                            Application.Exit();
                        }
                        else if (StopWatchForTiming.ElapsedMilliseconds > iComTimeoutMS)
                        {
                            StopWatchForTiming.Stop();
                            DialogResult dr = MessageBox.Show("Timeout on sending readlist string, please check the USB connection and driver", "Error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                            switch (dr)
                            {
                                case DialogResult.Abort:
                                    bgwUpdateTimeSett.CancelAsync();
                                    this.Close();
                                    break;
                                case DialogResult.Retry:
                                    currentStateUpdateTimeSett = UPDATE_TIMESETT_STATEMACHINE.TEST_AND_OPEN_COMPORT;
                                    break;
                                case DialogResult.Cancel:
                                    m_Error = true;
                                    bgwUpdateTimeSett.CancelAsync();
                                    Application.Exit();
                                    break;
                            }
                        }
                        break;
                    case UPDATE_TIMESETT_STATEMACHINE.ERROR:
                        bgwUpdateTimeSett.CancelAsync();
                        break;
                    case UPDATE_TIMESETT_STATEMACHINE.DONE:
                        break;
                    // Any unlisted state cancels the worker.
                    default:
                        bgwUpdateTimeSett.CancelAsync();
                        break;
                }
            }
        }

        /// <summary>
        /// After a time settings upload that was not cancelled, refreshes the same four pages as
        /// the read-list completion handler.
        /// </summary>
        private void bgwUpdateTimeSett_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!bgwUpdateTimeSett.CancellationPending)
            {
                updateReadlistPage();
                updateGeneralSettingsPage();
                UpdateSaveSettings();
                updateCommSettingsPage();
            }
        }
        #endregion
        #endregion
    }
}
