// Stand-in for DevExpress (DashboardExport): the dashboard exporter. It cannot draw dashboard items here:
// a PDF export is a one-page PDF (Native/SimplePdf.cs) with the dashboard's title and a line per exported
// item, data source and state value; an image export is a picture in the asked format (PNG, JPEG or GIF)
// of the viewer's size (at most 1024 x 768) with a title band and a box per exported item; a CSV export is
// the same lines as CSV; an Xlsx (or Xls) export is a plain Open XML workbook of one sheet: for each exported
// item its name, a header row of its fields and its rows (no styles; dates as text; Xls is written the same
// way, there being no BIFF writer here).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardCommon.Service;
using DevExpress.Native;

namespace DevExpress.DashboardExport
{
    public enum ExportFormat { Pdf, Image, Xlsx }

    public enum ExtendedExportFormat { Pdf, Image, Xlsx }

    /// <summary>
    /// The options of one export format (PDF, image or Excel).
    /// </summary>
    public interface IDashboardExportOptions
    {
    }

    public class ExportArgs
    {
        public ExportInfo ExportInfo { get; set; }
        public Stream Stream { get; set; }
        public DashboardExporter Exporter { get; set; }
        public IExportUriResolver UriResolver { get; set; }
    }

    public class DashboardExporter
    {
        public static readonly DashboardExporter Instance = new DashboardExporter();

        internal void Export(Stream stream, ExportInfo info, string title, IList<string> lines, IList<string> itemNames, Func<string, List<Dictionary<string, object>>> itemRows)
        {
            var format = info.ExportOptions.FormatOptions;
            switch (format.Format)
            {
                case DashboardExportFormat.Pdf:
                    string path = Path.GetTempFileName();
                    try
                    {
                        SimplePdf.WritePage(path, title, lines, info.ExportOptions.PageOptions.PaperOptions.Landscape);
                        using (var file = File.OpenRead(path))
                            file.CopyTo(stream);
                    }
                    finally
                    {
                        File.Delete(path);
                    }
                    break;
                case DashboardExportFormat.Image:
                    // A missing viewer state or size is drawn at 800 x 600, and any size is kept
                    // between 100 x 80 and 1024 x 768. One equal box per item is laid side by side
                    // whatever each item's viewer area is. DevExpress's exporter instead draws
                    // each item where the viewer state places it.
                    WriteImage(stream, info.ViewerState?.Size ?? Size.Empty, itemNames.Count, format.ImageOptions.Format ?? ImageFormat.Png);
                    break;
                default:
                    if (format.ExcelOptions.Format != ExcelFormat.Csv)
                    {
                        WriteWorkbook(stream, itemNames.SelectMany(name => Sheet(name, itemRows(name))));
                        break;
                    }
                    // Each state line becomes a CSV row by turning every ": " into the separator,
                    // so "Region: West" with ";" gives "Region;West". An empty separator option
                    // gives a comma. In DevExpress, a CSV export holds a dashboard item's data
                    // rows, not these lines.
                    string separator = string.IsNullOrEmpty(format.ExcelOptions.CsvValueSeparator) ? "," : format.ExcelOptions.CsvValueSeparator;
                    var csv = new StringBuilder(title).AppendLine();
                    foreach (string line in lines)
                        csv.AppendLine(line.Replace(": ", separator));
                    byte[] bytes = Encoding.UTF8.GetBytes(csv.ToString());
                    stream.Write(bytes, 0, bytes.Length);
                    break;
            }
        }

        static IEnumerable<object[]> Sheet(string itemName, List<Dictionary<string, object>> rows)
        {
            var fields = rows.SelectMany(r => r.Keys).Distinct().ToList();
            yield return new object[] { itemName };
            yield return fields.ToArray();
            foreach (var row in rows)
                yield return fields.Select(f => row.ContainsKey(f) ? row[f] : null).ToArray();
        }

        static void WriteWorkbook(Stream stream, IEnumerable<object[]> rows)
        {
            XNamespace main = "http://schemas.openxmlformats.org/spreadsheetml/2006/main";
            XNamespace package = "http://schemas.openxmlformats.org/package/2006/relationships";
            const string Relationships = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            var sheet = new XElement(main + "worksheet", new XElement(main + "sheetData", rows.Select(row => new XElement(main + "row",
                row.Select(value => value is IConvertible && !(value is string) && !(value is DateTime) && !(value is bool) && !(value is char)
                    ? new XElement(main + "c", new XElement(main + "v", Convert.ToString(value, CultureInfo.InvariantCulture)))
                    : new XElement(main + "c", new XAttribute("t", "inlineStr"), new XElement(main + "is", new XElement(main + "t",
                        value is DateTime ? ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture)))))))));
            XNamespace types = "http://schemas.openxmlformats.org/package/2006/content-types";
            var parts = new Dictionary<string, XElement>
            {
                { "[Content_Types].xml", new XElement(types + "Types",
                    new XElement(types + "Default", new XAttribute("Extension", "rels"), new XAttribute("ContentType", "application/vnd.openxmlformats-package.relationships+xml")),
                    new XElement(types + "Default", new XAttribute("Extension", "xml"), new XAttribute("ContentType", "application/xml")),
                    new XElement(types + "Override", new XAttribute("PartName", "/xl/workbook.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml")),
                    new XElement(types + "Override", new XAttribute("PartName", "/xl/worksheets/sheet1.xml"), new XAttribute("ContentType", "application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml"))) },
                { "_rels/.rels", new XElement(package + "Relationships", new XElement(package + "Relationship", new XAttribute("Id", "rId1"),
                    new XAttribute("Type", Relationships + "/officeDocument"), new XAttribute("Target", "xl/workbook.xml"))) },
                { "xl/workbook.xml", new XElement(main + "workbook", new XAttribute(XNamespace.Xmlns + "r", Relationships), new XElement(main + "sheets",
                    new XElement(main + "sheet", new XAttribute("name", "Sheet1"), new XAttribute("sheetId", "1"), new XAttribute(XName.Get("id", Relationships), "rId1")))) },
                { "xl/_rels/workbook.xml.rels", new XElement(package + "Relationships", new XElement(package + "Relationship", new XAttribute("Id", "rId1"),
                    new XAttribute("Type", Relationships + "/worksheet"), new XAttribute("Target", "worksheets/sheet1.xml"))) },
                { "xl/worksheets/sheet1.xml", sheet }
            };
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                foreach (var part in parts)
                    using (var entry = zip.CreateEntry(part.Key).Open())
                        new XDocument(new XDeclaration("1.0", "UTF-8", "yes"), part.Value).Save(entry);
        }

        static void WriteImage(Stream stream, Size size, int itemCount, ImageFormat imageFormat)
        {
            int width = Math.Max(100, Math.Min(size.Width <= 0 ? 800 : size.Width, 1024));
            int height = Math.Max(80, Math.Min(size.Height <= 0 ? 600 : size.Height, 768));
            using (var bitmap = new Bitmap(width, height))
            {
                using (var graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    graphics.FillRectangle(Brushes.SteelBlue, 0, 0, width, 30);
                    int count = Math.Max(1, itemCount), gap = 10;
                    int boxWidth = (width - gap * (count + 1)) / count;
                    for (int i = 0; i < itemCount; i++)
                        graphics.DrawRectangle(Pens.SteelBlue, gap + i * (boxWidth + gap), 40, Math.Max(1, boxWidth), height - 50);
                }
                bitmap.Save(stream, imageFormat);
            }
        }
    }
}
