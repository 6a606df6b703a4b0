/*
 * Read-only pair of a dashboard id and its loaded Dashboard object, both kept in readonly fields,
 * so a handler cannot swap in another instance.
 */
using System;

namespace DevExpress.DashboardWeb {
    public class DashboardLoadedWebEventArgs : EventArgs {
        readonly DevExpress.DashboardCommon.Dashboard dashboard;
        readonly string dashboardId;
        public DevExpress.DashboardCommon.Dashboard Dashboard { get { return dashboard; } }
        public string DashboardId { get { return dashboardId; } }
        public DashboardLoadedWebEventArgs(string dashboardId, DevExpress.DashboardCommon.Dashboard dashboard) {
            this.dashboardId = dashboardId;
            this.dashboard = dashboard;
        }
    }
}
