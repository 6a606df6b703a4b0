/*
 * Exposes a CustomExportEventArgs to web handlers. The report being exported and the per-item
 * lookups are all single calls forwarded to the wrapped arguments, keyed by dashboard item name.
 * The lookups cover printable controls, chart and gauge contexts, dashboard items and their
 * multidimensional data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.DashboardCommon;
using DevExpress.DashboardCommon.ViewerData;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.DashboardWeb
{
    public class CustomExportWebEventArgs : CustomExportBaseWebEventArgs
    {
        /// <summary>
        /// Keeps the wrapped arguments at their derived type. The base class stores the same object
        /// typed as CustomExportBaseEventArgs, which lacks Report and the item lookups used here.
        /// </summary>
        readonly CustomExportEventArgs innerArgs;
        public XtraReport Report { get { return innerArgs.Report; } }
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        [Obsolete("This property is obsolete. Use the GetPrintableControl(string dashboardItemName) and GetPrintableControls() methods instead. For more information, see the following BC article: https://support.example/bc/t858339")]
        public Dictionary<string, IBasePrintable> PrintableComponents { get { return innerArgs.PrintableComponents; } }

        /// <summary>
        /// The same innerArgs is handed to the base, so inherited and derived properties always
        /// read one object.
        /// </summary>
        internal CustomExportWebEventArgs(string dashboardId, CustomExportEventArgs innerArgs) : base(dashboardId, innerArgs)
        {
            this.innerArgs = innerArgs;
        }
        /// <summary>
        /// Returns whatever the wrapped arguments resolve for the name; no check or conversion is
        /// added here.
        /// </summary>
        public XRControl GetPrintableControl(string dashboardItemName)
        {
            return innerArgs.GetPrintableControl(dashboardItemName);
        }
        public Dictionary<string, XRControl> GetPrintableControls()
        {
            return innerArgs.GetPrintableControls();
        }
        public ChartContext GetChartContext(string dashboardItemName)
        {
            return innerArgs.GetChartContext(dashboardItemName);
        }
        public GaugeExportContext GetGaugeContext(string dashboardItemName)
        {
            return innerArgs.GetGaugeContext(dashboardItemName);
        }
        public DashboardItem GetDashboardItem(string dashboardItemName)
        {
            return innerArgs.GetDashboardItem(dashboardItemName);
        }
        public MultiDimensionalData GetItemData(string dashboardItemName)
        {
            return innerArgs.GetItemData(dashboardItemName);
        }
    }
}
