using ApplicationShared.Events;
using ApplicationShared.Interfaces;
using ApplicationShared.Models;
using ApplicationShared.Settings;
using Reader_CN_Processor.Models;
using Generic_RFID.Annotations;
using Generic_RFID.Interfaces;
using Generic_RFID.Models;
using Generic_RFID.Utilities;
using Generic_RFID.Utilities.ReaderProcess;
using Reader_CN_Generator.Models;
using Reader_CN_Generator.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomNameFileDTO = Reader_CN_Processor.Models.CustomNameFileDTO;

namespace Reader_CN_Generator.ViewModels
{
    internal class MainFormViewModel : IDisposable, INotifyPropertyChanged, IConnectionModel, INotify
    {
        public delegate void LogMessageHandler(object sender, LogMessageEventArgs e);

        /// <summary>
        /// For DuplicateTag, Data holds the tag's friendly string.
        /// </summary>
        public class LogMessageEventArgs
        {
            public LogMessages Message { get; private set; }
            public object Data { get; private set; }

            public LogMessageEventArgs(LogMessages message, object data)
            {
                Message = message;
                Data = data;
            }
        }

        public enum LogMessages
        {
            DuplicateTag
        }

        public event NotifyEventHandler NotificationSent;
        public event LogMessageHandler LogMessage;
        public event PropertyChangedEventHandler PropertyChanged;
        public event ConnectionChangedEventHandler ConnectionChanged;

        public event FileProgressChangedEventHandler FileProgressStarted;
        public event FileProgressChangedEventHandler FileProgressChanged;
        public event EventHandler FileProgressCompleted;
        public event FileProgressCompletedEventHandler<int> FileLoaded;
        public event FileProgressCompletedEventHandler<FileAppendResults> FileAppended;
        public event FileProgressCompletedEventHandler<int> FileDownloaded;
        public event EventHandler NewFile;
        public event FileProgressCompletedEventHandler<CustomNameFileDTO> DataChanged;

        public const string SoftwareTriggerButtonPressed = "BUTTON_PRESSED";
        public const string SoftwareTriggerReaderNotReady = "READER_NOT_READY";
        public const string SoftwareTriggerLowOrNoBattery = "LOW_OR_NO_BATTERY";
        public const string TagAlreadyAddedWarning = "TAG_ALREADY_ADDED";
        public const string BatchCompletedMessage = "BATCH_COMPLETED";
        public const string ConnectFailed = "CONNECT_FAILED";
        public const string SendTagTypeEnabled = "SEND_TAGTYPE_ENABLED";
        public const string IncorrectReaderConfig = "INCORRECT_READER_CONFIG";
        public const string SendsCustomNames = "SENDS_CUSTOM_NAMES";
        public const string EnableSendCodesCDC = "ENABLE_SEND_CODES_CDC";
        public const string DisableSendCodesHID = "DISABLE_SEND_CODES_HID";
        public const string DisableSendCodesEXP = "DISABLE_SEND_CODES_EXP";
        public const string SendTagType = "SEND_TAGTYPE";
        public const string DuplicateTag = "DUPLICATE_TAG";
        public const string InvalidTag = "INVALID_TAG";
        public const string EraseCustomNamesSuccessful = "ERASE_CUSTOM_NAMES_SUCCESSFUL";
        public const string EraseCustomNamesFailed = "ERASE_CUSTOM_NAMES_FAILED";

        protected int iSoftwareTriggerBusyCnt;
        private SoftwareTrigger currentSoftwareTrigger;

        // relay messages to owner form
        private readonly Form owner;

        private Communicator rfid;

        // held while a file is appended on its thread; a tag read meanwhile waits for it
        private readonly object fileLock = new object();

        public MainFormViewModel(Form owner)
        {
            this.owner = owner;
            // The list exists from construction on. At this point no handlers are attached yet, so
            // NewFile and DataChanged reach no one.
            CreateNewFile();
        }

        // Notification of changes
        protected internal void OnConnectionChanged()
        { ConnectionChanged?.Invoke(this, new EventArgs()); }

        protected internal void OnPropertyChanged(string propertyname)
        { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname)); }

        protected internal void OnNotify(string message, Action<bool> callback = null, object extra = null)
        { NotificationSent?.Invoke(this, new NotifyEventArgs(message, callback, extra)); }

        protected internal void OnNotify(string message, object parameter)
        { NotificationSent?.Invoke(this, new NotifyEventArgs(message, parameter)); }

        protected internal void OnNotify(string message, object parameter, NotificationLevel level)
        { NotificationSent?.Invoke(this, new NotifyEventArgs(message, parameter, level)); }

        protected internal void OnLogMessage(LogMessages message, object data)
        { LogMessage?.Invoke(this, new LogMessageEventArgs(message, data)); }

        // properties

        [UsedImplicitly]
        public bool BatchInProgress
        {
            // A batch counts as running exactly while CurrentBatch is set. StartBatch sets it and
            // StopBatch clears it.
            get { return CurrentBatch != null; }
        }

        public bool IsConnected()
        {
            return rfid != null && rfid.IsConnected;
        }

        [UsedImplicitly]
        public bool HasChecksum
        {
            get { return rfid?.HasChecksum ?? false; }
        }

        [UsedImplicitly]
        public bool HasTagType
        {
            get { return rfid?.HasTagType ?? false; }
        }

        [UsedImplicitly]
        public string RfidFirmware
        {
            get { return ConnectedReader?.Firmware; }
        }

        public string GetPortName()
        {
            return rfid?.Portname;
        }

        [UsedImplicitly]
        public bool IsAutoScanning
        {
            get { return currentSoftwareTrigger != null; }
        }

        public bool IsBusy { get; private set; }

        public Commandset ConnectedReader
        {
            get { return rfid?.ConnectedReader; }
        }

        public CustomNameFileDTO CustomNameFile
        {
            get;
            private set;
        }

        // Currently running encode batch, if any
        public Batch CurrentBatch { get; private set; }

        /// <summary>
        /// Attempts to open the specified port and connect to the RFID Device.
        /// </summary>
        /// <param name="port">The name of the port to connect to.</param>
        public void Connect(string port)
        {
            bool connected = false;

            // already connected
            if (rfid != null) return;

            try
            {
                // create communicator
                rfid = new Communicator();
                rfid.PropertyChanged += Rfid_PropertyChanged;
                rfid.TagRead += Rfid_TagRead;

                // connect to device
                rfid.Connect(port);

                // test if we are connected
                if (!rfid.IsConnected)
                {
                    OnNotify(ConnectFailed, port, NotificationLevel.Error);
                    OnConnectionChanged();

                    return;
                }

                connected = true;

                // check if device is configured enough for this utility
                if (rfid.ConnectedReader.SendCodes != Commandset.SendCodesMode.AsUSBComPort ||
                    rfid.ConnectedReader.SendsCustomName || !rfid.ConnectedReader.HasTagType)
                {
                    var warnings = new List<string>();

                    switch (rfid.ConnectedReader.SendCodes)
                    {
                        case Commandset.SendCodesMode.None:
                            warnings.Add(EnableSendCodesCDC);
                            break;
                        case Commandset.SendCodesMode.AsHIDDevice:
                        {
                            warnings.Add(DisableSendCodesHID);
                            warnings.Add(EnableSendCodesCDC);
                            break;
                        }
                        case Commandset.SendCodesMode.AsExpansionModule:
                        {
                            warnings.Add(DisableSendCodesEXP);
                            warnings.Add(EnableSendCodesCDC);
                            break;
                        }
                    }

                    if (rfid.ConnectedReader.SendsCustomName)
                    {
                        warnings.Add(SendsCustomNames);
                    }

                    if (!rfid.ConnectedReader.HasTagType)
                    {
                        warnings.Add(SendTagType);
                    }

                    // prompt user of settings rec to change
                    OnNotify(IncorrectReaderConfig, new Action<bool>(
                        result =>
                        {
                            // If the user agrees, only the settings that differ are written. If
                            // the user refuses, the communicator is shut down and cleared, so the
                            // reader is not used with the wrong settings.
                            if (result)
                            {
                                // enable send codes if reqd
                                if (rfid.ConnectedReader.SendCodes != Commandset.SendCodesMode.AsUSBComPort)
                                {
                                    // ignore errors here - will just check it later and it will prompt again if not properly changed
                                    rfid.ConnectedReader.SetSendCodesMode(rfid, Commandset.SendCodesMode.AsUSBComPort);
                                }

                                // disable send custom name if reqd
                                if (rfid.ConnectedReader.SendsCustomName)
                                {
                                    rfid.ConnectedReader.SetSendsCustomName(rfid, false);
                                }

                                // enable send tag type if reqd
                                if (!rfid.ConnectedReader.HasTagType)
                                {
                                    rfid.ConnectedReader.SetSendTagType(rfid, true);
                                }
                            }
                            else
                            {
                                connected = false;

                                // shut down communications
                                Disconnect();
                            }
                        }
                        ), warnings.ToArray());
                }

                // Start AutoProcess if a batch was already in progress when connecting, unless the
                // user refused the settings change above
                if (BatchInProgress && IsConnected() && ConnectedReader.SupportsSoftwareTrigger)
                {
                    SetupForSoftwareTrigger();
                }

                // Update all controls for the new connection state.
                OnConnectionChanged();
            }
            catch (Exception)
            {
                // shut everything down
                if (rfid != null) Disconnect();

                OnNotify(ConnectFailed, port, NotificationLevel.Error);
            }
            finally
            {
                // Any path that leaves connected false (failed connect or exception) releases the
                // communicator. Otherwise rfid stays set and later Connect calls return early
                // without doing anything.
                if (!connected && rfid != null)
                {
                    // connection error - make sure communicator is shut down and released
                    Disconnect();
                }
            }
        }

        /// <summary>
        /// Property changes of the communicator are re-raised on the UI thread with the prefix
        /// "Rfid." so subscribers can tell them apart from this model's own properties.
        /// </summary>
        private void Rfid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // relay property changed as onpropertychanged to prevent form event crossthread issues
            if (owner.InvokeRequired)
            {
                owner.Invoke(new System.ComponentModel.PropertyChangedEventHandler(Rfid_PropertyChanged), sender, e);
                return;
            }

            OnPropertyChanged("Rfid." + e.PropertyName);
        }

        /// <summary>
        /// Handles every tag that should enter the list, both manual reads and reads passed on by
        /// the software trigger. It always runs on the UI thread, because reads from another thread
        /// are re-invoked through the owner form.
        /// </summary>
        private void Rfid_TagRead(object sender, TagReadEventArgs e)
        {
            if (owner.InvokeRequired)
            {
                // Waits here, off the UI thread, while a file is being appended.
                lock (fileLock)
                {
                    owner.Invoke(new Communicator.TagReadEventHandler(Rfid_TagRead), sender, e);
                }
                return;
            }

            try
            {
                // The duplicate check comes before GetNextName, so a rescanned tag does not use up
                // a batch name and leave a gap in the numbering.
                if (CustomNameFile.Contains(e.TagInfo.FriendlyString))
                {
                    OnNotify(TagAlreadyAddedWarning, e.TagInfo.FriendlyString);
                    return;
                }

                // operate batch if necessary
                var customname = CurrentBatch?.GetNextName() ?? "";
                CustomNameFile.AddRecord(customname, e.TagInfo.FriendlyString, e.TagInfo.Type);
                OnPropertyChanged("BatchIndex");

                // check if batch is done that tag
                CurrentBatch?.CheckEndOfBatch();
            }
            catch (Exception ex)
            {
                // log the read failed
                OnNotify(InvalidTag, ex, NotificationLevel.Error);
            }
        }

        /// <summary>
        /// Shuts down all RFID Communications
        /// </summary>
        public void Disconnect()
        {
            // Callers must check IsConnected first. Calling this with no communicator is treated
            // as a usage error.
            if (rfid == null)
            {
                throw new InvalidOperationException("Cannot disconnect when RFID is null.");
            }

            try
            {
                // The trigger is torn down while rfid is still set, because
                // TearDownSoftwareTrigger reads ConnectedReader and subscribes to rfid.
                if (ConnectedReader != null && ConnectedReader.SupportsSoftwareTrigger && currentSoftwareTrigger != null)
                {
                    TearDownSoftwareTrigger();
                }
                rfid.Disconnect();
                rfid.Dispose();
            }
            catch (System.IO.IOException)
            {
                // ignored - just shutting it down - it will go away.
            }
            finally
            {
                // always make sure we don't leave any references around to prevent system garbage from collecting
                rfid = null;
                OnConnectionChanged();
            }
        }

        public void Disconnect(bool bCheckFromButton)
        {

            // Only when the user disconnects from the button, and only for firmware names
            // containing GR252 or LID574, the user is offered to turn send codes off. The
            // disconnect happens whatever the answer.
            if(bCheckFromButton && rfid!=null)
            {
                if (this.ConnectedReader != null && rfid.ConnectedReader.SendCodes == Commandset.SendCodesMode.AsUSBComPort)
                {
                    if (rfid.ConnectedReader.Firmware.Contains("GR252") || rfid.ConnectedReader.Firmware.Contains("LID574"))
                    {
                        if (MessageBox.Show(MyStrings.Instance.ConfirmationDisableSendCode, MyStrings.Instance.ConfirmationDisableSendCodeTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            rfid.ConnectedReader.SetSendCodesMode(rfid, Commandset.SendCodesMode.None);
                        }
                    }
                }
            }
            
            Disconnect();
        }

        /// <summary>
        /// Initiates a new batch.
        /// </summary>
        /// <param name="startValue">The start value for the serial increment logic.</param>
        /// <param name="size">The number of tags to be assigned in this batch.</param>
        /// <param name="pattern">The pattern to use for generating the serial number.</param>
        /// <param name="stepSize">The amount to increment the serial number by for each tag.</param>
        public void StartBatch(int startValue, int size, string pattern, int stepSize)
        {
            // Only one batch can run at a time. Callers check BatchInProgress before starting one.
            if (BatchInProgress)
            {
                throw new InvalidOperationException("Cannot start batch when there is another batch in progress. Check BatchInProgress to call this method only when applicable.");
            }

            CurrentBatch = new Batch(startValue, size, pattern, stepSize);
            CurrentBatch.BatchFinished += BatchFinished;

            // if reader is connected, setup for it
            if (IsConnected() && ConnectedReader.SupportsSoftwareTrigger)
            {
                SetupForSoftwareTrigger();
            }

            OnPropertyChanged("BatchInProgress");
        }

        /// <summary>
        /// While a batch runs on a reader with software trigger, direct TagRead events are
        /// unsubscribed. Reads then arrive only through SoftwareTrigger_Finished, so each tag is
        /// added once. TearDownSoftwareTrigger subscribes the handler again.
        /// </summary>
        private void SetupForSoftwareTrigger()
        {
            // don't want to treat software trigger tag reads as manual reads
            rfid.TagRead -= Rfid_TagRead;

            iSoftwareTriggerBusyCnt = 0;
            CheckStartNewSoftwareTrigger();
        }

        public void ContinueBatch()
        {
            CheckStartNewSoftwareTrigger();
        }

        /// <summary>
        /// Starts a fresh trigger after each finished or retried one, for as long as a batch is in
        /// progress. The old trigger's handlers are removed and the trigger disposed first, so a
        /// stale trigger cannot raise Finished or Error into the new cycle. When no batch is left,
        /// the reference is only cleared.
        /// </summary>
        private void CheckStartNewSoftwareTrigger()
        {
            if (BatchInProgress)
            {
                if (currentSoftwareTrigger != null)
                {
                    currentSoftwareTrigger.Finished -= SoftwareTrigger_Finished;
                    currentSoftwareTrigger.Error -= SoftwareTrigger_Error;
                    currentSoftwareTrigger.Dispose();
                }

                currentSoftwareTrigger = new SoftwareTrigger(rfid);
                currentSoftwareTrigger.Finished += SoftwareTrigger_Finished;
                currentSoftwareTrigger.Error += SoftwareTrigger_Error;
                currentSoftwareTrigger.Start();
            }
            else
            {
                currentSoftwareTrigger = null;
            }
        }

        /// <summary>
        /// Finishes processing for software trigger operations.
        /// </summary>
        private void SoftwareTrigger_Finished(object sender, SoftwareTriggerResult e)
        {
            // if we changed the let go state while reading, simulate a read here
            if (e.TagRead && e.TagInfo != null)
            {
                Rfid_TagRead(sender, e);
            }

            iSoftwareTriggerBusyCnt = 0;
            CheckStartNewSoftwareTrigger();
        }

        private void SoftwareTrigger_Error(object sender, SoftwareTrigger.ErrorEventArgs e)
        {
            var reason = "";
            switch (e.Reason)
            {
                case ErrorReasons.Button:
                    reason = SoftwareTriggerButtonPressed;
                    break;
                case ErrorReasons.LowBattery:
                    reason = SoftwareTriggerLowOrNoBattery;
                    break;
                // A busy reader is not reported at first. The batch continues, which restarts the
                // trigger.
                case ErrorReasons.Busy:
                    if (iSoftwareTriggerBusyCnt++ <= 5)
                        ContinueBatch();
                    else
                        reason = SoftwareTriggerReaderNotReady;
                    break;
            }

            if (reason != "")
                OnNotify(reason);
        }

        public void BatchFinished(object sender)
        {
            OnNotify(BatchCompletedMessage);
            StopBatch();
        }

        /// <summary>
        /// Stops the current batch, if applicable.
        /// </summary>
        public void StopBatch()
        {
            if (CurrentBatch == null)
            {
                throw new InvalidOperationException("Cannot stop batch if there is no current batch. Check BatchInProgress to ensure that this method is only called when applicable.");
            }
            // The handler is removed before the batch is cleared, so the finished batch can no
            // longer call back into this model.
            CurrentBatch.BatchFinished -= BatchFinished;
            CurrentBatch = null;

            if (IsConnected())
            {
                TearDownSoftwareTrigger();
            }

            OnPropertyChanged("BatchInProgress");
        }

        /// <summary>
        /// Can be called when no trigger is running. Only the trigger is disposed, and its reference
        /// and handlers are cleared here.
        /// </summary>
        private void TearDownSoftwareTrigger()
        {
            if (currentSoftwareTrigger != null)
            {
                currentSoftwareTrigger.Finished -= SoftwareTrigger_Finished;
                currentSoftwareTrigger.Error -= SoftwareTrigger_Error;
                currentSoftwareTrigger.Dispose();
                currentSoftwareTrigger = null;
            }

            // make sure we are not registered for software trigger read ignoring
            if (ConnectedReader.SupportsSoftwareTrigger)
            {
                rfid.TagRead += Rfid_TagRead;
            }
        }

        /// <summary>
        /// Sets the custom name value for the given tag ID.
        /// </summary>
        /// <param name="tagID">The ID of the tag to write the custom name to.</param>
        /// <param name="customname">The custom name value to set.</param>
        public void SetCustomName(string tagID, string customname)
        {
            CustomNameFile.SetCustomName(tagID, customname);
            // Raised after every edit so views showing the list can refresh.
            DataChanged?.Invoke(this, CustomNameFile);
        }

        public void Dispose()
        {
            if (rfid != null)
            {
                rfid.Dispose();
            }
        }

        // FILE
        public void LoadFile(string filepath, Action<Exception> onError)
        {
            FileProgressStarted?.Invoke(this,0,0);

            Action<int> onProgressChanged = progress =>
            {
                FileProgressChanged.Invoke(this, progress,-1);
            };
            Action<CustomNameFileDTO> onCompleted = file =>
            {
                CustomNameFile = file;
                FileProgressCompleted?.Invoke(this, null);
                FileLoaded?.Invoke(this, CustomNameFile.CustomNameRecords.Count);
                DataChanged?.Invoke(this, CustomNameFile);
            };

            // Loading runs on a separate thread. The file is only replaced in onCompleted, so
            // CustomNameFile keeps the previous list until loading has finished. A failure ends the
            // progress and goes to onError.
            var load = new Thread(() =>
            {
                try
                {
                    CustomNameFileDTO.FromFile(filepath, onProgressChanged, onCompleted);
                }
                catch (Exception ex)
                {
                    FileProgressCompleted?.Invoke(this, null);
                    onError(ex);
                }
            });
            load.Start();
        }

        public void AppendFile(string filepath, Action<Exception> onError)
        {
            FileProgressStarted?.Invoke(this, 0, 0);

            var append = new Thread(() =>
            {
                // Tags read meanwhile wait for the append (see Rfid_TagRead), so they do not change
                // the list under it nor count as loaded.
                Monitor.Enter(fileLock);
                // The count is taken before appending. The number loaded is then the growth of the
                // list, for example 40 records before and 55 after gives NumLoaded 15. Records
                // skipped as already present come back as numExisting.
                var countBefore = CustomNameFile.CustomNameRecords.Count;

                Action<int> onProgressChanged = progress =>
                {
                    FileProgressChanged.Invoke(this, progress, -1);
                };
                Action<int> onCompleted = numExisting =>
                {
                    FileProgressCompleted?.Invoke(this, null);
                    FileAppended?.Invoke(this, new FileAppendResults()
                    {
                        NumLoaded = CustomNameFile.CustomNameRecords.Count - countBefore,
                        NumExisting = numExisting
                    });

                    DataChanged?.Invoke(this, CustomNameFile);
                };

                try
                {
                    CustomNameFile.AppendFromFile(filepath, onProgressChanged, onCompleted);
                }
                catch (Exception ex)
                {
                    FileProgressCompleted?.Invoke(this, null);
                    onError(ex);
                }
                finally
                {
                    Monitor.Exit(fileLock);
                }
            });

            append.Start();
        }

        public void SaveFile(string location, string filename)
        {
            CustomNameFile.SaveToFile(location, filename);
        }

        public void CreateNewFile()
        {
            // create dataset
            CustomNameFile = CustomNameFileDTO.CreateNew(ProgramSettings.DefaultSeparator[0]);

            NewFile?.Invoke(this, null);
            DataChanged?.Invoke(this, CustomNameFile);
        }
        public void DownloadCustomNames()
        {
            //First create a new file
            CreateNewFile();
            FileProgressStarted?.Invoke(this, 0, 0);

            var downloadThread = new Thread(() =>
            {
                // now create download class from RFID object
                var download = new CustomNameDownload(rfid);
                // Declared as null first so the lambda can refer to itself and unsubscribe from
                // Finished once it has run.
                BaseReaderProcess<object, List<Transponder>>.FinishedEventHandler onFinished = null;
                onFinished = (sender, e) =>
                {
                    download.ProgressUpdate -= FileProgressChanged;
                    download.Finished -= onFinished;

                    // Add to data set here, downloaded records can be safely considered blank
                    // because it is only after completing the download that one would consider
                    // them for overwrite.
                    var numExisting = 0;
                    foreach (var record in e)
                    {
                        if (!CustomNameFile.Contains(record.FriendlyString))
                        {
                            CustomNameFile.AddRecord(record.CustomName, record.FriendlyString, record.Type);

                        }
                        else
                        {
                            // Log Message - Could not download tag because it was already in the list.
                            OnLogMessage(LogMessages.DuplicateTag, record.FriendlyString);
                            numExisting++;
                        }
                    }

                    // now notify of results
                    if (numExisting > 0)
                    {
                        OnNotify(DuplicateTag, numExisting, NotificationLevel.Warning);
                    }

                    download.Dispose();

                    FileProgressCompleted?.Invoke(this, null);
                    FileDownloaded?.Invoke(this, CustomNameFile.CustomNameRecords.Count);
                    DataChanged?.Invoke(this, CustomNameFile);
                };
                download.Finished += onFinished;
                download.ProgressUpdate += FileProgressChanged;

                download.Start();
            });

            downloadThread.Start();
        }

        public void SaveLogFile(string filename, string contents)
        {
            File.WriteAllText(filename, contents);
        }

        /// <summary>
        /// Requires a connected reader. Readers without custom-name support are skipped without any
        /// message.
        /// </summary>
        public void ClearReader()
        {
            if (rfid.ConnectedReader.SupportsCustomNames)
            {
                var reply = "";
                var cmd = rfid.ConnectedReader.ClearCustomNames();

                try
                {
                    reply = new string(rfid.DoCommand(cmd, 20));
                }
                catch(Exception)
                {
                    // do nothing
                }

                // Only an exact "EOK" reply counts as success. A failed command leaves the reply
                // empty, which is reported as failed.
                if (reply == "EOK")
                {
                    OnNotify(EraseCustomNamesSuccessful, (object)null, NotificationLevel.Information);
                }
                else
                {
                    OnNotify(EraseCustomNamesFailed, (object)null, NotificationLevel.Warning);
                }
            }
        }
    }
}
