// Stand-in for DevExpress (XtraPrinting): the printing system's export options as the dashboard export
// passes them (image format and resolution), and what can be printed.
using System.Drawing.Imaging;

namespace DevExpress.XtraPrinting
{
    public class PdfExportOptions
    {
    }

    public class ImageExportOptions
    {
        public ImageFormat Format { get; set; } = ImageFormat.Png;
        public int Resolution { get; set; } = 96;
    }

    public interface IPrintable
    {
    }
}
