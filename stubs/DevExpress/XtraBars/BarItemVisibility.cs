// Stand-in for DevExpress (XtraBars): whether a bar item is shown.
namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
}
