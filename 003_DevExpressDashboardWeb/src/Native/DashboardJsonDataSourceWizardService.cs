/*
 * Routes JSON data source wizard requests. CanExecute tests whether an action key is one of three
 * handled names. Execute reads actionKey and the URL-escaped arg from the request, deserializes
 * arg into the contract type of the matching service call, and returns the serialized response.
 * Any other key makes Execute throw ArgumentException, and exceptions from the service calls
 * propagate to the caller.
 */
using System;
using System.Collections.Specialized;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Native.Web.DataContracts;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    static class DashboardJsonDataSourceWizardService {
        public static bool CanExecute(string action) {
            if (action == "validateJsonEndPoint" ||
                action == "getJsonSchema" ||
                action == "saveJsonSource") {
                return true;
            }
            return false;
        }
        public static string Execute(this JsonDataSourceWizardService service, NameValueCollection request) {
            string action = request["actionKey"];
            // Uri.UnescapeDataString throws ArgumentNullException when arg is absent from the
            // request.
            string parameter = Uri.UnescapeDataString(request["arg"]);
            switch (action) {
                case "validateJsonEndPoint":
                    return Invoke<JsonUriSourceValidationRequest, JsonUriSourceValidationResponse>(service.ValidateUriJsonSource, parameter);
                case "getJsonSchema":
                    return Invoke<JsonSchemaRequest, JsonSchemaResponse>(service.GetJsonSchema, parameter);
                case "saveJsonSource":
                    // SaveJsonSource returns nothing, so the reply is a bare success response
                    // built after the call completes.
                    Invoke<JsonSchemaRequest>(service.SaveJsonSource, parameter);
                    return ActionHelper.SerializeContract(new Response<object>() { Success = true });
                default:
                    throw new ArgumentException($"Action '{action}' not found");
            }
        }
        /// <summary>
        /// Deserialize, call, wrap in Response, serialize; a deserialization failure throws before
        /// the service is called.
        /// </summary>
        static string Invoke<TIn, TOut>(Func<TIn, TOut> action, string arg) {
            var context = ActionHelper.DeserializeContract<TIn>(arg);
            var result = action(context);
            var responseContract = new Response<TOut>(result);
            return ActionHelper.SerializeContract(responseContract);
        }
        static void Invoke<TIn>(Action<TIn> action, string arg) {
            var context = ActionHelper.DeserializeContract<TIn>(arg);
            action(context);
        }
    }
}
