/*
 * Starts the history extractor's jobs through MainFormViewmodel as the main form does: download,
 * clearing the table, erasing the reader, reader settings, saving, plus the grid's delete and
 * column buttons. Each test opens a HistoryReader first, so the settings are back at their
 * defaults and the simulated reader starts from the three sample records. Download waits for
 * HistoryDownloaded and returns the collection it carries. WaitForNotify runs a command and waits
 * for the notification it raises, because the reader jobs end asynchronously and the test must
 * keep pumping messages until then.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Lid57xHistoryExtractor.Controls;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.Settings;
using Lid57xHistoryExtractor.Settings.Provider;
using Lid57xHistoryExtractor.View;
using Lid57xHistoryExtractor.Viewmodel;
using Xunit;

namespace Tests.HistoryExtractor
{
    /// <summary>
    /// The history extractor's jobs as MainForm starts them: through its view-model, the model, the
    /// grid and the column buttons, against the simulated reader.
    /// </summary>
    public class MainFormJobsTests
    {
        /// <summary>
        /// Returns the collection passed to HistoryDownloaded, which the later tests use as the
        /// data set.
        /// </summary>
        private static HistoryDataRecordCollection Download(MainFormViewmodel viewmodel)
        {
            HistoryDataRecordCollection downloaded = null;
            viewmodel.HistoryDownloaded += (s, data) => downloaded = data;
            viewmodel.StartDownloadHistory();
            HistoryReader.WaitUntil(() => downloaded != null);
            return downloaded;
        }

        /// <summary>
        /// The handler is attached before the command runs, so a notification raised at once is not
        /// missed, and it is removed afterwards, so later notifications cannot overwrite the
        /// result.
        /// </summary>
        private static NotifyEventArgs WaitForNotify(MainFormViewmodel viewmodel, Action command)
        {
            NotifyEventArgs notified = null;
            NotifyEventHandler handler = (s, e) => notified = e;
            viewmodel.Notify += handler;
            command();
            HistoryReader.WaitUntil(() => notified != null);
            viewmodel.Notify -= handler;
            return notified;
        }

        [Fact]
        public void DownloadFillsTheDataSetAndReportsProgress()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            {
                var viewmodel = new MainFormViewmodel(form);
                int progress = 0, goal = 0;
                // Keeps only the last progress report, which must reach 3 of 3.
                viewmodel.HistoryDownloadProgressChanged += (s, e) => { progress = e.Progress; goal = e.Goal; };

                HistoryDataRecordCollection data = Download(viewmodel);

                Assert.Equal(3, data.Count);
                Assert.Equal(3, progress);
                Assert.Equal(3, goal);
                // Index 2 is the third record in the file, so the records stay in read order after
                // a download, and its menu item 0A is shown as 10.
                Assert.Equal("08:30:00", data.GetItemFieldValue(2, "Read time"));
                Assert.Equal("10", data.GetItemFieldValue(2, "Selected menu item"));
            }
        }

        [Fact]
        public void DownloadWithoutReaderShowsTheLibraryErrorAndEndsEmpty()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            {
                // Points the reader at a missing file after HistoryReader set it; HistoryReader's
                // Dispose still restores the earlier value.
                Environment.SetEnvironmentVariable("READER_FILE", "/nonexistent/reader.txt");
                var viewmodel = new MainFormViewmodel(form);
                NotifyEventArgs notified = null;
                viewmodel.Notify += (s, e) => notified = e;

                // A failed download still raises HistoryDownloaded, with an empty collection.
                Assert.Empty(Download(viewmodel));
                Assert.Equal("An error occurred: port is missing or serial port is unavailable.", notified.DescriptiveMessage);
                Assert.Equal(NotificationLevel.Error, notified.Level);
            }
        }

        [Fact]
        public void DownloadSettingsKeepTheLastMenuStepAndTheReadersHexadecimal()
        {
            // Two menu steps of one identifier, seven seconds apart.
            string flow = "history=2026-12-01;08:15:02;1;EM4102;0415A3B2C1;1;03;0;Feeding;\n" +
                "history=2026-12-01;08:15:09;1;EM4102;0415A3B2C1;2;0A;42;Feeding amount;\n";
            using (new HistoryReader(flow))
            using (var form = new MainForm())
            {
                // With the complete menu flow off, only the last step (0A, 42) is kept, so one
                // record remains.
                AppSettingsProvider.Settings.DownloadCompleteMenuFlow = false;
                // Decimal display is off, so the menu item stays as the reader sent it, "0A".
                AppSettingsProvider.Settings.DownloadMenuResultDecimal = false;

                HistoryDataRecordCollection data = Download(new MainFormViewmodel(form));

                Assert.Equal(1, data.Count);
                Assert.Equal("0A", data.GetItemFieldValue(0, "Selected menu item"));
            }
        }

        [Fact]
        public void ClearTableEmptiesTheDataSetWithoutEndingADownload()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            {
                var viewmodel = new MainFormViewmodel(form);
                Download(viewmodel);
                HistoryDataRecordCollection changed = null;
                viewmodel.DataSetChanged += (s, data) => changed = data;
                // Fails the test if clearing the table raises HistoryDownloaded.
                viewmodel.HistoryDownloaded += (s, data) => Assert.True(false, "no download");

                viewmodel.ClearTableData();

                // Checked right after the call, so DataSetChanged must be raised within
                // ClearTableData itself, with an empty collection.
                Assert.Empty(changed);
            }
        }

        [Fact]
        public void EraseReaderEmptiesItsHistoryAndEndsTheBusyState()
        {
            using (var reader = new HistoryReader())
            using (var form = new MainForm())
            {
                var viewmodel = new MainFormViewmodel(form);
                bool done = false;
                viewmodel.HistoryCommunicationDone += (s, e) => done = true;

                NotifyEventArgs notified = WaitForNotify(viewmodel, viewmodel.ClearReaderHistory);

                Assert.True(done);
                Assert.Equal("Done", notified.ShortMessage);
                // Every history line is removed, while the version line, the comment and the save
                // mode line stay.
                Assert.Equal("version=L575V7.01\n# a comment\nsavemode=on\n", reader.Text);
            }
        }

        [Fact]
        public void ReaderSettingsSetTheClockAndTheSaveMode()
        {
            using (var reader = new HistoryReader())
            using (var form = new MainForm())
            {
                var viewmodel = new MainFormViewmodel(form);

                WaitForNotify(viewmodel, viewmodel.DisableReaderSaveMode);
                Assert.Contains("savemode=off\n", reader.Text);
                WaitForNotify(viewmodel, viewmodel.EnableReaderSaveMode);
                Assert.Contains("savemode=on\n", reader.Text);
                WaitForNotify(viewmodel, viewmodel.SetReaderDateTime);
                Assert.Contains("clock=" + DateTime.Now.ToString("yyyy-MM-dd "), reader.Text);
                // Setting the clock and the save mode must leave the history records in the file
                // unchanged.
                Assert.Contains(HistoryReader.Records, reader.Text);
            }
        }

        [Fact]
        public void SaveRedrawsTheSortedTableSoDeleteRemovesTheSelectedRows()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            using (var grid = new HistoryDataGridView { AllowUserToAddRows = false })
            {
                var viewmodel = new MainFormViewmodel(form);
                grid.SetDataCollection(Download(viewmodel));
                // Attached before SaveFile, so the grid redraws in the sorted order: 08:15:02 and
                // 08:30:00 for identifier 1, then 08:00:00 for identifier 2.
                viewmodel.DataSetChanged += (s, data) => grid.RefreshData();
                string file = Path.GetTempFileName();
                viewmodel.SaveFile(file);
                File.Delete(file);

                grid.Rows[2].Selected = true;
                grid.Rows[0].Selected = true;
                // Rows 2 and 0 in the sorted order are 08:00:00 and 08:15:02, so only the 08:30:00
                // record is left in both the data set and the grid.
                grid.DeleteSelectedRows();

                HistoryDataRecordCollection data = viewmodel.GetDataSet();
                Assert.Equal(1, data.Count);
                Assert.Equal("08:30:00", data.GetItemFieldValue(0, "Read time"));
                Assert.Equal(1, grid.Rows.Count);
            }
        }

        [Fact]
        public void DeleteAfterSortingTheGridRemovesTheSelectedRecord()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            using (var grid = new HistoryDataGridView { AllowUserToAddRows = false })
            {
                HistoryDataRecordCollection data = Download(new MainFormViewmodel(form));
                grid.SetDataCollection(data);
                // Sorted by time in descending order, row 0 is 08:30:00.
                grid.Sort(grid.Columns["Read time"], System.ComponentModel.ListSortDirection.Descending);

                grid.Rows[0].Selected = true;
                grid.DeleteSelectedRows();

                // The data set keeps its own order after the delete: 08:15:02 and then 08:00:00.
                Assert.Equal(new[] { "08:15:02", "08:00:00" }, data.Select((r, i) => data.GetItemFieldValue(i, "Read time")));
            }
        }

        [Fact]
        public void ColumnButtonsHideAndShowFields()
        {
            using (new HistoryReader())
            using (var form = new MainForm())
            using (var grid = new HistoryDataGridView())
            {
                HistoryDataRecordCollection data = Download(new MainFormViewmodel(form));
                grid.SetDataCollection(data);
                var settings = AppSettingsProvider.Settings;
                // Read time is dropped from the visible columns before the button for it is built.
                settings.VisibleColumns = settings.VisibleColumns.Where(c => c != "Read time").ToArray();

                var button = new SelectColumnSubitemButton(data, data.GetIndexOfField("Read time"), grid);
                // Once the button for that field exists, the grid has no Read time column.
                Assert.False(grid.Columns.Contains("Read time"));

                // Clicked is not public, so it is invoked by reflection with the button as sender;
                // the click must add the column back and record it in VisibleColumns.
                typeof(SelectColumnSubitemButton).GetMethod("Clicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(button, new object[] { button, EventArgs.Empty });
                Assert.True(grid.Columns.Contains("Read time"));
                Assert.Contains("Read time", settings.VisibleColumns);
            }
        }

        [Fact]
        public void TreatZeroAsEmptyBlanksZerosAndFieldNamesFollowTheLanguage()
        {
            using (new HistoryReader())
            {
                var model = new HistoryExtractorModel();
                HistoryReader.Download(model);
                HistoryDataRecordCollection data = model.DataSet;
                Assert.Equal("0", data.GetItemFieldValue(0, "Entered value"));

                // The setting is applied each time a value is read, so the same collection returns
                // "" for record 0's 0 without a new download, while 42 is unchanged.
                AppSettingsProvider.Settings.TreatZeroAsEmpty = true;
                Assert.Equal("", data.GetItemFieldValue(0, "Entered value"));
                Assert.Equal("42", data.GetItemFieldValue(2, "Entered value"));

                CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
                // Field names are looked up in the current UI culture on each call, so switching
                // the culture changes the name returned for Read time.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                Assert.Equal("Zeit", data.GetFieldName("Read time"));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
                Assert.Equal("Time", data.GetFieldName("Read time"));
                // Restores the culture the thread had before the test.
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void CsvSettingsDialogEditsTheProgramsSettings()
        {
            using (new HistoryReader())
            {
                AppSettings settings = AppSettingsProvider.Settings;
                // The dialog gets the settings object by reference, and its controls are found by
                // name among its direct children.
                using (var dialog = new CSVSettingsForm(ref settings))
                {
                    dialog.Show();
                    ((ComboBox)dialog.Controls["cbxSeparator"]).Text = ",";
                    ((CheckBox)dialog.Controls["cbxMatchItems"]).Checked = true;
                    ((Button)dialog.Controls["btnAccept"]).PerformClick();
                }

                // The dialog must edit the shared settings object in place rather than handing
                // back a new one.
                Assert.Same(AppSettingsProvider.Settings, settings);
                Assert.Equal(",", settings.ExportSeparator);
                Assert.True(settings.MatchItems);
            }
        }

        [Fact]
        public void ExitSavesTheSettings()
        {
            // A folder with a fresh Guid in its name, so each run saves into an empty folder.
            string folder = Path.Combine(Path.GetTempPath(), "history-settings-" + Guid.NewGuid());
            using (new HistoryReader())
            {
                // Setting XDG_CONFIG_HOME sends SaveSettings into the test folder, where the
                // settings file is read back below.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
                AppSettingsProvider.Settings.Language = "nl-NL";
                AppSettingsProvider.SaveSettings();
                // Resetting the variable keeps later tests from saving into the test folder.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            }

            string file = Path.Combine(folder, "Cysavex ID", "LID57x History extractor", "settings.xml");
            Assert.Contains("<Language>nl-NL</Language>", File.ReadAllText(file));
            // Deletes the folder with everything saved in it.
            Directory.Delete(folder, true);
        }
    }
}
