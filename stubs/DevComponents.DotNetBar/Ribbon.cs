// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the ribbon. RibbonControl draws a strip with the ApplicationButton (its SubItems open as a
// menu), one tab per RibbonTabItem and the far-aligned items; clicking a tab shows that tab's
// RibbonPanel and raises SelectedRibbonTabChanged. A RibbonPanel lines its RibbonBars up from
// left to right; a RibbonBar shows its Items as clickable buttons above its Text.

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Imitates the DotNetBar ribbon with hand-drawn WinForms controls. RibbonControl arranges its
    /// Items on a 26-pixel strip, Far-aligned ButtonItems inward from the right edge and the rest
    /// from the left, and paints tabs and the application button itself; the item that its
    /// ItemMouse reports as Hot is highlighted. Selecting a tab unchecks the other tabs, docks the
    /// selected tab's RibbonPanel to fill and hides the other panels. On ItemsChanged it reselects
    /// a checked tab or the current one, and once the handle exists the first tab is chosen.
    /// RibbonPanel orders its visible bars by Left, breaking ties by higher index in Controls. Each
    /// RibbonBar's width comes from its items' measured widths or its caption.
    /// </summary>
    public class RibbonControl : Control, IItemHost
    {
        private const int StripHeight = 26;
        private readonly ItemMouse mouse;
        private RibbonTabItem selected;

        public RibbonControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Items = new SubItemsCollection(null, this);
            QuickToolbarItems = new SubItemsCollection(null, null);
            mouse = new ItemMouse(this, Items);
        }

        public event EventHandler SelectedRibbonTabChanged;

        public SubItemsCollection Items { get; }
        public SubItemsCollection QuickToolbarItems { get; }
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public RibbonSystemText SystemText { get; } = new RibbonSystemText();
        public bool CanCustomize { get; set; }
        public bool CaptionVisible { get; set; }
        public bool EnableQatPlacement { get; set; }
        public Font KeyTipsFont { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public int TabGroupHeight { get; set; }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
        }

        public void RecalcLayout()
        {
            PerformLayout();
            Invalidate();
        }

        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight)); }
        }

        protected override Size DefaultSize
        {
            get { return new Size(600, 150); }
        }

        /// <summary>Makes the tab the selected one: only its panel is visible.</summary>
        internal void SelectTab(RibbonTabItem tab)
        {
            foreach (RibbonTabItem other in Items.OfType<RibbonTabItem>())
            {
                if (other != tab)
                {
                    other.SetChecked(false);
                }
            }
            tab.SetChecked(true);
            ShowPanels(tab);
            if (selected != tab)
            {
                selected = tab;
                Invalidate();
                SelectedRibbonTabChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the selected tab's panel and hides the others once a tab's panel is known.</summary>
        internal void PanelChanged(RibbonTabItem tab)
        {
            if (selected != null)
            {
                ShowPanels(selected);
            }
        }

        private void ShowPanels(RibbonTabItem tab)
        {
            foreach (RibbonTabItem other in Items.OfType<RibbonTabItem>())
            {
                if (other.Panel != null && other != tab)
                {
                    other.Panel.Visible = false;
                }
            }
            if (tab.Panel != null)
            {
                tab.Panel.Dock = DockStyle.Fill;
                tab.Panel.Visible = true;
                tab.Panel.BringToFront();
            }
        }

        void IItemHost.ItemsChanged()
        {
            // A tab checked before it was added becomes the selected one, else the selected tab stays
            // (its panel shown again, the others hidden); without one, the first tab is selected once
            // the ribbon is created (so a form's designer code sees none).
            RibbonTabItem tab = Items.OfType<RibbonTabItem>().FirstOrDefault(t => t.Checked) ?? Items.OfType<RibbonTabItem>().FirstOrDefault(t => t == selected);
            if (tab != null)
            {
                SelectTab(tab);
            }
            else if (IsHandleCreated)
            {
                SelectFirstTab();
            }
            RecalcLayout();
        }

        private void SelectFirstTab()
        {
            RibbonTabItem first = Items.OfType<RibbonTabItem>().FirstOrDefault();
            if (selected == null && first != null)
            {
                SelectTab(first);
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            SelectFirstTab();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // A panel added after its tab is hidden unless its tab is the selected one.
            if (e.Control is RibbonPanel && selected != null)
            {
                ShowPanels(selected);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int x = 2;
            int right = Width - 2;
            foreach (BaseItem item in Items)
            {
                if (!item.Visible)
                {
                    item.Bounds = Rectangle.Empty;
                    continue;
                }
                Size s = item.Measure(Font);
                int w = s.Width;
                if (item is ApplicationButton appButton && appButton.Text.Length == 0)
                {
                    w = Math.Min(Math.Max(appButton.ImageSize.Width + 8, 40), 60);
                }
                if (item is ButtonItem button && button.ItemAlignment == eItemAlignment.Far)
                {
                    right -= w;
                    item.Arrange(new Rectangle(right, 1, w, StripHeight - 2), Font);
                }
                else
                {
                    item.Arrange(new Rectangle(x, 1, w, StripHeight - 2), Font);
                    x += w + 2;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            using (Brush strip = new SolidBrush(Color.FromArgb(218, 227, 243)))
            {
                g.FillRectangle(strip, 0, 0, Width, StripHeight);
            }
            g.DrawLine(SystemPens.ControlDark, 0, StripHeight - 1, Width, StripHeight - 1);
            foreach (BaseItem item in Items)
            {
                if (!item.Visible)
                {
                    continue;
                }
                if (item is RibbonTabItem tab)
                {
                    Rectangle r = tab.Bounds;
                    if (tab == selected)
                    {
                        g.FillRectangle(SystemBrushes.Control, r.X, r.Y, r.Width, r.Height + 1);
                        g.DrawLines(SystemPens.ControlDark, new[] { new Point(r.X, r.Bottom), new Point(r.X, r.Y), new Point(r.Right, r.Y), new Point(r.Right, r.Bottom) });
                    }
                    else if (tab == mouse.Hot)
                    {
                        g.FillRectangle(Brushes.White, r);
                    }
                    TextRenderer.DrawText(g, tab.Text, Font, r, tab.Enabled ? SystemColors.ControlText : SystemColors.GrayText,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
                else if (item is ApplicationButton appButton)
                {
                    using (Brush b = new SolidBrush(mouse.Hot == appButton || appButton.Expanded ? Color.SteelBlue : Color.RoyalBlue))
                    {
                        g.FillRectangle(b, appButton.Bounds);
                    }
                    if (appButton.Text.Length > 0 || appButton.Image == null)
                    {
                        TextRenderer.DrawText(g, appButton.Text.Length > 0 ? appButton.Text : "\u2261", Font, appButton.Bounds, Color.White,
                            TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                    }
                    else
                    {
                        Rectangle r = appButton.Bounds;
                        int h = r.Height - 4;
                        int w = Math.Min(r.Width - 4, appButton.Image.Height > 0 ? appButton.Image.Width * h / appButton.Image.Height : h);
                        g.DrawImage(appButton.Image, r.X + (r.Width - w) / 2, r.Y + 2, w, h);
                    }
                }
                else
                {
                    item.Paint(g, Font, mouse.Hot);
                }
            }
        }
    }

    /// <summary>The area under a ribbon tab; lines its RibbonBars up from left to right by Left.</summary>
    public class RibbonPanel : Panel
    {
        private bool stretchLastRibbonBar;

        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public BoxStyle Style { get; } = new BoxStyle();
        public BoxStyle StyleMouseDown { get; } = new BoxStyle();
        public BoxStyle StyleMouseOver { get; } = new BoxStyle();

        /// <summary>The right-most bar takes the width the others leave.</summary>
        public bool StretchLastRibbonBar
        {
            get { return stretchLastRibbonBar; }
            set
            {
                stretchLastRibbonBar = value;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            List<RibbonBar> bars = Controls.OfType<RibbonBar>().Where(b => b.Visible)
                .Select((b, i) => new { b, i })
                .OrderBy(x => x.b.Left).ThenByDescending(x => x.i)
                .Select(x => x.b).ToList();
            Rectangle area = DisplayRectangle;
            int x0 = area.X + 2;
            for (int i = 0; i < bars.Count; i++)
            {
                RibbonBar bar = bars[i];
                bar.Dock = DockStyle.None;
                int w = bar.PreferredWidth;
                if (i == bars.Count - 1 && stretchLastRibbonBar)
                {
                    w = Math.Max(w, area.Right - 2 - x0);
                }
                bar.SetBounds(x0, area.Y + 2, w, Math.Max(0, area.Height - 4));
                x0 += w + 2;
            }
        }
    }

    /// <summary>A group of items on a ribbon panel, with its Text as a caption at the bottom.</summary>
    public class RibbonBar : Control, IItemHost
    {
        private const int CaptionHeight = 18;
        private readonly ItemMouse mouse;

        public RibbonBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Items = new SubItemsCollection(null, this);
            mouse = new ItemMouse(this, Items);
        }

        public SubItemsCollection Items { get; }
        public bool AutoOverflowEnabled { get; set; }
        public BoxStyle BackgroundMouseOverStyle { get; } = new BoxStyle();
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public bool ContainerControlProcessDialogKey { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public string LicenseKey { get; set; }
        public bool ResizeItemsToFit { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public BoxStyle TitleStyle { get; } = new BoxStyle();
        public BoxStyle TitleStyleMouseOver { get; } = new BoxStyle();

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Parent?.PerformLayout();
                Invalidate();
            }
        }

        /// <summary>The width the items and the caption need.</summary>
        internal int PreferredWidth
        {
            get
            {
                int w = 0;
                foreach (BaseItem item in Items)
                {
                    if (item.Visible)
                    {
                        w += item.Measure(Font).Width + 2;
                    }
                }
                return Math.Max(w, TextRenderer.MeasureText(Text, Font).Width) + 8;
            }
        }

        void IItemHost.ItemsChanged()
        {
            Parent?.PerformLayout();
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int itemsHeight = Math.Max(0, Height - CaptionHeight - 4);
            List<BaseItem> visible = Items.Cast<BaseItem>().Where(i => i.Visible).ToList();
            int total = visible.Sum(i => i.Measure(Font).Width + 2);
            int x = HorizontalItemAlignment == eHorizontalItemsAlignment.Right ? Math.Max(3, Width - 3 - total) : 3;
            foreach (BaseItem item in visible)
            {
                Size s = item.Measure(Font);
                item.Arrange(new Rectangle(x, 2, s.Width, Math.Min(Math.Max(s.Height, itemsHeight / 2), itemsHeight)), Font);
                x += s.Width + 2;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            foreach (BaseItem item in Items)
            {
                if (item.Visible)
                {
                    item.Paint(g, Font, mouse.Hot);
                }
            }
            Rectangle caption = new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight);
            TextRenderer.DrawText(g, Text, Font, caption, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }
}
