/*
 * A user control that shows one changelog entry as a collapsible panel. Setting VersionNumber or
 * VersionDate rebuilds the panel title, and setting ChangelogItems rebuilds the notes text. The
 * control's own height follows the panel and is recomputed whenever the panel resizes or
 * TextHeight is set. Expand and collapse changes on the panel are re-raised as ExpandedChanged,
 * with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace StandaloneApplication.Controls
{
    public partial class ChangelogItem : UserControl
    {
        #region Private fields

        string __versionNumber;
        DateTime __versionDate;
        string[] __changelogItems;

        #endregion

        #region Public members

        [Localizable(true)]
        public int TextHeight
        {
            get { return container.Height; }

            set
            {
                container.Height = value;
                UpdateThisHeight();
            }
        }

        #endregion

        #region Private methods

        static readonly string[] PatchNotesKeys = new string[]
{
            "update ",
            "fix ",
            "patch ",
};

        /// <summary>
        /// Lowercases the item and checks it against each prefix in turn, stopping at the first
        /// match; the trailing space matters, so "Fix crash" matches but "Fixed crash" does not.
        /// </summary>
        bool IsPatchNote(string item)
        {
            bool res = false;

            for (int i = 0; i < PatchNotesKeys.Length && !res; i++)
            {
                if (item.ToLower().StartsWith(PatchNotesKeys[i]))
                {
                    res = true;
                }
            }

            return res;
        }

        #endregion

        #region Public events

        public event EventHandler ExpandedChanged;

        #endregion

        #region Public methods

        public void Collapse()
        {
            container.Expanded = false;
        }

        #endregion

        #region Language-dependent properties

        public string VersionNumber
        {
            get { return __versionNumber; }

            set
            {
                __versionNumber = value;
                UpdateContainer();
            }
        }

        public DateTime VersionDate
        {
            get { return __versionDate; }

            set
            {
                __versionDate = value;
                UpdateContainer();
            }
        }

        void UpdateContainer()
        {
            // The date uses the current thread culture's long date pattern, so the title text
            // depends on the culture at the time of the set.
            container.TitleText
                = "Update " 
                    + __versionNumber 
                    + "   |   " 
                    + __versionDate.ToString(
                        System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.LongDatePattern);
        }

        [Localizable(true)]
        public string[] ChangelogItems
        {
            get { return __changelogItems; }

            set
            {
                __changelogItems = value;

                StringBuilder sb = new StringBuilder();

                foreach (var item in __changelogItems)
                {
                    // Patch-note lines get a blank line before them and no dash; for example,
                    // {"Fix 2", "New menu"} yields a blank line, "Fix 2", then "- New menu".
                    if(IsPatchNote(item))
                    {
                        sb.AppendLine();
                        sb.AppendLine(item);
                    }
                    else
                    {
                        sb.AppendLine("- " + item);
                    }
                }

                notes.Text = sb.ToString();
            }
        }

        #endregion

        #region Constructors

        public ChangelogItem()
        {
            InitializeComponent();

            // Replaces the designer's sample title with one built from the still-unset version
            // fields.
            UpdateContainer();

            container.ExpandedChanged += (s,e)=>
            {
                ExpandedChanged?.Invoke(this, null);
            };
        }

        #endregion

        private void container_Resize(object sender, EventArgs e)
        {
            UpdateThisHeight();
        }

        void UpdateThisHeight()
        {
            // With a title height of 27 and notes 95 high, the control is 122 tall when expanded
            // and 27 when collapsed.
            this.Height = container.Expanded ? container.TitleHeight + notes.Height : container.TitleHeight;
        }
    }
}
