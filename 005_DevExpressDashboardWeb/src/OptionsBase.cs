/*
 * Base for option groups that are serialized to JSON through IJSONCustomObject. Subclasses
 * register name/getter pairs in PrepareJSonPropertyInfo. The explicit interface members answer
 * count, name and value queries by index from that list. The list is built on first access and
 * then cached, so registration runs once per instance while getters run at every value query.
 */
using System.Collections.Generic;
using DevExpress.DashboardWeb.Native;
using DevExpress.Utils.Controls;
using DevExpress.Web.Internal;
namespace DevExpress.DashboardWeb {
    public abstract class OptionsBase : IJSONCustomObject {
        List<JSONPropertyInfo> jSonPropertyInfo;
        List<JSONPropertyInfo> JSonPropertyInfo {
            get {
                if(jSonPropertyInfo == null) { 
                    jSonPropertyInfo = new List<JSONPropertyInfo>();
                    PrepareJSonPropertyInfo(jSonPropertyInfo);
                }
                return jSonPropertyInfo;
            }
        }
        public override string ToString() {
            return OptionsHelper.GetObjectText(this);
        }
        public abstract void Assign(OptionsBase options);
        /// <summary>
        /// The default registers nothing, so a subclass that doesn't override it reports zero
        /// properties.
        /// </summary>
        protected virtual void PrepareJSonPropertyInfo(List<JSONPropertyInfo> jSonPropertyInfo) {
        }
        int IJSONCustomObject.PropertiesCount {
            get { return JSonPropertyInfo.Count; }
        }
        string IJSONCustomObject.GetPropertyName(int index) {
            return JSonPropertyInfo[index].Name;
        }
        /// <summary>
        /// The getter is evaluated at each call, so the value reflects the current state rather
        /// than the state at registration.
        /// </summary>
        object IJSONCustomObject.GetPropertyValue(int index) {
            return JSonPropertyInfo[index].Getter();
        }
    }
}
