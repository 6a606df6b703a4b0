using System.Collections.Generic;
using System.Xml.Linq;
using DevExpress.DataAccess.Native.Web;

namespace DevExpress.DashboardWeb.Native {
    /// <summary>
    /// Turns dashboard and data source XML into the form the web client reads as JSON, and back.
    /// Patching protects connection data first, then renames collection children (Items, DataSources,
    /// ...) and array elements so no two siblings share a name. Unpatching undoes both in reverse
    /// order.
    /// </summary>
    public static class DashboardClientXmlAdapter {
        public static readonly string[] XmlDashboardCollectionNames = new string[] {
            "Items", "DataSources", "DataConnections", "Parameters", "Groups", "DataItems", "HiddenDimensions", "HiddenMeasures",
            "GridColumns", "Panes", "Series", "Arguments", "Values", "Rows", "Columns", "Dimensions", "Measures", "Queries", "Tables", "Relations"
        };
        public static readonly IEnumerable<ArrayElementInfo> XmlDashboardArrayElementNames = new ArrayElementInfo[] {
            new ArrayElementInfo("ColorPalette", "Color"),
            new ArrayElementInfo("ColorScheme", "Entry")
        };
        static DashboardXmlToJsonAdapter CreateAdapter() {
            return new DashboardXmlToJsonAdapter(XmlDashboardCollectionNames, XmlDashboardArrayElementNames);
        }
        public static XElement GetDashboardRootElement(XDocument dashboard) {
            return dashboard.Root;
        }
        public static void PatchDashboardXML(XElement dashboard, IDataProtectionService dataProtectionService) {
            PatchElement(dashboard, dataProtectionService);
        }
        public static void UnpatchDashboardXML(XElement dashboard, IDataProtectionService dataProtectionService) {
            UnpatchElement(dashboard, dataProtectionService);
        }
        /// <summary>
        /// Works in place and returns the same element, so a caller may use the result or ignore it.
        /// </summary>
        public static XElement PatchElement(XElement element, IDataProtectionService dataProtectionService) {
            if(dataProtectionService != null)
                dataProtectionService.Protect(element);
            CreateAdapter().Patch(element);
            return element;
        }
        /// <summary>
        /// A missing element (the request sent no data source) gives null.
        /// </summary>
        public static XElement UnpatchDataSource(XElement dataSource, IDataProtectionService dataProtectionService) {
            if(dataSource == null)
                return null;
            return UnpatchElement(dataSource, dataProtectionService);
        }
        static XElement UnpatchElement(XElement element, IDataProtectionService dataProtectionService) {
            CreateAdapter().UnPatch(element);
            if(dataProtectionService != null)
                dataProtectionService.Unprotect(element);
            return element;
        }
    }
}
