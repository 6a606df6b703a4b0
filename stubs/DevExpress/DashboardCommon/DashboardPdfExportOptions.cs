// Stand-in for DevExpress (DashboardCommon): options of a dashboard PDF export. The setters only store the
// values; DashboardViewer reads PageLayout to choose the page orientation.
namespace DevExpress.DashboardCommon
{
    public class DashboardPdfExportOptions
    {
        public bool DashboardAutomaticPageLayout { get; set; }
        public DashboardExportPageLayout PageLayout { get; set; }
    }
}
