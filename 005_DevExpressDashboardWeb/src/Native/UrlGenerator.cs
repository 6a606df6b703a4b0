/*
 * Builds request URLs for the dashboard handler. Each URL targets DXDD.axd with an action query
 * parameter, followed by any route values as key=value pairs. When a current HTTP request exists
 * and session state is not disabled, the relative URL is made absolute. Otherwise it stays
 * relative.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
namespace DevExpress.DashboardWeb.Native {
    public static class UrlGenerator {
        static string CreateUrl(string relativeUrl) {
            // In the absolute form, GetLeftPart(UriPartial.Authority) supplies scheme, host and
            // port, and ToAbsolute("~/") supplies the application root with its trailing slash.
            if(HttpContext.Current != null && HttpContext.Current.Request != null && DashboardBootstrapper.SessionState != System.Web.SessionState.SessionStateBehavior.Disabled)
                return HttpContext.Current.Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/") + relativeUrl;
            return relativeUrl;
        }
        public static string Generate(string action) {
            return Generate(action, null);
        }
        public static string Generate(string actionName, IDictionary<string, object> routeValues) {
            StringBuilder result = new StringBuilder();
            result.Append("DXDD.axd");
            result.Append("?");
            result.Append(string.Format("action={0}", actionName));
            // Values are appended as formatted by string.Format, in the dictionary's enumeration
            // order. For example, action "load" with {id: 5} gives DXDD.axd?action=load&id=5
            // before CreateUrl runs.
            if(routeValues != null)
                foreach(KeyValuePair<string, object> val in routeValues)
                    result.Append(string.Format("&{0}={1}", val.Key, val.Value));
            return CreateUrl(result.ToString());
        }
    }
}
