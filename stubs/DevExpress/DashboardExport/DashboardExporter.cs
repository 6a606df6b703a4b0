// Stand-in for DevExpress (DashboardExport): the dashboard exporter. It cannot draw dashboard items here:
// a PDF export is a one-page PDF (Native/SimplePdf.cs) with the dashboard's title and a line per exported
// item, data source and state value; an image export is a picture in the asked format (PNG, JPEG or GIF)
// of the viewer's size (at most 1024 x 768) with a title band and a box per exported item; an Excel
// export is the same lines as CSV (the stand-in writes no .xls or .xlsx workbooks).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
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

        internal void Export(Stream stream, ExportInfo info, string title, IList<string> lines, IList<string> itemNames)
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
                    WriteImage(stream, info.ViewerState?.Size ?? Size.Empty, itemNames.Count, format.ImageOptions.Format ?? ImageFormat.Png);
                    break;
                default:
                    if (format.ExcelOptions.Format != ExcelFormat.Csv)
                        throw new NotSupportedException("The stand-in exporter writes Excel data as CSV only.");
                    string separator = string.IsNullOrEmpty(format.ExcelOptions.CsvValueSeparator) ? "," : format.ExcelOptions.CsvValueSeparator;
                    var csv = new StringBuilder(title).AppendLine();
                    foreach (string line in lines)
                        csv.AppendLine(line.Replace(": ", separator));
                    byte[] bytes = Encoding.UTF8.GetBytes(csv.ToString());
                    stream.Write(bytes, 0, bytes.Length);
                    break;
            }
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
