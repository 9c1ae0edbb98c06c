using Reader_CN_Processor.Models;
using System.IO;
using System.Windows.Forms;

namespace Reader_CN_Generator.Views
{
    /// <summary>
    /// Saves the custom-name list: warns when records have no custom name yet, asks for the path,
    /// writes the file and confirms. The owner may be null.
    /// </summary>
    public static class SaveCNFileDialog
    {
        private const string FileFilter = "Custom name files (*.csv)|*.csv|All files (*.*)|*.*";

        public static void QuickSave(CustomNameFileDTO file, IWin32Window owner)
        {
            Save(file, owner);
        }

        public static void CustomSave(CustomNameFileDTO file, IWin32Window owner)
        {
            Save(file, owner);
        }

        private static void Save(CustomNameFileDTO file, IWin32Window owner)
        {
            if (file.NumberOfRecordsIncomplete > 0 && MessageBox.Show(owner, Resources.MyStrings.Instance.ConfirmationIncompleteFile, Resources.MyStrings.Instance.ConfirmationIncompleteFileTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
            {
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog() { FileName = "customnames.csv", Filter = FileFilter })
            {
                if (dialog.ShowDialog(owner) == DialogResult.OK)
                {
                    file.SaveToFile(Path.GetDirectoryName(dialog.FileName), Path.GetFileName(dialog.FileName));
                    MessageBox.Show(owner, Resources.MyStrings.Instance.NotificationFileSaved);
                }
            }
        }
    }
}
