// Stand-in for DevExpress (XtraBars.Ribbon): the ribbon's search box item (not shown here).
namespace DevExpress.XtraBars.Ribbon
{
    public class RibbonSearchEditItem : BarEditItem
    {
    }
}
