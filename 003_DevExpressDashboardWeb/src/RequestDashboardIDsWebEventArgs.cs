/*
 * Carries the list of dashboard entries, which a handler may fill in place or replace as a whole.
 */
using System;
using System.Collections.Generic;

namespace DevExpress.DashboardWeb {
    public class RequestDashboardIDsWebEventArgs : EventArgs {
        public List<DashboardInfo> DashboardIDs { get; set; }

        public RequestDashboardIDsWebEventArgs(List<DashboardInfo> dashboardIDs) {
            DashboardIDs = dashboardIDs;
        }
    }
}
