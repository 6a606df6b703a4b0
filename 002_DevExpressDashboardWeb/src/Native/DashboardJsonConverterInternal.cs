/*
 * Converts dashboard definitions between stored XML and the client JSON form. Outgoing XML is
 * normalized, patched for the client and serialized. Incoming JSON is parsed to XML, unpatched and
 * given a Dashboard root. Both patch steps receive the data protection service.
 */
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb.Native {
    public static class DashboardJsonConverterInternal {
        public static string XmlToJson(XDocument dashboardDocument, IDataProtectionService dataProtectionService) {
            // Normalization can throw DashboardXmlIsBrokenException for XML that does not parse,
            // or DashboardUnsafeConnectionException when credentials would be stored.
            var dashboardDocumnet = DashboardStorageService.ExternalToInternalRepresentation(dashboardDocument);
            return XmlToJsonDirect(dashboardDocumnet, dataProtectionService);
        }

        public static XDocument JsonToXml(string json, IDataProtectionService dataProtectionService) {
            return JsonToXml(json, null, dataProtectionService);
        }
        internal static string XmlToJsonDirect(XDocument dashboardDocument, IDataProtectionService dataProtectionService) {
            // Copies the document first, so patching does not alter the caller's XDocument.
            XElement dashboardElement = DashboardClientXmlAdapter.GetDashboardRootElement(new XDocument(dashboardDocument));
            DashboardClientXmlAdapter.PatchDashboardXML(dashboardElement, dataProtectionService);
            return JsonHelper.XmlToJson(dashboardElement);
        }
        internal static XDocument JsonToXml(string json, string dashboardElementName, IDataProtectionService dataProtectionService) {
            XElement jsonDashboardElement = JsonHelper.JsonToXml(json);
            // When a wrapper name is given, the dashboard is taken from that child of the parsed
            // JSON root.
            if(dashboardElementName != null)
                jsonDashboardElement = jsonDashboardElement.Element(dashboardElementName);
            DashboardClientXmlAdapter.UnpatchDashboardXML(jsonDashboardElement, dataProtectionService);
            // Renames the root whatever its JSON name was, so the result always has a Dashboard
            // root.
            jsonDashboardElement.Name = "Dashboard";
            return new XDocument(jsonDashboardElement);
        }
    }
}
