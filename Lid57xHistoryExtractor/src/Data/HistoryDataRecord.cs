using System;

namespace Lid57xHistoryExtractor.Data
{
    /// <summary>
    /// One entry of the reader's memory: a tag read at a date and time, with the menu step the user
    /// took after it (level, selected item, entered value, the menu line's custom name).
    /// </summary>
    public class HistoryDataRecord
    {
        /// <summary>Number of the record in the reader's memory chain.</summary>
        public int RowNumber { get; set; }

        public DateTime ReadDate { get; set; }

        /// <summary>Time of day of the read.</summary>
        public TimeSpan ReadTime { get; set; }

        /// <summary>Target identification: the number the reader gives the read target.</summary>
        public int Identifier { get; set; }

        public string TagType { get; set; }

        /// <summary>The transponder code (measurement purpose / tag code / function code).</summary>
        public string TagCode { get; set; }

        public int MenuItemLevel { get; set; }

        /// <summary>Number of the selected menu item, decimal or as the reader stores it (hexadecimal).</summary>
        public string SelectedMenuItem { get; set; }

        public string EnteredValue { get; set; }

        public string CustomName { get; set; }

        public string SpecialFunction { get; set; }
    }
}
