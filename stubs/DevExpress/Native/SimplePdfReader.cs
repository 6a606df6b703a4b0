// Stand-in for DevExpress: reads a PDF with a plain cross-reference table (as SimplePdf and iTextSharp
// write them; compressed object streams and encrypted files are refused) into its numbered objects, so
// PdfDocumentProcessor can copy whole documents into another file. Renumber shifts the object numbers
// of the references in one object's text, leaving strings and stream data untouched.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Native
{
    internal sealed class SimplePdfReader
    {
        internal string Version;
        internal int PagesRoot, PageCount;
        // Object number -> the text between "N G obj" and "endobj" (Latin-1, so one char per byte).
        internal readonly Dictionary<int, string> Objects = new Dictionary<int, string>();

        static readonly Regex Reference = new Regex(@"\G(\d+)\s+\d+\s+R(?![^\s()<>\[\]{}/%])");

        internal static SimplePdfReader Read(byte[] bytes)
        {
            string pdf = SimplePdf.Latin1.GetString(bytes);
            var version = Regex.Match(pdf, @"^%PDF-(\d\.\d)");
            int startxref = pdf.LastIndexOf("startxref", StringComparison.Ordinal);
            if (!version.Success || startxref < 0)
                throw new FormatException("The file is not a PDF document.");
            var reader = new SimplePdfReader { Version = version.Groups[1].Value };

            // Newest section first (the /Prev chain); the first entry seen for a number wins.
            var offsets = new Dictionary<int, int>();
            var seen = new HashSet<int>();
            var bounds = new List<int> { pdf.Length };
            int root = -1;
            for (int xref = int.Parse(Regex.Match(pdf.Substring(startxref + 9), @"\d+").Value); xref >= 0;)
            {
                if (bounds.Contains(xref))
                    break;
                if (string.CompareOrdinal(pdf, xref, "xref", 0, 4) != 0)
                    throw new NotSupportedException("Only PDF files with a plain cross-reference table can be read.");
                bounds.Add(xref);
                int trailer = pdf.IndexOf("trailer", xref, StringComparison.Ordinal);
                var fields = pdf.Substring(xref + 4, trailer - xref - 4).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i + 1 < fields.Length;)
                {
                    int first = int.Parse(fields[i]), count = int.Parse(fields[i + 1]);
                    i += 2;
                    for (int n = first; n < first + count; n++, i += 3)
                        if (seen.Add(n) && fields[i + 2] == "n")
                            offsets[n] = int.Parse(fields[i]);
                }
                int end = pdf.IndexOf("startxref", trailer, StringComparison.Ordinal);
                string dictionary = pdf.Substring(trailer, (end < 0 ? pdf.Length : end) - trailer);
                if (dictionary.Contains("/Encrypt"))
                    throw new NotSupportedException("Encrypted PDF files cannot be read.");
                var rootMatch = Regex.Match(dictionary, @"/Root\s+(\d+)\s+\d+\s+R");
                if (root < 0 && rootMatch.Success)
                    root = int.Parse(rootMatch.Groups[1].Value);
                var prev = Regex.Match(dictionary, @"/Prev\s+(\d+)");
                xref = prev.Success ? int.Parse(prev.Groups[1].Value) : -1;
            }

            // An object ends at the last "endobj" before the next object or cross-reference section.
            bounds.AddRange(offsets.Values);
            bounds.Sort();
            foreach (var entry in offsets)
            {
                int next = bounds.First(b => b > entry.Value);
                var header = new Regex(@"\G\s*" + entry.Key + @"\s+\d+\s+obj").Match(pdf, entry.Value);
                int endobj = pdf.LastIndexOf("endobj", next - 1, next - entry.Value, StringComparison.Ordinal);
                if (!header.Success || endobj < 0)
                    throw new FormatException("Object " + entry.Key + " of the PDF document is damaged.");
                int start = header.Index + header.Length;
                reader.Objects[entry.Key] = pdf.Substring(start, endobj - start).Trim(' ', '\t', '\r', '\n', '\f', '\0');
            }

            string catalog;
            if (!reader.Objects.TryGetValue(root, out catalog))
                throw new FormatException("The PDF document has no catalogue.");
            reader.PagesRoot = int.Parse(Regex.Match(catalog, @"/Pages\s+(\d+)\s+\d+\s+R").Groups[1].Value);
            reader.PageCount = int.Parse(Regex.Match(reader.Objects[reader.PagesRoot], @"/Count\s+(\d+)").Groups[1].Value);
            return reader;
        }

        // Adds shift to the object number of every "N G R" reference outside strings, comments and stream
        // data, and sets the generation to 0.
        internal static string Renumber(string body, int shift)
        {
            var result = new StringBuilder(body.Length + 16);
            for (int i = 0; i < body.Length;)
            {
                char c = body[i];
                int end = i + 1;
                if (c == '(')
                {
                    for (int depth = 1; end < body.Length && depth > 0; end++)
                    {
                        if (body[end] == '\\')
                            end++;
                        else if (body[end] == '(')
                            depth++;
                        else if (body[end] == ')')
                            depth--;
                    }
                }
                else if (c == '<' && end < body.Length && body[end] == '<')
                    end++;
                else if (c == '<')
                    end = body.IndexOf('>', i) + 1;
                else if (c == '%')
                    end = body.IndexOfAny(new[] { '\r', '\n' }, i);
                else if (c == '/' || IsRegular(c))
                {
                    var reference = Reference.Match(body, i);
                    if (c != '/' && reference.Success)
                    {
                        result.Append(int.Parse(reference.Groups[1].Value) + shift).Append(" 0 R");
                        i += reference.Length;
                        continue;
                    }
                    while (end < body.Length && IsRegular(body[end]))
                        end++;
                    // After the keyword "stream" come the raw data, copied as they are.
                    if (end - i == 6 && string.CompareOrdinal(body, i, "stream", 0, 6) == 0)
                        end = body.Length;
                }
                end = end <= i || end > body.Length ? body.Length : end;
                result.Append(body, i, end - i);
                i = end;
            }
            return result.ToString();
        }

        static bool IsRegular(char c)
        {
            return "\0\t\n\f\r ()<>[]{}/%".IndexOf(c) < 0;
        }
    }
}
