// Stand-in for Crystal Reports: writes the PDF of an export. A report engine cannot lay out pages here,
// so an export is a one-page PDF 1.4 (A4, Helvetica, WinAnsi) with the report's name as a heading and a
// few text lines below. (The DevExpress stand-in has its own copy; this assembly references nothing.)
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CrystalDecisions.Native
{
    internal static class SimplePdf
    {
        internal static void WritePage(string path, string title, IEnumerable<string> lines)
        {
            var text = new StringBuilder("BT /F1 16 Tf 14 TL 50 792 Td " + Literal(title) + " Tj /F1 10 Tf T*\n");
            int room = 50;
            foreach (var line in lines)
            {
                if (room-- == 0)
                    break;
                text.Append("T* ").Append(Literal(line)).Append(" Tj\n");
            }
            string content = text.Append("ET").ToString();
            string[] objects =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n%\u00e2\u00e3\u00cf\u00d3\n");
            var offsets = new int[objects.Length];
            for (int i = 0; i < objects.Length; i++)
            {
                offsets[i] = pdf.Length;
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n")
               .Append(xref).Append("\n%%EOF\n");
            // ISO-8859-1: one byte per char, so the offsets above are byte offsets.
            File.WriteAllBytes(path, Encoding.GetEncoding(28591).GetBytes(pdf.ToString()));
        }

        // A PDF string literal: backslash and parentheses escaped, chars WinAnsi lacks shown as '?'.
        static string Literal(string text)
        {
            text = text ?? "";
            if (text.Length > 120)
                text = text.Substring(0, 117) + "...";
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
