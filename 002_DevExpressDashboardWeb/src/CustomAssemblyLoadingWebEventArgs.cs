/*
 * Adds the dashboard id to the common assembly-loading event arguments; the data source names,
 * context name, assembly path and initial allowLoading flag all pass straight to the base class,
 * which holds them.
 */
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public delegate void CustomAssemblyLoadingWebEventHandler(object sender, CustomAssemblyLoadingWebEventArgs customAssemblyLoading);
    public class CustomAssemblyLoadingWebEventArgs : DashboardCustomAssemblyLoadingEventArgs {
        public string DashboardId { get; private set; }
        public CustomAssemblyLoadingWebEventArgs(string dashboardId, string dataSourceName, string dataSourceComponentName, string contextName, string assemblyPath, bool allowLoading) 
            : base(dataSourceName, dataSourceComponentName, contextName, assemblyPath, allowLoading) { 
                DashboardId = dashboardId; 
        }
    }
}
