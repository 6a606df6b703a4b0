// Stand-in for DevExpress: namespaces the dashboard web library imports without using a type of them. Each
// holds an internal marker so that its using line compiles.
namespace DevExpress.Data.Native { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Connection { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Data { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Design { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Localization { internal static class NamespaceMarker { } }
namespace DevExpress.DashboardCommon.ClientData { internal static class NamespaceMarker { } }
namespace DevExpress.DashboardCommon.Server { internal static class NamespaceMarker { } }
namespace DevExpress.DashboardService { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Native.ConnectionParameters { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Native.Web.DataContracts { internal static class NamespaceMarker { } }
namespace DevExpress.DataAccess.Sql.DataApi { internal static class NamespaceMarker { } }

// The types the library's Native/ReferenceInclude.cs names (typeof only), so that it refers to the
// assemblies they come from: empty here.
namespace DevExpress.Charts.Native { public class SeriesController { } }
namespace DevExpress.Xpo { public class XPView { } }
namespace DevExpress.XtraPrinting.Native { public class ExportOptionsLocalizer { } }
namespace DevExpress.XtraRichEdit.Localization { public class XtraRichEditLocalizer { } }
namespace DevExpress.Pdf.Localization { public class PdfCoreLocalizer { } }
