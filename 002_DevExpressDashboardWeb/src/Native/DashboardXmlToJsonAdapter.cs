/*
 * Adjusts the generic XML-to-JSON conversion for dashboards in two ways. The UserData element's
 * content is turned into a string before conversion and back into XML after it, and CustomMetadata
 * elements are left out.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DevExpress.DashboardCommon.Native;
using DevExpress.DataAccess.Native.Web;

namespace DevExpress.DashboardWeb.Native {
    public class DashboardXmlToJsonAdapter : XmlToJsonAdapter {
        public const string Items = "Items";
        public const string ComponentNameAttribute = "ComponentName";

        public DashboardXmlToJsonAdapter(string[] collectionNames, System.Collections.Generic.IEnumerable<ArrayElementInfo> arrayElementNames)
            : base(collectionNames, arrayElementNames) {
        }

        /// <summary>
        /// Only the first child of UserData is kept. It is serialized to text, the element is
        /// emptied, and the text becomes its value, so base.Patch sees a plain string; e.g.
        /// UserData holding &lt;A x="1" /&gt; ends up with that markup as text.
        /// </summary>
        public override void Patch(XElement itemsElement) {
            XElement userDataElement = itemsElement.Element("UserData");
            if(userDataElement != null && userDataElement.Elements().Count() > 0) {
                string userDataContent = userDataElement.Elements().FirstOrDefault().ToString();
                userDataElement.RemoveAll();
                userDataElement.Value = userDataContent;
            }
            
            base.Patch(itemsElement);
        }

        public override void UnPatch(XElement itemsElement) {
            // Runs after base.UnPatch, the reverse of Patch's order. XElement.Parse throws if the
            // text is not a single well-formed element.
            base.UnPatch(itemsElement);
            XElement userDataElement = itemsElement.Element("UserData");
            if (userDataElement != null && !string.IsNullOrEmpty(userDataElement.Value)) {
                XElement userDataContent = XElement.Parse(userDataElement.Value);
                userDataElement.RemoveAll();
                userDataElement.Add(userDataContent);
            }
        }

        protected override bool SkipElement(XElement element) {
            return element.Name == "CustomMetadata" || base.SkipElement(element);
        }
    }
}
