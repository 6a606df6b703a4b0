/*
 * Handles object data source wizard requests for two action keys. Execute unescapes arg and then
 * either returns the available object descriptions or builds the data source from a JSON model.
 * Any exception in that step, including an unknown key, becomes a failure response with a generic
 * message instead of reaching the caller.
 */
using System;
using System.Collections.Specialized;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Native.Web.DataContracts;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    static class DashboardObjectDataSourceWizardService {
        public static bool CanExecute(string action) { return action == "getObjectSchema" || action == "getObjectDataSource"; }
        public static string Execute(this ObjectDataSourceWizardService service, NameValueCollection request, IDataProtectionService dataProtectionService) {
            var action = request["actionKey"];
            var parameter = Uri.UnescapeDataString(request["arg"]);
            try {
                switch(action) {
                    case "getObjectSchema":
                        return ActionHelper.SerializeContract(
                            new Response<ObjectDataSourceDescriptionsResponse>(
                                service.GetAvailableObjectDescriptions(parameter)
                                )
                        );
                    case "getObjectDataSource":
                        // An empty arg is replaced with {} so deserialization receives a valid
                        // JSON object. A missing arg already throws at the unescape, which sits
                        // outside the try.
                        return GetObjectDataSource(service, !string.IsNullOrEmpty(parameter) ? parameter : "{}", dataProtectionService);

                    default:
                        throw new ArgumentException($"Action '{action}' not found");
                }
            } catch {
                return ActionHelper.SerializeContract(
                    new Response<object>() {
                        Success = false,
                        ErrorMessage = "Internal Server Error"
                    });
            }
        }
        /// <summary>
        /// The model is turned into a data source and saved to XML, and the data protection service
        /// processes that XML. Element names are then patched for the client adapter, and only then
        /// is the XML converted to JSON and wrapped in a success response.
        /// </summary>
        static string GetObjectDataSource(ObjectDataSourceWizardService service, string context, IDataProtectionService dataProtectionService) {
            var odsModel = ActionHelper.DeserializeContract<ObjectDataSourceModel>(context);
            var odsXml = service.DeserializeObjectDataSource(odsModel).SaveToXml();
            dataProtectionService.Protect(odsXml);
            new DashboardXmlToJsonAdapter(DashboardClientXmlAdapter.XmlDashboardCollectionNames, DashboardClientXmlAdapter.XmlDashboardArrayElementNames)
                .Patch(odsXml);
            return ActionHelper.SerializeContract(new Response<string>(JsonHelper.XmlToJson(DashboardClientXmlAdapter.PatchElement(odsXml, dataProtectionService))));
        }
    }
}
