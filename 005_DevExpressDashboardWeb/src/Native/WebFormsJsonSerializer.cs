/*
 * Adapts HtmlConvertor to IJsonSerializer, parsing through FromJSON and writing with a fixed set
 * of JSONOptions.
 */
using System.Collections;
using DevExpress.Web.Internal;
namespace DevExpress.DashboardWeb.Native {
    public class WebFormsJsonSerializer : IJsonSerializer {
        public Hashtable JsonToHashtable(string json) {
            // The cast throws InvalidCastException when FromJSON returns something other than a
            // Hashtable.
            return (Hashtable)HtmlConvertor.FromJSON(json);
        }
        public object JsonToObject(string json) {
            return HtmlConvertor.FromJSON(json);
        }
        public string ObjectToJson(object value) {
            // These options produce double-quoted output with ISO dates and no surrounding round
            // brackets, write byte arrays as Base64, and turn off recursive object processing.
            JSONOptions options = new JSONOptions(true, false, false) { UseDoubleQuotesMark = true, ProcessStructs = true, DateFormat = JSONDateFormat.ISO, AddRoundBrackets = false, ConvertBytesToBase64 = true, ProcessRecursiveObjects = false, EnableTruncatedUnicodeNumbers = false};
            return HtmlConvertor.ToJSON(value, options);
        }
    }
}
