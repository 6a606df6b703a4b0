// Stand-in for DevExpress (XtraBars): a text shown in a bar (a status bar's label).
namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
    }
}
