/*
 * Wraps the Excel data source's before-fill arguments and adds the dashboard id, data source
 * component name and data source name. File name, stream, stream format and source options are
 * forwarded in both directions, so a handler's assignments go straight into the wrapped object.
 */
using System.IO;
using DevExpress.DataAccess.Excel;

namespace DevExpress.DashboardWeb {
    public delegate void ExcelDataSourceBeforeFillWebEventHandler(object sender, ExcelDataSourceBeforeFillWebEventArgs e);
    public class ExcelDataSourceBeforeFillWebEventArgs {
        /// <summary>
        /// Assigned only in the constructor; every forwarding property dereferences it, so a null e
        /// makes each of them throw.
        /// </summary>
        BeforeFillEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public string DataSourceComponentName { get; private set; }
        public string DataSourceName { get; private set; }
        public string FileName { get { return innerArgs.FileName; } set { innerArgs.FileName = value; } }
        public Stream Stream { get { return innerArgs.Stream; } set { innerArgs.Stream = value; } }
        public ExcelDocumentFormat StreamDocumentFormat { get { return innerArgs.StreamDocumentFormat; } set { innerArgs.StreamDocumentFormat = value; } }
        public ExcelSourceOptionsBase SourceOptions { get { return innerArgs.SourceOptions; } set { innerArgs.SourceOptions = value; } }

        public ExcelDataSourceBeforeFillWebEventArgs(string dashboardId, string dataSourceComponentName, string dataSourceName, BeforeFillEventArgs e) {
            DashboardId = dashboardId;
            DataSourceComponentName = dataSourceComponentName;
            DataSourceName = dataSourceName;
            innerArgs = e;
        }
    }
}
