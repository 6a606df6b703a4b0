/*
 * Abstract base for the web export event arguments that holds a wrapped CustomExportBaseEventArgs
 * and the dashboard id. Every other property reads through to the wrapped instance, so subclasses
 * only add members specific to their own wrapped type. Subclasses pass their more derived wrapped
 * arguments here while also keeping their own typed reference to the same object.
 */
using System;
using System.ComponentModel;
using DevExpress.DashboardCommon;
using DevExpress.XtraPrinting;

namespace DevExpress.DashboardWeb {
    public abstract class CustomExportBaseWebEventArgs : EventArgs {
        readonly CustomExportBaseEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public string ItemComponentName { get { return innerArgs.ItemComponentName; } }
        /// <summary>
        /// Hidden from editors and IntelliSense and marked obsolete, but it still reads through to
        /// the wrapped PdfOptions; ImageOptions below works the same way.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property is obsolete now. Use the PdfExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764")]
        public PdfExportOptions PdfOptions { get { return innerArgs.PdfOptions; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false), Obsolete("This property is obsolete now. Use the ImageExportOptions property instead. To learn more, see the following KB article: https://support.example/kb/T488764")]
        public ImageExportOptions ImageOptions { get { return innerArgs.ImageOptions; } }
        public DashboardExportMode ExportMode { get { return innerArgs.ExportMode; } }
        public DashboardExportAction ExportAction { get { return innerArgs.ExportAction; } }
        public DashboardPdfExportOptions PdfExportOptions { get { return innerArgs.PdfExportOptions; } }
        public DashboardImageExportOptions ImageExportOptions { get { return innerArgs.ImageExportOptions; } }

        protected CustomExportBaseWebEventArgs(string dashboardId, CustomExportBaseEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
    }
}
