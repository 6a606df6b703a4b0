// Part of the stand-in for DevExpress (XtraBars.Ribbon): the WinForms control that shows one bar item
// in a ribbon group or status bar: a button that raises ItemClick (a sub-menu opens its menu), a
// check button, or a text. It follows the item's Changed event.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
    internal static class RibbonItemView
    {
        private static readonly ToolTip Tips = new ToolTip();

        public static Control Create(BarItemLink Link, bool Small)
        {
            BarItem item = Link.Item;
            Control view;
            if (item is BarStaticItem)
            {
                view = new Label { AutoSize = true, Padding = new Padding(3, 3, 12, 0) };
            }
            else if (item is BarCheckItem)
            {
                view = new CheckBox { Appearance = Appearance.Button, AutoSize = true, FlatStyle = FlatStyle.Flat };
                ((CheckBox)view).Click += (sender, e) => Link.Item.PerformClick(Link);
            }
            else
            {
                var button = new Button { FlatStyle = FlatStyle.Flat, TextImageRelation = TextImageRelation.ImageAboveText };
                button.FlatAppearance.BorderColor = SystemColors.ControlDark;
                if (Small)
                    button.AutoSize = true;
                else
                    button.Size = new Size(LargeWidth(item.Caption ?? "", button.Font), 62);
                if (item is BarSubItem sub)
                    button.Click += (sender, e) => BarMenuBuilder.Build(sub.ItemLinks).Show(button, new Point(0, button.Height));
                else
                    button.Click += (sender, e) => Link.Item.PerformClick(Link);
                view = button;
            }
            view.Name = item.Name;
            view.Tag = Link;
            view.Margin = new Padding(0, 0, 1, 0);
            Update(view, item);
            EventHandler changed = (sender, e) => Update(view, item);
            item.Changed += changed;
            view.Disposed += (sender, e) => item.Changed -= changed;
            return view;
        }

        /// <summary>
        /// The width of a large button: its caption on three lines at most, no word broken.
        /// </summary>
        private static int LargeWidth(string Caption, Font Font)
        {
            int word = 0;
            foreach (string part in Caption.Split(' '))
                word = Math.Max(word, TextRenderer.MeasureText(part, Font).Width);
            int third = TextRenderer.MeasureText(Caption, Font).Width / 3;
            return Math.Max(48, Math.Max(word, third) + 6);
        }

        private static void Update(Control View, BarItem Item)
        {
            if (View.IsDisposed)
                return;
            View.Text = Item.Caption + (Item is BarSubItem ? " ▾" : "");
            View.Enabled = Item.Enabled;
            View.Visible = Item.Visibility != BarItemVisibility.Never;
            if (View is CheckBox check)
                check.Checked = ((BarCheckItem)Item).Checked;
            string tip = Item.ToolTipText;
            if (!string.IsNullOrEmpty(tip))
                Tips.SetToolTip(View, tip);
        }
    }
}
