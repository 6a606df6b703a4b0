/*
 * Offers a new dashboard's XML and name to a handler. DashboardId and DashboardXml are both
 * settable, Handled starts false, and DashboardId stays null until a handler sets it.
 */
using System;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
    public delegate void DashboardAddingWebEventHandler(object sender, DashboardAddingWebEventArgs e);
    public class DashboardAddingWebEventArgs : EventArgs {
        public string DashboardId {get; set;}
        public string DashboardName {get; private set;}
        public XDocument DashboardXml {get; set;}
        public bool Handled { get; set; }
        public DashboardAddingWebEventArgs(XDocument dashboard, string dashboardName) {
            DashboardName = dashboardName;
            DashboardXml = dashboard;
        }
    }
}
