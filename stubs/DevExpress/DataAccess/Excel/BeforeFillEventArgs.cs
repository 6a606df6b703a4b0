// Stand-in for DevExpress (DataAccess.Excel and EntityFramework): the data of the events raised before an
// Excel data source is filled and before an Entity Framework data source loads its assembly (the stand-in
// fills neither kind of data source).
using System;
using System.IO;

namespace DevExpress.DataAccess.Excel
{
    public enum ExcelDocumentFormat
    {
        Xlsx,
        Xls,
        Xlsm,
        Csv
    }

    public class ExcelSourceOptionsBase
    {
    }

    public class BeforeFillEventArgs : EventArgs
    {
        public string FileName { get; set; }
        public Stream Stream { get; set; }
        public ExcelDocumentFormat StreamDocumentFormat { get; set; }
        public ExcelSourceOptionsBase SourceOptions { get; set; }
    }
}

namespace DevExpress.DataAccess.EntityFramework
{
    public class BeforeLoadCustomAssemblyEventArgs : EventArgs
    {
        public BeforeLoadCustomAssemblyEventArgs(string contextName, string assemblyPath)
        {
            ContextName = contextName;
            AssemblyPath = assemblyPath;
        }
        public string ContextName { get; private set; }
        public string AssemblyPath { get; private set; }
        public bool AllowLoading { get; set; }
    }
}
