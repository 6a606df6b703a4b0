/*
 * Handles the designer's data requests on top of the restricted adapter, for use when the full
 * trust check passes. Each public method follows the same path. The request JSON is read into a
 * Hashtable for scalar values and, where XML parts are needed, also into an XElement. Its data
 * source, dimension or dashboard parts are unpatched with the data protection service, the parsed
 * values go to DataService, and the result is serialized back to JSON. The two overrides make the
 * base class prefer a dashboard or data source sent inside the request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardCommon.Printing;
using DevExpress.DashboardService;
using DevExpress.PivotGrid;
using DevExpress.Utils.Controls;
using DevExpress.XtraPivotGrid.Data;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native.WebClientUIControl;

namespace DevExpress.DashboardWeb.Native {
    public class DataServiceAdapter : RestrictedDataServiceAdapter {
        /// <summary>
        /// Given to every patch and unpatch call in this class; the restricted base class works
        /// without it.
        /// </summary>
        readonly IDataProtectionService dataProtectionService;

        public DataServiceAdapter(Func<string, XDocument> getDashboardXML, DataService dataService, IJsonSerializer jsonSerializer, IDataProtectionService dataProtectionService) : base(getDashboardXML, dataService, jsonSerializer) {
            this.dataProtectionService = dataProtectionService;
        }

        /// <summary>
        /// Reads dashboardId, dataSourceId, dataMember, fieldPath, parameters and dataSourceJson
        /// from the request. A missing dashboardId makes ToString throw on the null the Hashtable
        /// returns, while the string keys may simply be null.
        /// </summary>
        public string GetFieldList(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            string dashboardId = requestHashtable["dashboardId"].ToString();
            string dataSourceID = (string)requestHashtable["dataSourceId"];
            string dataMember = (string)requestHashtable["dataMember"];
            string fieldPath = (string)requestHashtable["fieldPath"];
            // The JSON is parsed a second time as XML because the data source must be unpatched as
            // an element, not read from the Hashtable.
            XElement requestXE = JsonHelper.JsonToXml(requestJson);
            XElement dataSourceXE = DashboardClientXmlAdapter.UnpatchDataSource(requestXE.Element("dataSourceJson"), dataProtectionService);
            ArrayList parametersNames = (ArrayList)requestHashtable["parameters"];
            IEnumerable<DashboardParameterModel> parameters = QueryParametersConverter.ToParametersModel(parametersNames);

            var fieldList = DataService.GetFieldList(dashboardId, dataSourceID, dataSourceXE, dataMember, parameters, fieldPath);
            return JsonSerializer.ObjectToJson(fieldList);
        }
        
        public string GetDimensionUniqueValues(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            string dashboardId = requestHashtable["dashboardId"].ToString();
            var dataSourceID = (string)requestHashtable["dataSourceId"];
            // Unlike GetFieldList, a missing dataMember becomes an empty string here.
            var dataMember = (string)requestHashtable["dataMember"] ?? string.Empty;
            ArrayList parametersNames = (ArrayList)requestHashtable["parameters"];
            IEnumerable<DashboardParameterModel> parameters = QueryParametersConverter.ToParametersModel(parametersNames);
            XElement requestXE = JsonHelper.JsonToXml(requestJson);
            var dataSourceXE = DashboardClientXmlAdapter.UnpatchDataSource(requestXE.Element("dataSourceJson"), dataProtectionService);
            // The dimension part is converted through UnpatchDataSource, the same routine used for
            // the data source itself.
            var dimensionXE = DashboardClientXmlAdapter.UnpatchDataSource(requestXE.Element("dimension"), dataProtectionService);
            var dimensionUniqueValues = DataService.GetDimensionUniqueValues(dashboardId, dataSourceID, dataSourceXE, dataMember, dimensionXE, parameters);
            return JsonSerializer.ObjectToJson(dimensionUniqueValues);
        }
        
        /// <summary>
        /// An absent query falls back to an empty StateModel, and an absent or empty previousState
        /// gives a null filter list.
        /// </summary>
        public string GetDimensionFilterString(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            Hashtable queryHashtable = (Hashtable)requestHashtable["query"];
            string dimensionFilterString = string.Empty;

            dimensionFilterString = DataService.GetDimensionFilterString(GetDashboardFromJson(requestJson, requestHashtable),
                requestHashtable["dashboardId"].ToString(), (string)requestHashtable["itemId"],
                (string)requestHashtable["dimensionDataMember"], queryHashtable != null ? QueryParametersConverter.ToStateModel(queryHashtable) : new StateModel(),
                GenerateGroupFilterItems((ArrayList)requestHashtable["previousState"]));

            return JsonSerializer.ObjectToJson(dimensionFilterString);
        }

        public string GetDimensionFilterItems(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            Hashtable queryHashtable = (Hashtable)requestHashtable["query"];
            // previousState is rebuilt first because the branch indices below point into this flat
            // list.
            IList<PivotGridFilterItem> previousState = GenerateGroupFilterItems((ArrayList)requestHashtable["previousState"]);

            ArrayList pathIndices = (ArrayList)requestHashtable["branch"];
            // path stays null when branch is absent or empty. Otherwise each branch index selects
            // an item of previousState in order; e.g. branch [0, 4] picks the first and fifth
            // rebuilt items.
            object[] path = null;
            if(pathIndices != null && pathIndices.Count > 0) {
                path = new PivotGridFilterItem[pathIndices.Count];
                for(int i = 0; i < pathIndices.Count; i++) {
                    path[i] = previousState[(int)pathIndices[i]];
                }
            }

            IEnumerable<PivotGridFilterItem> state = DataService.GetDimensionFilterItems(GetDashboardFromJson(requestJson, requestHashtable),
                requestHashtable["dashboardId"].ToString(), (string)requestHashtable["itemId"],
                (string)requestHashtable["dimensionDataMember"], queryHashtable != null ? QueryParametersConverter.ToStateModel(queryHashtable) : new StateModel(), 
                previousState, path);
            return JsonSerializer.ObjectToJson(state);
        }

        /// <summary>
        /// Rebuilds the parent links of a flattened filter tree from each item's Level, using
        /// parentStack where slot n holds the current parent for level n+1. A parent is pushed or
        /// replaced only when an item goes deeper than the one before it. Example with levels
        /// 0,1,1,0,1,2: items 2 and 3 get item 1 as parent and item 4 is a root. Item 5 gets item 4
        /// by replacing slot 0, and item 6 gets item 5 by pushing it. Returns null for null or
        /// empty input.
        /// </summary>
        IList<PivotGridFilterItem> GenerateGroupFilterItems(ArrayList items) {
            if(items == null || items.Count == 0) {
                return null;
            }

            List<PivotGridFilterItem> result = new List<PivotGridFilterItem>();
            List<PivotGroupFilterItem> parentStack = new List<PivotGroupFilterItem>();
            foreach(Hashtable item in items) {
                int level = (int)item["Level"];
                PivotGroupFilterItem lastItem = result.Count > 0 ? (PivotGroupFilterItem)result[result.Count - 1] : null;
                if(parentStack.Count == 0 && level > 0 ||
                    (parentStack.Count > 0 && level > 0 && (parentStack.Count - 1 < level && level != lastItem.Level || level > lastItem.Level))
                ) {
                    if(parentStack.Count < level) {
                        parentStack.Add(lastItem);
                    } else {
                        parentStack[level - 1] = lastItem;
                    }
                }
                // Level 0 items always get a null parent. IsChecked may be null, but Level and
                // IsVisible must be present because they are unboxed to non-nullable types.
                result.Add(new PivotGroupFilterItem((IFilterItem)(parentStack.Count == 0 || level == 0 ? null : parentStack[level - 1]), level, item["Value"],
                    (string)item["Text"], (bool?)item["IsChecked"],  (bool)item["IsVisible"]));
            }

            return result;
        }

        /// <summary>
        /// A null colorization model yields an empty ColorScheme element rather than an error. Each
        /// entry writes its own XML, and the element is patched with the data protection service
        /// before being turned into JSON.
        /// </summary>
        public string GetColoringScheme(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            string dashboardId = requestHashtable["dashboardId"].ToString();
            string itemId = (string)requestHashtable["itemId"];
            ArrayList parametersNames = (ArrayList)requestHashtable["parameters"];
            Hashtable queryHashtable = (Hashtable)requestHashtable["query"];
            IEnumerable<DashboardParameterModel> parameters = QueryParametersConverter.ToParametersModel(parametersNames);
            XDocument dashboardXml = GetDashboardFromJson(requestJson, requestHashtable);
            var colorizationModel = DataService.GetColorizationModel(dashboardXml, dashboardId, itemId,
                queryHashtable != null ? QueryParametersConverter.ToStateModel(queryHashtable) : new StateModel(),                
                parameters);
            XElement colorScheme = new XElement("ColorScheme");
            if(colorizationModel != null) {
                foreach(ColorSchemeEntry schemeEntry in colorizationModel.GetColorSchemeEntries()) {
                    colorScheme.Add(schemeEntry.SaveToXml());
                }
            }
            DashboardClientXmlAdapter.PatchElement(colorScheme, dataProtectionService);
            return JsonConverter.XmlToJson(colorScheme);
        }

        /// <summary>
        /// Each palette color becomes a Color element holding its signed ARGB integer; e.g. opaque
        /// red is -65536.
        /// </summary>
        public string GetDashboardPalette(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            string dashboardId = requestHashtable["dashboardId"].ToString();
            DashboardPalette palette = DataService.GetDashboardPalette(dashboardId);
            XElement result = new XElement("ColorPalette");
            foreach(Color colorEntry in palette) {
                result.Add(new XElement("Color", colorEntry.ToArgb()));
            }
            DashboardClientXmlAdapter.PatchElement(result, dataProtectionService);
            return JsonConverter.XmlToJson(result);
        }

        /// <summary>
        /// A dashboard embedded in the request under "dashboard" takes precedence; the base lookup
        /// runs only without it.
        /// </summary>
        protected override XDocument GetDashboardFromJson(string requestJson, Hashtable requestHashtable) {
            if(requestHashtable.Contains("dashboard")) {
                return DashboardJsonConverterInternal.JsonToXml(requestJson, "dashboard", dataProtectionService);
            }
            return base.GetDashboardFromJson(requestJson, requestHashtable);
        }

        /// <summary>
        /// The same precedence applies to the data source: a dataSourceJson part is unpatched and
        /// used, otherwise the base class decides.
        /// </summary>
        protected override XElement GetDataSourceFromJson(string requestJson, Hashtable requestHashtable) {
            if(requestHashtable.Contains("dataSourceJson")) {
                XElement sourceXml = JsonHelper.JsonToXml(requestJson);
                XElement result = DashboardClientXmlAdapter.UnpatchDataSource(sourceXml.Element("dataSourceJson"), dataProtectionService);
                return result;
            }
            return base.GetDataSourceFromJson(requestJson, requestHashtable);
        }

        /// <summary>
        /// Converts an item to the type named by destinationItemTypeName and returns the resulting
        /// XML document as JSON, written through the data protection service.
        /// </summary>
        public string GetConvertedItem(string requestJson) {
            var requestHashtable = JsonSerializer.JsonToHashtable(requestJson);
            string dashboardId = requestHashtable["dashboardId"].ToString();
            string itemId = (string)requestHashtable["itemId"];
            string destinationItemTypeName = (string)requestHashtable["destinationItemTypeName"];
            XDocument dashboardXml = GetDashboardFromJson(requestJson, requestHashtable);
            XDocument resultXml = DataService.GetConvertedItem(dashboardXml, dashboardId, itemId, destinationItemTypeName);
            return DashboardJsonConverterInternal.XmlToJson(resultXml, dataProtectionService);
        }
    }
}
