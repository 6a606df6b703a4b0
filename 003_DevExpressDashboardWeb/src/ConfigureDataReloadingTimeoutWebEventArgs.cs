/*
 * Carries the dashboard, data source and data member that a data reloading timeout applies to,
 * together with the timeout itself. The timeout is the only settable property, so a handler can
 * replace the value passed in.
 */
using System;

namespace DevExpress.DashboardWeb {
    public class ConfigureDataReloadingTimeoutWebEventArgs : EventArgs {
        public string DashboardId { get; private set; }

        public string DataSourceName { get; private set; }

        public string DataMember { get; private set; }

        public TimeSpan DataReloadingTimeout { get; set; }

        public ConfigureDataReloadingTimeoutWebEventArgs(string dashboardId, string dataSourceName, string dataMember, TimeSpan dataReloadingTimeout) {
            DashboardId = dashboardId;
            DataSourceName = dataSourceName;
            DataMember = dataMember;
            DataReloadingTimeout = dataReloadingTimeout;
        }
    }
}
