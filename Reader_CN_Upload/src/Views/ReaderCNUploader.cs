/*
 * Runs a form that loads custom name records from one or more CSV-style files into a read-only
 * grid and sends them to a connected reader through ReaderUploadViewModel, either interactively or
 * hidden via UploadSilent. Control runs from a button click into a view model call that takes
 * progress, success and failure callbacks, and those callbacks hop back to the UI thread with
 * Invoke before touching controls. View model property changes feed Update, which redraws and
 * recomputes the status bar and the enabled state of the Upload and Clear Reader buttons. State
 * shared between steps lives in the busy and erase fields and in the static isSilent flag, which
 * every instance reads.
 */
namespace Reader_CN_Upload.Views
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ApplicationShared.Interfaces;
    using ApplicationShared.Models;
    using ApplicationShared.Resources;
    using ApplicationShared.Utilities;
    using ApplicationShared.Views;
    using DevComponents.DotNetBar;
    using CysavexFormsLocalization.Controls;
    using Reader_CN_Upload.Properties;
    using Reader_CN_Upload.ViewModels;
    using Reader_CN_Processor.FileHandling;
    using Reader_CN_Processor.Models;
    using static ApplicationShared.Resources.MyStrings;

    /// <summary>
    /// Provides a screen to send the custom names to the reader
    /// </summary>
    public partial class ReaderCNUploader : Office2007RibbonForm
    {
        /// <summary>
        /// Maps the "connected" and "disconnected" keys to label colours; only the public
        /// constructor creates it, so the hidden instance leaves it null.
        /// </summary>
        private StatusStyling statusBarStyle;
        /// <summary>
        /// Static, so while a silent upload runs every instance, including a visible one, skips its
        /// status bar and button updates.
        /// </summary>
        static bool isSilent = false;


        /// <summary>
        /// Reader viewmodel
        /// </summary>
        private ReaderUploadViewModel viewmodel;
        /// <summary>
        /// True from the start of a transfer until the interactive completion callback runs; it
        /// keeps Clear Reader disabled meanwhile.
        /// </summary>
        private bool busy = false;
        /// <summary>
        /// Holds the user's erase answer so the completion message can say whether existing names
        /// were erased first.
        /// </summary>
        private bool erase = false;

        /// <summary>
        /// Default constructor
        /// </summary>
        public ReaderCNUploader()
        {
            this.InitializeComponent();
            this.statusBarStyle = new StatusStyling(this.lblStatus);
            this.statusBarStyle.AddStyle("disconnected", Color.Black, Color.WhiteSmoke);
            this.statusBarStyle.AddStyle("connected", Color.Black, Color.FromArgb(127, 255, 127));
            this.viewmodel = new ReaderUploadViewModel(this);

            this.viewmodel.PropertyChanged += this.ViewModel_PropertyChanged;
            this.viewmodel.NotificationSent += this.ViewModel_NotificationSent;
            this.ribbonControl.SetModel(this.viewmodel);

            // Sets the first button states: with no file loaded both upload buttons start
            // disabled.
            this.Update();
        }

        /// <summary>
        /// Initialized an instance to allow silent upload; allows specifying the COM port and file
        /// </summary>
        /// <param name="port">Reader port</param>
        /// <param name="file">Custom name file</param>
        private ReaderCNUploader(string port, CustomNameFileDTO file)
        {
            // The hidden instance skips the status styling, the event subscriptions and SetModel,
            // so viewmodel notifications raise no dialogs on this path.
            this.InitializeComponent();

            this.Visible = false;
            this.viewmodel = new ReaderUploadViewModel(this);
            this.viewmodel.SetFile(file);
            this.viewmodel.Connect(port);
        }

        /// <summary>
        /// Handle viewmodel update events
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Invoke blocks the raising thread until the UI thread has run the call; the recursive
            // call then finds InvokeRequired false and reaches Update.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    () =>
                    {
                        this.ViewModel_PropertyChanged(sender, e);
                    }));
                return;
            }

            this.Update();
        }

        /// <summary>
        /// Handles notification events from viewmodel
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void ViewModel_NotificationSent(object sender, NotifyEventArgs e)
        {
            // Types not listed here are ignored; e.Parameter fills the placeholder in the connect
            // and not-supported messages.
            switch(e.Type)
            {
                case "CONNECT_FAILED":
                    this.Notify(
                        string.Format(MyStrings.Instance.ErrorConnectFailed, e.Parameter),
                        MyStrings.Instance.ErrorConnectFailedTitle,
                        e.Level);
                    break;

                case "READER_CUSTOMNAMES_NOT_SUPPORTED":
                    this.Notify(
                        string.Format(
                            MyStrings.Instance.ErrorCustomNamesNotSupported,
                            e.Parameter),
                        MyStrings.Instance.ErrorConnectFailedTitle,
                        e.Level);
                    break;

                case "ERASE_CUSTOM_NAMES_FAILED":
                    this.Notify(
                        MyStrings.Instance.MessageErasePostFailed,
                        MyStrings.Instance.GenericErrorTitle,
                        e.Level);
                    break;

                case "ERASE_CUSTOM_NAMES_SUCCESSFUL":
                    PopupForm.ShowPopup(
                        MyStrings.Instance.MessageErasePostSuccessful,
                        this);
                    break;
            }
        }

        /// <summary>
        /// Notifies the user of an event or error condition encounted 
        /// </summary>
        /// <param name="message">Message to present</param>
        /// <param name="title">Title to use in the notification</param>
        /// <param name="level">Notification level</param>
        /// <param name="buttons">Button selection</param>
        /// <returns>User's response</returns>
        private DialogResult Notify(string message, string title, NotificationLevel level,
            MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            // Only the icon depends on the level; any other level shows the message with no icon.
            switch (level)
            {
                case NotificationLevel.Information:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Information);

                case NotificationLevel.Warning:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Warning);

                case NotificationLevel.Error:
                    return MessageBox.Show(message, title, buttons, MessageBoxIcon.Error);

                default:
                    return MessageBox.Show(message, title, buttons);
            }
        }

        /// <summary>
        /// Update the GUI to reflect data model changes
        /// </summary>
        private new void Update()
        {
            // The base call repaints invalidated areas before the controls are recomputed.
            base.Update();

            if (!isSilent)
            {
                this.UpdateStatusBar();

                // Upload needs a connection and a loaded file with at least one record, but unlike
                // Clear Reader it does not check busy. Example: connected, file loaded,
                // CustomNamesEnabled false gives Upload on and Clear Reader off.
                this.btnUpload.Enabled = btnUpload2.Enabled = this.viewmodel.IsConnected() 
                    && this.viewmodel.CustomNameFile != null
                    && this.viewmodel.CustomNameFile.HasAny;
                btnClearReader.Enabled = this.viewmodel.IsConnected() && viewmodel.CustomNamesEnabled && !busy;


            }
        }

        /// <summary>
        /// Update the statusbar UI elements to reflect the state of the viewmodel
        /// </summary>
        private void UpdateStatusBar()
        {
            if (!isSilent)
            {
                // Firmware is read before the connection check but only shown when connected, as
                // the first format argument with the port name second.
                string firmware = viewmodel.RfidFirmware;
                if (this.viewmodel.IsConnected())
                {
                    this.lblStatus.Text = string.Format(
                      MyStrings.Instance.StatusConnected,
                      firmware,
                      this.viewmodel.GetPortName());
                    this.statusBarStyle.Update("connected");

                }
                else
                {
                    this.lblStatus.Text = MyStrings.Instance.StatusDisconnected;
                    this.statusBarStyle.Update("disconnected");
                }
            }
        }

        /// <summary>
        /// Perform cleanup when the form is closed
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void ReaderCNUploader_FormClosing(object sender, FormClosingEventArgs e)
        {
            // cleanup the port handles and connections if necessary.
            this.viewmodel?.Dispose();
            // Setting the field to null makes a repeated closing event skip the Dispose call
            // through the null-conditional operator.
            this.viewmodel = null;
        }

        /// <summary>
        /// Opens the file picker, loads the chosen files through the view model with a progress
        /// form, then binds the grid to the loaded records.
        /// </summary>
        private void OpenFile_Click(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog() == DialogResult.OK)
            {
                BusyProgressForm progressForm = BusyProgressForm.Construct(MyStrings.Instance.MessageLoadingFile, 0);
                progressForm.Progress = 0;
                // A maximum of 0 is passed because the load's total is not known here; the
                // progress callback only sets Progress.
                progressForm.Maximum = 0;
                progressForm.Show();
                // The grid is unbound before the load so it does not show the old record list
                // while the file is read.
                tableData.DataSource = null;

                // Each callback goes through Invoke, so the view model may call them from a worker
                // thread.
                Action<int> onLoadProgress = (p) => { this.Invoke(new MethodInvoker(() => { progressForm.Progress = p; })); };
                Action<FileAppendResults> onLoadSuccess = (FileAppendResults results) => {
                   this.Invoke(new MethodInvoker(() => {
                        tableData.DataSource = viewmodel.CustomNameFile.CustomNameRecords;
                        progressForm.Close();
                        progressForm.Dispose();

                        // Chooses the message by the skipped count: NumLoaded 40 and NumExisting 3
                        // give the skipped-records text with 40 and 3, while NumExisting 0 gives
                        // the plain loaded text with 40.
                        if (results.NumExisting > 0)
                        {
                            MessageBoxEx.Show(string.Format(MyStrings.Instance.MessageFileLoadedWithSkipped, results.NumLoaded, results.NumExisting));
                        }
                        else
                        {
                            MessageBoxEx.Show(string.Format(MyStrings.Instance.MessageFileLoaded, results.NumLoaded));
                        }
                       
                    }));

                };
                Action<Exception> onLoadFail = (ex) => {
                    this.Invoke(new MethodInvoker(() => {
                        progressForm.Close();
                        progressForm.Dispose();

                        MessageBoxEx.Show(ex.Message);
                    }));
                };
                // A single selection and a multi-selection go through different viewmodel calls,
                // and each reports errors with its own text. These catches only cover exceptions
                // thrown before the asynchronous load starts; they close the progress form too.
                if (openFileDialog.FileNames.Length == 1)
                {
                    string fileName = openFileDialog.FileName;
                    try
                    {
                        viewmodel.LoadFile(fileName, onLoadProgress, onLoadSuccess, onLoadFail);
                    }
                    catch (Exception ex)
                    {
                        progressForm.Close();
                        progressForm.Dispose();
                        MessageBox.Show(string.Format(MyStrings.Instance.ErrorImportFailedSingle, ex.Message));
                    }
                }
                else
                {
                    try
                    {
                        viewmodel.LoadFiles(openFileDialog.FileNames, onLoadProgress, onLoadSuccess, onLoadFail);
                    }
                    catch (Exception ex)
                    {
                        progressForm.Close();
                        progressForm.Dispose();
                        MessageBox.Show(string.Format(MyStrings.Instance.ErrorImportFailedMultiple, ex.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Shows a progress form sized to the record count, runs Upload, and on completion clears
        /// busy, refreshes the buttons and reports the result.
        /// </summary>
        private void Upload_Click(object sender, EventArgs e)
        {
            BusyProgressForm progressForm = BusyProgressForm.Construct(MyStrings.Instance.MessageUploading, 0);
            progressForm.Progress = 0;
            // The progress maximum is the number of loaded records, so the progress callback is
            // expected to count records sent.
            progressForm.Maximum = viewmodel.CustomNameFile.CustomNameRecords.Count;
            progressForm.Show();

            Upload((progress) => { this.Invoke(new MethodInvoker(() => { progressForm.Progress = progress; })); },
                (success) => {
                    this.Invoke(new MethodInvoker(() => {
                        // Clearing busy before Update is what lets Clear Reader become enabled
                        // again.
                        busy = false;
                        Update();

                        progressForm.Close();
                        progressForm.Dispose();

                        if (success)
                        {
                            MessageBoxEx.Show(erase ? MyStrings.Instance.NotificationUploadedErased : MyStrings.Instance.NotificationUploaded);
                        } else
                        {
                            MessageBoxEx.Show(MyStrings.Instance.NotificationUploadFailed);
                        }
                    }));
                });
        }

        private void Upload(Action<int> onProgressUpdate = null, Action<bool> onCompleted = null)
        {
            // The erase question is asked first, even if the user then declines enabling custom
            // names; it is also shown on the silent path.
            erase = MessageBox.Show(MyStrings.Instance.ConfirmationEraseExisting,
                MyStrings.Instance.ConfirmationEraseExistingTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;

            try
            {
                bool execute = true;
                // If custom names are off on the reader, the user must agree before uploading. The
                // view model's upload then switches them on in the reader's configuration.
                if (!this.viewmodel.CustomNamesEnabled)
                {
                    execute = MessageBox.Show(MyStrings.Instance.ConfirmationEnableCustomNames,
                        MyStrings.Instance.ConfirmationEnableCustomNamesTitle, MessageBoxButtons.YesNo)
                        == DialogResult.Yes;
                }

                if (execute)
                {
                    // busy is set and the buttons refreshed before the transfer starts so Clear
                    // Reader is already disabled while it runs.
                    busy = true;
                    this.Update();
                    this.viewmodel.Upload(erase, onProgressUpdate, onCompleted);
                } else
                {
                    // Declining reports failure right away on the calling thread, so callers still
                    // close their progress form or release the hidden form.
                    onCompleted?.Invoke(false);
                }
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException is caught. It still reports failure, so callers
                // close their progress form and the silent path disconnects.
                MessageBox.Show(MyStrings.Instance.ErrorUploadFailed);
                onCompleted?.Invoke(false);
            }
        }


        private void StatusBar_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel black line along the top edge of the status bar as its border.
            e.Graphics.DrawLine(Pens.Black, 0, 0, this.pnlStatusBar.Width, 0);
        }

        /// <summary>
        /// Rebuilds the status text from MyStrings after a language button click.
        /// </summary>
        private void RibbonControl_LanguageButtonClick(object sender, LanguageEventArgs e)
        {
            this.UpdateStatusBar();
        }

        /// <summary>
        /// Disconnect the serial port
        /// </summary>
        private void Disconnect()
        {
            // Disconnect is called only when the view model reports a connection.
            if (this.viewmodel.IsConnected())
            {
                this.viewmodel.Disconnect();
            }
        }

        /// <summary>
        /// Uploads a custom name file to the reader on the given port using a hidden form,
        /// reporting progress and the final result through the optional callbacks.
        /// </summary>
        public static void UploadSilent(string port, CustomNameFileDTO file, Action<int> onProgressUpdate = null, Action<bool> onCompleted = null)
        {
            // Must be set before Upload runs: Upload calls Update, and on the hidden instance
            // UpdateStatusBar would otherwise use a status style that was never created.
            isSilent = true;
            ReaderCNUploader uploader = new ReaderCNUploader(port, file);
            Action<bool> onWriteCompleted = (success) => {
                // Disconnects and releases the hidden form before clearing isSilent and before
                // handing the result to the caller.
                uploader.Disconnect();
                uploader.Dispose();
                isSilent = false;
                onCompleted?.Invoke(success);
            };
            
            // The caller's progress callback is passed straight through, so it runs on whatever
            // thread the view model uses.
            uploader.Upload(onProgressUpdate, onWriteCompleted);
        }

        private void btnClearReader_Click(object sender, EventArgs e)
        {
            // Reuses the erase confirmation text from the upload flow; declining does nothing.
            if (MessageBoxEx.Show(MyStrings.Instance.ConfirmationEraseExisting,
                 MyStrings.Instance.ConfirmationEraseExistingTitle,
                 MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Nothing is read back here; the erase notification cases in
                // ViewModel_NotificationSent are where success or failure is shown.
                viewmodel.ClearReader();
            }
        }
    }
}
