// Stand-in for DevExpress (DashboardCommon): the data of the ConfigureDataConnection event; a handler may
// change the connection parameters (or replace them) before the dashboard "connects".
using System;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DashboardCommon
{
    public class DashboardConfigureDataConnectionEventArgs : EventArgs
    {
        public DashboardConfigureDataConnectionEventArgs()
        {
        }

        public DashboardConfigureDataConnectionEventArgs(string connectionName, string dataSourceName, DataConnectionParametersBase connectionParameters)
        {
            ConnectionName = connectionName;
            DataSourceName = dataSourceName;
            ConnectionParameters = connectionParameters;
        }

        public string ConnectionName { get; private set; }
        public string DataSourceName { get; private set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
    }
}
