// Stand-in for DevExpress (XtraLayout): a panel that lays out controls. The controls keep the places
// the designer gave them; the layout draws each item's caption beside its control (above it when
// TextLocation is Top), hides the controls of hidden items, and lets the controls that reach its
// right or bottom edge grow with it. An item of HiddenItems made visible takes its designer place in
// the layout; where that place overlaps a visible item, the items from there down move below it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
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
            {
                hidden.HiddenIn = this;
                if (hidden is LayoutControlItem item && item.Control != null)
                    item.Control.Visible = false;
            }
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

        /// <summary>
        /// Pasa el elemento oculto al grupo raiz en su lugar; si ese lugar traslapa un elemento visible,
        /// los elementos que empiezan a su altura o debajo bajan, con sus controles, la altura del elemento.
        /// </summary>
        internal void ShowHiddenItem(BaseLayoutItem Item)
        {
            Item.HiddenIn = null;
            HiddenItems.Remove(Item);
            Rectangle place = new Rectangle(Item.Location, Item.Size);
            bool overlaps = AllItems().Any(other => !other.IsHidden && !(other is LayoutControlGroup) && new Rectangle(other.Location, other.Size).IntersectsWith(place));
            root.Items.Add(Item);
            if (overlaps)
                foreach (BaseLayoutItem other in AllItems())
                    if (other != Item && other.Location.Y >= place.Top)
                    {
                        other.Location = new Point(other.Location.X, other.Location.Y + place.Height);
                        if (other is LayoutControlItem controlItem && controlItem.Control != null)
                            controlItem.Control.Top += place.Height;
                    }
            Invalidate();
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
