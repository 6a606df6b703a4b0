// Stand-in for DevExpress: the one place that writes PDF files. A report or dashboard engine cannot lay
// out pages here, so an export is a one-page PDF 1.4 (Helvetica, WinAnsi) with the report's or
// dashboard's name as a heading and a few plain text lines of its data below. Assemble numbers the
// objects and writes the cross-reference table; PdfDocumentProcessor writes merged files through it too.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace DevExpress.Native
{
    internal static class SimplePdf
    {
        // ISO-8859-1 maps the chars 0-255 one to one to bytes, so PDF bytes survive a trip through a string.
        internal static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        const int MaxRows = 20, MaxChars = 120;

        internal static void WritePage(string path, string title, IEnumerable<string> lines, bool landscape)
        {
            int width = landscape ? 842 : 595, height = landscape ? 595 : 842, top = height - 50;
            var text = new StringBuilder("BT /F1 16 Tf 14 TL 50 " + top + " Td " + Literal(title) + " Tj /F1 10 Tf T*\n");
            int room = (top - 50) / 14 - 1;
            foreach (var line in lines ?? new string[0])
            {
                if (room-- == 0)
                    break;
                text.Append("T* ").Append(Literal(line)).Append(" Tj\n");
            }
            string content = text.Append("ET").ToString();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + width + " " + height + "] " +
                    "/Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };
            File.WriteAllBytes(path, Assemble("1.4", objects, 1));
        }

        // The text lines of a table: the column names, then up to MaxRows rows, values joined by " | ".
        internal static IEnumerable<string> Lines(DataTable table)
        {
            if (table == null)
                yield break;
            var names = new List<string>();
            foreach (DataColumn column in table.Columns)
                names.Add(column.ColumnName);
            yield return string.Join(" | ", names);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (i == MaxRows)
                {
                    yield return "... (" + table.Rows.Count + " rows)";
                    yield break;
                }
                yield return string.Join(" | ", table.Rows[i].ItemArray);
            }
        }

        // Object i of the list is written as number i + 1 (null as the null object); root is the catalogue.
        internal static byte[] Assemble(string version, IList<string> objects, int root)
        {
            var pdf = new StringBuilder("%PDF-" + version + "\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new int[objects.Count];
            for (int i = 0; i < objects.Count; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i] ?? "null").Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root ").Append(root)
               .Append(" 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            return Latin1.GetBytes(pdf.ToString());
        }

        // A PDF string literal: backslash and parentheses escaped, chars WinAnsi lacks shown as '?'.
        static string Literal(string text)
        {
            text = text ?? "";
            if (text.Length > MaxChars)
                text = text.Substring(0, MaxChars - 3) + "...";
            var literal = new StringBuilder("(");
            foreach (char c in text)
            {
                if (c == '\\' || c == '(' || c == ')')
                    literal.Append('\\').Append(c);
                else
                    literal.Append(c < ' ' || (c >= '\u007f' && c < '\u00a0') || c > '\u00ff' ? '?' : c);
            }
            return literal.Append(')').ToString();
        }
    }
}
