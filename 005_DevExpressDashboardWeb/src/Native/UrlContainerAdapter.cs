/*
 * Presents an IDashboardJsonObject to the JSON writer as an indexed list of names and getters
 * taken from its JsonPropertyInfo.
 */
using DevExpress.Web.Internal;
using System.Collections.Generic;
namespace DevExpress.DashboardWeb.Native {
    public class UrlContainerAdapter : IJSONCustomObject {
        readonly List<JSONPropertyInfo> jsonPropertyInfo;
        public UrlContainerAdapter(IDashboardJsonObject jsonObject) {
            jsonPropertyInfo = jsonObject.JsonPropertyInfo;
        }
        int IJSONCustomObject.PropertiesCount {
            get { return jsonPropertyInfo.Count; }
        }
        string IJSONCustomObject.GetPropertyName(int index) {
            return jsonPropertyInfo[index].Name;
        }
        object IJSONCustomObject.GetPropertyValue(int index) {
            // Getter is called on every read, so the value is produced when serialization asks for
            // it, not when the adapter is constructed.
            return jsonPropertyInfo[index].Getter();
        }
    }
}
