using DevComponents.DotNetBar;
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Reader_CN_Generator.Views
{
    /// <summary>
    /// Asks for the numbered batch: start value, number of tags, step and the custom name pattern,
    /// in which a run of '#' marks the serial number. OK closes the dialog only when the pattern
    /// holds one such run that every serial number of the batch fits in.
    /// </summary>
    public partial class BatchTool : Office2007Form
    {
        private const string SerialMark = "#";

        public BatchTool()
        {
            InitializeComponent();
        }

        public int StartValue
        {
            get { return (int)numStartValue.Value; }
        }

        public int BatchSize
        {
            get { return (int)numBatchSize.Value; }
        }

        public int StepSize
        {
            get { return (int)numStepSize.Value; }
        }

        public string CustomNamePattern
        {
            get { return txtCustomNamePattern.Text; }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            MatchCollection runs = Regex.Matches(CustomNamePattern, "#+");
            if (runs.Count == 0)
            {
                MessageBox.Show(string.Format(Resources.MyStrings.Instance.WarningInvalidPrefix, SerialMark), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (runs.Count > 1)
            {
                MessageBox.Show(Resources.MyStrings.Instance.WarningFixedLengthChanged, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The last serial number of the batch has to fit in the marked digits.
            long max = (long)Math.Pow(10, runs[0].Length) - 1;
            if (StartValue + (long)(BatchSize - 1) * StepSize > max)
            {
                MessageBox.Show(string.Format(Resources.MyStrings.Instance.WarningValidRangeChanged, 0, max), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            DialogResult = DialogResult.OK;
        }
    }
}
