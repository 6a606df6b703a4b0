/*
 * Shared base for the subscribers: recognizes dashboard requests and hands them to the
 * RequestManager given at construction.
 */
using System;
using System.Web;

namespace DevExpress.DashboardWeb.Native {
    public class DashboardControlSubscriberBase {
        readonly RequestManager requestManager;
        public DashboardControlSubscriberBase(RequestManager requestManager) {
            this.requestManager = requestManager;
        }
        public void ProcessRequest(HttpContext context) {
            this.requestManager.ProcessRequest(context);
        }
        public bool RequestRecipient(HttpRequest request) {
            // The method test is an exact, case-sensitive match on GET or POST, while the path
            // test ignores case, so a path ending in "dxdd.AXD" also qualifies.
            return ((request.HttpMethod == "GET" || request.HttpMethod == "POST") && request.Path.EndsWith("DXDD.axd", StringComparison.OrdinalIgnoreCase));
        }
    }
}
