// Stand-in for DevExpress.Web: as in the real product, the dashboard's WebForms assembly sees this one's
// internal members (it overrides the protected internal IsCallBacksEnabled of ASPxWebClientUIControl).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DevExpress.Dashboard.Web")]
