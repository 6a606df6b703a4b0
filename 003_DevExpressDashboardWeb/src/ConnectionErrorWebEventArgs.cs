/*
 * Extends the data access connection error arguments with the dashboard id and data source name.
 * The connection name, its parameters and the exception go unchanged to the base constructor.
 */
using System;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardWeb {
    public class ConnectionErrorWebEventArgs : ConnectionErrorEventArgs {
        public string DashboardId { get; private set; }

        public string DataSourceName { get; private set; }

        public ConnectionErrorWebEventArgs(string dashboardId, string dataSourceName, string connectionName, DataConnectionParametersBase connectionParameters, Exception exception)
            : base(connectionName, connectionParameters, exception) {
            DashboardId = dashboardId;
            DataSourceName = dataSourceName;
        }
    }
}
