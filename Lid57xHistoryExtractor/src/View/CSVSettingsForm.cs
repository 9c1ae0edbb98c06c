using System;
using Lid57xHistoryExtractor.Settings;

namespace Lid57xHistoryExtractor.View
{
    ///<summary>
    ///Dialog for the CSV export settings. OK writes the choices into the settings object it was
    ///given, the program's one instance, so the export reads them; Cancel leaves it unchanged.
    ///</summary>
    public partial class CSVSettingsForm : DevComponents.DotNetBar.Office2007Form
    {
        private AppSettings settings;

        public CSVSettingsForm(ref AppSettings settings)
        {
            InitializeComponent();
            this.settings = settings;
            cbxSeparator.Text = settings.ExportSeparator;
            txtLineEnd.Text = settings.ExportLineEnd;
            cbxColumnHeader.Checked = settings.ExportColomnHeader;
            cbxRowNumbers.Checked = settings.ExportRowNumbers;
            cbxQuoted.Checked = settings.ExportQuoted;
            cbxMatchItems.Checked = settings.MatchItems;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            settings.ExportSeparator = cbxSeparator.Text;
            settings.ExportLineEnd = txtLineEnd.Text;
            settings.ExportColomnHeader = cbxColumnHeader.Checked;
            settings.ExportRowNumbers = cbxRowNumbers.Checked;
            settings.ExportQuoted = cbxQuoted.Checked;
            settings.MatchItems = cbxMatchItems.Checked;
        }
    }
}
