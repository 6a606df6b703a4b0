/*
 * Gives a handler the id and XML of a dashboard to save; neither can be reassigned, and only
 * Handled, which starts false, can be set.
 */
using System;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
    public delegate void DashboardSavingWebEventHandler(object sender, DashboardSavingWebEventArgs e);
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
