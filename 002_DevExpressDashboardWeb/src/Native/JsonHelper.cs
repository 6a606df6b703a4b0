/*
 * Converts between XElement and JSON through JsonConverter, and packs data source documents into
 * one JSON object. JsonToXml skips to the first content node, so a declaration or whitespace
 * before the root is ignored.
 */
namespace DevExpress.DashboardWeb.Native {
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using DevExpress.XtraPrinting.Native.WebClientUIControl;
    public static class JsonHelper {
        public static string XmlToJson(XElement xml) {
            return JsonConverter.XmlToJson(xml);
        }
        public static XElement JsonToXml(string json) {
            byte[] bytes = JsonConverter.JsonToXml(json, false);
            using(MemoryStream stream = new MemoryStream(bytes))
            using(XmlReader reader = XmlReader.Create(stream)) {
                reader.MoveToContent();
                return (XElement)XNode.ReadFrom(reader);
            }
        }
        public static string PrepareDataSourcesJSON(IEnumerable<XDocument> dataSourcesXML, IDataProtectionService dataProtectionService) {
            XElement xml = new XElement("DataSources");
            foreach(XDocument xDoc in dataSourcesXML)
                xml.Add(xDoc.Root);
            // The patch runs on the combined DataSources element, after every document has been
            // added.
            DashboardClientXmlAdapter.PatchElement(xml, dataProtectionService);
            // With no data sources the reply is "{}" rather than a converted empty element.
            return xml.Elements().Count() > 0 ? JsonConverter.XmlToJson(xml) : "{}";
        }
    }
}
