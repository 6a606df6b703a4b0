/*
 * Carries one data source's identity (dashboard id, data source name and data member) together
 * with a reloading timeout that a handler of the matching delegate may replace.
 */
using System;

namespace DevExpress.DashboardWeb {
    public delegate void ConfigureDataReloadingTimeoutWebEventHandler(object sender, ConfigureDataReloadingTimeoutWebEventArgs e);
    public class ConfigureDataReloadingTimeoutWebEventArgs : EventArgs {
        /// <summary>
        /// Holds the constructor's timeout until a handler assigns a new one; no range check is
        /// made, so zero or negative spans are stored as given.
        /// </summary>
        TimeSpan dataReloadingTimeout;
        public string DashboardId { get; private set; }
        public string DataSourceName { get; private set; }
        public string DataMember { get; private set; }
        public TimeSpan DataReloadingTimeout { 
            get { return dataReloadingTimeout; } 
            set { dataReloadingTimeout = value; } 
        }
        public ConfigureDataReloadingTimeoutWebEventArgs(string dashboardId, string dataSourceName, string dataMember, TimeSpan dataReloadingTimeout ) {
            DashboardId = dashboardId;
            DataSourceName = dataSourceName;
            DataMember = dataMember;
            this.dataReloadingTimeout = dataReloadingTimeout;
        }
    }
}
