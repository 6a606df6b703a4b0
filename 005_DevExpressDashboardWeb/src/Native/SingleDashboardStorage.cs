/*
 * Exposes one in-memory XDocument through the editable storage interface under the fixed ID
 * "DashboardID". That ID is also the name of the single listed entry. Adding or saving always
 * throws, with messages that point callers to the DashboardAdding and DashboardSaving events.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
namespace DevExpress.DashboardWeb.Native {
    public class SingleDashboardStorage : IEditableDashboardStorage {
        public const string SingleDashboardId = "DashboardID";
        XDocument dashboard;
        public SingleDashboardStorage(XDocument dashboard) {
            this.dashboard = dashboard;
        }
        public string AddDashboard(XDocument dashboard, string dashboardName) {
            throw new Exception("The dashboard cannot be added. To add the dashboard, handle the DashboardAdding event.");
        }
        public IEnumerable<DashboardInfo> GetAvailableDashboardsInfo() {
            return new DashboardInfo[] {
                new DashboardInfo() { ID = SingleDashboardId, Name = SingleDashboardId }
            } ;
        }
        public XDocument LoadDashboard(string dashboardID) {
            // The match is an exact, case-sensitive string comparison, and any other ID, including
            // null, yields null.
            return dashboardID == SingleDashboardId ? dashboard : null;
        }
        public void SaveDashboard(string dashboardID, XDocument dashboard) {
            throw new Exception("The dashboard cannot be saved. To save the dashboard, handle the DashboardSaving event.");
        }
    }
}
