/*
 * Exports a stored dashboard, or one named item of it, to PDF, image or Excel, writing the result
 * into a caller's stream. The public overloads only fill in defaults for size, padding, state and
 * options, and all of them funnel into ExportCore. GetPrintableControl returns a report control
 * instead of writing bytes. Both paths create a new DataService per call and use MakeParams to
 * load the dashboard XML, resolve its state and build the export arguments.
 */
namespace DevExpress.DashboardWeb {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Xml.Linq;
    using DevExpress.DashboardCommon;
    using DevExpress.DashboardCommon.Native;
    using DevExpress.DashboardCommon.Native.DashboardRestfulService;
    using DevExpress.DashboardCommon.Printing;
    using DevExpress.DashboardCommon.Viewer;
    using DevExpress.DashboardExport;
    using DevExpress.DashboardWeb.Native;
    using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraReports.UI;

    public class WebDashboardExporter {
        /// <summary>
        /// Builds a data service from the shared DataServer and ColoringServer singletons plus the
        /// configurator's data events provider and data service configurator; the factory delegate
        /// forwards its two arguments to the default OnSpotDashboardFactory.
        /// </summary>
        static DataService CreateDataService(IDashboardServiceProvider serviceProvider) {
            return new DataService(
                DataServer.Instance,
                ColoringServer.Instance,
                serviceProvider.DataEventsProvider,
                serviceProvider.DataServiceConfigurator,
                (cOn, cfg) => OnSpotDashboardFactory.GetDefaultFactory(cOn, cfg));
        }

        /// <summary>
        /// Fallback size of 1920 by 1080 used when a caller gives no dashboard or item size, and
        /// always for Excel exports, which take no size argument.
        /// </summary>
        static Size DefaultViewerSize = new Size(1920, 1080);
        /// <summary>
        /// Zero padding on all sides, used by every overload that takes no itemsPadding argument.
        /// </summary>
        static Padding DefaultDashboardItemsPadding = new Padding(0);
        readonly IDashboardServiceProvider dashboardConfigurator;
        /// <summary>
        /// The three default option fields are set only by the protected constructor. When an
        /// instance comes from the public constructor they stay null, so overloads without an
        /// options argument pass null options onward.
        /// </summary>
        readonly DashboardPdfExportOptions defaultPdfExportOptions;
        readonly DashboardImageExportOptions defaultImageExportOptions;
        readonly DashboardExcelExportOptions defaultExcelExportOptions;

        /// <summary>
        /// Throws on a null configurator here, before any export runs, rather than later inside
        /// MakeParams.
        /// </summary>
        public WebDashboardExporter(DashboardConfigurator dashboardConfigurator) {
            Guard.ArgumentNotNull(dashboardConfigurator, "dashboardConfigurator");
            this.dashboardConfigurator = dashboardConfigurator;
        }

        /// <summary>
        /// Lets a derived class fix the default PDF, image and Excel options used by the overloads
        /// that take none; it chains to the public constructor so the null check runs first.
        /// </summary>
        protected WebDashboardExporter(DashboardConfigurator dashboardConfigurator, DashboardPdfExportOptions defaultPdfExportOptions, DashboardImageExportOptions defaultImageExportOptions, DashboardExcelExportOptions defaultExcelExportOptions)
            : this(dashboardConfigurator) {
            this.defaultPdfExportOptions = defaultPdfExportOptions;
            this.defaultImageExportOptions = defaultImageExportOptions;
            this.defaultExcelExportOptions = defaultExcelExportOptions;
        }

        public void ExportToPdf(string dashboardId, Stream stream) {
            ExportToPdf(dashboardId, stream, DefaultViewerSize);
        }

        /// <summary>
        /// Passes a null state, so MakeParams will ask the configurator's state service, if there
        /// is one, for the stored state.
        /// </summary>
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

        /// <summary>
        /// Every PDF overload ends here. The item name is null and the mode is EntireDashboard, so
        /// the whole dashboard is exported at the given size and padding.
        /// </summary>
        public void ExportToPdf(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding, DashboardState state, DashboardPdfExportOptions options) {
            ExportCore(stream, dashboardId, null, ExtendedExportFormat.Pdf, DashboardExportMode.EntireDashboard, dashboardSize, state, options, itemsPadding);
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
            ExportToImage(dashboardId, stream, dashboardSize, DefaultDashboardItemsPadding, state, defaultImageExportOptions);
        }

        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, DashboardState state, DashboardImageExportOptions options) {
            ExportToImage(dashboardId, stream, dashboardSize, DefaultDashboardItemsPadding, state, options);
        }

        public void ExportToImage(string dashboardId, Stream stream, Size dashboardSize, Padding itemsPadding, DashboardState state, DashboardImageExportOptions options) {
            ExportCore(stream, dashboardId, null, ExtendedExportFormat.Image, DashboardExportMode.EntireDashboard, dashboardSize, state, options, itemsPadding);
        }

        public void ExportToExcel(string dashboardId, Stream stream) {
            ExportToExcel(dashboardId, stream, null);
        }

        public void ExportToExcel(string dashboardId, Stream stream, DashboardState state) {
            ExportToExcel(dashboardId, stream, state, defaultExcelExportOptions);
        }

        /// <summary>
        /// Excel exports, whether of the whole dashboard or a single item, take no size or padding;
        /// ExportCore gets DefaultViewerSize and zero padding regardless.
        /// </summary>
        public void ExportToExcel(string dashboardId, Stream stream, DashboardState state, DashboardExcelExportOptions options) {
            ExportCore(stream, dashboardId, null, ExtendedExportFormat.Excel, DashboardExportMode.EntireDashboard, DefaultViewerSize, state, options, DefaultDashboardItemsPadding);
        }

        /// <summary>
        /// Item exports name one dashboard item and use SingleItem mode. The size given here is the
        /// item's size, and it defaults to 1920 by 1080.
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
            ExportCore(stream, dashboardId, dashboardItemName, ExtendedExportFormat.Pdf, DashboardExportMode.SingleItem, dashboardItemSize, state, options, DefaultDashboardItemsPadding);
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
            ExportCore(stream, dashboardId, dashboardItemName, ExtendedExportFormat.Image, DashboardExportMode.SingleItem, dashboardItemSize, state, options, DefaultDashboardItemsPadding);
        }

        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream) {
            ExportDashboardItemToExcel(dashboardId, dashboardItemName, stream, null);
        }

        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream, DashboardState state) {
            ExportDashboardItemToExcel(dashboardId, dashboardItemName, stream, state, defaultExcelExportOptions);
        }

        public void ExportDashboardItemToExcel(string dashboardId, string dashboardItemName, Stream stream, DashboardState state, DashboardExcelExportOptions options) {
            ExportCore(stream, dashboardId, dashboardItemName, ExtendedExportFormat.Excel, DashboardExportMode.SingleItem, DefaultViewerSize, state, options, DefaultDashboardItemsPadding);
        }

        /// <summary>
        /// Ignores both arguments and returns an empty printable component without loading the
        /// dashboard; the attribute points callers to GetPrintableControl.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("This method is obsolete. Use the GetPrintableControl(string dashboardId, string dashboardItemName) method instead. For more information, see the following BC article: https://support.vendor.example/bcid=t858339")]
        public IBasePrintable GetPrintableComponent(string dashboardId, string dashboardItemName) {
            return new EmptyPrintableComponent();
        }

        /// <summary>
        /// Builds parameters for image format and SingleItem mode at a fixed 1920 by 1080 size,
        /// with null state and options, so any stored state comes from the state service; no stream
        /// is attached.
        /// </summary>
        public XRControl GetPrintableControl(string dashboardId, string dashboardItemName) {
            DataService dataService = CreateDataService(dashboardConfigurator);
            ExportParams exportParams = MakeParams(dataService, dashboardId, dashboardItemName, ExtendedExportFormat.Image, DashboardExportMode.SingleItem, new Size(1920, 1080), null, null, DefaultDashboardItemsPadding);
            return dataService.GetPrintableControl(exportParams.Document, dashboardId, exportParams.ExportModels, exportParams.ExportArgs);
        }

        /// <summary>
        /// Shared end point of every export overload: builds a fresh data service and export
        /// parameters, then hands them to GetExportData, which receives the caller's stream through
        /// ExportArgs.
        /// </summary>
        void ExportCore(Stream stream, string dashboardId, string dashboardItemName, ExtendedExportFormat format, DashboardExportMode mode, Size viewerSize, DashboardState state, IDashboardExportOptions options, Padding itemsPadding) {
            DataService dataService = CreateDataService(dashboardConfigurator);
            ExportParams exportParams = MakeParams(dataService, dashboardId, dashboardItemName, format, mode, viewerSize, state, options, itemsPadding);
            // The stream is attached after MakeParams because MakeParams is also used by
            // GetPrintableControl, which has no stream.
            exportParams.ExportArgs.Stream = stream;
            dataService.GetExportData(exportParams.Document, dashboardId, exportParams.ExportModels, exportParams.ExportArgs);
        }

        /// <summary>
        /// Collects the loaded dashboard XML, the export model dictionary and the export arguments
        /// into one ExportParams, so both callers pass the same three values to the data service.
        /// </summary>
        ExportParams MakeParams(DataService dataService, string dashboardId, string dashboardItemName, ExtendedExportFormat format, DashboardExportMode mode, Size viewerSize, DashboardState state, IDashboardExportOptions options, Padding itemsPadding) {
            // Loads the dashboard through the storage service property that skips credentials
            // validation; the null check below turns a missing dashboard into an exception naming
            // the id.
            XDocument document = dashboardConfigurator.DashboardStorageServiceSkipCredentialsValidation.LoadDashboard(dashboardId);
            if(document == null)
                throw new Exception(string.Format("The \"{0}\" dashboard cannot be found.", dashboardId));
            // Starts empty. The same dictionary instance goes into CreateExportInfo and then into
            // ExportParams, so whatever CreateExportInfo stores in it reaches the data service.
            Dictionary<string, ExportModel> exportModels = new Dictionary<string, ExportModel>();
            // A state passed by the caller always wins. The state service is consulted only when
            // no state was given and the configurator has one, and it is queried with the id and
            // the loaded document.
            if(state == null && dashboardConfigurator.DashboardStateService != null)
                state = dashboardConfigurator.DashboardStateService.GetState(dashboardId, document);
            // Export info takes every request detail, with no print preview options and the
            // padding converted to its internal form. The exporter is the shared DashboardExporter
            // instance, and the URI resolver comes from the overridable factory method.
            ExportArgs exportArgs = new ExportArgs {
                ExportInfo = DashboardExportModelConfigurator.CreateExportInfo(
                    dataService,
                    document,
                    dashboardId,
                    dashboardItemName,
                    format,
                    mode,
                    viewerSize,
                    state,
                    options,
                    (DashboardPrintPreviewOptions)null,
                    exportModels,
                    itemsPadding.ToInternalPadding()),
                Exporter = DashboardExporter.Instance,
                UriResolver = CreateExportUriResolver()
            };
            return new ExportParams() { Document = document, ExportModels = exportModels, ExportArgs = exportArgs };
        }

        /// <summary>
        /// Derived exporters can override this to supply a different URI resolver; each MakeParams
        /// call asks for a new one.
        /// </summary>
        protected virtual IExportUriResolver CreateExportUriResolver() {
            return new ExportUriResolver();
        }
        /// <summary>
        /// Bundles the three results of MakeParams so ExportCore and GetPrintableControl can pass
        /// them on to the data service.
        /// </summary>
        class ExportParams {
            public XDocument Document { get; set; }
            public IDictionary<string, ExportModel> ExportModels { get; set; }
            public ExportArgs ExportArgs { get; set; }
        }
    }
}
