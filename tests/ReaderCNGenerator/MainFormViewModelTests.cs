/*
 * Drives the custom-names view model against SimulatedReader, as the main window would:
 * connecting, scanning, running batches, loading, appending and saving CSV files, and downloading,
 * uploading and erasing the names in the reader. Each test gets a new view model owned by a hidden
 * form, its own temporary folder and a record of every notification sent. Work that ends on other
 * threads or through the message loop is awaited with WaitFor or Pump, which keep pumping
 * messages. A load or append failure passed to Failed ends WaitFor early and fails the test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ApplicationShared.Interfaces;
using ApplicationShared.Models;
using DevComponents.DotNetBar;
using Reader_CN_Generator.ViewModels;
using Reader_CN_Generator.Views;
using Reader_CN_Upload.Views;
using Tests.GenericRfid;
using Xunit;

namespace Tests.ReaderCNGenerator
{
    /// <summary>
    /// The custom-names program's jobs, driven through its view model the way its main window does,
    /// against the simulated reader.
    /// </summary>
    public class MainFormViewModelTests : IDisposable
    {
        private readonly Form owner = new Form();
        private readonly MainFormViewModel viewmodel;
        private readonly List<NotifyEventArgs> notifications = new List<NotifyEventArgs>();
        private readonly string dir = Path.Combine(Path.GetTempPath(), "cn-tests-" + Guid.NewGuid().ToString("N"));
        private Exception failure;

        public MainFormViewModelTests()
        {
            // Reading Handle creates the owner's window before the view model is given the owner.
            IntPtr handle = this.owner.Handle;
            Directory.CreateDirectory(this.dir);
            this.viewmodel = new MainFormViewModel(this.owner);
            this.viewmodel.FileProgressChanged += (s, progress, max) => { };
            // Notifications are added and read only under the list's own lock, here and in
            // Notified.
            this.viewmodel.NotificationSent += (s, e) =>
            {
                lock (this.notifications)
                {
                    this.notifications.Add(e);
                }
            };
        }

        public void Dispose()
        {
            // The view model is disposed before its owner, and the folder is removed together with
            // every file the test wrote.
            this.viewmodel.Dispose();
            this.owner.Dispose();
            Directory.Delete(this.dir, true);
        }

        private void WaitFor(Func<bool> done)
        {
            Stopwatch waited = Stopwatch.StartNew();
            // Pumps every 20 ms until the condition holds, 15 seconds pass or Failed has stored an
            // exception. The asserts then report a stored exception first, and a timeout
            // otherwise.
            while (!done() && waited.Elapsed.TotalSeconds < 15 && this.failure == null)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.Null(this.failure);
            Assert.True(done());
        }

        /// <summary>
        /// The load/append failure callback of the tests that expect none.
        /// </summary>
        private void Failed(Exception ex)
        {
            // The exception is stored rather than thrown, and WaitFor checks it on every turn.
            this.failure = ex;
        }

        private static void Pump()
        {
            // About half a second of pumping, 25 rounds of 20 ms, with no condition to wait for;
            // the batch test uses it to let the trigger come on.
            for (int i = 0; i < 25; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private NotifyEventArgs Notified(string type)
        {
            lock (this.notifications)
            {
                // The latest notification of that type, or null if none has come.
                return this.notifications.LastOrDefault(n => n.Type == type);
            }
        }

        private string File(params string[] lines)
        {
            // Each call writes a new, uniquely named .csv file in the test folder.
            string path = Path.Combine(this.dir, Guid.NewGuid().ToString("N") + ".csv");
            System.IO.File.WriteAllLines(path, lines);
            return path;
        }

        [Fact]
        public void ConnectOffersToFixTheReaderConfigAndWritesIt()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("lid574.txt")))
            {
                // Answers yes to every notification that carries a callback, so the offered
                // configuration change is accepted.
                this.viewmodel.NotificationSent += (s, e) => e.Callback?.Invoke(true);

                this.viewmodel.Connect(reader.PortName);

                Assert.True(this.viewmodel.IsConnected());
                // The notification's Extra names the two settings to change.
                Assert.Equal(new[] { "DISABLE_SEND_CODES_HID", "ENABLE_SEND_CODES_CDC" }, (string[])this.Notified("INCORRECT_READER_CONFIG").Extra);
                // Afterwards, the reader's stored config must hold "80" at characters 8 and 9.
                Assert.Equal("80", reader.Get("config").Substring(8, 2));
            }
        }

        [Fact]
        public void ScannedTagsEnterTheListAndARepeatedTagIsReported()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            {
                this.viewmodel.Connect(reader.PortName);

                // A scan line gives a first field, here "01", followed by the tag number.
                reader.Scan("01 0102030405");
                WaitFor(() => this.viewmodel.CustomNameFile.CustomNameRecords.Count == 1);
                reader.Scan("01 0102030405");
                WaitFor(() => this.Notified("TAG_ALREADY_ADDED") != null);

                // The repeat is reported with the tag number as its parameter and adds no second
                // record.
                Assert.Equal("0102030405", this.Notified("TAG_ALREADY_ADDED").Parameter);
                Assert.Single(this.viewmodel.CustomNameFile.CustomNameRecords);
                // The scanned record has no name yet, so it counts as incomplete.
                Assert.Equal(1, this.viewmodel.CustomNameFile.NumberOfRecordsIncomplete);
            }
        }

        [Fact]
        public void ABatchNamesTheScannedTagsBySoftwareTriggerWithoutGapsForRepeats()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            {
                this.viewmodel.Connect(reader.PortName);
                // With these arguments the names are CN-07 and then CN-10: the first number is 7,
                // the next adds 3, and "##" prints two digits. Two names complete the batch.
                this.viewmodel.StartBatch(7, 2, "CN-##", 3);
                Assert.True(this.viewmodel.IsAutoScanning);

                // Each tag is scanned once the next trigger is on, as the blinking LED tells the user.
                Pump();
                reader.Scan("01 0000000001");
                WaitFor(() => this.viewmodel.CustomNameFile.CustomNameRecords.Count == 1);
                Pump();
                // The same tag again is reported but uses up no number, so the next new tag still
                // gets CN-10 rather than CN-13.
                reader.Scan("01 0000000001");
                WaitFor(() => this.Notified("TAG_ALREADY_ADDED") != null);
                Pump();
                reader.Scan("01 0000000002");
                WaitFor(() => this.Notified("BATCH_COMPLETED") != null);

                Assert.Equal(new[] { "CN-07", "CN-10" }, this.viewmodel.CustomNameFile.CustomNameRecords.Select(r => r.CustomName));
                Assert.NotNull(this.Notified("TAG_ALREADY_ADDED"));
                // After the second name the batch ends on its own, and automatic scanning is off
                // again.
                Assert.False(this.viewmodel.BatchInProgress);
                Assert.False(this.viewmodel.IsAutoScanning);
            }
        }

        [Fact]
        public void ABusyReaderIsRetriedAFewTimesThenReportedNotReady()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            {
                this.viewmodel.Connect(reader.PortName);
                this.viewmodel.StartBatch(1, 5, "#", 1);
                // The view model's private communicator, used here to write to the reader
                // directly.
                var rfid = (Generic_RFID.Utilities.Communicator)typeof(MainFormViewModel).GetField("rfid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.viewmodel);

                // A second trigger while the first is on is refused ("QNO"), as is every retry.
                rfid.Write("Qff");
                // Once the retries are refused as well, the view model gives up and sends
                // READER_NOT_READY.
                WaitFor(() => this.Notified("READER_NOT_READY") != null);

                // Ends the batch before the reader is disposed.
                this.viewmodel.StopBatch();
            }
        }

        [Fact]
        public void ImportReplacesAndAppendSkipsTheTagsAlreadyListed()
        {
            FileAppendResults appended = null;
            int loaded = -1;
            this.viewmodel.FileLoaded += (s, count) => loaded = count;
            this.viewmodel.FileAppended += (s, results) => appended = results;

            // The first file uses commas and replaces the list with two records, the second of
            // which has no name.
            this.viewmodel.LoadFile(this.File("0000000001,01,Front door", "0000000002,01,"), this.Failed);
            WaitFor(() => loaded == 2);
            // The appended file uses semicolons. Tag 2 is already listed and is skipped; tag 3 is
            // added.
            this.viewmodel.AppendFile(this.File("0000000002;01;Back door", "0000000003;01;Garage"), this.Failed);
            WaitFor(() => appended != null);

            // One record loaded and one found existing. Tag 2 keeps its empty name rather than
            // "Back door".
            Assert.Equal(1, appended.NumLoaded);
            Assert.Equal(1, appended.NumExisting);
            Assert.Equal(new[] { "Front door", "", "Garage" }, this.viewmodel.CustomNameFile.CustomNameRecords.Select(r => r.CustomName));
        }

        [Fact]
        public void AFileThatCannotBeReadIsReportedAndTheListKept()
        {
            Exception failure = null;
            bool completed = false;
            this.viewmodel.FileProgressCompleted += (s, e) => completed = true;
            var before = this.viewmodel.CustomNameFile;

            // A line with neither separator cannot be parsed, so the callback receives a
            // FormatException.
            this.viewmodel.LoadFile(this.File("no separator here"), ex => failure = ex);
            WaitFor(() => failure != null);

            // Progress is completed even on failure, and the view model keeps the same
            // CustomNameFile instance, so the earlier list stays.
            Assert.True(completed);
            Assert.IsType<FormatException>(failure);
            Assert.Same(before, this.viewmodel.CustomNameFile);
        }

        [Fact]
        public void SaveWritesAFileThatImportReadsBack()
        {
            this.viewmodel.LoadFile(this.File("0000000001;01;Front door", "0000000002;08;Back door"), this.Failed);
            WaitFor(() => this.viewmodel.CustomNameFile.HasAny);
            // Renames tag 2 before saving, so the file holds the edited name and not the loaded
            // one.
            this.viewmodel.SetCustomName("0000000002", "Garage door");

            this.viewmodel.SaveFile(this.dir, "saved.csv");

            // Saved lines use semicolons and keep the tag number, the two-digit field and the
            // order of the records.
            Assert.Equal(new[] { "0000000001;01;Front door", "0000000002;08;Garage door" }, System.IO.File.ReadAllLines(Path.Combine(this.dir, "saved.csv")));
        }

        [Fact]
        public void SavingAnIncompleteListAsksFirstAndNoWritesNothing()
        {
            this.viewmodel.LoadFile(this.File("0000000001,01,"), this.Failed);
            WaitFor(() => this.viewmodel.CustomNameFile.HasAny);
            var seen = new List<string>();
            // Answers No to every modal form while QuickSave runs, and records each form's type
            // name.
            using (var answering = new System.Windows.Forms.Timer { Interval = 100 })
            {
                answering.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        seen.Add(box.GetType().Name);
                        box.DialogResult = DialogResult.No;
                    }
                };
                answering.Start();

                // The loaded record has no name, so QuickSave asks before saving.
                SaveCNFileDialog.QuickSave(this.viewmodel.CustomNameFile, null);
            }

            // Only a message box was seen, so answering No opens no save dialog, and the folder
            // still holds only the input file.
            Assert.Equal(new[] { "MessageBoxForm" }, seen.Distinct());
            Assert.Single(Directory.GetFiles(this.dir));
        }

        [Fact]
        public void DownloadListsTheReadersNamesAndReportsDuplicates()
        {
            // The example's names plus a second entry, named "Again", for a tag the example
            // already lists.
            var lines = SimulatedReader.Example("l575.txt").Concat(new[] { "name=01,0102030405,Again" }).ToArray();
            using (var reader = SimulatedReader.Start(lines))
            {
                int downloaded = -1;
                var logged = new List<object>();
                this.viewmodel.FileDownloaded += (s, count) => downloaded = count;
                this.viewmodel.LogMessage += (s, e) => logged.Add(e.Data);
                this.viewmodel.Connect(reader.PortName);

                this.viewmodel.DownloadCustomNames();
                WaitFor(() => downloaded >= 0);

                // Two records are downloaded. The later entry for the same tag is dropped, so
                // "Again" is missing; the tag is logged once, and DUPLICATE_TAG reports one
                // duplicate as a warning.
                Assert.Equal(2, downloaded);
                Assert.Equal(new[] { "Bella", "Max" }, this.viewmodel.CustomNameFile.CustomNameRecords.Select(r => r.CustomName));
                Assert.Equal(new object[] { "0102030405" }, logged);
                NotifyEventArgs duplicates = this.Notified("DUPLICATE_TAG");
                Assert.Equal(1, duplicates.Parameter);
                Assert.Equal(NotificationLevel.Warning, duplicates.Level);
            }
        }

        [Fact]
        public void UploadStoresTheListInTheReaderAndReconnects()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            {
                this.viewmodel.LoadFile(this.File("0000000001,01,Front door", "0000000002,01,Back door"), this.Failed);
                WaitFor(() => this.viewmodel.CustomNameFile.HasAny);
                this.viewmodel.Connect(reader.PortName);
                bool? done = null;
                // Answers Yes to every message box during the upload.
                using (var answering = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    answering.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            box.DialogResult = DialogResult.Yes;
                        }
                    };
                    answering.Start();

                    // The port name is kept and the view model lets go of the port while the
                    // uploader uses it; the view model connects again afterwards.
                    string port = this.viewmodel.GetPortName();
                    this.viewmodel.Disconnect();
                    ReaderCNUploader.UploadSilent(port, this.viewmodel.CustomNameFile, p => { }, success => done = success);
                    WaitFor(() => done != null);
                    this.viewmodel.Connect(port);
                }

                Assert.Equal(true, done);
                Assert.True(this.viewmodel.IsConnected());
                // The reader stores each record as field, tag and name, in the list's order.
                Assert.Equal(new[] { "01,0000000001,Front door", "01,0000000002,Back door" }, reader.GetAll("name"));
            }
        }

        /// <summary>
        /// The window's upload, on a LID575 with custom names off: the user keeps them off, so the
        /// upload fails, and the window says so, closes its progress form and reconnects.
        /// </summary>
        [Fact]
        public void AFailedUploadIsReportedAsFailed()
        {
            using (var reader = SimulatedReader.Start("version=L575V7.01", "config=8000000000000000000000000000"))
            using (var window = new Reader_CN_Generator.Views.ReaderCNGenerator())
            using (var answering = new System.Windows.Forms.Timer { Interval = 100 })
            {
                IntPtr handle = window.Handle;
                Func<string, FieldInfo> field = name => typeof(Reader_CN_Generator.Views.ReaderCNGenerator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                var model = (MainFormViewModel)field("viewmodel").GetValue(window);
                var texts = new List<string>();
                // Answers No to every message box and records its text, so the user's choice keeps
                // custom names off.
                answering.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = DialogResult.No;
                    }
                };
                answering.Start();
                try
                {
                    model.Connect(reader.PortName);
                    model.LoadFile(this.File("0000000001,01,Front door"), this.Failed);
                    // One box comes up after connecting and loading, before the upload starts.
                    WaitFor(() => texts.Count == 1);

                    typeof(Reader_CN_Generator.Views.ReaderCNGenerator).GetMethod("btnUploadToReader_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { null, EventArgs.Empty });
                    // The upload is over once the window has dropped its progress form and four
                    // boxes have been answered; the fourth must be the upload-failed text.
                    WaitFor(() => field("progressForm").GetValue(window) == null && texts.Count == 4);

                    Assert.Equal(global::ApplicationShared.Resources.MyStrings.Instance.ErrorUploadFailed, texts[3]);
                    // The window has reconnected despite the failed upload.
                    Assert.True(model.IsConnected());
                }
                finally
                {
                    // The window's view model is disposed explicitly, before the window and the
                    // reader are.
                    model.Dispose();
                }
            }
        }

        [Fact]
        public void EraseEmptiesTheReaderAndReportsItAsInformation()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            {
                this.viewmodel.Connect(reader.PortName);

                // No wait follows, so the erase has finished by the time ClearReader returns.
                this.viewmodel.ClearReader();

                Assert.Empty(reader.GetAll("name"));
                // A successful erase is reported at Information level.
                Assert.Equal(NotificationLevel.Information, this.Notified("ERASE_CUSTOM_NAMES_SUCCESSFUL").Level);
            }
        }

        [Fact]
        public void UploadIsOfferedOnlyWhenEveryRecordHasAName()
        {
            using (var reader = SimulatedReader.Start(SimulatedReader.Example("l575.txt")))
            using (var window = new Reader_CN_Generator.Views.ReaderCNGenerator())
            {
                IntPtr handle = window.Handle;
                Func<string, object> field = name => typeof(Reader_CN_Generator.Views.ReaderCNGenerator).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                var model = (MainFormViewModel)field("viewmodel");
                var upload = (ButtonItem)field("btnUploadToReader");
                try
                {
                    model.Connect(reader.PortName);
                    reader.Scan("01 0102030405");
                    WaitFor(() => model.CustomNameFile.HasAny);
                    // A tag scanned without a name leaves the upload button disabled.
                    Assert.False(upload.Enabled);

                    model.SetCustomName("0102030405", "Bella");

                    // Naming the tag enables the button at once, with no pumping in between.
                    Assert.True(upload.Enabled);
                }
                finally
                {
                    model.Dispose();
                }
            }
        }
    }
}
