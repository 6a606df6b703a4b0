/*
 * Constructing an instance references five types from other libraries and discards the results, so
 * its only effect is that those types must be resolved at run time.
 */
using System.Web;
using DevExpress.Charts.Native;
using DevExpress.PivotGrid;
using DevExpress.Xpo;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.Pdf.Localization;

namespace DevExpress.DashboardWeb.Native {
	public class ReferenceInclude {
		public ReferenceInclude() {
			typeof(SeriesController).FullName.Contains("");
			typeof(XPView).FullName.Contains("");
			typeof(ExportOptionsLocalizer).FullName.Contains("");
			typeof(XtraRichEditLocalizer).FullName.Contains("");
			typeof(PdfCoreLocalizer).FullName.Contains("");
		}
	}
}
