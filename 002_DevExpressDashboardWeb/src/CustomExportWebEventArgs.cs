/*
 * Wraps the export event arguments of the common dashboard library in web-facing types that add a
 * dashboard id. Each wrapper keeps the inner args object it was built from and forwards reads,
 * writes and calls to it, so whatever a handler changes lands in that inner object. The abstract
 * base forwards the members shared by both export events. CustomExportWebEventArgs adds the
 * report, CustomizeExportDocumentWebEventArgs adds the output stream and Excel options, and
 * BeforeExportDocumentWebEventArgs only forwards item hiding.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.DashboardWeb {
    public delegate void BeforeExportDocumentWebEventHandler(object sender, BeforeExportDocumentWebEventArgs e);
    public delegate void CustomExportWebEventHandler(object sender, CustomExportWebEventArgs e);
    public delegate void CustomizeExportDocumentWebEventHandler(object sender, CustomizeExportDocumentWebEventArgs e);

    public abstract class CustomExportBaseWebEventArgs : EventArgs {
        /// <summary>
        /// Shared inner arguments; each derived class also keeps its own typed reference to this
        /// same object so it can reach members the base type lacks.
        /// </summary>
        readonly DevExpress.DashboardCommon.CustomExportBaseEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public string ItemComponentName { get { return innerArgs.ItemComponentName; } }
        /// <summary>
        /// Marked obsolete and hidden from editors and designers, but it still forwards to the
        /// inner args.
        /// </summary>
        [Obsolete("This property is obsolete now. Use the PdfExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public PdfExportOptions PdfOptions {
            get { return innerArgs.PdfOptions; }
        }
        [Obsolete("This property is obsolete now. Use the ImageExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public ImageExportOptions ImageOptions {
            get { return innerArgs.ImageOptions; }
        }
        public DevExpress.DashboardCommon.DashboardExportMode ExportMode {
            get { return innerArgs.ExportMode; }
        }
        public DevExpress.DashboardCommon.DashboardExportAction ExportAction {
            get { return innerArgs.ExportAction; }
        }
        public DevExpress.DashboardCommon.DashboardPdfExportOptions PdfExportOptions {
            get { return innerArgs.PdfExportOptions; }
        }
        public DevExpress.DashboardCommon.DashboardImageExportOptions ImageExportOptions {
            get { return innerArgs.ImageExportOptions; }
        }
        protected CustomExportBaseWebEventArgs(string dashboardId, DevExpress.DashboardCommon.CustomExportBaseEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
    }
    /// <summary>
    /// Not derived from the export base: before export it only offers item hiding, and both
    /// overloads hand the request to the inner args.
    /// </summary>
    public class BeforeExportDocumentWebEventArgs : EventArgs {
        readonly DevExpress.DashboardCommon.BeforeExportDocumentEventArgs innerArgs;
        public string DashboardId { get; private set; }
        internal BeforeExportDocumentWebEventArgs(string dashboardId, DevExpress.DashboardCommon.BeforeExportDocumentEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
        /// <summary>
        /// Hides by component name; what an unknown name does is decided by the inner args.
        /// </summary>
        public void HideItem(string itemComponentName) {
            innerArgs.HideItem(itemComponentName);
        }
        public void HideItem(Predicate<DevExpress.DashboardCommon.DashboardItem> match) {
            innerArgs.HideItem(match);
        }
    }
    public class CustomExportWebEventArgs : CustomExportBaseWebEventArgs {
        /// <summary>
        /// Typed copy of the reference the base also holds, needed to reach Report.
        /// </summary>
        readonly DevExpress.DashboardCommon.CustomExportEventArgs innerArgs;
        public XtraReport Report { get { return innerArgs.Report; } }
        internal CustomExportWebEventArgs(string dashboardId, DevExpress.DashboardCommon.CustomExportEventArgs innerArgs) :
            base(dashboardId, innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
    public class CustomizeExportDocumentWebEventArgs : CustomExportBaseWebEventArgs {
        readonly DevExpress.DashboardCommon.CustomizeExportDocumentEventArgs innerArgs;
        public System.IO.Stream Stream {
            get {
                return innerArgs.Stream;
            }
            set {
                // Null is rejected here, before it reaches the inner args, so a handler cannot
                // clear the stream; the exception names the Stream property.
                if(value == null)
                    throw new ArgumentNullException("Stream");
                innerArgs.Stream = value;
            }
        }
        [Obsolete("This property is obsolete now. Use the ExcelExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764"), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public DevExpress.DashboardCommon.ExcelExportOptions ExcelOptions {
            get { return innerArgs.ExcelOptions; }
        }
        public DevExpress.DashboardCommon.DashboardExcelExportOptions ExcelExportOptions {
            get { return innerArgs.ExcelExportOptions; }
        }
        internal CustomizeExportDocumentWebEventArgs(string dashboardId, DevExpress.DashboardCommon.CustomizeExportDocumentEventArgs innerArgs) :
            base(dashboardId, innerArgs) {
            this.innerArgs = innerArgs;
        }
    }
}
