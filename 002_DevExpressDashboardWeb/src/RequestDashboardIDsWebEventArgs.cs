/*
 * Passes a handler the list of dashboards; the list can be replaced, and because the same List
 * instance is exposed, it can also be edited in place.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.DashboardWeb {
    public delegate void RequestDashboardIDsWebEventHandler(object sender, RequestDashboardIDsWebEventArgs e);
    public class RequestDashboardIDsWebEventArgs : EventArgs {
        public List<DashboardInfo> DashboardIDs { get; set; }
        public RequestDashboardIDsWebEventArgs(List<DashboardInfo> dashboardIDs) {
            DashboardIDs = dashboardIDs;
        }
    }
}
