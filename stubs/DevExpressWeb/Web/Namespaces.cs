// Stand-in for DevExpress.Web: namespaces the dashboard library imports without using a type of them here.
// Each holds an internal marker so that its using line compiles.
namespace DevExpress.Web.Localization
{
    internal static class NamespaceMarker
    {
    }
}
