// Stand-in for DevExpress (DashboardCommon): the page orientation of a dashboard export. Landscape turns
// the stand-in's PDF page sideways.
namespace DevExpress.DashboardCommon
{
    public enum DashboardExportPageLayout
    {
        Portrait,
        Landscape
    }
}
