/*
 * Exports a stored dashboard, or one of its items, as PDF, image or XLSX into a caller's stream.
 * Each Export overload fills in defaults and funnels into ExportCore: a 1920x1080 viewer size,
 * zero item padding, null state and the stored per-format options. ExportCore creates a
 * DataService, has MakeParams load the dashboard XML, resolve the state and build the export info,
 * and then lets the DataService write the result. GetPrintableComponent uses the same MakeParams
 * path but returns a printable object instead of writing to a stream.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DashboardCommon.Service;
using DevExpress.DashboardExport;
using DevExpress.DashboardWeb.Native;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.DashboardWeb {
    public class WebDashboardExporter {
        /// <summary>
        /// A new DataService is built for each call on the shared DataServer.Instance; none is kept
        /// between exports.
        /// </summary>
        static DataService CreateDataService(IDashboardServiceProvider serviceProvider) {
            return new DataService(DataServer.Instance, serviceProvider.DataEventsProvider, serviceProvider.DataServiceConfigurator);
        }

        /// <summary>
        /// With this constructor, all three default option fields stay null, so overloads without
        /// an options argument pass null options.
        /// </summary>
        public WebDashboardExporter(DashboardConfigurator dashboardConfigurator) {
            Guard.ArgumentNotNull(dashboardConfigurator, "dashboardConfigurator");
            this.dashboardConfigurator = dashboardConfigurator;
        }

        /// <summary>
        /// Chains to the public constructor first, then stores the per-format options that the
        /// option-less overloads forward.
        /// </summary>
        protected WebDashboardExporter(DashboardConfigurator dashboardConfigurator, DashboardPdfExportOptions defaultPdfExportOptions, DashboardImageExportOptions defaultImageExportOptions, DashboardExcelExportOptions defaultExcelExportOptions) : this(dashboardConfigurator) {
            this.defaultPdfExportOptions = defaultPdfExportOptions;
            this.defaultImageExportOptions = defaultImageExportOptions;
            this.defaultExcelExportOptions = defaultExcelExportOptions;
        }

        /// <summary>
        /// Chain for this overload: size 1920x1080, then null state with the default PDF options,
        /// then zero padding, then ExportCore with Pdf and EntireDashboard.
        /// </summary>
        public void ExportToPdf(string dashboardId, Stream stream) {
            ExportToPdf(dashboardId, stream, DefaultViewerSize);
        }
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize) {
            ExportToPdf(dashboardId, stream, dashboardSize, null, defaultPdfExportOptions);
        }
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding) {
            ExportToPdf(dashboardId, stream, dashboardSize, itemsPadding, null, defaultPdfExportOptions);
        }
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize, DashboardState state) {
            ExportToPdf(dashboardId, stream, dashboardSize, state, defaultPdfExportOptions);
        }
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize, DashboardState state, DashboardPdfExportOptions options) {
            ExportToPdf(dashboardId, stream, dashboardSize, DefaultDashboardItemsPadding, state, options);
        }
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding, DashboardState state, DashboardPdfExportOptions options) {
            ExportCore(stream, dashboardId, null, (ExtendedExportFormat)ExportFormat.Pdf, DashboardExportMode.EntireDashboard, dashboardSize, state, options, itemsPadding);
        }

        public void ExportToImage(string dashboardId, Stream stream) {
            ExportToImage(dashboardId, stream, DefaultViewerSize);
        }
        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize) {
            ExportToImage(dashboardId, stream, dashboardSize, null, defaultImageExportOptions);
        }
        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding) {
            ExportToImage(dashboardId, stream, dashboardSize, itemsPadding, null, defaultImageExportOptions);
        }
        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, DashboardState state) {
            // Passes the padding directly, unlike the PDF overload with the same signature, which
            // goes through one more overload; the result is the same.
            ExportToImage(dashboardId, stream, dashboardSize, DefaultDashboardItemsPadding, state, defaultImageExportOptions);
        }
        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, DashboardState state, DashboardImageExportOptions options) {
            ExportToImage(dashboardId, stream, dashboardSize, DefaultDashboardItemsPadding, state, options);
        }
        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding, DashboardState state, DashboardImageExportOptions options) {
            ExportCore(stream, dashboardId, null, (ExtendedExportFormat)ExportFormat.Image, DashboardExportMode.EntireDashboard, dashboardSize, state, options, itemsPadding);
        }
        /// <summary>
        /// Excel overloads take no size or padding, so ExportCore always receives the 1920x1080
        /// default and zero padding.
        /// </summary>
        public void ExportToExcel(string dashboardId, Stream stream) {
            ExportToExcel(dashboardId, stream, null);
        }
        public void ExportToExcel(string dashboardId, Stream stream, DashboardState state) {
            ExportToExcel(dashboardId, stream, state, defaultExcelExportOptions);
        }
        public void ExportToExcel(string dashboardId, Stream stream, DashboardState state, DashboardExcelExportOptions options) {
            ExportCore(stream, dashboardId, null, (ExtendedExportFormat)ExportFormat.Xlsx, DashboardExportMode.EntireDashboard, DefaultViewerSize, state, options, DefaultDashboardItemsPadding);
        }

        /// <summary>
        /// Item exports pass dashboardItemName with SingleDashboardItem. The size overloads place
        /// dashboardItemSize in ExportCore's viewerSize argument, and padding is always zero.
        /// </summary>
        public void ExportDashboardItemToPdf(string dashboardId, string dashboardItemName, Stream stream) {
            ExportDashboardItemToPdf(dashboardId, dashboardItemName, stream, DefaultViewerSize);
        }
        public void ExportDashboardItemToPdf(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize) {
            ExportDashboardItemToPdf(dashboardId, dashboardItemName, stream, dashboardItemSize, null);
        }
        public void ExportDashboardItemToPdf(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize, DashboardState state) {
            ExportDashboardItemToPdf(dashboardId, dashboardItemName, stream, dashboardItemSize, state, defaultPdfExportOptions);
        }
        public void ExportDashboardItemToPdf(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize, DashboardState state, DashboardPdfExportOptions options) {
            ExportCore(stream, dashboardId, dashboardItemName, (ExtendedExportFormat)ExportFormat.Pdf, DashboardExportMode.SingleDashboardItem, dashboardItemSize, state, options, DefaultDashboardItemsPadding);
        }

        public void ExportDashboardItemToImage(string dashboardId, string dashboardItemName, Stream stream) {
            ExportDashboardItemToImage(dashboardId, dashboardItemName, stream, DefaultViewerSize);
        }
        public void ExportDashboardItemToImage(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize) {
            ExportDashboardItemToImage(dashboardId, dashboardItemName, stream, dashboardItemSize, null);
        }
        public void ExportDashboardItemToImage(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize, DashboardState state) {
            ExportDashboardItemToImage(dashboardId, dashboardItemName, stream, dashboardItemSize, state, defaultImageExportOptions);
        }
        public void ExportDashboardItemToImage(string dashboardId, string dashboardItemName, Stream stream, Size dashboardItemSize, DashboardState state, DashboardImageExportOptions options) {
            ExportCore(stream, dashboardId, dashboardItemName, (ExtendedExportFormat)ExportFormat.Image, DashboardExportMode.SingleDashboardItem, dashboardItemSize, state, options, DefaultDashboardItemsPadding);
        }

        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream) {
            ExportDashboardItemToExcel(dashboardId, dashboardItemName, stream, null);
        }
        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream, DashboardState state) {
            ExportDashboardItemToExcel(dashboardId, dashboardItemName, stream, state, defaultExcelExportOptions);
        }
        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream, DashboardState state, DashboardExcelExportOptions options) {
            ExportCore(stream, dashboardId, dashboardItemName, (ExtendedExportFormat)ExportFormat.Xlsx, DashboardExportMode.SingleDashboardItem, DefaultViewerSize, state, options, DefaultDashboardItemsPadding);
        }

        /// <summary>
        /// Always uses the Image format, SingleDashboardItem mode, a literal 1920x1080 size and
        /// null options. Because the state is null, MakeParams asks the state service for it when
        /// one is configured.
        /// </summary>
        public IPrintable GetPrintableComponent(string dashboardId, string dashboardItemName) {
            DataService dataService = CreateDataService(dashboardConfigurator);
            var exportParams = MakeParams(dataService, dashboardId, dashboardItemName, (ExtendedExportFormat)ExportFormat.Image, DashboardExportMode.SingleDashboardItem, new Size(1920, 1080), null, null, DefaultDashboardItemsPadding);
            return dataService.GetPrintableComponent(exportParams.Document, dashboardId, exportParams.ExportModels, exportParams.ExportArgs);
        }

        /// <summary>
        /// The stream is attached only after MakeParams has created ExportArgs. ExportCore itself
        /// neither rewinds nor disposes the stream; that stays with the caller.
        /// </summary>
        void ExportCore(Stream stream, string dashboardId, string dashboardItemName, ExtendedExportFormat format, DashboardExportMode mode, Size viewerSize, DashboardState state, IDashboardExportOptions options, Padding itemsPadding) {
            DataService dataService = CreateDataService(dashboardConfigurator);
            var exportParams = MakeParams(dataService, dashboardId, dashboardItemName, format, mode, viewerSize, state, options, itemsPadding);
            exportParams.ExportArgs.Stream = stream;
            dataService.GetExportData(exportParams.Document, dashboardId, exportParams.ExportModels, exportParams.ExportArgs);
        }

        ExportParams MakeParams(DataService dataService, string dashboardId, string dashboardItemName, ExtendedExportFormat format, DashboardExportMode mode, Size viewerSize, DashboardState state, IDashboardExportOptions options, Padding itemsPadding) {
            XDocument document = dashboardConfigurator.DashboardStorageServiceSkipCredentialsValidation.LoadDashboard(dashboardId);
            // The same dictionary instance goes to CreateExportInfo and into ExportParams, so any
            // models it adds are seen later by GetExportData or GetPrintableComponent.
            Dictionary<string, ExportModel> exportModels = new Dictionary<string, ExportModel>();
            // A caller-supplied state always wins. Only a null state with a configured state
            // service is replaced by the stored state; otherwise the state stays null.
            if (state == null && dashboardConfigurator.DashboardStateService != null) {
                state = dashboardConfigurator.DashboardStateService.GetState(dashboardId, document);
            }
            // Item padding is converted with ToInternalPadding before CreateExportInfo receives
            // it. Each call gets a new ExportUriResolver and the shared
            // DashboardExporter.Instance.
            return new ExportParams {
                Document = document,
                ExportModels = exportModels,
                ExportArgs = new ExportArgs {
                    ExportInfo = DashboardExportModelConfigurator.CreateExportInfo(dataService, document, dashboardId, dashboardItemName, format, mode, viewerSize, state, options, exportModels, itemsPadding.ToInternalPadding()),
                    Exporter = DashboardExporter.Instance,
                    UriResolver = new ExportUriResolver()
                }
            };
        }

        /// <summary>
        /// Static fields, so every instance shares these defaults.
        /// </summary>
        static Size DefaultViewerSize = new System.Drawing.Size(1920, 1080);
        static Padding DefaultDashboardItemsPadding = new Padding(0);
        /// <summary>
        /// Stored as IDashboardServiceProvider. The members read through it are the data events
        /// provider, the data service configurator, the storage service and the state service.
        /// </summary>
        readonly IDashboardServiceProvider dashboardConfigurator;
        readonly DashboardPdfExportOptions defaultPdfExportOptions;
        readonly DashboardImageExportOptions defaultImageExportOptions;
        readonly DashboardExcelExportOptions defaultExcelExportOptions;

        /// <summary>
        /// Carries the three values that MakeParams builds to the DataService call in ExportCore
        /// and in GetPrintableComponent.
        /// </summary>
        class ExportParams {
            public XDocument Document { get; set; }
            public IDictionary<string, ExportModel> ExportModels { get; set; }
            public ExportArgs ExportArgs { get; set; }
        }
    }
}
