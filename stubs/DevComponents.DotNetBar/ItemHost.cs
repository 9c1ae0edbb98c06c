// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the drop-down menus of items (a ButtonItem's SubItems, the ApplicationButton's menu) and the
// mouse handling shared by the controls that paint items.

using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    internal static class ItemMenu
    {
        /// <summary>Adds one menu entry per visible item; containers add their items between separators.</summary>
        internal static void Fill(ToolStripItemCollection target, SubItemsCollection items)
        {
            foreach (BaseItem item in items)
            {
                if (item is ItemContainer container)
                {
                    if (target.Count > 0)
                    {
                        target.Add(new ToolStripSeparator());
                    }
                    Fill(target, container.SubItems);
                    continue;
                }

                ToolStripItem entry;
                if (item is LabelItem)
                {
                    entry = new ToolStripLabel(item.Text);
                }
                else if (item is SwitchButtonItem switchItem)
                {
                    ToolStripMenuItem check = new ToolStripMenuItem(item.Text) { Checked = switchItem.Value };
                    check.Click += (s, e) =>
                    {
                        switchItem.PerformClick();
                        check.Checked = switchItem.Value;
                    };
                    entry = check;
                }
                else
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(item.Text, (item as ButtonItem)?.Image);
                    if (item.SubItems.Count > 0)
                    {
                        Fill(menuItem.DropDownItems, item.SubItems);
                    }
                    else
                    {
                        menuItem.Click += (s, e) => item.PerformClick();
                    }
                    entry = menuItem;
                }
                entry.Enabled = item.Enabled;
                entry.Visible = item.Visible;
                item.MenuEntry = entry;
                target.Add(entry);
            }
        }

        /// <summary>Forgets the menu entries once the menu is closed.</summary>
        internal static void Detach(SubItemsCollection items)
        {
            foreach (BaseItem item in items)
            {
                item.MenuEntry = null;
                Detach(item.SubItems);
            }
        }
    }

    /// <summary>Tracks the item under the mouse for a control that paints items, and clicks it.</summary>
    internal class ItemMouse
    {
        private readonly Control host;

        internal ItemMouse(Control host, SubItemsCollection items)
        {
            this.host = host;
            host.MouseMove += (s, e) => SetHot(HitTest(items, e.Location));
            host.MouseLeave += (s, e) => SetHot(null);
            host.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Left)
                {
                    HitTest(items, e.Location)?.ClickAt(e.Location);
                }
            };
        }

        /// <summary>The innermost visible item of the collection at the point, or null.</summary>
        internal static BaseItem HitTest(SubItemsCollection items, Point p)
        {
            foreach (BaseItem item in items)
            {
                BaseItem hit = item.HitTest(p);
                if (hit != null)
                {
                    return hit;
                }
            }
            return null;
        }

        internal BaseItem Hot { get; private set; }

        private void SetHot(BaseItem item)
        {
            if (item != Hot)
            {
                Hot = item;
                host.Invalidate();
            }
        }
    }
}
