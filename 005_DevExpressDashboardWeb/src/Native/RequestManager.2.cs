/*
 * Serves dashboard HTTP requests by reading the action query parameter and passing the work to an
 * ActionExecutor. Export actions take their payload from a posted form field. Other actions get a
 * JSON response built from the HTTP method, the query string and a body that is read only on
 * demand. Errors are either written to the response or rethrown, depending on
 * ASPxDashboard.HandleServerErrors.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Threading;
using System.Web;
using DevExpress.Utils;
using DevExpress.Web.Internal;
namespace DevExpress.DashboardWeb.Native {
    public class RequestManager {
        readonly ActionExecutor actionExecutor;
        public RequestManager(ActionExecutor actionExecutor) {
            Guard.ArgumentNotNull(actionExecutor, "actionExecutor");
            this.actionExecutor = actionExecutor;
        }
        /// <summary>
        /// Both branches finish with HttpUtils.EndResponse. The empty ThreadAbortException catch
        /// keeps such an abort from reaching the general error handling below.
        /// </summary>
        public void ProcessRequest(HttpContext context) {
            HttpRequest request = context.Request;
            HttpResponse response = context.Response;
            try {
                NameValueCollection queryString = request.QueryString;
                string action = queryString["action"];
                // The export payload arrives URL-escaped in the dx-db-export form field and is
                // unescaped before PerformExport. This branch sets no content type or status.
                if(ActionExecutor.IsExportOperation(action))
                    actionExecutor.PerformExport(Uri.UnescapeDataString(request.Form["dx-db-export"]));
                else {
                    response.ContentType = "application/json";
                    response.StatusCode = 200;
                    // The body is passed as a delegate, so the input stream is read only if
                    // Execute invokes it.
                    response.Write(actionExecutor.Execute(action, request.HttpMethod, queryString, () => GetRequestBody(request)));
                }
                HttpUtils.EndResponse();
            } catch(ThreadAbortException) {
            } catch(Exception ex) {
                // When HandleServerErrors is false, DashboardExceptionHelper writes the exception
                // into the response. Otherwise the exception propagates to the host.
                if(!ASPxDashboard.HandleServerErrors) {
                    DashboardExceptionHelper.HandleException(ex, new HttpResponseWrapper(response));
                    HttpUtils.EndResponse();
                } else
                    throw ex;
            }
        }
        string GetRequestBody(HttpRequest request) {
            string body = "";
            // Rewinding to the start lets the read return the whole body even if something has
            // already consumed the stream.
            request.InputStream.Position = 0;
            using(StreamReader reader = new StreamReader(request.InputStream)) {
                body = reader.ReadToEnd();
            }
            return body;
        }
    }
}
