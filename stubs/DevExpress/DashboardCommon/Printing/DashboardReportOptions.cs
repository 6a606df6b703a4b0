// Stand-in for DevExpress (DashboardCommon.Printing): the document options of a dashboard export (page,
// format, content, automatic page layout, item content, file name). They only carry their values; the
// stand-in exporter reads the format, the orientation and the title.
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.DashboardCommon.Printing
{
    public class DashboardReportOptions
    {
        public PageOptions PageOptions { get; set; } = new PageOptions();
        public FormatOptions FormatOptions { get; set; } = new FormatOptions();
        public DocumentContentOptions DocumentContentOptions { get; set; } = new DocumentContentOptions();
        public AutomaticPageOptions AutoPageOptions { get; set; } = new AutomaticPageOptions();
        public ItemContentOptions ItemContentOptions { get; set; } = new ItemContentOptions();
        public string FileName { get; set; }
    }

    public class PageOptions
    {
        public PaperOptions PaperOptions { get; set; } = new PaperOptions();
        public ScalingOptions ScalingOptions { get; set; } = new ScalingOptions();
    }

    public class PaperOptions
    {
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public bool Landscape { get; set; }
        public bool UseCustomMargins { get; set; }
    }

    public class ScalingOptions
    {
        public float ScaleFactor { get; set; } = 1;
        public int AutoFitPageCount { get; set; }
    }

    public class FormatOptions
    {
        public DashboardExportFormat Format { get; set; }
        public ImageExportOptions ImageOptions { get; set; } = new ImageExportOptions();
        public PdfExportOptions PdfOptions { get; set; } = new PdfExportOptions();
        public DashboardExcelExportOptions ExcelOptions { get; set; } = new DashboardExcelExportOptions();
        public DashboardPdfExportOptions PdfExportOptions { get; set; } = new DashboardPdfExportOptions();
        public DashboardImageExportOptions ImageExportOptions { get; set; } = new DashboardImageExportOptions();
    }

    public class AutomaticPageOptions
    {
        public bool AutoFitToPageSize { get; set; }
        public bool AutoRotate { get; set; }
    }

    public class ItemContentOptions
    {
        public ArrangerOptions ArrangerOptions { get; set; } = new ArrangerOptions();
        public HeadersOptions HeadersOptions { get; set; } = new HeadersOptions();
        public ItemSizeMode SizeMode { get; set; }
    }

    public class ArrangerOptions
    {
        public bool AutoArrangeContent { get; set; }
    }

    public class HeadersOptions
    {
        public bool PrintHeadersOnEveryPage { get; set; }
    }

    public enum ItemSizeMode { None, Stretch, Zoom, FitWidth }

    public class DocumentContentOptions
    {
        public string Title { get; set; }
        public bool ShowTitle { get; set; } = true;
        public bool ExportFilters { get; set; }
        public bool ExportParameters { get; set; }
        public bool IncludeHiddenParameters { get; set; }
        public DashboardStateExportPosition DashboardStatePosition { get; set; }
    }

    public enum FilterStatePresentation { None, After, AfterAndSplitPage }
}
