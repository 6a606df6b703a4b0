// Stand-in for DevExpress (DashboardCommon.Native.DashboardRestfulService): the dashboard data service. It
// has no data engine (no SQL Server, no aggregation): a dashboard is its XML, and the service answers
//   - item data: the item's description (name, type, data source, data member) and, as Rows, the data
//     that the host gives for the item's data source through the DataLoading event (a DataTable or a list
//     of objects, one row per record, only the fields the item names), after ConfigureDataConnection
//     for a data source with a <Connection>;
//   - export: through DashboardExporter (see DashboardExport/DashboardExporter.cs), one line per exported
//     item (all of them, or the one of a single-item export; less those a BeforeExportDocument handler
//     hides), per data source and per state value (parameters, master filters, drill-down), the document
//     then passed to CustomizeExportDocument; an item the dashboard does not have is an error;
//   - the palette: a fixed list of colors (CustomPalette may replace it);
//   - every other question (field list, dimension values and filters, coloring, map shapes, parameter
//     values, underlying data, item conversion): an empty answer, there being no data to read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.DashboardCommon.Service;
using DevExpress.DashboardExport;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.XtraPrinting;

namespace DevExpress.DashboardCommon.Native.DashboardRestfulService
{
    public class DataServer
    {
        public static readonly DataServer Instance = new DataServer();
    }

    public class ColorizationModel
    {
        public IEnumerable<ColorSchemeEntry> GetColorSchemeEntries()
        {
            return new ColorSchemeEntry[0];
        }
    }

    class PrintableDashboard : IPrintable
    {
        public string Title { get; set; }
        public IList<string> Lines { get; set; }
    }

    class StandInParameter : IParameter
    {
        public string Name { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
    }

    public class DataService
    {
        static readonly Color[] DefaultPalette = { Color.FromArgb(0x5F, 0x8B, 0x95), Color.FromArgb(0xBA, 0x4D, 0x51), Color.FromArgb(0xAF, 0x8A, 0x53),
            Color.FromArgb(0x95, 0x5F, 0x71), Color.FromArgb(0x85, 0x9C, 0x6A), Color.FromArgb(0x8A, 0x6C, 0x9E) };
        readonly IDataEventsProvider dataEvents;
        readonly IDataServiceConfigurator configurator;

        public DataService(DataServer dataServer, IDataEventsProvider dataEvents, IDataServiceConfigurator configurator)
        {
            this.dataEvents = dataEvents;
            this.configurator = configurator;
        }

        static XElement FindItem(XDocument dashboard, string componentName)
        {
            XElement item = dashboard.Root.Elements("Items").Descendants().FirstOrDefault(e => (string)e.Attribute("ComponentName") == componentName);
            if (item == null)
                throw new ArgumentException(string.Format("The dashboard has no item \"{0}\".", componentName));
            return item;
        }

        public object GetItemData(XDocument dashboard, string dashboardId, string componentName, StateModel state)
        {
            XElement item = FindItem(dashboard, componentName);
            string dataSourceName = (string)item.Attribute("DataSource");
            XElement dataSource = dashboard.Root.Elements("DataSources").Elements().FirstOrDefault(e => (string)e.Attribute("ComponentName") == dataSourceName);
            var fields = item.Descendants().Select(e => (string)e.Attribute("DataMember")).Where(f => f != null).Distinct().ToList();
            object data = null;
            var provider = (dataEvents as IFillDataSourceEventsProvider)?.DataConnectionParametersProvider;
            if (dataSource != null && provider != null)
            {
                var parameters = (state?.Parameters ?? new DashboardParameterModel[0])
                    .Select(p => (IParameter)new StandInParameter { Name = p.Name, Type = p.Type, Value = p.Value }).ToList();
                XElement connection = dataSource.Element("Connection");
                if (connection != null)
                    provider.RaiseConfigureDataConnection(dashboardId, (string)connection.Attribute("Name"), (string)dataSource.Attribute("Name"), null);
                data = provider.RaiseDataLoading(dashboardId, dataSourceName, (string)dataSource.Attribute("Name"), parameters);
            }
            return new Dictionary<string, object>
            {
                { "ComponentName", componentName },
                { "Name", (string)item.Attribute("Name") ?? componentName },
                { "ItemType", item.Name.LocalName },
                { "DataSource", dataSourceName },
                { "DataMember", (string)item.Attribute("DataMember") },
                { "Rows", Rows(data, fields) }
            };
        }

        static List<Dictionary<string, object>> Rows(object data, IList<string> fields)
        {
            var rows = new List<Dictionary<string, object>>();
            var table = data as DataTable;
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                    rows.Add(table.Columns.Cast<DataColumn>().Where(c => fields.Count == 0 || fields.Contains(c.ColumnName))
                        .ToDictionary(c => c.ColumnName, c => row.IsNull(c) ? null : row[c]));
                return rows;
            }
            var records = data as IEnumerable;
            if (records == null || data is string)
                return rows;
            foreach (object record in records)
                rows.Add(record.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0 && (fields.Count == 0 || fields.Contains(p.Name)))
                    .ToDictionary(p => p.Name, p => p.GetValue(record, null)));
            return rows;
        }

        List<string> ExportLines(XDocument dashboard, string dashboardId, IDictionary<string, ExportModel> models, ExportInfo info, out string title, out List<string> itemNames)
        {
            var model = new Dashboard();
            model.LoadFromXDocument(dashboard);
            title = model.Title.Text ?? dashboardId;
            var items = dashboard.Root.Elements("Items").Descendants().Where(e => e.Attribute("ComponentName") != null)
                .Select(e => new { Element = e, Item = new DashboardItem((string)e.Attribute("ComponentName"), (string)e.Attribute("Name") ?? (string)e.Attribute("ComponentName")) }).ToList();
            var exported = items;
            if (info.Mode == DashboardExportMode.SingleDashboardItem)
            {
                string name = info.ViewerState.ItemsState.Keys.FirstOrDefault();
                exported = items.Where(i => i.Item.ComponentName == name).ToList();
                if (exported.Count == 0)
                    throw new ArgumentException(string.Format("The dashboard \"{0}\" has no item \"{1}\".", dashboardId, name));
            }
            var before = new BeforeExportDocumentEventArgs(items.Select(i => i.Item).ToList());
            configurator?.ExportDocumentCustomizationService?.OnBeforeExportDocument(dashboardId, before);
            exported = exported.Where(i => !before.HiddenItems.Contains(i.Item.ComponentName)).ToList();
            itemNames = exported.Select(i => i.Item.ComponentName).ToList();
            var lines = exported.Select(i => string.Format("Item: {0} ({1}, {2})", i.Item.Name, i.Item.ComponentName, i.Element.Name.LocalName)).ToList();
            lines.AddRange(model.DataSources.Select(ds => "Data source: " + ds.Name));
            DashboardState state = info.DashboardState;
            if (state != null)
            {
                lines.AddRange(state.Parameters.Select(p => string.Format("Parameter: {0} = {1}", p.Name, p.Value)));
                foreach (DashboardItemState itemState in state.Items)
                    lines.AddRange(itemState.MasterFilterValues.Select(values => string.Format("Master filter: {0} = {1}", itemState.ItemName, string.Join(", ", values))));
            }
            foreach (var exportModel in models ?? new Dictionary<string, ExportModel>())
            {
                foreach (DashboardParameterModel parameter in exportModel.Value.StateModel?.Parameters ?? new DashboardParameterModel[0])
                    lines.Add(string.Format("Parameter: {0} = {1}", parameter.Name, parameter.Value));
                foreach (DimensionFilterValues filter in exportModel.Value.FilterValues ?? new List<DimensionFilterValues>())
                    lines.Add(string.Format("Master filter: {0}: {1} = {2}", exportModel.Key, filter.Name, string.Join(", ", filter.Values.Select(v => v.Value))));
            }
            return lines;
        }

        public void GetExportData(XDocument dashboard, string dashboardId, IDictionary<string, ExportModel> models, ExportArgs args)
        {
            string title;
            List<string> itemNames;
            List<string> lines = ExportLines(dashboard, dashboardId, models, args.ExportInfo, out title, out itemNames);
            var document = new MemoryStream();
            (args.Exporter ?? DashboardExporter.Instance).Export(document, args.ExportInfo, title, lines, itemNames);
            document.Position = 0;
            var formatOptions = args.ExportInfo.ExportOptions.FormatOptions;
            var customize = new CustomizeExportDocumentEventArgs
            {
                Stream = document,
                ExportMode = args.ExportInfo.Mode,
                ItemComponentName = args.ExportInfo.Mode == DashboardExportMode.SingleDashboardItem ? itemNames.FirstOrDefault() : null,
                ExportAction = formatOptions.Format == DashboardExportFormat.Pdf ? DashboardExportAction.ExportToPdf
                    : formatOptions.Format == DashboardExportFormat.Image ? DashboardExportAction.ExportToImage : DashboardExportAction.ExportToExcel,
                PdfExportOptions = formatOptions.PdfExportOptions,
                ImageExportOptions = formatOptions.ImageExportOptions,
                ExcelExportOptions = formatOptions.ExcelOptions
            };
            configurator?.ExportDocumentCustomizationService?.OnCustomizeExportDocument(dashboardId, customize);
            if (customize.Stream.CanSeek)
                customize.Stream.Position = 0;
            customize.Stream.CopyTo(args.Stream);
        }

        public IPrintable GetPrintableComponent(XDocument dashboard, string dashboardId, IDictionary<string, ExportModel> models, ExportArgs args)
        {
            string title;
            List<string> itemNames;
            var lines = ExportLines(dashboard, dashboardId, models, args.ExportInfo, out title, out itemNames);
            return new PrintableDashboard { Title = title, Lines = lines };
        }

        public DashboardPalette GetDashboardPalette(string dashboardId)
        {
            var args = new CustomPaletteEventArgs(new DashboardPalette(DefaultPalette));
            configurator?.CustomPaletteProvider?.RequestCustomPalette(dashboardId, args);
            return args.Palette;
        }

        public object GetFieldList(string dashboardId, string dataSourceId, XElement dataSource, string dataMember, IEnumerable<DashboardParameterModel> parameters, string fieldPath)
        {
            return new object[0];
        }

        public object GetDimensionUniqueValues(string dashboardId, string dataSourceId, XElement dataSource, string dataMember, XElement dimension, IEnumerable<DashboardParameterModel> parameters)
        {
            return new object[0];
        }

        public string GetDimensionFilterString(XDocument dashboard, string dashboardId, string itemId, string dimensionDataMember, StateModel state, IList<PivotGridFilterItem> previousState)
        {
            return string.Empty;
        }

        public IEnumerable<PivotGridFilterItem> GetDimensionFilterItems(XDocument dashboard, string dashboardId, string itemId, string dimensionDataMember, StateModel state, IList<PivotGridFilterItem> previousState, object[] path)
        {
            return new PivotGridFilterItem[0];
        }

        public ColorizationModel GetColorizationModel(XDocument dashboard, string dashboardId, string itemId, StateModel state, IEnumerable<DashboardParameterModel> parameters)
        {
            return new ColorizationModel();
        }

        /// <summary>
        /// The item is not converted (the stand-in knows no item types): the dashboard comes back as it is.
        /// </summary>
        public XDocument GetConvertedItem(XDocument dashboard, string dashboardId, string itemId, string destinationItemTypeName)
        {
            FindItem(dashboard, itemId);
            return new XDocument(dashboard);
        }

        public object GetMapShapeFileModel(XDocument dashboard, string dashboardId, string componentName)
        {
            return new object[0];
        }

        public IEnumerable GetParameterValues(string dashboardId, string dataSourceId, XElement dataSource, Type parameterType, DynamicListLookUpSettings lookUpSettings, IEnumerable<DashboardParameterModel> parameters)
        {
            return new object[0];
        }

        public object GetUnderlyingData(XDocument dashboard, string dashboardId, string componentName, StateModel state, List<object> columnValues, List<object> rowValues, ArrayList columnNames)
        {
            return new object[0];
        }
    }
}
