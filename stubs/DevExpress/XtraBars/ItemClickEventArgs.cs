// Stand-in for DevExpress (XtraBars): the item (and link) that was clicked.
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem Item, BarItemLink Link)
        {
            this.Item = Item;
            this.Link = Link;
        }

        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
}
