// Stand-in for DevExpress (XtraLayout): a panel that lays out controls. The controls keep the places
// the designer gave them; the layout draws each item's caption beside its control (above it when
// TextLocation is Top), hides the controls of hidden items, and lets the controls that reach its
// right or bottom edge grow with it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root = new LayoutControlGroup();

        public LayoutControl()
        {
            DoubleBuffered = true;
            AutoScroll = true;
        }

        public LayoutControlGroup Root
        {
            get { return root; }
            set { root = value ?? new LayoutControlGroup(); }
        }

        public LayoutGroupItemCollection HiddenItems { get; } = new LayoutGroupItemCollection();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        /// <summary>
        /// Los elementos con control de la distribucion, incluidos los de sus grupos.
        /// </summary>
        public IEnumerable<BaseLayoutItem> AllItems()
        {
            var pending = new Stack<LayoutControlGroup>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                LayoutControlGroup group = pending.Pop();
                foreach (BaseLayoutItem item in group.Items)
                {
                    yield return item;
                    if (item is LayoutControlGroup inner)
                        pending.Push(inner);
                }
            }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            foreach (BaseLayoutItem hidden in HiddenItems)
                if (hidden is LayoutControlItem item && item.Control != null)
                    item.Control.Visible = false;
            // A layout saved while scrolled keeps its controls above or left of the panel: they move back
            // in, the first ones at the layout's margin.
            int top = 12, left = 12;
            foreach (Control control in Controls)
            {
                top = System.Math.Min(top, control.Top);
                left = System.Math.Min(left, control.Left);
            }
            if (top < 0 || left < 0)
                foreach (Control control in Controls)
                    control.Location = new Point(control.Left + (left < 0 ? 12 - left : 0), control.Top + (top < 0 ? 12 - top : 0));
            Size designSize = Size;
            foreach (Control control in Controls)
            {
                AnchorStyles anchor = AnchorStyles.Top | AnchorStyles.Left;
                if (control.Right >= designSize.Width - 24)
                    anchor |= AnchorStyles.Right;
                if (control.Bottom >= designSize.Height - 24 && control.Height > 60)
                    anchor |= AnchorStyles.Bottom;
                control.Anchor = anchor;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (BaseLayoutItem item in AllItems())
            {
                if (!(item is LayoutControlItem controlItem) || controlItem.Control == null || !controlItem.Control.Visible)
                    continue;
                if (!item.TextVisible || string.IsNullOrEmpty(item.Text) || controlItem.Control.Parent != this)
                    continue;
                Rectangle bounds = controlItem.Control.Bounds;
                Font font = item.AppearanceItemCaption.Font ?? Font;
                Color color = item.AppearanceItemCaption.Options.UseForeColor && !item.AppearanceItemCaption.ForeColor.IsEmpty ? item.AppearanceItemCaption.ForeColor : ForeColor;
                Size text = TextRenderer.MeasureText(item.Text, font);
                Point at = item.TextLocation == DevExpress.Utils.Locations.Top
                    ? new Point(bounds.Left, bounds.Top - text.Height - 2)
                    : new Point(bounds.Left - text.Width - 4, bounds.Top + (System.Math.Min(bounds.Height, 22) - text.Height) / 2);
                TextRenderer.DrawText(e.Graphics, item.Text, font, at, color);
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Invalidate();
        }
    }
}
