// Stand-in for DevExpress (DashboardCommon): the handler type of the ConnectionError event.
namespace DevExpress.DashboardCommon
{
    public delegate void DashboardConnectionErrorEventHandler(object sender, DashboardConnectionErrorEventArgs e);
}
