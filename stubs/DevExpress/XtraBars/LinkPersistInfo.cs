// Stand-in for DevExpress (XtraBars): a link of a sub-menu, as the designer writes it.
namespace DevExpress.XtraBars
{
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem Item) : this(Item, false) { }

        public LinkPersistInfo(BarItem Item, bool BeginGroup)
        {
            this.Item = Item;
            this.BeginGroup = BeginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }
}
