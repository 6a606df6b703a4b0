// Stand-in for DevExpress (XtraReports): a report. It cannot lay out a report here: LoadLayout keeps the
// report's name (the DisplayName or Name of an XML layout's root, else the file's name), DataSource
// keeps the data, and ExportToPdf writes a one-page PDF with the name and the first rows of a DataTable.
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Native;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        string name = "XtraReport";

        public object DataSource { get; set; }

        public void LoadLayout(string fileName)
        {
            string text = File.ReadAllText(fileName);
            name = Path.GetFileNameWithoutExtension(fileName);
            try
            {
                var root = XDocument.Parse(text).Root;
                name = (string)root.Attribute("DisplayName") ?? (string)root.Attribute("Name") ?? name;
            }
            catch (XmlException)
            {
                // A layout saved as code, not XML: the file's name stays.
            }
        }

        public void ExportToPdf(string path)
        {
            SimplePdf.WritePage(path, name, SimplePdf.Lines(DataSource as DataTable), false);
        }
    }
}
