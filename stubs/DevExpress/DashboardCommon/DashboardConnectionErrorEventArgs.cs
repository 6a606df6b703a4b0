// Stand-in for DevExpress (DashboardCommon): the data of the ConnectionError event, raised when a data
// source cannot connect; a handler that sets Handled keeps the error from being thrown. (The stand-in
// viewer does not connect to its data sources, so it never raises it.)
using System;
using DevExpress.DataAccess.ConnectionParameters;

namespace DevExpress.DashboardCommon
{
    public class DashboardConnectionErrorEventArgs : EventArgs
    {
        public DashboardConnectionErrorEventArgs()
        {
        }

        public DashboardConnectionErrorEventArgs(string connectionName, string dataSourceName, DataConnectionParametersBase connectionParameters, Exception exception, object context)
        {
            ConnectionName = connectionName;
            DataSourceName = dataSourceName;
            ConnectionParameters = connectionParameters;
            Exception = exception;
        }

        public string ConnectionName { get; private set; }
        public string DataSourceName { get; private set; }
        public DataConnectionParametersBase ConnectionParameters { get; set; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
        public bool Cancel { get; set; }
    }
}
