// Stand-in for DevExpress (XtraLayout): a group of layout items (the root of a layout is one).
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutGroupItemCollection Items { get; } = new LayoutGroupItemCollection();
        public bool GroupBordersVisible { get; set; } = true;
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        protected override void OnVisibilityChanged()
        {
            foreach (BaseLayoutItem item in Items)
                if (item is LayoutControlItem controlItem && controlItem.Control != null)
                    controlItem.Control.Visible = !IsHidden && !controlItem.IsHidden;
        }
    }
}
