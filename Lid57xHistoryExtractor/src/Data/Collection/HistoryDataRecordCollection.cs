using System;
using System.Collections.Generic;
using System.Globalization;
using Lid57xHistoryExtractor.Resources;
using Lid57xHistoryExtractor.Settings.Provider;

namespace Lid57xHistoryExtractor.Data.Collection
{
    /// <summary>
    /// The downloaded records, plus the table of their fields (the grid's and the CSV's columns).
    /// A field is known by its identifier (stable, stored in the settings) and shown under its
    /// localized name. Values are formatted when read, so the Treat zero as empty setting applies
    /// to the grid and the export at that moment.
    /// </summary>
    public class HistoryDataRecordCollection : List<HistoryDataRecord>
    {
        /// <summary>
        /// Field identifiers in column order; the column menu looks them up in the saved settings.
        /// </summary>
        private static readonly string[] fieldIdentifiers =
        {
            "Row number", "Read date", "Read time", "Identifier", "Tag type", "Transponder code",
            "Menu item level", "Selected menu item", "Entered value", "Custom name", "Special function"
        };

        private bool[] fieldVisibility = { true, true, true, true, true, true, true, true, true, true, true };

        public string RowNumber { get { return "Row number"; } }

        public string SelectedMenuItem { get { return "Selected menu item"; } }

        public string EnteredValue { get { return "Entered value"; } }

        public int ColumnCount
        {
            get
            {
                return fieldIdentifiers.Length;
            }
        }

        public string GetFieldIdentifier(int field)
        {
            return fieldIdentifiers[field];
        }

        public int GetIndexOfField(string identifier)
        {
            return Array.IndexOf(fieldIdentifiers, identifier);
        }

        /// <summary>
        /// The field's name in the UI language: the texts hold "English;German".
        /// </summary>
        public string GetFieldName(int field)
        {
            string text;
            switch (fieldIdentifiers[field])
            {
                case "Row number": text = MyStrings.Instance.DataFieldRowNumber; break;
                case "Read date": text = MyStrings.Instance.DataFieldReadDate; break;
                case "Read time": text = MyStrings.Instance.DataFieldReadTime; break;
                case "Identifier": text = MyStrings.Instance.DataFieldIdentifier; break;
                case "Tag type": text = MyStrings.Instance.DataFieldTagType; break;
                case "Transponder code": text = MyStrings.Instance.DataFieldTagCode; break;
                case "Menu item level": text = MyStrings.Instance.DataFieldMenuItemLevel; break;
                case "Selected menu item": text = MyStrings.Instance.DataFieldSelectedMenuItem; break;
                case "Entered value": text = MyStrings.Instance.DataFieldEnteredValue; break;
                case "Custom name": text = MyStrings.Instance.DataFieldCustomName; break;
                default: text = MyStrings.Instance.DataFieldSpecialFunction; break;
            }
            string[] parts = text.Split(';');
            return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" && parts.Length > 1 ? parts[1] : parts[0];
        }

        public string GetFieldName(string identifier)
        {
            return GetFieldName(GetIndexOfField(identifier));
        }

        public bool GetFieldVisibility(int field)
        {
            return fieldVisibility[field];
        }

        public bool GetFieldVisibility(string identifier)
        {
            return GetFieldVisibility(GetIndexOfField(identifier));
        }

        public void SetFieldVisibility(int field, bool visible)
        {
            fieldVisibility[field] = visible;
        }

        /// <summary>
        /// True when some record's value for the field is not empty (as shown, so zeros count as
        /// empty while Treat zero as empty is on).
        /// </summary>
        public bool AnyRowHasDataForColumn(int field)
        {
            for (int i = 0; i < Count; i++)
            {
                if (GetItemFieldValue(i, field) != "")
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The record's value for the field as text. With Treat zero as empty, a value of only
        /// zeros ("0", "00") gives "", except the record number.
        /// </summary>
        public string GetItemFieldValue(int row, int field)
        {
            HistoryDataRecord record = this[row];
            string value;
            switch (fieldIdentifiers[field])
            {
                case "Row number": value = record.RowNumber.ToString(); break;
                case "Read date": value = record.ReadDate.ToShortDateString(); break;
                case "Read time": value = record.ReadTime.ToString(@"hh\:mm\:ss"); break;
                case "Identifier": value = record.Identifier.ToString(); break;
                case "Tag type": value = record.TagType; break;
                case "Transponder code": value = record.TagCode; break;
                case "Menu item level": value = record.MenuItemLevel.ToString(); break;
                case "Selected menu item": value = record.SelectedMenuItem; break;
                case "Entered value": value = record.EnteredValue; break;
                case "Custom name": value = record.CustomName; break;
                default: value = record.SpecialFunction; break;
            }
            value = value ?? "";
            if (AppSettingsProvider.Settings.TreatZeroAsEmpty && field != 0 && value != "" && value.Trim('0') == "")
            {
                return "";
            }
            return value;
        }

        public string GetItemFieldValue(int row, string identifier)
        {
            return GetItemFieldValue(row, GetIndexOfField(identifier));
        }
    }
}
