/*
 * Adds the dashboard id to the custom assembly loading arguments. The data source names, context
 * name, assembly path and initial allowLoading flag go to the base constructor.
 */
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public class CustomAssemblyLoadingWebEventArgs : DashboardCustomAssemblyLoadingEventArgs {
        public string DashboardId { get; private set; }
        public CustomAssemblyLoadingWebEventArgs(string dashboardId, string dataSourceName, string dataSourceComponentName,
            string contextName, string assemblyPath, bool allowLoading) : base(dataSourceName, dataSourceComponentName, contextName, assemblyPath, allowLoading) {
            DashboardId = dashboardId;
        }
    }
}
