/*
 * Gives a handler the id and XML of a dashboard and lets it set InitialState, which the
 * constructor leaves at its default.
 */
using System;
using System.Xml.Linq;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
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
