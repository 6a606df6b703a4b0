// Stand-in for DevExpress (DashboardCommon.Native.DashboardRestfulService): the dashboard data service. It
// has no data engine (no SQL Server, no aggregation): a dashboard is its XML, and a data source's rows are
// the data that the host gives for it through the DataLoading event (a DataTable or a list of objects, one
// row per record), after ConfigureDataConnection for a data source with a <Connection>. The service answers
//   - item data: the item's description (name, type, data source, data member) and, as Rows, those rows
//     with only the fields the item names;
//   - the designer's questions from the same rows: the field list (name and type of each field), a
//     dimension's unique values and filter items (the distinct values of its field), parameter values
//     (value and display member of a look-up) and underlying data (the rows behind an item);
//   - export: through DashboardExporter (see DashboardExport/DashboardExporter.cs), one line per exported
//     item (all of them, or the one of a single-item export; less those a BeforeExportDocument handler
//     hides), per data source and per state value (parameters, master filters, drill-down), and for Excel
//     the rows of each exported item, the document then passed to CustomizeExportDocument; an item the
//     dashboard does not have is an error;
//   - the palette: a fixed list of colors (CustomPalette may replace it);
//   - the rest (dimension filter string, coloring, map shapes, item conversion): an empty answer.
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

        /// <summary>
        /// The data the host gives for a data source through DataLoading (null when nothing answers).
        /// </summary>
        object LoadData(string dashboardId, string componentName, XElement dataSource, IEnumerable<DashboardParameterModel> parameterModels)
        {
            var provider = (dataEvents as IFillDataSourceEventsProvider)?.DataConnectionParametersProvider;
            if (provider == null)
                return null;
            var parameters = (parameterModels ?? new DashboardParameterModel[0])
                .Select(p => (IParameter)new StandInParameter { Name = p.Name, Type = p.Type, Value = p.Value }).ToList();
            string name = (string)dataSource?.Attribute("Name") ?? componentName;
            XElement connection = dataSource?.Element("Connection");
            if (connection != null)
                provider.RaiseConfigureDataConnection(dashboardId, (string)connection.Attribute("Name"), name, null);
            return provider.RaiseDataLoading(dashboardId, componentName, name, parameters);
        }

        /// <summary>
        /// The rows of the item's data source, with the given fields (else those the item names).
        /// </summary>
        List<Dictionary<string, object>> ItemRows(XDocument dashboard, string dashboardId, XElement item, IEnumerable<DashboardParameterModel> parameters, IList<string> fields = null)
        {
            string dataSourceName = (string)item.Attribute("DataSource");
            XElement dataSource = dashboard.Root.Elements("DataSources").Elements().FirstOrDefault(e => (string)e.Attribute("ComponentName") == dataSourceName);
            fields = fields ?? item.Descendants().Select(e => (string)e.Attribute("DataMember")).Where(f => f != null).Distinct().ToList();
            return Rows(dataSource == null ? null : LoadData(dashboardId, dataSourceName, dataSource, parameters), fields);
        }

        public object GetItemData(XDocument dashboard, string dashboardId, string componentName, StateModel state)
        {
            XElement item = FindItem(dashboard, componentName);
            return new Dictionary<string, object>
            {
                { "ComponentName", componentName },
                { "Name", (string)item.Attribute("Name") ?? componentName },
                { "ItemType", item.Name.LocalName },
                { "DataSource", (string)item.Attribute("DataSource") },
                { "DataMember", (string)item.Attribute("DataMember") },
                { "Rows", ItemRows(dashboard, dashboardId, item, state?.Parameters) }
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

        /// <summary>
        /// The fields of the data: name and type of each column of a table, or of each property of the records.
        /// </summary>
        static IEnumerable<KeyValuePair<string, Type>> Fields(object data)
        {
            var table = data as DataTable;
            if (table != null)
                return table.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, Type>(c.ColumnName, c.DataType));
            object record = data is string ? null : (data as IEnumerable)?.Cast<object>().FirstOrDefault();
            return record == null ? new KeyValuePair<string, Type>[0] : record.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => new KeyValuePair<string, Type>(p.Name, p.PropertyType));
        }

        /// <summary>
        /// The distinct values of one field of the rows, in order.
        /// </summary>
        static object[] Values(IEnumerable<Dictionary<string, object>> rows, string field)
        {
            return rows.Select(r => r.ContainsKey(field) ? r[field] : null).Where(v => v != null).Distinct().OrderBy(v => v).ToArray();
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
            Func<string, List<Dictionary<string, object>>> itemRows = name => ItemRows(dashboard, dashboardId, FindItem(dashboard, name),
                models != null && models.ContainsKey(name) && models[name].StateModel?.Parameters != null ? models[name].StateModel.Parameters
                : args.ExportInfo.DashboardState?.Parameters.Select(p => new DashboardParameterModel(p.Name, p.Value, p.Value?.GetType())));
            (args.Exporter ?? DashboardExporter.Instance).Export(document, args.ExportInfo, title, lines, itemNames, itemRows);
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
            return Fields(LoadData(dashboardId, dataSourceId, dataSource, parameters))
                .Select(f => new Dictionary<string, object> { { "Name", f.Key }, { "DataMember", f.Key }, { "Type", f.Value.FullName } }).ToList();
        }

        public object GetDimensionUniqueValues(string dashboardId, string dataSourceId, XElement dataSource, string dataMember, XElement dimension, IEnumerable<DashboardParameterModel> parameters)
        {
            string field = (string)dimension?.Attribute("DataMember");
            return field == null ? new object[0] : Values(Rows(LoadData(dashboardId, dataSourceId, dataSource, parameters), new[] { field }), field);
        }

        public string GetDimensionFilterString(XDocument dashboard, string dashboardId, string itemId, string dimensionDataMember, StateModel state, IList<PivotGridFilterItem> previousState)
        {
            return string.Empty;
        }

        /// <summary>
        /// One item per distinct value of the dimension in the item's rows, checked as the client had it (else checked).
        /// </summary>
        public IEnumerable<PivotGridFilterItem> GetDimensionFilterItems(XDocument dashboard, string dashboardId, string itemId, string dimensionDataMember, StateModel state, IList<PivotGridFilterItem> previousState, object[] path)
        {
            return Values(ItemRows(dashboard, dashboardId, FindItem(dashboard, itemId), state?.Parameters), dimensionDataMember)
                .Select(v => new PivotGridFilterItem(v, Convert.ToString(v), previousState?.FirstOrDefault(p => Equals(p.Value, v))?.IsChecked ?? true, true)).ToList();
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

        /// <summary>
        /// The look-up's values: each distinct value of the value member with its display member, sorted by the sort
        /// member (else the display member).
        /// </summary>
        public IEnumerable GetParameterValues(string dashboardId, string dataSourceId, XElement dataSource, Type parameterType, DynamicListLookUpSettings lookUpSettings, IEnumerable<DashboardParameterModel> parameters)
        {
            string display = string.IsNullOrEmpty(lookUpSettings.DisplayMember) ? lookUpSettings.ValueMember : lookUpSettings.DisplayMember;
            string sortBy = string.IsNullOrEmpty(lookUpSettings.SortByMember) ? display : lookUpSettings.SortByMember;
            var rows = Rows(LoadData(dashboardId, dataSourceId, dataSource, parameters), new[] { lookUpSettings.ValueMember, display, sortBy })
                .Where(r => r.ContainsKey(lookUpSettings.ValueMember)).GroupBy(r => r[lookUpSettings.ValueMember]).Select(g => g.First());
            rows = lookUpSettings.SortOrder == DimensionSortOrder.Descending ? rows.OrderByDescending(r => r[sortBy]) : rows.OrderBy(r => r[sortBy]);
            return rows.Select(r => new Dictionary<string, object> { { "Value", r[lookUpSettings.ValueMember] }, { "DisplayText", Convert.ToString(r[display]) } }).ToList();
        }

        /// <summary>
        /// The rows behind the item: its data source's rows, with the asked columns (else all of them).
        /// </summary>
        public object GetUnderlyingData(XDocument dashboard, string dashboardId, string componentName, StateModel state, List<object> columnValues, List<object> rowValues, ArrayList columnNames)
        {
            return ItemRows(dashboard, dashboardId, FindItem(dashboard, componentName), state?.Parameters, (columnNames ?? new ArrayList()).Cast<string>().ToList());
        }
    }
}
