/*
 * Handles the form's user actions and the view model's notifications: ribbon and grid events
 * become view model calls such as batch start and stop, file load or append, reader download,
 * upload and clear, and custom-name edits. Update is the central refresh path. View model property
 * changes and OnFileCompleted both reach it; it moves to the UI thread and then redraws the status
 * bar, the ribbon state and the auto-scan indicator. Long-running commands create progressForm,
 * and in the code shown only OnFileCompleted closes it, disposes it and clears the busy flag that
 * gates the reader buttons.
 */
using ApplicationShared.Controls;
using ApplicationShared.Interfaces;
using ApplicationShared.Utilities;
using ApplicationShared.Views;
using DevComponents.DotNetBar;
using CysavexFormsLocalization.Controls;
using Reader_CN_Generator.Properties;
using Reader_CN_Processor.Models;
using Reader_CN_Upload.Views;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Runtime.Remoting;
using System.Text;
using System.Windows.Forms;

namespace Reader_CN_Generator.Views
{
    public partial class ReaderCNGenerator : Office2007RibbonForm
    {
        #region Soft Trigger
        /// <summary>
        /// Maps the trigger error's Type string to a dialog. BUTTON_PRESSED always stops the batch.
        /// On low battery, OK continues and Cancel stops. On reader not ready, Yes stops and No
        /// continues, so the meaning of the buttons is reversed between these two cases. Any other
        /// Type string shows nothing and leaves the batch as it is.
        /// </summary>
        private void HandleSoftwareTriggerError(NotifyEventArgs e)
        {
            switch (e.Type)
            {
                case "BUTTON_PRESSED":

                    Notify(Resources.MyStrings.Instance.ErrorSoftwareTriggerButtonPressed, ApplicationShared.Resources.MyStrings.Instance.GenericErrorTitle, MessageBoxButtons.OK, e.Level);
                    viewmodel.StopBatch();
                    break;

                case "LOW_OR_NO_BATTERY":

                    if (Notify(Resources.MyStrings.Instance.ErrorSoftwareTriggerLowOrNoBattery, ApplicationShared.Resources.MyStrings.Instance.GenericErrorTitle, MessageBoxButtons.OKCancel, e.Level) == DialogResult.Cancel)
                    {
                        viewmodel.StopBatch();
                    }
                    else
                    {
                        viewmodel.ContinueBatch();
                    }
                    break;

                case "READER_NOT_READY":
                    if (Notify(Resources.MyStrings.Instance.ErrorSoftwareTriggerReaderNotReady, ApplicationShared.Resources.MyStrings.Instance.GenericErrorTitle, MessageBoxButtons.YesNo, e.Level) == DialogResult.Yes)
                    {
                        viewmodel.StopBatch();
                    }
                    else
                    {
                        viewmodel.ContinueBatch();
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the dialog with an icon chosen by level and returns the button the user pressed,
        /// which the caller uses to decide whether to stop or continue. Information uses the
        /// Asterisk icon, and a level outside the three named cases gets no icon.
        /// </summary>
        private DialogResult Notify(string message, string title, MessageBoxButtons buttons, NotificationLevel level)
        {
            switch (level)
            {
                case NotificationLevel.Information:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Asterisk);
                case NotificationLevel.Warning:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Warning);
                case NotificationLevel.Error:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Error);
                default:
                    return MessageBox.Show(message, title, buttons);
            }
        }
        #endregion

        #region Ribbon
        /// <summary>
        /// Only an OK result starts a batch. The dialog's values are read inside the using block,
        /// before the form is disposed.
        /// </summary>
        private void StartBatch_Click(object sender, EventArgs e)
        {
            using (var form = new BatchTool())
            {
                form.ShowDialog();
                if (form.DialogResult == DialogResult.OK)
                {
                    viewmodel.StartBatch(form.StartValue, form.BatchSize, form.CustomNamePattern, form.StepSize);
                }
            }
        }

        /// <summary>
        /// Recomputes every ribbon control from view model state and the busy flag, so it must run
        /// after any change to them. IsConnected is tested first in each &amp;&amp; chain, so
        /// ConnectedReader is read only while a reader is connected.
        /// </summary>
        private void UpdateRibbonBarState()
        {
            this.btnDownloadFromReader.Enabled = this.viewmodel.IsConnected() && this.viewmodel.ConnectedReader.SupportsCustomNames && !this.busy;
            this.btnClearReader.Enabled = this.viewmodel.IsConnected() && this.viewmodel.ConnectedReader.SupportsCustomNames && !this.busy;
            // Upload needs more than download and clear: at least one record, and no incomplete
            // record, so a partly filled file cannot be sent.
            this.btnUploadToReader.Enabled = this.viewmodel.IsConnected() && this.viewmodel.ConnectedReader.SupportsCustomNames && this.viewmodel.CustomNameFile.HasAny && this.viewmodel.CustomNameFile.NumberOfRecordsIncomplete == 0 && !this.busy;
            this.btnNew.Enabled = this.btnNew2.Enabled = !this.busy && viewmodel.CustomNameFile.HasAny;
            this.btnSave.Enabled = this.btnSave2.Enabled = !busy && viewmodel.CustomNameFile.CustomNameRecords.Count > 0;

            // Start and abort are always mutually exclusive, because both depend only on
            // BatchInProgress.
            this.btnStartBatch.Enabled = !viewmodel.BatchInProgress;
            btnAbortBatch.Enabled = viewmodel.BatchInProgress;

            btnImportFromFile.Enabled = btnImportFromFile2.Enabled = !viewmodel.BatchInProgress;
            btnAppendFromFile.Enabled = btnAppendFromFile2.Enabled = !viewmodel.BatchInProgress;

            lblBatchInProgress.Visible = viewmodel.BatchInProgress;
            lblCurrentBatch.Visible = viewmodel.BatchInProgress;
            lblCurrentBatchValue.Visible = viewmodel.BatchInProgress;

            lblIncompleteCount.Visible = viewmodel.CustomNameFile.NumberOfRecordsIncomplete > 0;
            // The label's Tag holds the format string, and the incomplete count replaces its {0}.
            lblIncompleteCount.Text = String.Format(lblIncompleteCount.Tag.ToString(), viewmodel.CustomNameFile.NumberOfRecordsIncomplete);

            lblRecordCountValue.Text = String.Format("{0}", viewmodel.CustomNameFile.CustomNameRecords.Count);
            // Batch progress is written only while a batch runs, as index over size, for example
            // "12 / 50". Otherwise the label is hidden and keeps its old text.
            if (viewmodel.BatchInProgress)
            {
                lblCurrentBatchValue.Text = String.Format("{0} / {1}", viewmodel.CurrentBatch.CurrentIndex, viewmodel.CurrentBatch.Size);
            }
            // Label texts and visibility may have changed size, so the ribbon is laid out again
            // and the batch info container is repainted.
            ribbonControl.PerformLayout();
            icontBatchInfo.Refresh();
        }

        private void AbortBatch_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.MyStrings.Instance.ConfirmationAbortBatch, Resources.MyStrings.Instance.ConfirmationAbortBatchTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                viewmodel.StopBatch();
            }
        }

        private void Save_Click(object sender, EventArgs e)
        {
            SaveCNFileDialog.QuickSave(viewmodel.CustomNameFile, this);
        }

        /// <summary>
        /// The overwrite confirmation appears only when the current file already has records. An
        /// empty file is replaced without asking.
        /// </summary>
        private void ImportFromFile_Click(object sender, EventArgs e)
        {
            if (viewmodel.CustomNameFile.HasAny && MessageBox.Show(Resources.MyStrings.Instance.ConfirmationImportFile, Resources.MyStrings.Instance.ConfirmationImportFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var path = openFileDialog.FileName;
                try
                {
                    // The progress form is shown before loading starts and is closed in
                    // OnFileCompleted, also when loading fails.
                    this.progressForm = ApplicationShared.Views.BusyProgressForm.Construct(ApplicationShared.Resources.MyStrings.Instance.MessageLoadingFile, 0);
                    this.progressForm.Show();
                    // LoadFile gets an error callback. It may run off the UI thread, so the
                    // message box is shown through Invoke.
                    viewmodel.LoadFile(path, ex => this.Invoke((MethodInvoker)(() => MessageBox.Show(string.Format(Resources.MyStrings.Instance.ErrorImportFileFailed, Environment.NewLine, ex.Message)))));
                }
                catch (Exception ex)
                {
                    // An exception thrown synchronously ends up here. OnFileCompleted closes the
                    // progress form and rebinds the grid before the error is shown.
                    this.OnFileCompleted(this, null);
                    MessageBox.Show(string.Format(Resources.MyStrings.Instance.ErrorImportFileFailed, Environment.NewLine, ex.Message));
                }
            }
        }
        #endregion

        #region Events
        private void ReaderCNGenerator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The null-conditional call lets the form close even when no view model was created.
            viewmodel?.Dispose();
        }

        /// <summary>
        /// Progress reports are dropped once no progress form exists, for example after
        /// OnFileCompleted has closed it. The upload passes the record count as max.
        /// </summary>
        public void OnFileProgressChanged(object sender, int progress, int max)
        {
            if (this.progressForm != null)
            {
                this.progressForm.Progress = progress;
                this.progressForm.Maximum = max;
            }
        }

        private void StatusBar_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel black line along the top edge of the status panel as a separator.
            e.Graphics.DrawLine(Pens.Black, 0, 0, pnlStatusBar.Width, 0);
        }

        /// <summary>
        /// Any property change on the view model triggers a full refresh. A call from another
        /// thread is re-invoked on the UI thread with the same sender and arguments.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new PropertyChangedEventHandler(ViewModel_PropertyChanged), new[] { sender, e });
                return;
            }
            Update();
        }

        private void ViewModel_LogMessage(object sender, ViewModels.MainFormViewModel.LogMessageEventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ViewModels.MainFormViewModel.LogMessageHandler(ViewModel_LogMessage), new[] { sender, e });
                return;
            }

            // Only DuplicateTag writes text and opens the log panel so the user sees it. Every
            // other message type appends just the newline below.
            switch (e.Message)
            {
                case ViewModels.MainFormViewModel.LogMessages.DuplicateTag:
                    txtLog.AppendText(String.Format(Resources.MyStrings.Instance.LogDuplicateTag, e.Data.ToString()));
                    if(!this.pnlLog.Expanded)
                    {
                        this.pnlLog.Expanded = true;
                    }
                    break;

                default:
                    break;
            }

            txtLog.AppendText(Environment.NewLine);
        }

        /// <summary>
        /// Called from background work as well, so it first moves itself onto the UI thread.
        /// </summary>
        public void OnFileCompleted(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { OnFileCompleted(sender, e); }));
                return;
            }
            // The progress form is set to null after disposal. A second completion call, or a late
            // progress report, then does nothing to it.
            if (this.progressForm != null)
            {
                this.progressForm.Close();
                this.progressForm.Dispose();
                this.progressForm = null;
            }
            // Rebinds the grid to the current record list, because a load or append may have
            // produced a different list.
            this.dataGridView.DataSource = viewmodel.CustomNameFile.CustomNameRecords;
            this.dataGridView.Update();
            // Clearing busy before Update lets UpdateRibbonBarState turn the reader and file
            // buttons back on.
            busy = false;
            Update();
        }

        private void RibbonControl_LanguageButtonClick(object sender, LanguageEventArgs e)
        {
            // The status text is rebuilt so it uses strings from the newly chosen language.
            this.UpdateStatus();
            int time = this.pnlLog.AnimationTime;
            // An expanded log panel is given a fixed width, then collapsed and expanded again with
            // animation disabled. This forces an immediate relayout, and the original animation
            // time is restored afterwards.
            if (this.pnlLog.Expanded)
            {
                this.pnlLog.Size = new Size(331, pnlLog.Size.Height);
                this.pnlLog.AnimationTime = 0;
                this.pnlLog.Expanded = false;
                this.pnlLog.Expanded = true;
            }
            this.pnlLog.AnimationTime = time;
        }
        #endregion

        /// <summary>
        /// Hides Control.Update inside this class, so every Update call here runs the full refresh.
        /// base.Update repaints invalidated areas first, then status, ribbon state and auto-scan
        /// follow.
        /// </summary>
        private void Update()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { Update(); }));
                return;
            }
            base.Update();
            UpdateStatus();
            UpdateRibbonBarState();
            UpdateAutoScanning();
        }

        #region AutoScan
        /// <summary>
        /// Runs on every refresh. Checking whether the timer is already enabled means the LEDs are
        /// set up and the popup is shown only once each time scanning turns on. The off branch
        /// resets the LEDs and stops the timer on every call.
        /// </summary>
        private void UpdateAutoScanning()
        {
            if (viewmodel != null && viewmodel.IsAutoScanning)
            {
                if (!this.tmrAutoScanBlink.Enabled)
                {
                    pbxAutoScanOffline.BackgroundImage = Reader_CN_Generator.Properties.Resources.led_red_off;
                    pbxAutoScanOnline.BackgroundImage = Reader_CN_Generator.Properties.Resources.led_green_on;
                    lblAutoScanning.Text = Resources.MyStrings.Instance.AutoscanEnabled;
                    this.tmrAutoScanBlink.Start();
                    PopupForm.ShowPopup(Resources.MyStrings.Instance.MessageAutoScanEnabled, null);
                    led_on = true;
                }
            }
            else
            {
                pbxAutoScanOffline.BackgroundImage = Reader_CN_Generator.Properties.Resources.led_red_on;
                pbxAutoScanOnline.BackgroundImage = Reader_CN_Generator.Properties.Resources.led_green_off;
                lblAutoScanning.Text = Resources.MyStrings.Instance.AutoscanDisabled;
                this.tmrAutoScanBlink.Stop();
            }
        }
        #endregion

        #region Status Bar
        /// <summary>
        /// Builds the status line from optional batch text, then either the connection details or
        /// the not-connected text, with StatusSeparator between parts. Example: connected, no
        /// batch, checksum on, no tag type gives ConnectedTo(port), separator, firmware, separator,
        /// safe mode, separator, default tag type.
        /// </summary>
        private void UpdateStatus()
        {
            bool connected = viewmodel.IsConnected();
            // Firmware, checksum and tag type are read only while connected. Otherwise they fall
            // back to empty or false.
            string firmware = connected ? viewmodel.RfidFirmware : "";
            bool checksum = connected ? viewmodel.HasChecksum : false;
            bool tagtype = connected ? viewmodel.HasTagType : false;

            StringBuilder sb = new StringBuilder();
            if (viewmodel.BatchInProgress)
            {
                sb.Append(String.Format(Resources.MyStrings.Instance.StatusBatchInProgress, viewmodel.CurrentBatch.Size));
                sb.Append(StatusSeparator);
            }
            if (connected)
            {
                sb.Append(String.Format(Resources.MyStrings.Instance.StatusConnectedTo, viewmodel.GetPortName()));
                sb.Append(StatusSeparator);
                sb.Append(String.Format(Resources.MyStrings.Instance.StatusFirmwareVersion, firmware));
                sb.Append(StatusSeparator);
                if (checksum)
                {
                    sb.Append(Resources.MyStrings.Instance.StatusSafeMode);
                }
                else
                {
                    sb.Append(Resources.MyStrings.Instance.StatusUnsafeMode);
                }
                sb.Append(StatusSeparator);
                if (tagtype)
                {
                    sb.Append(Resources.MyStrings.Instance.StatusTagTypeByReader);
                }
                else
                {
                    sb.Append(Resources.MyStrings.Instance.StatusTagTypeDefault);
                }
            }
            else
            {
                sb.Append(Resources.MyStrings.Instance.StatusNotConnected);
            }

            lblStatus.Text = sb.ToString();

            // One of four style keys is chosen from batch and connection state. A missing
            // statusBarStyle is skipped.
            string mode = "";
            if (viewmodel.BatchInProgress)
            {
                if (connected)
                {
                    mode = "connected_batch";
                }
                else
                {
                    mode = "disconnected_batch";
                }
            }
            else
            {
                if (connected)
                {
                    mode = "connected_no_batch";
                }
                else
                {
                    mode = "disconnected_no_batch";
                }
            }
            statusBarStyle?.Update(mode);
        }
        #endregion

        #region Buttons & Grids
        /// <summary>
        /// A header double click has row index -1, and this bounds check rejects it.
        /// </summary>
        private void DataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= dataGridView.RowCount || e.RowIndex < 0)
            {
                return;
            }
            // The double click may have opened the cell's editor; it is closed first, so it cannot
            // write its old text over the name chosen in the dialog.
            dataGridView.EndEdit();
            // The row's bound item is assumed to be a CustomNameRecordDTO. The as cast gives null
            // for any other type.
            CustomNameRecordDTO record = dataGridView.Rows[e.RowIndex].DataBoundItem as CustomNameRecordDTO;
            string transponderID = record.TransponderID;
            string transponderType = record.TransponderType.ToString();
            string customName = record.CustomName;

            // If the dialog is cancelled, customName keeps the record's current name.
            // SetCustomName below still runs, with that unchanged value.
            using (var form = new AddSingleCustomNameForm(transponderID, transponderType, customName))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    customName = form.CustomName;
                }
            }
            viewmodel.SetCustomName(transponderID, customName);
            // The edited row is reselected and focus returns to the form, so the grid shows the
            // record that was just changed.
            dataGridView.ClearSelection();
            dataGridView.Rows[e.RowIndex].Selected = true;
            this.Focus();
            dataGridView.Refresh();
        }

        /// <summary>
        /// While the pointer is over Save, the incomplete-record count turns dark red as a warning,
        /// and only when such records exist.
        /// </summary>
        private void Save_MouseEnter(object sender, EventArgs e)
        {
            if (viewmodel.CustomNameFile.NumberOfRecordsIncomplete > 0)
            {
                lblIncompleteCount.ForeColor = Color.DarkRed;
            }
        }

        private void Save_MouseLeave(object sender, EventArgs e)
        {
            // Only the dark red set on enter is reset, so any other colour is left alone.
            if (lblIncompleteCount.ForeColor == Color.DarkRed)
            {
                lblIncompleteCount.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// A new file is created only on Yes. Unlike import, it asks even when the current file is
        /// empty.
        /// </summary>
        private void New_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.MyStrings.Instance.ConfirmationNewFile, Resources.MyStrings.Instance.ConfirmationNewFileTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                viewmodel.CreateNewFile();
            }
        }

        private void Save_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click opens the save context menu at an offset from the Save button. A left
            // click still goes to Save_Click.
            if (e.Button == MouseButtons.Right)
            {
                saveContextMenu.Show(btnSave, new Point(-150, -20));
            }
        }

        private void QuickSaveContextMenuItem_Click(object sender, EventArgs e)
        {
            // CustomSave is passed no owner window, unlike the QuickSave call in Save_Click, which
            // passes this form.
            SaveCNFileDialog.CustomSave(viewmodel.CustomNameFile, null);
        }

        /// <summary>
        /// Unlike import there is no overwrite confirmation, since records are added to the current
        /// file. Errors follow the same two paths as in ImportFromFile_Click.
        /// </summary>
        private void AppendFromFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                var path = openFileDialog.FileName;
                try
                {
                    this.progressForm = ApplicationShared.Views.BusyProgressForm.Construct(Resources.MyStrings.Instance.MessageAppendingFile, 0);
                    this.progressForm.Show();
                    viewmodel.AppendFile(path, ex => this.Invoke((MethodInvoker)(() => MessageBox.Show(String.Format(Resources.MyStrings.Instance.ErrorAppendFileFailed, Environment.NewLine, ex.Message)))));
                }
                catch (Exception ex)
                {
                    this.OnFileCompleted(this, null);
                    MessageBox.Show(String.Format(Resources.MyStrings.Instance.ErrorAppendFileFailed, Environment.NewLine, ex.Message));
                }
            }
        }
        #endregion

        /// <summary>
        /// Ticks only while auto-scan is on, because UpdateAutoScanning stops the timer otherwise.
        /// Each tick flips led_on, and a true value shows the green LED off, which makes it blink.
        /// </summary>
        private void tmrAutoScanBlink_Tick(object sender, EventArgs e)
        {
            led_on = !led_on;
            this.tmrAutoScanBlink.Start();
            pbxAutoScanOnline.BackgroundImage = led_on ? Reader_CN_Generator.Properties.Resources.led_green_off : Reader_CN_Generator.Properties.Resources.led_green_on;
        }

        /// <summary>
        /// Downloading replaces the local records, so confirmation is asked only when records
        /// exist. In the code shown, the progress form started here is closed by OnFileCompleted.
        /// </summary>
        private void btnDownloadFromReader_Click(object sender, EventArgs e)
        {
            if(viewmodel.CustomNameFile.CustomNameRecords.Count > 0 && (MessageBox.Show(Resources.MyStrings.Instance.ConfirmationDownloadCustomNames, ApplicationShared.Resources.MyStrings.Instance.GenericWarningTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes))
            {
                return;
            }
            this.progressForm = ApplicationShared.Views.BusyProgressForm.Construct(Resources.MyStrings.Instance.MessageDownloading, 0);
            this.progressForm.Show();
            viewmodel.DownloadCustomNames();
        }

        private void btnShowHideLog_Click(object sender, EventArgs e)
        {
            pnlLog.Expanded = !pnlLog.Expanded;
        }

        private void btnClearLog_Click(object sender, EventArgs e)
        {
            txtLog.Clear();
        }

        private void btnSaveLog_Click(object sender, EventArgs e)
        {
            // The default file name holds the current date and time, with literal H, M and S after
            // the hour, minute and second fields.
            SaveFileDialog logFileDialog = new SaveFileDialog()
            {
                FileName = "Log_" + System.DateTime.Now.ToString("yyyy-MM-dd_HH'H'mm'M'ss'S'") + ".txt",
            };
            if (logFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The saved-to line is added before SaveLogFile reads txtLog.Text, so the saved
                // file ends with that line too.
                txtLog.AppendText(String.Format(Resources.MyStrings.Instance.LogSavedTo, logFileDialog.FileName));
                viewmodel.SaveLogFile(logFileDialog.FileName, txtLog.Text);
            }
        }

        private void btnUploadToReader_Click(object sender, EventArgs e)
        {
            // The upload opens its own serial connection, so the current one is closed here and reopened afterwards.

            string port = viewmodel.GetPortName();
            // The port is read before disconnecting so the same port can go to the uploader and be
            // reconnected afterwards.
            viewmodel.Disconnect();

            // Both timers are Windows Forms timers, so their ticks run on the UI thread.
            // uploadTimer starts the upload one second after the connection is closed, and
            // reconnectTimer reconnects one second after the upload reports back.
            Timer uploadTimer = new Timer() { Interval = 1000 };
            Timer reconnectTimer = new Timer() { Interval = 1000 };
           
            uploadTimer.Tick += (s, e2) =>
            {
                // Stopped and disposed on its first tick, so the upload starts exactly once.
                uploadTimer.Stop();
                uploadTimer.Dispose();
                var file = viewmodel.CustomNameFile;
                // The progress maximum is the record count, which matches the max the progress
                // callback passes to OnFileProgressChanged.
                this.progressForm = ApplicationShared.Views.BusyProgressForm.Construct(ApplicationShared.Resources.MyStrings.Instance.MessageUploading, file.CustomNameRecords.Count);
                this.progressForm.Show();
                ReaderCNUploader.UploadSilent(port, file, (progress) => OnFileProgressChanged(this, progress, file.CustomNameRecords.Count), (success) =>
                {
                    // The completion callback may arrive off the UI thread, so reconnectTimer is
                    // wired and started through Invoke.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // The handler runs on the UI thread one second after the upload reports
                        // back, first reconnecting to the saved port.
                        reconnectTimer.Tick += (s2, e3) =>
                        {
                            viewmodel.Connect(port);
                            // The timer is stopped before the modal message box. While the box is
                            // open its message loop keeps running, and a running timer could tick
                            // a second time and reconnect again.
                            reconnectTimer.Stop();
                            reconnectTimer.Dispose();
                            MessageBoxEx.Show(success ? ApplicationShared.Resources.MyStrings.Instance.MessageUploadFinished : ApplicationShared.Resources.MyStrings.Instance.ErrorUploadFailed);
                            // Closes the progress form, rebinds the grid and refreshes buttons and
                            // status after reconnecting, whether the upload succeeded or failed.
                            this.OnFileCompleted(this, null);
                        };
                        reconnectTimer.Start();
                    }));
                });
            };
            uploadTimer.Start();
        }

        /// <summary>
        /// After a cell edit, the edited name is read from the bound record and passed to the view
        /// model by TransponderID. The grid is then repainted with the result.
        /// </summary>
        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            CustomNameRecordDTO record = dataGridView.Rows[e.RowIndex].DataBoundItem as CustomNameRecordDTO;

            viewmodel.SetCustomName(record.TransponderID, record.CustomName);
            dataGridView.Refresh();
        }

        private void btnClearReader_Click(object sender, EventArgs e)
        {
            // The reader is cleared only on Yes, and the confirmation is always asked, with no
            // check of local records.
            if(MessageBoxEx.Show(ApplicationShared.Resources.MyStrings.Instance.ConfirmationEraseExisting, ApplicationShared.Resources.MyStrings.Instance.ConfirmationEraseExistingTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            { 
                viewmodel.ClearReader();
            }
        }

        /// <summary>
        /// Disposes the components container that holds the form's designer components, when there
        /// is one, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
