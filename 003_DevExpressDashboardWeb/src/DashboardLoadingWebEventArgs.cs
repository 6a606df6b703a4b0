/*
 * Defines two event argument types around dashboard XML. The loading arguments let a handler swap
 * DashboardXml for a given id. The adding arguments start with a name and XML, leaving DashboardId
 * and Handled for the handler to set.
 */
using System;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
    public class DashboardLoadingWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }

        public XDocument DashboardXml { get; set; }

        public DashboardLoadingWebEventArgs(string dashboardId, XDocument dashboard) {
            DashboardXml = dashboard;
            DashboardId = dashboardId;
        }
    }

    public class DashboardAddingWebEventArgs : EventArgs
    {
        public string DashboardId { get; set; }
        public string DashboardName { get; private set; }
        public XDocument DashboardXml { get; set; }

        public bool Handled { get; set; }


        public DashboardAddingWebEventArgs(XDocument dashboard, string dashboardName)
        {
            DashboardName = dashboardName;
            DashboardXml = dashboard;
        }
    }
}
