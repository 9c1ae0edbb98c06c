/*
 * Checks the CSV lines that HistoryExtractorModel.SaveFile writes for a downloaded history under
 * different export settings. Each test starts from a fresh HistoryReader, which resets the
 * settings to their defaults and serves the three sample records. Export shows only the named
 * fields, saves to a temporary file and returns its lines.
 */
using System.IO;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.Settings.Provider;
using Xunit;

namespace Tests.HistoryExtractor
{
    /// <summary>
    /// The CSV export (CsvModel) through HistoryExtractorModel.SaveFile, as the Save button reaches it.
    /// </summary>
    public class CsvModelTests
    {
        /// <summary>
        /// Fields are matched by identifier, and every other column is hidden. The columns come out
        /// in the data set's order, not in the order of the arguments: the second test passes
        /// Identifier before Read time, yet its lines start with the time.
        /// </summary>
        private static string[] Export(HistoryExtractorModel model, params string[] visibleFields)
        {
            HistoryDataRecordCollection data = model.DataSet;
            for (int i = 0; i < data.ColumnCount; i++)
            {
                // IndexOf returns -1 for a field that is not listed, so that field is hidden.
                data.SetFieldVisibility(i, System.Array.IndexOf(visibleFields, data.GetFieldIdentifier(i)) >= 0);
            }
            string file = Path.GetTempFileName();
            model.SaveFile(file);
            string[] lines = File.ReadAllLines(file);
            // The temporary file is deleted before the lines are returned, so nothing is left
            // behind.
            File.Delete(file);
            return lines;
        }

        /// <summary>
        /// With MatchItems on, identifier 1's two records share one line: row 1, identifier 1, item
        /// 3 and value 0, then item 10 (0A in the record) and value 42 from the later record. Each
        /// line ends with the ";" set as ExportLineEnd, and the header lists each field only once.
        /// </summary>
        [Fact]
        public void ExportWritesHeaderQuotesSeparatorRowNumbersAndMatchesRecordsOfOneIdentifier()
        {
            using (new HistoryReader())
            {
                var settings = AppSettingsProvider.Settings;
                settings.ExportSeparator = ",";
                settings.ExportLineEnd = ";";
                settings.ExportQuoted = true;
                settings.ExportRowNumbers = true;
                settings.MatchItems = true;
                var model = new HistoryExtractorModel();
                HistoryReader.Download(model);

                // Identifier 1's records come together although identifier 2 was read between them.
                Assert.Equal(new[]
                {
                    "\"Record number in memory chain\",\"Identifier (target identification)\",\"Number of selected menu item\",\"Entered numerical value\";",
                    "\"1\",\"1\",\"3\",\"0\",\"10\",\"42\";",
                    "\"2\",\"2\",\"1\",\"7\";"
                }, Export(model, "Row number", "Identifier", "Selected menu item", "Entered value"));
            }
        }

        /// <summary>
        /// With the defaults, ";" separates the values, nothing is quoted and each line has no end
        /// text. The lines are sorted by identifier and then by time, so identifier 2's 08:00:00
        /// comes last.
        /// </summary>
        [Fact]
        public void ExportWithoutHeaderOrMatchingWritesOneLinePerRecordSortedByIdentifierThenTime()
        {
            using (new HistoryReader())
            {
                AppSettingsProvider.Settings.ExportColomnHeader = false;
                var model = new HistoryExtractorModel();
                HistoryReader.Download(model);

                Assert.Equal(new[] { "08:15:02;1;3", "08:30:00;1;10", "08:00:00;2;1" },
                    Export(model, "Identifier", "Read time", "Selected menu item"));
            }
        }

        [Fact]
        public void RowNumbersSwitchedOnAfterTheDownloadGetTheirHeader()
        {
            using (new HistoryReader())
            {
                var model = new HistoryExtractorModel();
                HistoryReader.Download(model);
                // The setting is changed only after the data was read, yet the header still gains
                // the row number column.
                AppSettingsProvider.Settings.ExportRowNumbers = true;

                Assert.Equal(new[] { "Record number in memory chain;Identifier (target identification)", "1;1", "2;1", "3;2" },
                    Export(model, "Identifier"));
            }
        }

        [Fact]
        public void EmptyTableWritesNoFile()
        {
            using (new HistoryReader())
            {
                string file = Path.Combine(Path.GetTempPath(), "history-empty-export.csv");
                // Nothing was downloaded, so the table is empty and SaveFile must not create the
                // file.
                new HistoryExtractorModel().SaveFile(file);

                Assert.False(File.Exists(file));
            }
        }
    }
}
