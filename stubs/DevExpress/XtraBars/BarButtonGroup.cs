// Stand-in for DevExpress (XtraBars): a group of buttons shown together.
namespace DevExpress.XtraBars
{
    public class BarButtonGroup : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
