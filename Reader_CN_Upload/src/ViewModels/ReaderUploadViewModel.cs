/*
 * Connects to an RFID reader on a named port, loads custom-name records from one or more files,
 * and uploads those records to the reader. Connect creates a Communicator and keeps the command
 * set it returns. It drops the connection again unless the reader reports custom-name support.
 * LoadFile and LoadFiles fill CustomNameFile on a background thread. Upload later sets a bit in
 * the reader's config register and sends each record, also on a background thread. Results reach
 * callers through their callbacks and through the PropertyChanged, ConnectionChanged and
 * NotificationSent events.
 */
using ApplicationShared.Interfaces;
using ApplicationShared.Models;
using Reader_CN_Processor.Models;
using Generic_RFID.Utilities;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Reader_CN_Upload.Views;
using ApplicationShared.Resources;
using System.IO;
using System.Windows.Forms;

namespace Reader_CN_Upload.ViewModels
{
    internal class ReaderUploadViewModel : IDisposable, INotifyPropertyChanged, IConnectionModel, INotify
    {
        /// <summary>
        /// The three overloads differ only in how much of NotifyEventArgs they fill, and nothing is
        /// raised while NotificationSent has no subscribers.
        /// </summary>
        protected internal void OnNotify(string type)
        {
            NotificationSent?.Invoke(this, new NotifyEventArgs(type));
        }

        protected internal void OnNotify(string type, object parameter)
        {
            NotificationSent?.Invoke(this, new NotifyEventArgs(type, parameter));
        }

        protected internal void OnNotify(string type, object parameter, NotificationLevel level)
        {
            NotificationSent?.Invoke(this, new NotifyEventArgs(type, parameter, level));
        }

        /// <summary>
        /// Null whenever no connection is open. Connect builds a new communicator only while this
        /// is null, and Disconnect always sets it back to null.
        /// </summary>
        private Communicator rfid = null;
        public CustomNameFileDTO CustomNameFile { get; private set; }
        /// <summary>
        /// Command set returned by Communicator.Connect, which builds the config and upload command
        /// strings that Upload sends. Disconnect leaves it as is, so RfidFirmware still returns the
        /// last reader's firmware after disconnecting.
        /// </summary>
        Commandset connectedReader = null;

        public event PropertyChangedEventHandler PropertyChanged;
        public event ConnectionChangedEventHandler ConnectionChanged;

        public bool CustomNamesEnabled
        {
            get
            {
                // This is false when there is no communicator or no connected reader, not only
                // when the reader's flag is off.
                return (rfid?.ConnectedReader?.CustomNamesEnabled == true);
            }
        }

        private void OnConnectionChanged()
        {
            ConnectionChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The owner is kept so that communicator events raised on other threads can be marshalled
        /// onto its UI thread.
        /// </summary>
        public ReaderUploadViewModel(ReaderCNUploader owner)
        {
            this.owner = owner;
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // forward RFID events
        private void Rfid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // When the event arrives off the owner's thread, it is re-sent through owner.Invoke,
            // and the handler runs again on the UI thread before forwarding.
            if (owner.InvokeRequired)
            {
                owner.Invoke(new PropertyChangedEventHandler(Rfid_PropertyChanged), sender, e);
                return;
            }
            // A communicator property named X reaches listeners as "Rfid.X", so they can tell it
            // apart from this class's own properties such as "CustomNameFile".
            OnPropertyChanged("Rfid." + e.PropertyName);
        }

        public string RfidFirmware
        {
            get
            {
                // Null until Connect has returned a command set.
                return connectedReader?.Firmware;
            }
        }

        public bool IsConnected()
        {
            return ((rfid != null) && rfid.IsConnected);
        }
        public string GetPortName()
        {
            // Returns an empty string rather than null when no communicator exists.
            return rfid?.Portname ?? "";
        }

        public void Connect(string portname)
        {
            // Stays false on every path except full success, so the finally block tears down a
            // connection that failed, threw, or lacks custom-name support.
            bool noterror = false;
            if (rfid == null)
            {
                try
                {
                    rfid = new Communicator();
                    rfid.PropertyChanged += new PropertyChangedEventHandler(Rfid_PropertyChanged);
                    // The handler is attached before Connect runs, so property changes made during
                    // the connect attempt are forwarded as well.
                    connectedReader = rfid.Connect(portname);


                    // These events fire before the success checks, so listeners see a change even
                    // on failure. Each failure path then calls Disconnect, which raises
                    // ConnectionChanged a second time.
                    OnPropertyChanged("Rfid.ConnectedReader");
                    OnConnectionChanged();
                    if (!rfid.IsConnected)
                    {
                        OnNotify(ConnectFailed, portname, NotificationLevel.Error);
                    }
                    else if (!connectedReader.SupportsCustomNames)
                    {
                        // Disconnect runs here and again in the finally block. The second call
                        // does nothing because rfid is already null.
                        Disconnect();
                        OnNotify(ReaderCustomnamesNotSupported, connectedReader.Firmware, NotificationLevel.Error);
                    }
                    else
                    {
                        noterror = true;  // clears finally
                    }
                }
                catch (Exception)
                {
                    // Covers exceptions from the Communicator constructor or from Connect, which
                    // report the same failure type as a connect that returns unconnected.
                    OnNotify(ConnectFailed, portname, NotificationLevel.Error);

                }
                finally
                {
                    if (!noterror)
                        Disconnect();
                }
            }
        }

        /// <summary>
        /// Notification type strings that are passed in NotifyEventArgs so subscribers can tell the
        /// events apart.
        /// </summary>
        public const string ConnectFailed = "CONNECT_FAILED";
        public const string ReaderCustomnamesNotSupported = "READER_CUSTOMNAMES_NOT_SUPPORTED";
        private ReaderCNUploader owner;

        public void Disconnect()
        {
            if (rfid != null)
            {
                try
                {
                    // Only an IOException is swallowed. Any other exception propagates, but the
                    // finally block still clears rfid and raises ConnectionChanged.
                    rfid.Disconnect();
                    rfid.Dispose();
                }
                catch (IOException)
                {
                    // ignore
                }
                finally
                {
                    rfid = null;
                    OnConnectionChanged();
                }
            }
        }

        public event NotifyEventHandler NotificationSent;

        /// <summary>
        /// The flag is not used; this overload behaves exactly like Disconnect().
        /// </summary>
        public void Disconnect(bool bDisconnectFromButton)
        {
            Disconnect();
        }

        /// <summary>
        /// Loads files strictly in order by chaining callbacks. iter(i) loads file i, and its
        /// completion callback calls next(i), which moves on to file i+1 or reports completion
        /// after the last file.
        /// </summary>
        public void LoadFiles(string[] files, Action<int> progress, Action<FileAppendResults> completed, Action<Exception> onError)
        {
            var t = new Thread(() => {
                try
                {
                    int done = 0;
                    // Offsets each file's progress by the records already loaded. If the first
                    // file yields 100 records, done becomes 100, and a progress value p from the
                    // second file is passed on as p + 100.
                    Action<int> internalProgress = new Action<int>(p => progress(p + done));
                    int numberExisting = 0;
                    Action<int> iter = null;
                    Action<int> next = new Action<int>(i =>
                    {
                        // Reads the running record count after each file so the next file's
                        // progress starts from it.
                        done = CustomNameFile.CustomNameRecords.Count;
                        i++;
                        if (i < files.Length)
                        {
                            iter(i);
                        }
                        else
                        {
                            completed(new FileAppendResults
                            {
                                NumLoaded = CustomNameFile.CustomNameRecords.Count,
                                NumExisting = numberExisting
                            });
                            OnPropertyChanged("CustomNameFile");
                        }
                    });

                    iter = new Action<int>(i=>
                    {
                        try
                        {
                            // Only the first file replaces CustomNameFile. Every later file is
                            // appended to it, and the append reports a count that is added to
                            // NumExisting.
                            if (i == 0)
                            {
                                CustomNameFileDTO.FromFile(files[0], internalProgress,
                                    new Action<CustomNameFileDTO>(
                                        file =>
                                        {
                                            this.CustomNameFile = file;
                                            next(i);
                                        }));
                            }
                            else
                            {
                                CustomNameFile.AppendFromFile(files[i], internalProgress,
                                    new Action<int>(count =>
                                    {
                                        numberExisting += count;
                                        next(i);
                                    }));
                            }
                        } catch(Exception ex)
                        {
                            // A failure clears CustomNameFile and rethrows to the outer catch,
                            // which hands the exception to onError. An empty files array fails
                            // this way, because files[0] throws before any loading starts.
                            this.CustomNameFile = null;
                            throw ex;
                        }
                            
           
                    });

                    // Started on the new thread, so the caller returns at once, and all callbacks
                    // and the PropertyChanged event are raised from that thread.
                    iter(0);
                }catch (Exception ex)
                {
                    onError(ex);
                }
                
            });
            t.Start();
        }

        public void LoadFile(string filepath, Action<int> onProgressUpdate, Action<FileAppendResults> onCompleted, Action<Exception> error)
        {
            var t = new Thread(() =>
            {
                try
                {
                    var onFileLoaded = new Action<CustomNameFileDTO>(file =>
                    {
                        this.CustomNameFile = file;
                        // Only NumLoaded is set here, so NumExisting keeps its default value for a
                        // single-file load.
                        onCompleted(new FileAppendResults
                        {
                            NumLoaded = file.CustomNameRecords.Count
                        });
                        // Raised after onCompleted, on the worker thread.
                        OnPropertyChanged("CustomNameFile");
                    });
                    // Loading, and any exception it throws, happens on the worker thread, so
                    // failures reach the caller only through the error callback.
                    CustomNameFileDTO.FromFile(filepath, onProgressUpdate, onFileLoaded);
                }
                catch (Exception ex)
                {
                    error(ex);
                }
            });
            t.Start();
        }

        public void Upload(bool erase, Action<int> onProgressUpdate = null, Action<bool> onCompleted = null)
        {
            var t = new Thread(() => {

                // Becomes false as soon as any record gets a reply that fails the firmware's
                // success test.
                bool allOk = true;
                if (rfid != null)
                {
                    try
                    {
                        // ...turn required functions ON in reader config register  ...

                        if (connectedReader.SupportsCustomNames)
                        {
                            // Read CN config (preserve everything else)
                            if (connectedReader.Firmware.Contains("G24") || connectedReader.Firmware.Contains("L24") || connectedReader.Firmware.Contains("G23"))
                            {
                                string cmd = connectedReader.GetConfig;
                                string reply = new string(rfid.DoCommand(cmd, 1));
                                string strbyte5 = reply.Substring(5, 2);
                                // The reply pair at index 5 is parsed as hex, and bit 7 is ORed
                                // in. For example, "3C" is 0x3C, becomes 0xBC, and is written back
                                // as "BC".
                                byte bselectedByte = byte.Parse(strbyte5, System.Globalization.NumberStyles.HexNumber);
                                bselectedByte = (byte)(bselectedByte | (1 << 7));
                                strbyte5 = bselectedByte.ToString("X2");
                                // The SetConfig payload is reply chars 1-2, then the modified
                                // pair, then 26 chars from index 7. A reply shorter than 33 chars
                                // makes Substring throw ArgumentOutOfRangeException, which ends
                                // the upload as failed.
                                string newstring = reply.Substring(1, 2) + strbyte5 + reply.Substring(7, 26);

                                // wtite it back
                                cmd = connectedReader.SetConfig(newstring);
                                reply = new string(rfid.DoCommand(cmd, 1));
                            }
                            else if (connectedReader.Firmware.Contains("GR252") || connectedReader.Firmware.Contains("LID574") || connectedReader.Firmware.Contains("LID674"))
                            {
                                if (connectedReader.Firmware.Contains("GR252") || connectedReader.Firmware.Contains("LID574"))
                                {
                                    // The reply to "FL" is checked for "%N". If it is missing, the
                                    // user is asked through a MessageBox shown from this worker
                                    // thread, and the upload waits until they answer.
                                    var strCustomNewConfig = new string(rfid.DoCommand("FL", 2));
                                    if ((!strCustomNewConfig.Contains("%N")) && 
                                        MessageBox.Show("Show custom names on display?", 
                                        "Custom names not shown on display", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                    {
                                        if (connectedReader.Firmware.Contains("GR252"))
                                        {
                                            var strDisplayStringGr252 = "fL%T%n%C3%n%M%I%n%N%L04%O0D";
                                            _ = rfid.DoCommand(strDisplayStringGr252, 1);
                                        }

                                        if (connectedReader.Firmware.Contains("LID574"))
                                        {
                                            var strDisplayStringLid574 = "fL%T%n%N %C3%n%M%I%n%L04%O0F";
                                            _ = rfid.DoCommand(strDisplayStringLid574, 1);
                                        }
                                    }
                                }

                                string cmd = connectedReader.GetConfig;
                                string reply = new string(rfid.DoCommand(cmd, 1));
                                
                                string strByte2 = reply.Substring(3, 2);
                                byte bSelectedByte2 = byte.Parse(strByte2, System.Globalization.NumberStyles.HexNumber);
                                // The pair at index 3 gets 0x80 ORed in. The payload is chars 1-2,
                                // the modified pair, then 16 chars from index 5, which makes 20
                                // chars. A reply shorter than 21 chars throws, and the upload ends
                                // as failed.
                                bSelectedByte2 = (byte)(bSelectedByte2 | 0x80);
                                strByte2 = bSelectedByte2.ToString("X2");
                                string newstring = reply.Substring(1, 2) + strByte2 + reply.Substring(5, 16);
                                newstring = connectedReader.SetConfig(newstring);
                                reply = new string(rfid.DoCommand(newstring, 1));
                            }
                            else
                            {
                                string cmd = connectedReader.GetConfig;
                                string reply = new string(rfid.DoCommand(cmd, 1));
                                byte b = byte.Parse(reply.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                                // Here the first pair gets bit 6 (0x40): "05" becomes 0x45, giving
                                // "45". The payload is that pair plus 26 chars from index 3, which
                                // makes 28 chars. A reply shorter than 29 chars throws.
                                b = (byte)(b | (1 << 6));
                                string newstring = b.ToString("X2") + reply.Substring(3, 26);
                                newstring = connectedReader.SetConfig(newstring);
                                reply = new string(rfid.DoCommand(newstring, 1));
                            }
                        }


                        // erase
                        if (erase)
                        {
                            // The reader's stored names are cleared before any record is sent, so
                            // after a successful upload the reader holds only this file's names.
                            string cmd = connectedReader.ClearCustomNames();
                            rfid.DoCommand(cmd, 20);
                        }

                        // With no file, an empty file, no connection, or an exception (a short
                        // reply, a port that fails), the caller gets onCompleted(false).
                        if (CustomNameFile != null && CustomNameFile.HasAny)
                        {
                            // This firmware family gets no StartBatch. A record counts as accepted
                            // when its reply contains "OK" anywhere.
                            if (connectedReader.Firmware.Contains("GR252") || connectedReader.Firmware.Contains("LID574") || connectedReader.Firmware.Contains("LID674"))
                            {
                                int progresscodeup = 0;
                                bool oksofar = true;
                                for (int i = 0; i < CustomNameFile.CustomNameRecords.Count && oksofar; i++)
                                {
                                    CustomNameRecordDTO rec = CustomNameFile.CustomNameRecords[i];
                                    string cmd = connectedReader.UploadCustomName((byte)rec.TransponderType.Type, rec.TransponderID, rec.CustomName);
                                    bool ok = false;
                                    // The same command is resent up to 100 times while DoCommand
                                    // returns null. If all 100 tries return null, the loop moves
                                    // to the next record without changing allOk or reporting
                                    // progress.
                                    for (int trycount = 0; trycount < 100 && !ok; trycount++)
                                    {
                                        char[] reply;
                                        reply = rfid.DoCommand(cmd, 1);
                                        if (reply != null)
                                        {
                                            ok = true;
                                            if (!new string(reply).Contains("OK"))
                                            {
                                                oksofar = false;
                                                allOk = false;
                                            }
                                            // Progress is reported once per record that got a
                                            // reply: the count of records sent, not a percentage.
                                            onProgressUpdate?.Invoke(++progresscodeup);
                                        }

                                    }
                                }

                                // StopBatch is sent even when the loop stopped early on a rejected
                                // record, and its reply is discarded.
                                _ = rfid.DoCommand(connectedReader.StopBatch(), 1);
                                onCompleted?.Invoke(allOk);
                            }
                            else
                            {
                                string cmd = connectedReader.StartBatch();
                                // The StartBatch reply is discarded, so a failed start shows up
                                // only through the record replies that follow.
                                _ = rfid.DoCommand(cmd, 1);
                                int progresscodeup = 0;
                                bool oksofar = true;
                                for (int i = 0; i < CustomNameFile.CustomNameRecords.Count && oksofar; i++)
                                {
                                    CustomNameRecordDTO rec = CustomNameFile.CustomNameRecords[i];
                                    cmd = connectedReader.UploadCustomName((byte)rec.TransponderType.Type, rec.TransponderID, rec.CustomName);
                                    bool ok = false;
                                    for (int trycount = 0; trycount < 100 && !ok; trycount++)
                                    {
                                        char[] reply;
                                        reply = rfid.DoCommand(cmd, 1);
                                        if (reply != null)
                                        {
                                            ok = true;
                                            // For this family a record is accepted only when the
                                            // whole reply is exactly "sOK". The first other reply
                                            // stops the loop through oksofar.
                                            if (new string(reply) != "sOK")
                                            {
                                                oksofar = false;
                                                allOk = false;
                                            }
                                            onProgressUpdate?.Invoke(++progresscodeup);
                                        }

                                    }
                                }

                                _ = rfid.DoCommand(connectedReader.StopBatch(), 1);
                                onCompleted?.Invoke(allOk);
                            }
                        }
                        else
                            onCompleted?.Invoke(false);
                    }
                    catch (Exception)
                    {
                        onCompleted?.Invoke(false);
                    }
                }
                else
                    onCompleted?.Invoke(false);
            });
            t.Start();
        }

        public void Dispose()
        {
            // Disposing only closes the connection. The loaded CustomNameFile is left in place.
            Disconnect();
        }

        public void SetFile(CustomNameFileDTO file)
        {
            // Replaces the records without raising PropertyChanged, unlike the file loaders.
            CustomNameFile = file;
        }

        public void ClearReader()
        {
            // Runs synchronously on the caller's thread and reads the command set from
            // rfid.ConnectedReader rather than from connectedReader.
            if (rfid.ConnectedReader.SupportsCustomNames)
            {
                string reply = "";
                String cmd = rfid.ConnectedReader.ClearCustomNames();
                try
                {
                    reply = new string(rfid.DoCommand(cmd, 20));
                }
                catch (Exception)
                {
                }
                // Only the exact reply "EOK" counts as success. A swallowed exception leaves reply
                // empty, so it is reported as a failed erase.
                if (reply == "EOK")
                    OnNotify(EraseCustomNamesSuccessful, null, NotificationLevel.None);
                else
                    OnNotify(EraseCustomNamesFailed, null, NotificationLevel.Warning);
            }
        }


        /// <summary>
        /// Notification types sent by ClearReader. Success goes out with NotificationLevel.None and
        /// failure with Warning.
        /// </summary>
        public const string EraseCustomNamesSuccessful = "ERASE_CUSTOM_NAMES_SUCCESSFUL";
        public const string EraseCustomNamesFailed = "ERASE_CUSTOM_NAMES_FAILED";
    }
}
