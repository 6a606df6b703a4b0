/*
 * Turns an exception into a JSON error response after passing it through the ASPxWebControl
 * callback error path.
 */
using System;
using System.Collections;
using System.Web;
using DevExpress.Web;
namespace DevExpress.DashboardWeb.Native {
    public static class DashboardExceptionHelper {
        /// <summary>
        /// Builds a one-key table such as {"Message": "..."} and serializes it with the WebForms
        /// JSON serializer.
        /// </summary>
        static string GetJson(string message) {
            Hashtable hashtable = new Hashtable();
            hashtable.Add("Message", message);
            return new WebFormsJsonSerializer().ObjectToJson(hashtable);
        }
        public static void HandleException(Exception exception, HttpResponseBase response) {
            // The error is registered for the handler only while the callback message is computed
            // and the error event is raised, and it is cleared before the response is written.
            ASPxWebControl.AddErrorForHandler(exception);
            ASPxWebControl.CallbackErrorMessageInternal = ASPxWebControl.OnCallbackExceptionInternal(exception);
            ASPxWebControl.RaiseCallbackErrorInternal(null);
            ASPxWebControl.ClearErrorForHandler();
            response.ContentType = "application/json";
            // The status code comes from the exception, while the body carries the message
            // computed above.
            response.StatusCode = DashboardExceptionHelperCore.GetHttpStatusCode(exception);
            response.Write(GetJson(ASPxWebControl.CallbackErrorMessageInternal));
        }
    }
}
