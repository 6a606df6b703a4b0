// Part of the stand-in for DevExpress (XtraBars): builds a WinForms drop-down menu from bar links, so
// that sub-menus and popup menus open and their entries raise ItemClick.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    internal static class BarMenuBuilder
    {
        public static ContextMenuStrip Build(IEnumerable<BarItemLink> Links)
        {
            var menu = new ContextMenuStrip();
            Fill(menu.Items, Links);
            return menu;
        }

        public static void Fill(ToolStripItemCollection Target, IEnumerable<BarItemLink> Links)
        {
            foreach (BarItemLink link in Links)
            {
                BarItem item = link.Item;
                if (item == null || item.Visibility == BarItemVisibility.Never)
                    continue;
                if (link.BeginGroup && Target.Count > 0)
                    Target.Add(new ToolStripSeparator());
                var entry = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled, ToolTipText = item.ToolTipText, Name = item.Name };
                if (item is BarSubItem sub)
                {
                    Fill(entry.DropDownItems, sub.ItemLinks);
                    if (entry.DropDownItems.Count == 0)
                        entry.DropDownItems.Add(new ToolStripMenuItem("(vacío)") { Enabled = false });
                }
                else
                {
                    BarItemLink clicked = link;
                    entry.Click += (sender, e) => clicked.Item.PerformClick(clicked);
                }
                if (item is BarCheckItem check)
                    entry.Checked = check.Checked;
                Target.Add(entry);
            }
        }
    }
}
