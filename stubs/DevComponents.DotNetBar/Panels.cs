// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// panels, the button and the label. ExpandablePanel collapses to its title bar and back, raising
// ExpandedChanged on every change.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Imitates DotNetBar panels, a button and a label on plain WinForms controls. PanelEx draws
    /// one system-coloured border when its Style asks for one. ExpandablePanel's Expanded setter
    /// first saves the current width, or the height, as the size to restore. It can also hide child
    /// controls while collapsed, and DisplayRectangle keeps docked children below the title.
    /// ButtonX only adds properties, and LabelX maps TextAlignment onto the middle row of
    /// TextAlign.
    /// </summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public PanelStyle Style { get; } = new PanelStyle();

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Style.Border != eBorderType.None && Style.BorderWidth > 0)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            }
        }
    }

    /// <summary>
    /// A panel with a title bar; a click on the title (or Expanded from code) collapses it to the
    /// title and expands it back to the size it had before collapsing. Docked left or right it
    /// collapses to a TitleHeight-wide strip, otherwise to TitleHeight high.
    /// </summary>
    public class ExpandablePanel : PanelEx
    {
        private bool expanded = true;
        private int expandedSize;
        private int titleHeight = 26;
        private string titleText = "";

        public ExpandablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler ExpandedChanged;

        public PanelStyle TitleStyle { get; } = new PanelStyle();

        public bool HideControlsWhenCollapsed { get; set; }

        /// <summary>Kept for callers; the stand-in collapses at once.</summary>
        public int AnimationTime { get; set; } = 100;

        public int TitleHeight
        {
            get { return titleHeight; }
            set
            {
                titleHeight = value;
                PerformLayout();
                Invalidate();
            }
        }

        public string TitleText
        {
            get { return titleText; }
            set
            {
                titleText = value;
                Invalidate();
            }
        }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                {
                    return;
                }

                expanded = value;
                if (!value)
                {
                    expandedSize = Horizontal ? Width : Height;
                    SetChildrenVisible(!HideControlsWhenCollapsed);
                    SetCollapsibleSize(titleHeight);
                }
                else
                {
                    SetCollapsibleSize(expandedSize);
                    SetChildrenVisible(true);
                }

                Invalidate();
                ExpandedChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + titleHeight, r.Width, Math.Max(0, r.Height - titleHeight));
            }
        }

        private bool Horizontal
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        private void SetCollapsibleSize(int size)
        {
            if (Horizontal)
            {
                Width = size;
            }
            else
            {
                Height = size;
            }
        }

        private void SetChildrenVisible(bool visible)
        {
            foreach (Control c in Controls)
            {
                c.Visible = visible;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle title = new Rectangle(0, 0, Width - 1, titleHeight - 1);
            using (Brush b = new SolidBrush(SystemColors.ControlLight))
            {
                e.Graphics.FillRectangle(b, title);
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, title);
            string glyph = Horizontal ? (expanded == (Dock == DockStyle.Right) ? "\u25B6" : "\u25C0") : expanded ? "\u25B2" : "\u25BC";
            TextRenderer.DrawText(e.Graphics, glyph, Font, new Rectangle(4, 0, 20, titleHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            TextRenderer.DrawText(e.Graphics, titleText, Font, new Rectangle(26, 0, Math.Max(0, Width - 30), titleHeight),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left && e.Y < titleHeight)
            {
                Expanded = !Expanded;
            }
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label
    {
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();

        public StringAlignment TextAlignment
        {
            get
            {
                switch (TextAlign)
                {
                    case ContentAlignment.MiddleCenter: return StringAlignment.Center;
                    case ContentAlignment.MiddleRight: return StringAlignment.Far;
                    default: return StringAlignment.Near;
                }
            }
            set
            {
                TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                    : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
            }
        }
    }
}
