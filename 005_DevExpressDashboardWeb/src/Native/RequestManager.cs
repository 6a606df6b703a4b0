/*
 * Routes handler requests to a RequestHandler built over an ActionExecutor. ProcessRequestCore
 * gives HtmlHandlerHelper the context and OnProcessAction, which forwards each action unchanged.
 */
using System;
using System.Collections.Specialized;
using System.Web;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native;
using DevExpress.Data.Utils;
using DevExpress.Web;
using DevExpress.Web.Localization;
namespace DevExpress.DashboardWeb.Native {
	public class RequestManager : DashboardControlHttpHandler {
		RequestHandlerBase handler;
		/// <summary>
		/// Leaves handler unset; only the public constructor creates one.
		/// </summary>
		protected RequestManager(){
		}
		public RequestManager(ActionExecutor actionExecutor){
			handler = new RequestHandler(actionExecutor);
		}
		protected override string OnProcessAction(string actionName, string method, NameValueCollection requestParams, Func<string> getInputData) {
			return handler.OnProcessAction(actionName, method, requestParams, getInputData);
		}
		public void ProcessRequestCore(HttpContextBase httpContext) {
			HtmlHandlerHelper.ProcessCore(httpContext, OnProcessAction);
		}
		public void EndRequest(HttpContext httpContext) {
			EndRequest(new HttpContextWrapper(httpContext));
		}
		/// <summary>
		/// Ends the response only when TestEndForResponse allows it; any exception thrown by
		/// Response.End is caught here.
		/// </summary>
		public void EndRequest(HttpContextBase httpContext) {
			if (ASPxWebControl.TestEndForResponse(httpContext, true, false))
				try {
					httpContext.Response.End();
				} catch { } 
		}
	}
}
