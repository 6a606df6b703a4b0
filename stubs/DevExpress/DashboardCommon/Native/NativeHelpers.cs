// Stand-in for DevExpress (DashboardCommon.Native): small helpers of the dashboard engine as the web server
// calls them: number conversion, grid column widths, value sets, pivot expand state, the data source
// kind, the persistence cache (nothing to set up here), legacy data source conversion (the stand-in's
// dashboards need none), the licence provider (it holds no licence: every control is unlicensed) and the
// URI resolver of exports.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.PivotGrid;

namespace DevExpress.DashboardCommon.Native
{
    public static class Helper
    {
        public static double ConvertToDouble(object value)
        {
            return value == null ? 0 : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class WidthOptions
    {
        public GridColumnWidthMode Mode { get; set; }
        public List<ColumnWidthOptions> ColumnsOptions { get; } = new List<ColumnWidthOptions>();
    }

    public class ColumnWidthOptions
    {
        public double Weight { get; set; }
        public GridColumnFixedWidthType WidthType { get; set; }
    }

    public interface IValuesSet : IEnumerable<object[]>
    {
    }

    public static class ValuesSetHelper
    {
        class ValuesSet : List<object[]>, IValuesSet
        {
            public ValuesSet(IEnumerable<object[]> rows) : base(rows)
            {
            }
        }

        public static IValuesSet AsValuesSet(IEnumerable<object[]> rows)
        {
            return new ValuesSet(rows);
        }

        public static object[] AsSelectionRow(object[] values)
        {
            return values;
        }
    }

    public class PivotDashboardItemExpandCollapseState
    {
        public PivotDashboardItemExpandCollapseState(PivotAreaExpandCollapseState columns, PivotAreaExpandCollapseState rows)
        {
            Columns = columns;
            Rows = rows;
        }
        public PivotAreaExpandCollapseState Columns { get; private set; }
        public PivotAreaExpandCollapseState Rows { get; private set; }
    }

    public static class DataSourceHelper
    {
        public static bool IsOlapConnection(DataConnectionParametersBase parameters)
        {
            var custom = parameters as CustomStringConnectionParameters;
            return custom != null && (custom.ConnectionString ?? "").IndexOf("XpoProvider=Olap", StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

    public static class ExtractCacheOptionsInitializer
    {
        public static void InitializePersistenceCache()
        {
        }
    }

    public class DataSourceConversionManager : IDisposable
    {
        public void Initialize(object context, Dashboard dashboard)
        {
        }

        public void Dispose()
        {
        }
    }

    public class DXDashboardLicenseProvider : LicenseProvider
    {
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            return null;
        }
    }

    public interface IExportUriResolver
    {
        string ResolveUri(string uriString);
    }
}
