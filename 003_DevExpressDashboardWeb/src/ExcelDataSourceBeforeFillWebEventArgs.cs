/*
 * Wraps the Excel data source BeforeFill arguments with the dashboard id, the data source
 * component name and the data source name. File name, stream, stream document format and source
 * options read and write through to the wrapped arguments, so a handler's changes are made on that
 * object.
 */
using System.IO;
using DevExpress.DataAccess.Excel;

namespace DevExpress.DashboardWeb {
    /// <summary>
    /// Unlike the other argument types here, it does not derive from EventArgs.
    /// </summary>
    public class ExcelDataSourceBeforeFillWebEventArgs  {
        BeforeFillEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public string DataSourceComponentName { get; private set; }
        public string DataSourceName { get; private set; }
        public string FileName {
            get { return innerArgs.FileName; }
            set { innerArgs.FileName = value; }
        }
        public Stream Stream {
            get { return innerArgs.Stream; }
            set { innerArgs.Stream = value; }
        }
        public ExcelDocumentFormat StreamDocumentFormat {
            get { return innerArgs.StreamDocumentFormat; }
            set { innerArgs.StreamDocumentFormat = value; }
        }
        public ExcelSourceOptionsBase SourceOptions {
            get { return innerArgs.SourceOptions; }
            set { innerArgs.SourceOptions = value; }
        }
        public ExcelDataSourceBeforeFillWebEventArgs(string dashboardId, string dataSourceComponentName, string dataSourceName, BeforeFillEventArgs e) {
            DashboardId = dashboardId;
            DataSourceComponentName = dataSourceComponentName;
            DataSourceName = dataSourceName;
            this.innerArgs = e;
        }
    }
}
