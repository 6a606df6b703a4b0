// Stand-in for DevExpress.Web (Internal): JSON for the page and the dashboard requests. FromJSON gives
// Hashtable (objects), ArrayList (arrays), string, bool, int/long/double or null; ToJSON writes null,
// strings, booleans, numbers, dates (ISO), enums (by name), byte arrays (Base64), IJSONCustomObject,
// dictionaries, lists and the public properties of any other object (anonymous types included).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace DevExpress.Web.Internal
{
    public enum JSONDateFormat
    {
        Default,
        ISO
    }

    public class JSONOptions
    {
        public JSONOptions(bool useDoubleQuotesMark, bool addRoundBrackets, bool processRecursiveObjects)
        {
            UseDoubleQuotesMark = useDoubleQuotesMark;
            AddRoundBrackets = addRoundBrackets;
            ProcessRecursiveObjects = processRecursiveObjects;
        }
        public bool UseDoubleQuotesMark { get; set; }
        public bool ProcessStructs { get; set; }
        public JSONDateFormat DateFormat { get; set; }
        public bool AddRoundBrackets { get; set; }
        public bool ConvertBytesToBase64 { get; set; }
        public bool ProcessRecursiveObjects { get; set; }
        public bool EnableTruncatedUnicodeNumbers { get; set; }
    }

    // An object that lists its JSON properties itself.
    public interface IJSONCustomObject
    {
        int PropertiesCount { get; }
        string GetPropertyName(int index);
        object GetPropertyValue(int index);
    }

    public static class HtmlConvertor
    {
        public static object FromJSON(string json)
        {
            return ToHashtables(Json.Parse(json));
        }

        static object ToHashtables(object value)
        {
            var jsonObject = value as JsonObject;
            if (jsonObject != null)
            {
                var table = new Hashtable();
                foreach (var member in jsonObject)
                    table[member.Key] = ToHashtables(member.Value);
                return table;
            }
            var list = value as List<object>;
            if (list != null)
            {
                var array = new ArrayList();
                foreach (object item in list)
                    array.Add(ToHashtables(item));
                return array;
            }
            return value;
        }

        public static string ToJSON(object value, JSONOptions options)
        {
            var result = new StringBuilder();
            Write(result, value, options ?? new JSONOptions(true, false, false), new List<object>());
            return options != null && options.AddRoundBrackets ? "(" + result + ")" : result.ToString();
        }

        static void Write(StringBuilder result, object value, JSONOptions options, List<object> path)
        {
            char quote = options.UseDoubleQuotesMark ? '"' : '\'';
            if (value == null || value is DBNull)
            {
                result.Append("null");
                return;
            }
            if (value is string || value is char || value is Guid || value is Type)
            {
                result.Append(Json.Quote(value.ToString(), quote));
                return;
            }
            if (value is bool)
            {
                result.Append((bool)value ? "true" : "false");
                return;
            }
            if (value is Enum)
            {
                result.Append(Json.Quote(value.ToString(), quote));
                return;
            }
            if (value is DateTime)
            {
                var date = (DateTime)value;
                result.Append(Json.Quote(options.DateFormat == JSONDateFormat.ISO ? date.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture)
                    : date.ToString(CultureInfo.InvariantCulture), quote));
                return;
            }
            if (value is IConvertible && value.GetType().IsPrimitive || value is decimal)
            {
                result.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
                return;
            }
            if (value is byte[] && options.ConvertBytesToBase64)
            {
                result.Append(Json.Quote(Convert.ToBase64String((byte[])value), quote));
                return;
            }
            if (path.Contains(value))
            {
                // A recursive object is written once; further visits give null.
                result.Append("null");
                return;
            }
            path.Add(value);
            var custom = value as IJSONCustomObject;
            var dictionary = value as IDictionary;
            var list = value as IEnumerable;
            if (custom != null)
            {
                result.Append('{');
                for (int i = 0; i < custom.PropertiesCount; i++)
                {
                    if (i > 0) result.Append(',');
                    result.Append(Json.Quote(custom.GetPropertyName(i), quote)).Append(':');
                    Write(result, custom.GetPropertyValue(i), options, path);
                }
                result.Append('}');
            }
            else if (dictionary != null)
            {
                result.Append('{');
                bool first = true;
                foreach (DictionaryEntry entry in dictionary)
                {
                    if (!first) result.Append(',');
                    first = false;
                    result.Append(Json.Quote(Convert.ToString(entry.Key, CultureInfo.InvariantCulture), quote)).Append(':');
                    Write(result, entry.Value, options, path);
                }
                result.Append('}');
            }
            else if (list != null)
            {
                result.Append('[');
                bool first = true;
                foreach (object item in list)
                {
                    if (!first) result.Append(',');
                    first = false;
                    Write(result, item, options, path);
                }
                result.Append(']');
            }
            else
            {
                result.Append('{');
                bool first = true;
                foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
                {
                    if (property.GetIndexParameters().Length > 0 || !property.CanRead)
                        continue;
                    if (!first) result.Append(',');
                    first = false;
                    result.Append(Json.Quote(property.Name, quote)).Append(':');
                    Write(result, property.GetValue(value, null), options, path);
                }
                result.Append('}');
            }
            path.RemoveAt(path.Count - 1);
        }
    }
}
