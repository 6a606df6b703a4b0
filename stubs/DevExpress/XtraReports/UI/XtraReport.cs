// Stand-in for DevExpress (XtraReports): a report. It cannot lay out a report here: LoadLayout keeps the
// report's name (the DisplayName or Name of an XML layout's root, else the file's name) and its
// parameters (the elements with a Name under a <Parameters> element), DataSource (and DataMember) keep
// the data, and ExportToPdf writes a one-page PDF with the name, the parameters' values and the first
// rows of a DataTable (DataSource, or the DataMember table of a DataSet).
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Native;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport
    {
        string name = "XtraReport";

        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public ParameterCollection Parameters { get; } = new ParameterCollection();

        public void LoadLayout(string fileName)
        {
            string text = File.ReadAllText(fileName);
            name = Path.GetFileNameWithoutExtension(fileName);
            try
            {
                var root = XDocument.Parse(text).Root;
                name = (string)root.Attribute("DisplayName") ?? (string)root.Attribute("Name") ?? name;
                Parameters.Clear();
                foreach (var item in root.Descendants().Where(e => e.Name.LocalName == "Parameters").Elements().Where(e => e.Attribute("Name") != null))
                    Parameters.Add(new Parameter { Name = (string)item.Attribute("Name") });
            }
            catch (XmlException)
            {
                // A layout saved as code, not XML: the file's name stays.
            }
        }

        public void ExportToPdf(string path)
        {
            var table = DataSource as DataTable ?? (DataSource is DataSet set && set.Tables.Count > 0
                ? (DataMember != null && set.Tables.Contains(DataMember) ? set.Tables[DataMember] : set.Tables[0]) : null);
            var lines = Parameters.Select(p => string.Format("{0} = {1}", p.Name, p.Value)).ToList();
            lines.AddRange(SimplePdf.Lines(table));
            SimplePdf.WritePage(path, name, lines, false);
        }
    }
}
