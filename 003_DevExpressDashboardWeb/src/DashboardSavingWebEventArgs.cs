/*
 * Passes the id and XML of a dashboard being saved. The XML reference cannot be replaced here, and
 * Handled is the only settable property.
 */
using System;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
    public class DashboardSavingWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }

        public XDocument DashboardXml { get; private set; }

        public bool Handled { get; set; }

        public DashboardSavingWebEventArgs(string dashboardId, XDocument dashboardXml) {
            DashboardXml = dashboardXml;
            DashboardId = dashboardId;
        }
    }
}
