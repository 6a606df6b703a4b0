// Stand-in for DevExpress (DashboardCommon): the handler type of the ConfigureDataConnection event.
namespace DevExpress.DashboardCommon
{
    public delegate void DashboardConfigureDataConnectionEventHandler(object sender, DashboardConfigureDataConnectionEventArgs e);
}
