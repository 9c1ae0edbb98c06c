// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the items (BaseItem family) that ribbon bars, the ribbon and drop-down menus show. Items are
// components, not controls: the control that hosts them lays them out, paints them and routes
// clicks to them (ItemHost.cs). A ButtonItem with SubItems drops them down as a menu.

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// Items keep their own text, enabled and visible state, and on each change they update any
    /// open menu entry and ask the hosting control to lay out and repaint. A host control sizes
    /// items with Measure, places them with Arrange, draws them with Paint and finds the item under
    /// the mouse with HitTest, and ItemContainer repeats these calls over its own SubItems. An item
    /// finds its host by following Parent links up to the top item, whose HostControl was set by
    /// the owning SubItemsCollection when the item was inserted. A ButtonItem drops its SubItems
    /// down as a plain ContextMenuStrip that ItemMenu.Fill builds.
    /// </summary>
    public class BaseItem : Component
    {
        private string text = "";
        private bool enabled = true;
        private bool visible = true;

        /// <summary>The control that shows this item (set on the top item of a control's collection).</summary>
        internal Control HostControl;
        /// <summary>Where the host drew the item, in host coordinates.</summary>
        internal Rectangle Bounds;
        /// <summary>The menu entry that shows the item while its parent's drop-down is open.</summary>
        internal ToolStripItem MenuEntry;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this, null);
        }

        public event EventHandler Click;

        public string Name { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Changed();
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        /// <summary>The item whose SubItems hold this one; null for items of a control.</summary>
        public BaseItem Parent { get; internal set; }

        public SubItemsCollection SubItems { get; }

        public void Refresh()
        {
            Changed();
        }

        /// <summary>The control that shows this item or the item it belongs to.</summary>
        internal Control Host
        {
            get
            {
                BaseItem top = this;
                while (top.Parent != null)
                {
                    top = top.Parent;
                }
                return top.HostControl;
            }
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Brings the item's menu entry and its host up to date after a change.</summary>
        internal void Changed()
        {
            if (MenuEntry != null)
            {
                MenuEntry.Text = text;
                MenuEntry.Enabled = enabled;
                MenuEntry.Visible = visible;
                MenuEntry.Image = (this as ButtonItem)?.Image;
            }
            Control host = Host;
            if (host != null)
            {
                host.PerformLayout();
                host.Invalidate();
            }
        }

        #region Layout and painting, called by the host

        internal virtual Size Measure(Font font)
        {
            Size s = TextRenderer.MeasureText(text, font);
            return new Size(s.Width + 8, s.Height + 6);
        }

        internal virtual void Arrange(Rectangle bounds, Font font)
        {
            Bounds = bounds;
        }

        internal virtual void Paint(Graphics g, Font font, BaseItem hot)
        {
            TextRenderer.DrawText(g, text, font, Bounds, enabled ? SystemColors.ControlText : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        /// <summary>The innermost visible item at the point, or null.</summary>
        internal virtual BaseItem HitTest(Point p)
        {
            return visible && Bounds.Contains(p) ? this : null;
        }

        /// <summary>A click on the item (in its host or its menu).</summary>
        internal virtual void PerformClick()
        {
            if (enabled)
            {
                RaiseClick();
            }
        }

        /// <summary>A click at the point in the host.</summary>
        internal virtual void ClickAt(Point p)
        {
            PerformClick();
        }

        #endregion
    }

    /// <summary>Items of a control (Items) or of an item (SubItems), in order.</summary>
    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem ownerItem;
        private readonly Control ownerControl;

        internal SubItemsCollection(BaseItem ownerItem, Control ownerControl)
        {
            this.ownerItem = ownerItem;
            this.ownerControl = ownerControl;
        }

        public BaseItem this[int index]
        {
            get { return (BaseItem)List[index]; }
        }

        public void Add(BaseItem item)
        {
            List.Add(item);
        }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                List.Add(item);
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            item.Parent = ownerItem;
            item.HostControl = ownerControl;
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            BaseItem item = (BaseItem)value;
            item.Parent = null;
            item.HostControl = null;
            Changed();
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Changed()
        {
            if (ownerItem != null)
            {
                ownerItem.Changed();
            }
            else if (ownerControl is IItemHost host)
            {
                host.ItemsChanged();
            }
        }
    }

    /// <summary>A control that shows items: told when its collection changes.</summary>
    internal interface IItemHost
    {
        void ItemsChanged();
    }

    public class ButtonItem : BaseItem
    {
        private Image image;
        private bool expanded;
        private ContextMenuStrip dropDown;

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Changed();
            }
        }

        public Size ImageFixedSize { get; set; }
        public Size FixedSize { get; set; }
        /// <summary>
        /// Only the check for Top is ever made on ImagePosition. Nothing here reads ItemAlignment
        /// or PopupAnimation, while DotNetBar uses them to align the item in its container and to
        /// animate the popup.
        /// </summary>
        public eImagePosition ImagePosition { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public int SubItemsExpandWidth { get; set; } = 12;

        /// <summary>A click on the button opens its SubItems rather than raising Click.</summary>
        public bool AutoExpandOnClick { get; set; }

        /// <summary>False keeps the drop-down open after a click on one of its items.</summary>
        public bool AutoCollapseOnClick { get; set; } = true;

        /// <summary>True while the SubItems are dropped down; setting it opens or closes them.</summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (value == expanded)
                {
                    return;
                }
                if (value)
                {
                    ShowDropDown();
                }
                else if (dropDown != null)
                {
                    dropDown.Close();
                }
            }
        }

        private void ShowDropDown()
        {
            Control host = Host;
            if (host == null || !host.IsHandleCreated || SubItems.Count == 0)
            {
                return;
            }

            dropDown = new ContextMenuStrip();
            ItemMenu.Fill(dropDown.Items, SubItems);
            ContextMenuStrip shown = dropDown;
            dropDown.Closed += (s, e) =>
            {
                if (dropDown == shown)
                {
                    expanded = false;
                    dropDown = null;
                    ItemMenu.Detach(SubItems);
                    host.Invalidate();
                }
                host.BeginInvoke(new MethodInvoker(() =>
                {
                    shown.Dispose();
                    // A click on an item closes the menu (Mono ignores a cancel): open it again.
                    if (e.CloseReason == ToolStripDropDownCloseReason.ItemClicked && !AutoCollapseOnClick && !expanded)
                    {
                        ShowDropDown();
                    }
                }));
            };
            expanded = true;
            dropDown.Show(host, new Point(Bounds.Left, Bounds.Bottom));
        }

        internal bool ShowsImage
        {
            get { return image != null && ButtonStyle != eButtonStyle.TextOnlyAlways; }
        }

        internal Size ImageSize
        {
            get
            {
                if (!ShowsImage)
                {
                    return Size.Empty;
                }
                return ImageFixedSize.IsEmpty ? image.Size : ImageFixedSize;
            }
        }

        internal override Size Measure(Font font)
        {
            if (!FixedSize.IsEmpty)
            {
                return FixedSize;
            }
            Size t = Text.Length > 0 ? TextRenderer.MeasureText(Text, font) : Size.Empty;
            Size i = ImageSize;
            int arrow = SubItems.Count > 0 ? SubItemsExpandWidth : 0;
            if (ImagePosition == eImagePosition.Top)
            {
                return new Size(Math.Max(t.Width, i.Width) + 10 + arrow, t.Height + i.Height + 10);
            }
            return new Size(t.Width + i.Width + 14 + arrow, Math.Max(t.Height, i.Height) + 8);
        }

        internal override void Paint(Graphics g, Font font, BaseItem hot)
        {
            Rectangle r = Bounds;
            if (hot == this && Enabled || expanded)
            {
                using (Brush b = new SolidBrush(Color.FromArgb(255, 226, 160)))
                {
                    g.FillRectangle(b, r);
                }
                g.DrawRectangle(Pens.Goldenrod, r.X, r.Y, r.Width - 1, r.Height - 1);
            }

            int arrow = SubItems.Count > 0 ? SubItemsExpandWidth : 0;
            Rectangle content = new Rectangle(r.X + 3, r.Y + 3, Math.Max(0, r.Width - 6 - arrow), Math.Max(0, r.Height - 6));
            Size i = ImageSize;
            Rectangle textRect = content;
            if (ShowsImage)
            {
                Rectangle imageRect;
                if (ImagePosition == eImagePosition.Top)
                {
                    imageRect = new Rectangle(content.X + (content.Width - i.Width) / 2, content.Y + 2, i.Width, i.Height);
                    textRect = new Rectangle(content.X, imageRect.Bottom + 2, content.Width, Math.Max(0, content.Bottom - imageRect.Bottom - 2));
                }
                else
                {
                    imageRect = new Rectangle(content.X + 2, content.Y + (content.Height - i.Height) / 2, i.Width, i.Height);
                    textRect = new Rectangle(imageRect.Right + 3, content.Y, Math.Max(0, content.Right - imageRect.Right - 3), content.Height);
                }
                if (Enabled)
                {
                    g.DrawImage(image, imageRect);
                }
                else
                {
                    using (Bitmap scaled = new Bitmap(image, Math.Max(1, i.Width), Math.Max(1, i.Height)))
                    {
                        ControlPaint.DrawImageDisabled(g, scaled, imageRect.X, imageRect.Y, SystemColors.Control);
                    }
                }
            }

            TextFormatFlags flags = TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis
                | (ImagePosition == eImagePosition.Top || !ShowsImage ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left)
                | (ImagePosition == eImagePosition.Top && ShowsImage ? TextFormatFlags.Top : TextFormatFlags.VerticalCenter);
            TextRenderer.DrawText(g, Text, font, textRect, Enabled ? SystemColors.ControlText : SystemColors.GrayText, flags);

            if (arrow > 0)
            {
                TextRenderer.DrawText(g, "\u25BE", font, new Rectangle(r.Right - arrow - 2, r.Y, arrow, r.Height),
                    Enabled ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            }
        }

        internal override void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            if (SubItems.Count > 0 && AutoExpandOnClick)
            {
                Expanded = !Expanded;
            }
            else
            {
                RaiseClick();
            }
        }

        /// <summary>The arrow at the right edge opens the SubItems also without AutoExpandOnClick.</summary>
        internal override void ClickAt(Point p)
        {
            if (Enabled && SubItems.Count > 0 && p.X >= Bounds.Right - SubItemsExpandWidth - 2)
            {
                Expanded = !Expanded;
            }
            else
            {
                PerformClick();
            }
        }
    }

    /// <summary>The ribbon's file-menu button: a click opens its SubItems.</summary>
    public class ApplicationButton : ButtonItem
    {
        public bool CanCustomize { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public bool ShowSubItems { get; set; } = true;
    }

    /// <summary>A tab of the ribbon: Checked is the selected tab, Panel the panel shown for it.</summary>
    public class RibbonTabItem : BaseItem
    {
        private bool isChecked;

        private RibbonPanel panel;

        public RibbonPanel Panel
        {
            get { return panel; }
            set
            {
                panel = value;
                (Host as RibbonControl)?.PanelChanged(this);
            }
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (value && Host is RibbonControl ribbon)
                {
                    ribbon.SelectTab(this);
                }
                Changed();
            }
        }

        internal void SetChecked(bool value)
        {
            isChecked = value;
        }

        internal override void PerformClick()
        {
            if (Enabled)
            {
                Checked = true;
                RaiseClick();
            }
        }
    }

    public class LabelItem : BaseItem
    {
        public int PaddingLeft { get; set; }
        public int PaddingTop { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;

        internal override Size Measure(Font font)
        {
            Size s = TextRenderer.MeasureText(Text, font);
            return new Size(s.Width + PaddingLeft + 6, s.Height + PaddingTop + 6);
        }

        internal override void Paint(Graphics g, Font font, BaseItem hot)
        {
            Rectangle r = new Rectangle(Bounds.X + PaddingLeft, Bounds.Y + PaddingTop,
                Math.Max(0, Bounds.Width - PaddingLeft), Math.Max(0, Bounds.Height - PaddingTop));
            TextFormatFlags flags = TextFormatFlags.WordBreak
                | (TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter
                    : TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left)
                | (TextLineAlignment == StringAlignment.Center ? TextFormatFlags.VerticalCenter
                    : TextLineAlignment == StringAlignment.Far ? TextFormatFlags.Bottom : TextFormatFlags.Top);
            TextRenderer.DrawText(g, Text, font, r, Enabled ? SystemColors.ControlText : SystemColors.GrayText, flags);
        }

        internal override BaseItem HitTest(Point p)
        {
            return null;
        }
    }

    /// <summary>Lays its SubItems out in a row or (Vertical) a column.</summary>
    public class ItemContainer : BaseItem
    {
        /// <summary>
        /// The paint code here never reads BackgroundStyle or TitleStyle, so the container draws no
        /// background or title, unlike DotNetBar, which paints both from these styles.
        /// </summary>
        public BoxStyle BackgroundStyle { get; } = new BoxStyle();
        public BoxStyle TitleStyle { get; } = new BoxStyle();
        public eOrientation LayoutOrientation { get; set; }
        public Size MinimumSize { get; set; }

        internal override Size Measure(Font font)
        {
            int w = 0, h = 0;
            foreach (BaseItem item in SubItems)
            {
                if (!item.Visible)
                {
                    continue;
                }
                Size s = item.Measure(font);
                if (LayoutOrientation == eOrientation.Vertical)
                {
                    w = Math.Max(w, s.Width);
                    h += s.Height;
                }
                else
                {
                    w += s.Width;
                    h = Math.Max(h, s.Height);
                }
            }
            return new Size(Math.Max(w, MinimumSize.Width), Math.Max(h, MinimumSize.Height));
        }

        internal override void Arrange(Rectangle bounds, Font font)
        {
            Bounds = bounds;
            int x = bounds.X, y = bounds.Y;
            foreach (BaseItem item in SubItems)
            {
                if (!item.Visible)
                {
                    continue;
                }
                Size s = item.Measure(font);
                Rectangle r = LayoutOrientation == eOrientation.Vertical
                    ? new Rectangle(x, y, bounds.Width, s.Height)
                    : new Rectangle(x, y, s.Width, bounds.Height);
                item.Arrange(r, font);
                if (LayoutOrientation == eOrientation.Vertical)
                {
                    y += s.Height;
                }
                else
                {
                    x += s.Width;
                }
            }
        }

        internal override void Paint(Graphics g, Font font, BaseItem hot)
        {
            foreach (BaseItem item in SubItems)
            {
                if (item.Visible)
                {
                    item.Paint(g, font, hot);
                }
            }
        }

        internal override BaseItem HitTest(Point p)
        {
            if (!Visible || !Bounds.Contains(p))
            {
                return null;
            }
            return ItemMouse.HitTest(SubItems, p);
        }

        internal override void PerformClick()
        {
        }
    }

    public class GalleryContainer : ItemContainer
    {
    }

    /// <summary>The quick-access toolbar's customize entry; the stand-in shows no quick-access toolbar.</summary>
    public class QatCustomizeItem : BaseItem
    {
    }

    /// <summary>An on/off switch: a click toggles Value; ValueChanged follows every change, also from code.</summary>
    public class SwitchButtonItem : BaseItem, IBindableComponent
    {
        private bool value;
        private BindingContext bindingContext;
        private ControlBindingsCollection dataBindings;

        public event EventHandler ValueChanged;

        /// <summary>
        /// AnimationEnabled is only stored. Paint always draws the knob straight at its end
        /// position, while DotNetBar slides the knob when animation is on.
        /// </summary>
        public bool AnimationEnabled { get; set; }
        public ItemMargin Margin { get; } = new ItemMargin();
        public Color OffBackColor { get; set; } = Color.LightGray;
        public Color OnBackColor { get; set; } = Color.LightGreen;

        public bool Value
        {
            get { return value; }
            set
            {
                if (value == this.value)
                {
                    return;
                }
                this.value = value;
                Changed();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public BindingContext BindingContext
        {
            get { return bindingContext ?? (bindingContext = new BindingContext()); }
            set { bindingContext = value; }
        }

        public ControlBindingsCollection DataBindings
        {
            get { return dataBindings ?? (dataBindings = new ControlBindingsCollection(this)); }
        }

        internal override Size Measure(Font font)
        {
            return new Size(66, 24 + Margin.Top);
        }

        internal override void Paint(Graphics g, Font font, BaseItem hot)
        {
            Rectangle r = new Rectangle(Bounds.X + 4, Bounds.Y + 2 + Margin.Top, 58, 20);
            using (Brush b = new SolidBrush(value ? OnBackColor : OffBackColor))
            {
                g.FillRectangle(b, r);
            }
            g.DrawRectangle(SystemPens.ControlDark, r);
            Rectangle knob = value ? new Rectangle(r.Right - 20, r.Y, 20, r.Height) : new Rectangle(r.X, r.Y, 20, r.Height);
            g.FillRectangle(SystemBrushes.ControlDark, knob);
            Rectangle label = value ? new Rectangle(r.X, r.Y, r.Width - 20, r.Height) : new Rectangle(r.X + 20, r.Y, r.Width - 20, r.Height);
            TextRenderer.DrawText(g, value ? "ON" : "OFF", font, label, SystemColors.ControlText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        internal override void PerformClick()
        {
            if (Enabled)
            {
                Value = !Value;
            }
        }
    }
}
