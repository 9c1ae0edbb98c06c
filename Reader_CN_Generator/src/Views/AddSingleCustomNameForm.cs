/*
 * Dialog that shows a tag's ID and type and lets the user edit its custom name, which the caller
 * reads through CustomName after the dialog closes.
 */
using DevComponents.DotNetBar;
using System.Drawing;
using System.Windows.Forms;

namespace Reader_CN_Generator.Views
{
    public partial class AddSingleCustomNameForm : Office2007Form
    {
        public string CustomName
        {
            get { return txtCustomName.Text; }
        }

        public AddSingleCustomNameForm(string tagID, string tagType, string customname)
        {
            InitializeComponent();
            // The designer stores the format strings in each label's Tag, so InitializeComponent
            // must run first.
            lblTagID.Text = string.Format(lblTagID.Tag.ToString(), tagID);
            lblTagType.Text = string.Format(lblTagType.Tag.ToString(), tagType);
            txtCustomName.Text = customname;
        }

        private void Header_Paint(object sender, PaintEventArgs e)
        {
            // Draws a gray line along the bottom edge of the area being repainted.
            e.Graphics.DrawLine(Pens.Gray, 0, e.ClipRectangle.Height, e.ClipRectangle.Width, e.ClipRectangle.Height);
        }
    }
}
