// Stand-in for DevExpress.Web: the one JSON reader and writer of the stand-in, shared by HtmlConvertor
// (JSON <-> Hashtable/ArrayList) and JsonConverter (JSON <-> XML). Objects are read in document order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace DevExpress.Web.Internal
{
    // A JSON object as read: its members in document order.
    internal class JsonObject : List<KeyValuePair<string, object>>
    {
    }

    internal static class Json
    {
        // Reads one JSON value: JsonObject, List<object>, string, bool, int/long/double or null.
        public static object Parse(string text)
        {
            int i = 0;
            object value = ReadValue(text ?? "", ref i);
            SkipSpace(text, ref i);
            if (i < text.Length)
                throw new FormatException("JSON: unexpected text at " + i);
            return value;
        }

        static object ReadValue(string s, ref int i)
        {
            SkipSpace(s, ref i);
            if (i >= s.Length)
                throw new FormatException("JSON: unexpected end");
            char c = s[i];
            if (c == '{')
            {
                var result = new JsonObject();
                i++;
                SkipSpace(s, ref i);
                if (s[i] == '}') { i++; return result; }
                while (true)
                {
                    SkipSpace(s, ref i);
                    string key = ReadString(s, ref i);
                    SkipSpace(s, ref i);
                    Expect(s, ref i, ':');
                    result.Add(new KeyValuePair<string, object>(key, ReadValue(s, ref i)));
                    SkipSpace(s, ref i);
                    if (s[i] == ',') { i++; continue; }
                    Expect(s, ref i, '}');
                    return result;
                }
            }
            if (c == '[')
            {
                var result = new List<object>();
                i++;
                SkipSpace(s, ref i);
                if (s[i] == ']') { i++; return result; }
                while (true)
                {
                    result.Add(ReadValue(s, ref i));
                    SkipSpace(s, ref i);
                    if (s[i] == ',') { i++; continue; }
                    Expect(s, ref i, ']');
                    return result;
                }
            }
            if (c == '"' || c == '\'')
                return ReadString(s, ref i);
            if (Word(s, ref i, "true")) return true;
            if (Word(s, ref i, "false")) return false;
            if (Word(s, ref i, "null")) return null;
            int start = i;
            while (i < s.Length && "+-0123456789.eE".IndexOf(s[i]) >= 0)
                i++;
            string number = s.Substring(start, i - start);
            if (number.Length == 0)
                throw new FormatException("JSON: unexpected '" + c + "' at " + start);
            int intValue;
            long longValue;
            if (int.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
                return intValue;
            if (long.TryParse(number, NumberStyles.Integer, CultureInfo.InvariantCulture, out longValue))
                return longValue;
            return double.Parse(number, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        static string ReadString(string s, ref int i)
        {
            char quote = s[i];
            if (quote != '"' && quote != '\'')
                throw new FormatException("JSON: a string was expected at " + i);
            var result = new StringBuilder();
            i++;
            while (s[i] != quote)
            {
                char c = s[i++];
                if (c != '\\')
                {
                    result.Append(c);
                    continue;
                }
                c = s[i++];
                switch (c)
                {
                    case 'n': result.Append('\n'); break;
                    case 'r': result.Append('\r'); break;
                    case 't': result.Append('\t'); break;
                    case 'b': result.Append('\b'); break;
                    case 'f': result.Append('\f'); break;
                    case 'u':
                        result.Append((char)Convert.ToInt32(s.Substring(i, 4), 16));
                        i += 4;
                        break;
                    default: result.Append(c); break;
                }
            }
            i++;
            return result.ToString();
        }

        static bool Word(string s, ref int i, string word)
        {
            if (string.CompareOrdinal(s, i, word, 0, word.Length) != 0)
                return false;
            i += word.Length;
            return true;
        }

        static void Expect(string s, ref int i, char c)
        {
            if (i >= s.Length || s[i] != c)
                throw new FormatException("JSON: '" + c + "' was expected at " + i);
            i++;
        }

        static void SkipSpace(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i]))
                i++;
        }

        // A JSON string literal (double quotes unless single quotes are asked for).
        public static string Quote(string text, char quote = '"')
        {
            var result = new StringBuilder().Append(quote);
            foreach (char c in text ?? "")
            {
                switch (c)
                {
                    case '\\': result.Append("\\\\"); break;
                    case '\n': result.Append("\\n"); break;
                    case '\r': result.Append("\\r"); break;
                    case '\t': result.Append("\\t"); break;
                    case '<': result.Append("\\u003c"); break;   // keeps "</script>" out of pages
                    default:
                        if (c == quote)
                            result.Append('\\').Append(c);
                        else if (c < ' ')
                            result.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            result.Append(c);
                        break;
                }
            }
            return result.Append(quote).ToString();
        }
    }
}
