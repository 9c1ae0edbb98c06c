// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the wizard. It shows one WizardPage at a time, in WizardPages order, with a header (the page's
// Text) and Back / Next / Finish / Cancel buttons that follow the current page's button states.
// Each move raises WizardPageChanging (a handler may replace e.NewPage), then the new page's
// BeforePageDisplayed, shows the page, then its AfterPageDisplayed.

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Pages added through WizardPages become child controls, the first one current and the rest
    /// hidden; layout gives every page the strip between a 48-pixel header and a 42-pixel footer
    /// and lines the buttons up leftward from the right edge. Setting a page's Back, Next or Cancel
    /// state recomputes the buttons only while its parent is a Wizard, and Finish is enabled only
    /// on the last page. A WizardPageChanging handler setting NewPage to null or the current page
    /// stops the move before BeforePageDisplayed. HeaderDescriptionFont, HeaderDescriptionIndent,
    /// HelpButtonVisible and LicenseKey are only stored.
    /// </summary>
    public delegate void WizardPageChangeEventHandler(object sender, WizardPageChangeEventArgs e);

    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardPageChangeEventArgs : EventArgs
    {
    }

    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        internal WizardCancelPageChangeEventArgs(WizardPage oldPage, WizardPage newPage)
        {
            OldPage = oldPage;
            NewPage = newPage;
        }

        public WizardPage OldPage { get; }

        /// <summary>The page the wizard goes to; WizardPageChanging handlers may replace it.</summary>
        public WizardPage NewPage { get; set; }
    }

    public class WizardPage : Panel
    {
        private eWizardButtonState backButtonEnabled;
        private eWizardButtonState nextButtonEnabled;
        private eWizardButtonState cancelButtonEnabled;

        public event WizardCancelPageChangeEventHandler BeforePageDisplayed;
        public event WizardPageChangeEventHandler AfterPageDisplayed;

        public bool AntiAlias { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool InteriorPage { get; set; }
        public Image PageHeaderImage { get; set; }
        public BoxStyle Style { get; } = new BoxStyle();
        public BoxStyle StyleMouseDown { get; } = new BoxStyle();
        public BoxStyle StyleMouseOver { get; } = new BoxStyle();

        public eWizardButtonState BackButtonEnabled
        {
            get { return backButtonEnabled; }
            set
            {
                backButtonEnabled = value;
                (Parent as Wizard)?.UpdateButtons();
            }
        }

        public eWizardButtonState NextButtonEnabled
        {
            get { return nextButtonEnabled; }
            set
            {
                nextButtonEnabled = value;
                (Parent as Wizard)?.UpdateButtons();
            }
        }

        public eWizardButtonState CancelButtonEnabled
        {
            get { return cancelButtonEnabled; }
            set
            {
                cancelButtonEnabled = value;
                (Parent as Wizard)?.UpdateButtons();
            }
        }

        internal void RaiseBeforePageDisplayed(WizardCancelPageChangeEventArgs e)
        {
            BeforePageDisplayed?.Invoke(this, e);
        }

        internal void RaiseAfterPageDisplayed(WizardPageChangeEventArgs e)
        {
            AfterPageDisplayed?.Invoke(this, e);
        }
    }

    /// <summary>The wizard's pages in navigation order; each page becomes a child of the wizard.</summary>
    public class WizardPageCollection : CollectionBase
    {
        private readonly Wizard wizard;

        internal WizardPageCollection(Wizard wizard)
        {
            this.wizard = wizard;
        }

        internal WizardPage this[int index]
        {
            get { return (WizardPage)List[index]; }
        }

        public void AddRange(WizardPage[] pages)
        {
            foreach (WizardPage page in pages)
            {
                List.Add(page);
            }
        }

        internal int IndexOf(WizardPage page)
        {
            return List.IndexOf(page);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            wizard.PageAdded((WizardPage)value);
        }
    }

    public class Wizard : Control
    {
        private const int HeaderHeight = 48;
        private const int FooterHeight = 42;
        private readonly Button backButton = new Button { Text = "< Back" };
        private readonly Button nextButton = new Button { Text = "Next >" };
        private readonly Button finishButton = new Button { Text = "Finish" };
        private readonly Button cancelButton = new Button { Text = "Cancel" };
        private WizardPage current;

        public Wizard()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            WizardPages = new WizardPageCollection(this);
            foreach (Button b in new[] { backButton, nextButton, finishButton, cancelButton })
            {
                b.Size = new Size(80, 26);
                Controls.Add(b);
            }
            backButton.Click += (s, e) => NavigateBack();
            nextButton.Click += (s, e) => NavigateNext();
            finishButton.Click += (s, e) => FinishButtonClick?.Invoke(this, new CancelEventArgs());
            cancelButton.Click += (s, e) => CancelButtonClick?.Invoke(this, new CancelEventArgs());
        }

        public event WizardCancelPageChangeEventHandler WizardPageChanging;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;

        public WizardPageCollection WizardPages { get; }
        public int FinishButtonTabIndex
        {
            get { return finishButton.TabIndex; }
            set { finishButton.TabIndex = value; }
        }
        public BoxStyle FooterStyle { get; } = new BoxStyle();
        public BoxStyle HeaderStyle { get; } = new BoxStyle();
        public Font HeaderCaptionFont { get; set; }
        public Font HeaderDescriptionFont { get; set; }
        public int HeaderDescriptionIndent { get; set; }
        public bool HelpButtonVisible { get; set; }
        public string LicenseKey { get; set; }

        /// <summary>Goes to the page after the current one, as the Next button does.</summary>
        public void NavigateNext()
        {
            int index = WizardPages.IndexOf(current);
            if (index + 1 < WizardPages.Count)
            {
                GoTo(WizardPages[index + 1]);
            }
        }

        private void NavigateBack()
        {
            int index = WizardPages.IndexOf(current);
            if (index > 0)
            {
                GoTo(WizardPages[index - 1]);
            }
        }

        private void GoTo(WizardPage page)
        {
            WizardPage old = current;
            WizardCancelPageChangeEventArgs changing = new WizardCancelPageChangeEventArgs(old, page);
            WizardPageChanging?.Invoke(this, changing);
            page = changing.NewPage;
            if (page == null || page == old)
            {
                return;
            }

            page.RaiseBeforePageDisplayed(new WizardCancelPageChangeEventArgs(old, page));
            current = page;
            page.Visible = true;
            page.BringToFront();
            if (old != null)
            {
                old.Visible = false;
            }
            UpdateButtons();
            Invalidate();
            page.RaiseAfterPageDisplayed(new WizardPageChangeEventArgs());
        }

        internal void PageAdded(WizardPage page)
        {
            Controls.Add(page);
            if (current == null)
            {
                current = page;
                page.Visible = true;
            }
            else
            {
                page.Visible = false;
            }
            PerformLayout();
            UpdateButtons();
        }

        /// <summary>Sets the footer buttons from the current page's states (Auto: by its place).</summary>
        internal void UpdateButtons()
        {
            int index = WizardPages.IndexOf(current);
            bool last = index == WizardPages.Count - 1;
            backButton.Enabled = current != null && State(current.BackButtonEnabled, index > 0);
            nextButton.Enabled = current != null && State(current.NextButtonEnabled, !last);
            finishButton.Enabled = current != null && last;
            cancelButton.Enabled = current == null || State(current.CancelButtonEnabled, true);
        }

        private static bool State(eWizardButtonState state, bool auto)
        {
            return state == eWizardButtonState.Auto ? auto : state == eWizardButtonState.True;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Rectangle pageArea = new Rectangle(0, HeaderHeight, Width, Math.Max(0, Height - HeaderHeight - FooterHeight));
            foreach (WizardPage page in WizardPages)
            {
                page.Bounds = pageArea;
            }
            int x = Width - 8;
            foreach (Button b in new[] { cancelButton, finishButton, nextButton, backButton })
            {
                x -= b.Width;
                b.Location = new Point(x, Height - FooterHeight + (FooterHeight - b.Height) / 2);
                x -= 6;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.FillRectangle(SystemBrushes.Window, 0, 0, Width, HeaderHeight);
            g.DrawLine(SystemPens.ControlDark, 0, HeaderHeight - 1, Width, HeaderHeight - 1);
            g.DrawLine(SystemPens.ControlDark, 0, Height - FooterHeight, Width, Height - FooterHeight);
            if (current != null)
            {
                TextRenderer.DrawText(g, current.Text, HeaderCaptionFont ?? Font, new Rectangle(10, 0, Math.Max(0, Width - 80), HeaderHeight), SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
                if (current.PageHeaderImage != null)
                {
                    g.DrawImage(current.PageHeaderImage, Width - HeaderHeight, 4, HeaderHeight - 8, HeaderHeight - 8);
                }
            }
        }
    }
}
