// Stand-in for DevExpress (DashboardCommon): the data of the dashboard events that the web server raises or
// passes on (data loading, parameters, assembly loading, custom SQL, palette, export customization, master
// filter defaults), the palette itself, and the services a host may plug in. They only carry their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DevExpress.Data;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.DashboardCommon
{
    public class DataLoadingEventArgs : EventArgs
    {
        public DataLoadingEventArgs(string dataSourceComponentName, string dataSourceName, IEnumerable<IParameter> parameters)
        {
            DataSourceComponentName = dataSourceComponentName;
            DataSourceName = dataSourceName;
            Parameters = parameters;
        }
        public string DataSourceComponentName { get; private set; }
        public string DataSourceName { get; private set; }
        public IEnumerable<IParameter> Parameters { get; private set; }
        public object Data { get; set; }
    }

    public class DataLoadingErrorEventArgs : EventArgs
    {
        public DataLoadingErrorEventArgs(string dataSourceName, Exception exception)
        {
            DataSourceName = dataSourceName;
            Exception = exception;
        }
        public string DataSourceName { get; private set; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public class CustomParametersEventArgs : EventArgs
    {
        public CustomParametersEventArgs(IEnumerable<IParameter> parameters)
        {
            Parameters = parameters as List<IParameter> ?? (parameters ?? new IParameter[0]).ToList();
        }
        public List<IParameter> Parameters { get; private set; }
    }

    public class DashboardCustomAssemblyLoadingEventArgs : EventArgs
    {
        public DashboardCustomAssemblyLoadingEventArgs(string dataSourceName, string dataSourceComponentName, string contextName, string assemblyPath, bool allowLoading)
        {
            DataSourceName = dataSourceName;
            DataSourceComponentName = dataSourceComponentName;
            ContextName = contextName;
            AssemblyPath = assemblyPath;
            AllowLoading = allowLoading;
        }
        public string DataSourceName { get; private set; }
        public string DataSourceComponentName { get; private set; }
        public string ContextName { get; private set; }
        public string AssemblyPath { get; private set; }
        public bool AllowLoading { get; set; }
    }

    public class ValidateDashboardCustomSqlQueryEventArgs : EventArgs
    {
        public ValidateDashboardCustomSqlQueryEventArgs(DataConnectionParametersBase connectionParameters, DevExpress.DataAccess.ValidateCustomSqlQueryEventArgs args)
        {
            ConnectionParameters = connectionParameters;
            CustomSqlQuery = args.CustomSqlQuery;
            Valid = args.Valid;
        }
        public string DashboardId { get; set; }
        public DataConnectionParametersBase ConnectionParameters { get; private set; }
        public DevExpress.DataAccess.Sql.CustomSqlQuery CustomSqlQuery { get; private set; }
        public bool Valid { get; set; }
        public string ExceptionMessage { get; set; }
    }

    /// <summary>
    /// The colors the dashboard's items take in turn.
    /// </summary>
    public class DashboardPalette : IEnumerable<Color>
    {
        readonly List<Color> colors;

        public DashboardPalette(IEnumerable<Color> colors)
        {
            this.colors = colors.ToList();
        }

        public IEnumerator<Color> GetEnumerator() { return colors.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class CustomPaletteEventArgs : EventArgs
    {
        public CustomPaletteEventArgs(DashboardPalette palette)
        {
            Palette = palette;
        }
        public DashboardPalette Palette { get; set; }
    }

    public class CustomExportBaseEventArgs : EventArgs
    {
        public string ItemComponentName { get; set; }
        public PdfExportOptions PdfOptions { get; set; }
        public ImageExportOptions ImageOptions { get; set; }
        public DashboardExportMode ExportMode { get; set; }
        public DashboardExportAction ExportAction { get; set; }
        public DashboardPdfExportOptions PdfExportOptions { get; set; }
        public DashboardImageExportOptions ImageExportOptions { get; set; }
    }

    public class CustomExportEventArgs : CustomExportBaseEventArgs
    {
        public XtraReport Report { get; set; }
    }

    public class CustomizeExportDocumentEventArgs : CustomExportBaseEventArgs
    {
        public Stream Stream { get; set; }
        public ExcelExportOptions ExcelOptions { get; set; }
        public DashboardExcelExportOptions ExcelExportOptions { get; set; }
    }

    /// <summary>
    /// Lets a handler leave items out of an export.
    /// </summary>
    public class BeforeExportDocumentEventArgs : EventArgs
    {
        readonly IList<DashboardItem> items;
        readonly List<string> hiddenItems = new List<string>();

        public BeforeExportDocumentEventArgs(IList<DashboardItem> items)
        {
            this.items = items;
        }

        internal IList<string> HiddenItems { get { return hiddenItems; } }

        public void HideItem(string itemComponentName)
        {
            hiddenItems.Add(itemComponentName);
        }

        public void HideItem(Predicate<DashboardItem> match)
        {
            hiddenItems.AddRange(items.Where(item => match(item)).Select(item => item.ComponentName));
        }
    }

    /// <summary>
    /// Empty in this stub, so AvailableFilterValues on MasterFilterDefaultValuesEventArgs holds no
    /// rows to choose from. In DevExpress this set can be enumerated as DashboardDataRow values,
    /// which a handler filters to set FilterValues.
    /// </summary>
    public class DashboardDataSet
    {
    }

    /// <summary>
    /// This stub has no members, unlike DevExpress's row, which returns its values by field name
    /// through an indexer.
    /// </summary>
    public class DashboardDataRow
    {
    }

    public class MasterFilterDefaultValuesEventArgs : EventArgs
    {
        List<IList> filterValues = new List<IList>();

        public string ItemName { get; set; }
        public string ItemComponentName { get; set; }
        public DashboardDataSet AvailableFilterValues { get; set; }
        public IEnumerable<DashboardDataRow> FilterValues { get; set; }
        public IEnumerable<IList> GetFilterValues() { return filterValues; }
        public void SetFilterValues(IEnumerable<IList> values) { filterValues = values.ToList(); }
    }

    public class CustomizeDataSourceEventArgs : EventArgs
    {
    }

    public class CustomizeFieldListEventArgs : EventArgs
    {
    }

    public class CustomizeDashboardItemEventArgs : EventArgs
    {
    }

    public interface IObjectDataSourceCustomFillService
    {
    }

    public class ResFinder
    {
    }
}
