/*
 * Keeps the obsolete grouped export settings working by handing each per-item option object
 * references to the control's PDF and image options. PdfExportOptions and ImageExportOptions must
 * be assigned before InitializeExportOptions runs, because each option object receives the value
 * those properties hold at that moment. Assigning them later does not reach objects already built.
 * ExcelExportOptions is stored, but no option object here receives it, and the public option
 * properties change only when InitializeExportOptions builds a new set.
 */
using System;
using System.ComponentModel;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    /// <summary>
    /// The obsolete export settings of ASPxDashboard. Each option object forwards what is set on it to
    /// the PDF and image options linked by InitializeExportOptions, which are the control's own.
    /// </summary>
    [Obsolete("The DashboardExportOptions class is obsolete now. Use the DashboardPdfExportOptions, DashboardImageExportOptions and DashboardExcelExportOptions classes instead.")]
    public class DashboardExportOptions {
        /// <summary>
        /// Null until the owner assigns it; InitializeExportOptions passes on whatever these hold,
        /// including null.
        /// </summary>
        internal DashboardPdfExportOptions PdfExportOptions { get; set; }
        internal DashboardImageExportOptions ImageExportOptions { get; set; }
        internal DashboardExcelExportOptions ExcelExportOptions { get; set; }
        /// <summary>
        /// NotifyParentProperty lets the designer report a change to a nested setting as a change
        /// to this parent property.
        /// </summary>
        [NotifyParentProperty(true)]
        public ChartExportOptions ChartExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public GridExportOptions GridExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public PivotExportOptions PivotExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public PieExportOptions PieExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public CardExportOptions CardExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public GaugeExportOptions GaugeExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public MapExportOptions MapExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public TreemapExportOptions TreemapExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public RangeFilterExportOptions RangeFilterExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public ImageFormatExportOptions ImageFormatExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public DocumentContentExportOptions DocumentContentExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public DashboardItemExportOptions DashboardItemExportOptions { get; private set; }
        [NotifyParentProperty(true)]
        public ExportFontInfo FontInfo { get; private set; }
        /// <summary>
        /// Builds the option objects and links them to the PDF and image options set before the call.
        /// </summary>
        internal void InitializeExportOptions() {
            // The per-item options receive only the PDF options, and ImageFormatExportOptions
            // receives only the image options. Document content, item and font settings receive
            // both.
            ChartExportOptions = new ChartExportOptions() { PdfExportOptions = PdfExportOptions };
            GridExportOptions = new GridExportOptions() { PdfExportOptions = PdfExportOptions };
            PivotExportOptions = new PivotExportOptions() { PdfExportOptions = PdfExportOptions };
            PieExportOptions = new PieExportOptions() { PdfExportOptions = PdfExportOptions };
            CardExportOptions = new CardExportOptions() { PdfExportOptions = PdfExportOptions };
            GaugeExportOptions = new GaugeExportOptions() { PdfExportOptions = PdfExportOptions };
            MapExportOptions = new MapExportOptions() { PdfExportOptions = PdfExportOptions };
            TreemapExportOptions = new TreemapExportOptions() { PdfExportOptions = PdfExportOptions };
            RangeFilterExportOptions = new RangeFilterExportOptions() { PdfExportOptions = PdfExportOptions };
            ImageFormatExportOptions = new ImageFormatExportOptions() { ImageExportOptions = ImageExportOptions };
            DocumentContentExportOptions = new DocumentContentExportOptions() { PdfExportOptions = PdfExportOptions, ImageExportOptions = ImageExportOptions };
            // This also takes the DocumentContentExportOptions built on the line above, so keep
            // this order. Moved earlier, it would get null on a first call or the previous
            // instance on a later call.
            DashboardItemExportOptions = new DashboardItemExportOptions(DocumentContentExportOptions) { PdfExportOptions = PdfExportOptions, ImageExportOptions = ImageExportOptions };
            // Each call builds fresh objects, so references obtained before a repeat call keep
            // pointing at the old ones.
            FontInfo = new ExportFontInfo() { PdfExportOptions = PdfExportOptions, ImageExportOptions = ImageExportOptions };
        }
    }
}
