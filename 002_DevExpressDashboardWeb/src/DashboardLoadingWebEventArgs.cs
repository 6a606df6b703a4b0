/*
 * Hands a handler the id and XML of a dashboard being loaded; DashboardXml has a public setter, so
 * a handler may substitute another document while the id stays fixed.
 */
using System;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
    public delegate void DashboardLoadingWebEventHandler(object sender, DashboardLoadingWebEventArgs e);
    public class DashboardLoadingWebEventArgs : EventArgs {
        public string DashboardId {get; private set;}
        public XDocument DashboardXml {get; set;}
        public DashboardLoadingWebEventArgs(string dashboardId, XDocument dashboard) {
            DashboardXml = dashboard;
            DashboardId = dashboardId;
        }
    }
}
