// Stand-in for DevExpress (Pdf): builds one PDF file from others. CreateEmptyDocument starts a document
// at a path (and writes it there, without pages); AppendDocument reads a file at once and adds all its
// pages; CloseDocument writes the result. The merge copies every object of each appended file
// (renumbered) and hangs each file's own page tree under a new root page tree, so it works for any PDF
// with a plain cross-reference table (those SimplePdf and iTextSharp write). Export writes the form
// data as XFDF; the documents of this system carry no form fields, so the field list is empty.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Native;

namespace DevExpress.Pdf
{
    public class PdfDocumentProcessor
    {
        string path;
        readonly List<SimplePdfReader> documents = new List<SimplePdfReader>();

        public void CreateEmptyDocument(string path)
        {
            this.path = path;
            documents.Clear();
            Save();
        }

        public void AppendDocument(string path)
        {
            documents.Add(SimplePdfReader.Read(File.ReadAllBytes(path)));
        }

        public void Export(Stream stream, PdfFormDataFormat format)
        {
            var xfdf = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n" +
                "<xfdf xmlns=\"http://ns.adobe.com/xfdf/\" xml:space=\"preserve\"><fields /></xfdf>\n");
            stream.Write(xfdf, 0, xfdf.Length);
        }

        public void CloseDocument()
        {
            if (path != null)
                Save();
            path = null;
            documents.Clear();
        }

        // Object 1 is the new catalogue and object 2 the new root page tree; the objects of each appended
        // file follow, their numbers shifted past those already written.
        void Save()
        {
            var objects = new List<string> { "<< /Type /Catalog /Pages 2 0 R >>", null };
            var kids = new StringBuilder();
            int count = 0;
            string version = "1.4";
            foreach (var document in documents)
            {
                int shift = objects.Count;
                for (int number = 1; number <= document.Objects.Keys.Max(); number++)
                {
                    string body;
                    if (document.Objects.TryGetValue(number, out body))
                        body = SimplePdfReader.Renumber(body, shift);
                    if (number == document.PagesRoot)
                        body = "<< /Parent 2 0 R" + body.Substring(body.IndexOf("<<") + 2);
                    objects.Add(body);
                }
                kids.Append(document.PagesRoot + shift).Append(" 0 R ");
                count += document.PageCount;
                if (string.CompareOrdinal(document.Version, version) > 0)
                    version = document.Version;
            }
            objects[1] = "<< /Type /Pages /Kids [" + kids + "] /Count " + count + " >>";
            File.WriteAllBytes(path, SimplePdf.Assemble(version, objects, 1));
        }
    }
}
