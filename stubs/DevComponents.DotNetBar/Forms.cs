// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the form bases, the message box, the style manager and the licence info. The forms are plain
// Forms (PopupForm is hosted as a child control and slides within MinimumSize/MaximumSize).

using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar.Metro.ColorTables;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        public bool EnableGlass { get; set; }
    }

    public class Office2007RibbonForm : Office2007Form
    {
    }

    /// <summary>Shows a standard modal message box and returns the user's answer.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    /// <summary>Global theme of the forms; appearance only.</summary>
    public class StyleManager : Component
    {
        public StyleManager(IContainer container)
        {
            container?.Add(this);
        }

        public eStyle ManagerStyle { get; set; }
        public MetroColorGeneratorParameters MetroColorParameters { get; set; }
    }
}
