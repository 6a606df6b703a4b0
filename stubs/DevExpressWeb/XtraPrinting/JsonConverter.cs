// Stand-in for DevExpress (XtraPrinting.Native.WebClientUIControl): converts between XML and the JSON that
// the web client reads. An element becomes an object: each attribute a member "@Name", each child element
// a member named after it, holding the child's text when the child has neither attributes nor children,
// else the child as an object; the text of an element that also has attributes is the member "#text".
// JsonToXml reverses this under a root element "Root" (arrays become children Item1, Item2, ..., an
// empty text an empty element), and names that XML does not allow are encoded with XmlConvert. Repeated child names are the caller's
// concern: the dashboard library renames them before converting (XmlToJsonAdapter).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Web.Internal;

namespace DevExpress.XtraPrinting.Native.WebClientUIControl
{
    public static class JsonConverter
    {
        public static string XmlToJson(XElement element)
        {
            var result = new StringBuilder();
            WriteObject(result, element);
            return result.ToString();
        }

        static void WriteObject(StringBuilder result, XElement element)
        {
            result.Append('{');
            bool first = true;
            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                Member(result, ref first, "@" + XmlConvert.DecodeName(attribute.Name.LocalName));
                result.Append(Json.Quote(attribute.Value));
            }
            foreach (XElement child in element.Elements())
            {
                Member(result, ref first, XmlConvert.DecodeName(child.Name.LocalName));
                if (!child.HasAttributes && !child.HasElements)
                    result.Append(Json.Quote(child.Value));
                else
                    WriteObject(result, child);
            }
            if (!element.HasElements && element.HasAttributes && element.Value.Length > 0)
            {
                Member(result, ref first, "#text");
                result.Append(Json.Quote(element.Value));
            }
            result.Append('}');
        }

        static void Member(StringBuilder result, ref bool first, string name)
        {
            if (!first)
                result.Append(',');
            first = false;
            result.Append(Json.Quote(name)).Append(':');
        }

        /// <summary>
        /// The XML of a JSON text, as UTF-8 bytes; formatted asks for indented XML.
        /// </summary>
        public static byte[] JsonToXml(string json, bool formatted)
        {
            var root = new XElement("Root");
            Fill(root, Json.Parse(json));
            return Encoding.UTF8.GetBytes(root.ToString(formatted ? SaveOptions.None : SaveOptions.DisableFormatting));
        }

        static void Fill(XElement element, object value)
        {
            var jsonObject = value as JsonObject;
            var list = value as List<object>;
            if (jsonObject != null)
            {
                foreach (var member in jsonObject)
                {
                    if (member.Key == "#text")
                        element.Add(new XText(Text(member.Value)));
                    else if (member.Key.StartsWith("@"))
                        element.SetAttributeValue(XmlConvert.EncodeLocalName(member.Key.Substring(1)), Text(member.Value));
                    else
                    {
                        var child = new XElement(XmlConvert.EncodeLocalName(member.Key));
                        Fill(child, member.Value);
                        element.Add(child);
                    }
                }
            }
            else if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var child = new XElement("Item" + (i + 1));
                    Fill(child, list[i]);
                    element.Add(child);
                }
            }
            else if (value != null && Text(value).Length > 0)
                element.Value = Text(value);
        }

        static string Text(object value)
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            return value == null ? "" : System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }
}
