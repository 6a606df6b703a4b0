// Stand-in for DevExpress (DashboardCommon.Native): the export request a server-side dashboard export
// makes: the format and its options, the mode, the viewer's size and (for one item) the item's name as
// the only item state, and the dashboard state to export.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml.Linq;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DashboardCommon.Printing;
using DevExpress.DashboardCommon.Service;
using DevExpress.DashboardExport;

namespace DevExpress.DashboardCommon.Native
{
    public static class DashboardExportModelConfigurator
    {
        public static ExportInfo CreateExportInfo(DataService dataService, XDocument dashboard, string dashboardId, string dashboardItemName,
            ExtendedExportFormat format, DashboardExportMode mode, Size viewerSize, DashboardState state, IDashboardExportOptions options,
            IDictionary<string, ExportModel> exportModels, DashboardItemPadding itemsPadding)
        {
            var pdf = options as DashboardPdfExportOptions ?? new DashboardPdfExportOptions();
            var image = options as DashboardImageExportOptions ?? new DashboardImageExportOptions();
            var excel = options as DashboardExcelExportOptions ?? new DashboardExcelExportOptions();
            var reportOptions = new DashboardReportOptions { FileName = dashboardId };
            reportOptions.FormatOptions.Format = format == ExtendedExportFormat.Pdf ? DashboardExportFormat.Pdf
                : format == ExtendedExportFormat.Image ? DashboardExportFormat.Image : DashboardExportFormat.Excel;
            reportOptions.FormatOptions.PdfExportOptions = pdf;
            reportOptions.FormatOptions.ImageExportOptions = image;
            reportOptions.FormatOptions.ExcelOptions = excel;
            reportOptions.FormatOptions.ImageOptions.Format = image.Format == DashboardExportImageFormat.Jpg ? ImageFormat.Jpeg
                : image.Format == DashboardExportImageFormat.Gif ? ImageFormat.Gif : ImageFormat.Png;
            reportOptions.FormatOptions.ImageOptions.Resolution = image.Resolution;
            reportOptions.PageOptions.PaperOptions.Landscape = pdf.PageLayout == DashboardExportPageLayout.Landscape;
            reportOptions.PageOptions.PaperOptions.PaperKind = pdf.PaperKind;
            var viewerState = new ViewerState { Size = viewerSize, ItemPadding = itemsPadding, GroupPadding = itemsPadding };
            if (mode == DashboardExportMode.SingleDashboardItem)
                viewerState.ItemsState[dashboardItemName ?? ""] = new ItemViewerClientState();
            return new ExportInfo { ExportOptions = reportOptions, Mode = mode, ViewerState = viewerState, DashboardState = state };
        }
    }
}
