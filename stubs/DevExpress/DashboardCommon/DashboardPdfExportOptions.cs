// Stand-in for DevExpress (DashboardCommon): options of a dashboard PDF export. The setters only store the
// values; DashboardViewer and the web export read PageLayout to choose the page orientation.
using System.Drawing.Printing;
using DevExpress.DashboardExport;
using DevExpress.Utils;

namespace DevExpress.DashboardCommon
{
    public class DashboardPdfExportOptions : IDashboardExportOptions
    {
        /// <summary>
        /// False here by default. DevExpress defaults it to true, which chooses the page
        /// orientation automatically.
        /// </summary>
        public bool DashboardAutomaticPageLayout { get; set; }
        public DashboardExportPageLayout PageLayout { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public DashboardExportDocumentScaleMode DocumentScaleMode { get; set; }
        public float ScaleFactor { get; set; } = 1;
        public int AutoFitPageCount { get; set; } = 1;
        public bool ChartAutomaticPageLayout { get; set; } = true;
        public ChartExportSizeMode ChartSizeMode { get; set; } = ChartExportSizeMode.Zoom;
        public bool GridFitToPageWidth { get; set; } = true;
        public bool GridPrintHeadersOnEveryPage { get; set; } = true;
        public bool PivotPrintHeadersOnEveryPage { get; set; } = true;
        public bool CardAutoArrangeContent { get; set; } = true;
        public bool GaugeAutoArrangeContent { get; set; } = true;
        public bool PieAutoArrangeContent { get; set; } = true;
        public bool TreemapAutomaticPageLayout { get; set; } = true;
        public TreemapExportSizeMode TreemapSizeMode { get; set; } = TreemapExportSizeMode.Zoom;
        public bool MapAutomaticPageLayout { get; set; } = true;
        public MapExportSizeMode MapSizeMode { get; set; } = MapExportSizeMode.Zoom;
        public bool RangeFilterAutomaticPageLayout { get; set; } = true;
        public RangeFilterExportSizeMode RangeFilterSizeMode { get; set; } = RangeFilterExportSizeMode.Stretch;
        public DefaultBoolean ShowTitle { get; set; } = DefaultBoolean.Default;
        public bool ExportFilters { get; set; }
        public bool ExportParameters { get; set; }
        public bool IncludeHiddenParameters { get; set; }
        public DashboardStateExportPosition DashboardStatePosition { get; set; }
        public ExportFontInfo FontInfo { get; } = new ExportFontInfo();
    }
}
