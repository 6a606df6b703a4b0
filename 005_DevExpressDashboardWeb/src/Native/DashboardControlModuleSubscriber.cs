/*
 * Two subscribers for dashboard control requests: the module one runs the current request through
 * the shared base, and the handler one adds a session state setting.
 */
using System.Web;
using DevExpress.DashboardWeb.Native;
using DevExpress.Web;

namespace DevExpress.DashboardWeb.Native {
	public class DashboardControlModuleSubscriber : DashboardControlSubscriberBase, IHttpModuleSubscriber {
		public DashboardControlModuleSubscriber(RequestManager requestManager) : base(requestManager) { }
		public void ProcessRequest() {
			HttpContext context = HttpContext.Current;
			base.ProcessRequest(context);
		}
		public bool RequestRecipient(HttpRequest request, RequestEvent requestEvent) {
			// Accepts a request only when the event equals RequestEvent's default value and the
			// base method and path check passes.
			return requestEvent == default(RequestEvent) && base.RequestRecipient(request);
		}
	}
	public class DashboardControlHandlerSubscriber : DashboardControlSubscriberBase, IHttpHandlerSubscriber {
		/// <summary>
		/// Read from DashboardBootstrapper on every access, so later reads see any reassignment
		/// made there.
		/// </summary>
		public System.Web.SessionState.SessionStateBehavior SessionStateBehavior { get { return DashboardBootstrapper.SessionState; } }
		public DashboardControlHandlerSubscriber(RequestManager requestManager) : base(requestManager) { }
	}
}
