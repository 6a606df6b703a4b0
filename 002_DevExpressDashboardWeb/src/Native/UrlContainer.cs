/*
 * Exposes named client endpoints as JSON properties. Each subclass lists action names, and the
 * base class turns each name into a property whose value is the URL the resolver returns for that
 * name. The property list is built on first access and cached, but the URLs are resolved each time
 * a value is read.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.DashboardWeb.Native {

    public abstract class UrlContainer : IDashboardJsonObject {
        /// <summary>
        /// Maps an action name to its URL. It is called from each property's value getter.
        /// </summary>
        readonly System.Func<string, string> urlResolver;
        System.Collections.Generic.List<JSONPropertyInfo> jsonPropertyInfo;

        protected abstract IEnumerable<string> GetUrlInfo();
        protected UrlContainer(System.Func<string, string> urlResolver) {
            this.urlResolver = urlResolver;
        }

        List<JSONPropertyInfo> JSonPropertyInfo {
            get {
                if(jsonPropertyInfo == null)
                    jsonPropertyInfo = GetUrlInfo().Select(action => new JSONPropertyInfo(action, new JSONPropertyValueGetter(() => urlResolver(action)))).ToList();
                return jsonPropertyInfo;
            }
        }

        System.Collections.Generic.List<JSONPropertyInfo> IDashboardJsonObject.JsonPropertyInfo { get { return JSonPropertyInfo; } }
    }

    public class DashboardUrls : UrlContainer {
        public DashboardUrls(System.Func<string, string> urlResolver) : base(urlResolver) { }
        /// <summary>
        /// Each name is both the JSON property name and the key passed to the resolver, so renaming
        /// an entry changes both.
        /// </summary>
        protected override IEnumerable<string> GetUrlInfo() {
            return new[] { 
                "GetDashboardsAction", 
                "DashboardAction" 
            };
        }
    }
    public class DataSourcesUrls : UrlContainer {
        public DataSourcesUrls(System.Func<string, string> urlResolver) : base(urlResolver) { }
        protected override IEnumerable<string> GetUrlInfo() {
            return new[] {
                "GetDataSourcesAction"
            };
        }
    }
    public class DataServiceUrls : UrlContainer {
        public DataServiceUrls(System.Func<string, string> urlResolver) : base(urlResolver) { }
        protected override IEnumerable<string> GetUrlInfo() {
            return new[] {
                "ConvertItemAction",
                "FieldListAction",
                "ParameterValuesAction",
                "DimensionUniqueValuesAction",
                "DimensionFilterItemsAction",
                "DimensionFilterStringAction",
                "DashboardItemGetAction",
                "DashboardItemPostAction",
                "PerformExportAction",
                "GetColoringSchemeAction",
                "GetDashboardPaletteAction",
                "GetUnderlyingDataAction",
                "GetMapShapeFileAction"
            };
        }
    }
    public class DataSourceWizardUrls : UrlContainer {
        public DataSourceWizardUrls(System.Func<string, string> urlResolver) : base(urlResolver) { }
        protected override IEnumerable<string> GetUrlInfo() {
            return new[] {
                "DataSourceWizardAction",
                "GetConnectionStringsAction"
            };
        }
    }
}
