// Stand-in for DevExpress (XtraBars): where a link sits in its bar.
namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
}
