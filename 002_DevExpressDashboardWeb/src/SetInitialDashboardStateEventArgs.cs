/*
 * Gives a handler the id and XML of a dashboard so it can supply a starting state; InitialState is
 * the only settable member and stays null unless a handler assigns it.
 */
using System;
using System.Xml.Linq;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public delegate void SetInitialDashboardStateEventHandler(object sender, SetInitialDashboardStateEventArgs e);
    public class SetInitialDashboardStateEventArgs : EventArgs {
        public string DashboardId { get; private set; }
        public XDocument DashboardXml { get; private set; }
        public DashboardState InitialState { get; set; }
        public SetInitialDashboardStateEventArgs(string dashboardId, XDocument dashboard) {
            DashboardXml = dashboard;
            DashboardId = dashboardId;
        }
    }
}
