/*
 * Wraps a BeforeExportDocumentEventArgs and adds the dashboard id. The export action and option
 * properties read straight through to the wrapped arguments, and both HideItem overloads forward
 * to it, so every change made through this object lands on the wrapped instance.
 */
using System;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public class BeforeExportDocumentWebEventArgs : EventArgs {
        readonly BeforeExportDocumentEventArgs innerArgs;

        public string DashboardId { get; private set; }
        public DashboardExportAction ExportAction { get { return innerArgs.ExportAction; } }
        public DashboardImageExportOptions ImageExportOptions { get { return innerArgs.ImageExportOptions; } }
        public DashboardPdfExportOptions PdfExportOptions { get { return innerArgs.PdfExportOptions; } }
        public DashboardExcelExportOptions ExcelExportOptions { get { return innerArgs.ExcelExportOptions; } }

        /// <summary>
        /// Internal, so only this assembly builds the wrapper. innerArgs is not checked, so a null
        /// value fails with NullReferenceException on first member access.
        /// </summary>
        internal BeforeExportDocumentWebEventArgs(string dashboardId, BeforeExportDocumentEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }

        public void HideItem(string itemComponentName) {
            innerArgs.HideItem(itemComponentName);
        }
        public void HideItem(Predicate<DashboardItem> match) {
            innerArgs.HideItem(match);
        }
    }
}
