using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Lid57xHistoryExtractor.Data;
using Lid57xHistoryExtractor.Events;
using Lid57xHistoryExtractor.Model;
using Lid57xHistoryExtractor.Resources;
using Lid57xHistoryExtractor.Settings.Provider;

namespace Lid57xHistoryExtractor.Utility
{
    /// <summary>
    /// The reader's commands through its native library HistoryExtractor.dll. Every call returns
    /// a status: 0 is OK, 1 to 18 name the fault (the error texts, see GetStatusText). A command
    /// ends with a Notify: Done, or the fault's text.
    /// </summary>
    public class ReaderDLLModel : BaseModel
    {
        // Number of history records in the reader's memory.
        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "GetHistoryRecordCount")]
        protected static extern int GetHistoryRecordCount(ref int recordCount);

        // One record as ASCII text "date;time;identifier;tag type;tag code;menu item level;
        // selected menu item (hexadecimal);entered value;custom name;special function", NUL
        // terminated; recordLength gives the buffer size and returns the text length.
        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "GetHistoryRecord")]
        protected static extern int GetHistoryRecord(int recordIndex, byte[] record,
                                                                ref int recordLength);

        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "SetDateTime")]
        protected static extern int SetDateTime(int year, int month, int day, int hour, int minute, int second);

        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "EnableSaveMode")]
        protected static extern int EnableSaveMode();

        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "DisableSaveMode")]
        protected static extern int DisableSaveMode();

        [DllImport("HistoryExtractor.dll",
                                   EntryPoint = "ClearHistory")]
        protected static extern int ClearHistory();

        /// <summary>
        /// Reads every record, reporting progress per record. Without DownloadCompleteMenuFlow a
        /// menu step followed by a deeper step of the same identifier is left out, so each menu
        /// flow gives its last step only. On a fault it notifies and returns no records.
        /// </summary>
        public HistoryDataRecord[] GetReaderHistory()
        {
            var settings = AppSettingsProvider.Settings;
            var records = new List<HistoryDataRecord>();
            try
            {
                int count = 0;
                if (!CheckStatus(GetHistoryRecordCount(ref count)))
                {
                    return new HistoryDataRecord[0];
                }
                for (int i = 0; i < count; i++)
                {
                    byte[] buffer = new byte[255];
                    int length = buffer.Length;
                    if (!CheckStatus(GetHistoryRecord(i, buffer, ref length)))
                    {
                        return new HistoryDataRecord[0];
                    }
                    string text = System.Text.Encoding.ASCII.GetString(buffer);
                    records.Add(ParseRecord(i + 1, text.Substring(0, text.IndexOf('\0')), settings.DownloadMenuResultDecimal));
                    OnProgressChanged(HistoryExtractorModel.GET_HISTORY, i + 1, count);
                }
            }
            catch (FormatException)
            {
                OnNotify(MyStrings.Instance.ErrorDataFormatInvalid, MyStrings.Instance.GenericErrorTitle, NotificationLevel.Error);
                return new HistoryDataRecord[0];
            }
            catch (Exception ex)
            {
                OnNotify(MyStrings.Instance.GenericErrorTitle, MyStrings.Instance.GenericErrorTitle, ex);
                return new HistoryDataRecord[0];
            }

            var downloaded = new List<HistoryDataRecord>();
            for (int i = 0; i < records.Count; i++)
            {
                bool deeperStepFollows = i < records.Count - 1 && records[i + 1].Identifier == records[i].Identifier
                    && records[i + 1].MenuItemLevel > records[i].MenuItemLevel;
                if (settings.DownloadCompleteMenuFlow || !deeperStepFollows)
                {
                    downloaded.Add(records[i]);
                }
            }
            return downloaded.ToArray();
        }

        public void SetReaderDateTime()
        {
            DateTime now = DateTime.Now;
            RunCommand(() => SetDateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second));
        }

        public void EnableReaderSaveMode()
        {
            RunCommand(EnableSaveMode);
        }

        public void DisableReaderSaveMode()
        {
            RunCommand(DisableSaveMode);
        }

        public void ClearReaderHistory()
        {
            RunCommand(ClearHistory);
        }

        /// <summary>
        /// Throws FormatException for a text that is not a record.
        /// </summary>
        private static HistoryDataRecord ParseRecord(int rowNumber, string text, bool menuResultDecimal)
        {
            string[] fields = text.Split(';');
            if (fields.Length != 10)
            {
                throw new FormatException(text);
            }
            string selectedMenuItem = fields[6];
            if (menuResultDecimal && selectedMenuItem != "")
            {
                selectedMenuItem = int.Parse(selectedMenuItem, NumberStyles.HexNumber).ToString();
            }
            return new HistoryDataRecord
            {
                RowNumber = rowNumber,
                ReadDate = DateTime.ParseExact(fields[0], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                ReadTime = TimeSpan.ParseExact(fields[1], @"hh\:mm\:ss", CultureInfo.InvariantCulture),
                Identifier = int.Parse(fields[2]),
                TagType = fields[3],
                TagCode = fields[4],
                MenuItemLevel = int.Parse(fields[5]),
                SelectedMenuItem = selectedMenuItem,
                EnteredValue = fields[7],
                CustomName = fields[8],
                SpecialFunction = fields[9]
            };
        }

        private void RunCommand(Func<int> command)
        {
            try
            {
                if (CheckStatus(command()))
                {
                    OnNotify(MyStrings.Instance.NoteDone, MyStrings.Instance.NoteDone);
                }
            }
            catch (Exception ex)
            {
                OnNotify(MyStrings.Instance.GenericErrorTitle, MyStrings.Instance.GenericErrorTitle, ex);
            }
        }

        /// <summary>
        /// True for status 0; otherwise notifies the fault's text as an error.
        /// </summary>
        private bool CheckStatus(int status)
        {
            if (status != 0)
            {
                OnNotify(GetStatusText(status), MyStrings.Instance.GenericErrorTitle, NotificationLevel.Error);
            }
            return status == 0;
        }

        /// <summary>
        /// Status 1 to 18 in the order of the error texts; any other is a communication error.
        /// </summary>
        private static string GetStatusText(int status)
        {
            MyStrings strings = MyStrings.Instance;
            string[] texts =
            {
                null, strings.CommunicationError, strings.ErrorBattery, strings.ErrorButton,
                strings.ErrorConnectFailed, strings.ErrorDataFormatInvalid, strings.ErrorGetPortStatus,
                strings.ErrorNoDataReceived, strings.ErrorNotAllReceived, strings.ErrorNotAllSent,
                strings.ErrorOpenPortFailed, strings.ErrorParameter, strings.ErrorPortMissing,
                strings.ErrorReaderVersion, strings.ErrorReadingPort, strings.ErrorSetPortStatus,
                strings.ErrorSetTimeout, strings.ErrorTrigger, strings.ErrorWritePort
            };
            return status > 0 && status < texts.Length ? texts[status] : strings.CommunicationError;
        }
    }
}
