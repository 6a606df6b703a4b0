/*
 * Extends the data-access connection error arguments with the dashboard id and data source name,
 * so a handler can tell which dashboard's source failed; the connection name, parameters and
 * exception go unchanged to the base constructor.
 */
using System;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardWeb {
    public delegate void ConnectionErrorWebEventHandler(object sender, ConnectionErrorWebEventArgs e);

    public class ConnectionErrorWebEventArgs : ConnectionErrorEventArgs {
        public string DashboardId { get; private set; }
        public string DataSourceName { get; private set; }
        public ConnectionErrorWebEventArgs(string dashboardId, string dataSourceName, string connectionName, DataConnectionParametersBase connectionParameters, Exception exception) : 
            base(connectionName, connectionParameters, exception) {
            DashboardId = dashboardId;
            DataSourceName = dataSourceName;
        }
    }
}
