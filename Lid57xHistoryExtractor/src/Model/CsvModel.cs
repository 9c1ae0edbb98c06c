/*
 * Writes a HistoryDataRecordCollection to a CSV file, shaped by the app settings for header, row
 * numbers, quoting, separator, line end and record matching. SaveFile sorts the records and writes
 * an optional header. It then builds one line per record, or per group of matched records, in a
 * reused field list that WriteCsvLine writes out and clears. An empty collection produces no file
 * and no notification. Success, or any exception, is reported through Notify.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Lid57xHistoryExtractor.Settings.Provider;
using Lid57xHistoryExtractor.Resources;
using Lid57xHistoryExtractor.Data.Collection;
using Lid57xHistoryExtractor.Data;

namespace Lid57xHistoryExtractor.Model
{
    class CsvModel : BaseModel
    {
        public void SaveFile(string filename, HistoryDataRecordCollection dataCollection)
        {
            var settings = AppSettingsProvider.Settings;
            if (dataCollection.Count > 0)
            {
                try
                {
                    using StreamWriter streamWriter = new StreamWriter(filename, false);
                    // One list is reused for every line, and WriteCsvLine clears it after writing.
                    // This lets a matched group add fields across several records before its line
                    // is written.
                    List<string> lineFields = new List<string>();

                    // Sorts the passed collection in place, so the grid order changes too. The key
                    // puts identifier first and read time second, so records with the same
                    // identifier end up next to each other, which the matching below relies on.
                    dataCollection.Sort((t1, t2) =>
                    {
                        return t1.Identifier != t2.Identifier ? t1.Identifier.CompareTo(t2.Identifier) : t1.ReadTime.CompareTo(t2.ReadTime);
                    });

                    // A column gets a header when it is visible, and the row-number column also when
                    // ExportRowNumbers is on, as in the data lines below.
                    if (settings.ExportColomnHeader)
                    {
                        for (int i = 0; i < dataCollection.ColumnCount; i++)
                        {
                            if (((i == dataCollection.GetIndexOfField(dataCollection.RowNumber)) && settings.ExportRowNumbers) || dataCollection.GetFieldVisibility(i))
                            {
                                lineFields.Add(dataCollection.GetFieldName(i));
                            }
                        }



                        WriteCsvLine(streamWriter, lineFields);
                    }

                    // With MatchItems on, a record whose Identifier equals the next record's is
                    // joined with it. The first record of a run adds all its fields, and each
                    // later record adds only its selected menu item and entered value fields. The
                    // line is written after the last record of the run, so records A, A, B give
                    // two lines.
                    bool nextMatched = false;
                    int exportRowNumber = 1;

                    for (int i = 0; i < dataCollection.Count; i++)
                    {
                        if (settings.MatchItems && nextMatched)
                        {
                            if (dataCollection.GetFieldVisibility(dataCollection.SelectedMenuItem))
                            {
                                lineFields.Add(dataCollection.GetItemFieldValue(i, dataCollection.SelectedMenuItem));
                            }
                            if (dataCollection.GetFieldVisibility(dataCollection.EnteredValue))
                            {
                                lineFields.Add(dataCollection.GetItemFieldValue(i, dataCollection.EnteredValue));
                            }
                        }
                        else
                        {
                            for (int j = 0; j < dataCollection.ColumnCount; j++)
                            {

                                // The row-number column gets the count of lines written so far,
                                // not a field value, so with matching on it still counts 1, 2, 3
                                // without gaps.
                                if ((j == dataCollection.GetIndexOfField(dataCollection.RowNumber)) && (settings.ExportRowNumbers))
                                {
                                    lineFields.Add(exportRowNumber.ToString());
                                }
                                else if (dataCollection.GetFieldVisibility(j))
                                {
                                    lineFields.Add(dataCollection.GetItemFieldValue(i, j));
                                }
                            }
                        }
                        if (settings.MatchItems)
                        {
                            if (i < dataCollection.Count - 1)
                            {
                                nextMatched = NextMatched(dataCollection[i], dataCollection[i + 1]);
                            }
                            else
                            {
                                nextMatched = false;
                            }
                        }
                        if (!settings.MatchItems || !nextMatched)
                        {
                            WriteCsvLine(streamWriter, lineFields);
                            exportRowNumber++;
                        }
                    }

                    streamWriter.Close();

                    OnNotify(MyStrings.Instance.NoteFileSaved, MyStrings.Instance.NoteDone);
                }
                catch (Exception ex)
                {
                    // Errors are reported with the exception attached instead of being rethrown to
                    // the caller.
                    OnNotify(MyStrings.Instance.GenericErrorTitle, MyStrings.Instance.GenericErrorTitle, ex);
                }

            }
        }

        /// <summary>
        /// Joins the fields with ExportSeparator, passing each through CheckQuoted. It then writes
        /// the ExportLineEnd setting followed by the writer's own newline and clears the list. An
        /// empty list gives a line with only the line end.
        /// </summary>
        private void WriteCsvLine(StreamWriter streamWriter, List<string> lineFields)
        {
            for (int i = 0; i < lineFields.Count; i++)
            {
                if (i > 0)
                {
                    streamWriter.Write(AppSettingsProvider.Settings.ExportSeparator);
                }
                streamWriter.Write(CheckQuoted(lineFields[i]));
            }
            streamWriter.WriteLine(AppSettingsProvider.Settings.ExportLineEnd);
            lineFields.Clear();
        }

        private static string CheckQuoted(string field)
        {
            // Inner quotes are doubled, so a"b is written as "a""b".
            if (AppSettingsProvider.Settings.ExportQuoted)
                return '"' + field.Replace("\"", "\"\"") + '"';

            return field;
        }

        /// <summary>
        /// Only Identifier is compared. The sort in SaveFile puts equal identifiers side by side,
        /// so only adjacent records ever need checking.
        /// </summary>
        private static bool NextMatched(HistoryDataRecord item, HistoryDataRecord next)
        {
            return item.Identifier == next.Identifier;
        }


    }
}
