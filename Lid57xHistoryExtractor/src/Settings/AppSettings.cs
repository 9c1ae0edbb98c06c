namespace Lid57xHistoryExtractor.Settings
{
    /// <summary>
    /// The history extractor's settings, kept by <see cref="Provider.AppSettingsProvider"/>. The
    /// defaults show every field and export with ';' between fields and a header line.
    /// </summary>
    public class AppSettings
    {
        /// <summary>UI language, e.g. "en-GB"; empty until one is chosen.</summary>
        public string Language { get; set; } = "";

        public bool TreatZeroAsEmpty { get; set; }

        /// <summary>Download the intermediate steps of each menu flow too, not only its last step.</summary>
        public bool DownloadCompleteMenuFlow { get; set; } = true;

        /// <summary>Selected menu item numbers in decimal instead of the reader's hexadecimal.</summary>
        public bool DownloadMenuResultDecimal { get; set; } = true;

        public bool ExportRowNumbers { get; set; }

        public bool ExportColomnHeader { get; set; } = true;

        /// <summary>Export a run of records with the same identifier as one line.</summary>
        public bool MatchItems { get; set; }

        public string ExportSeparator { get; set; } = ";";

        /// <summary>Written at the end of each exported line, before the newline.</summary>
        public string ExportLineEnd { get; set; } = "";

        public bool ExportQuoted { get; set; }

        /// <summary>Identifiers of the fields shown in the grid and exported.</summary>
        public string[] VisibleColumns { get; set; } =
        {
            "Read date", "Read time", "Identifier", "Tag type", "Transponder code",
            "Menu item level", "Selected menu item", "Entered value", "Custom name", "Special function"
        };
    }
}
