// Stand-in for DevExpress (XtraBars.Ribbon): the quick-access toolbar of a ribbon (not shown here).
namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();
    }
}
