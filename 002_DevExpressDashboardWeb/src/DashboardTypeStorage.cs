/*
 * Serves a fixed set of dashboards built from registered .NET types. Each registration creates one
 * instance of the type and stores it under an ID. Listing and loading read from that map, and both
 * editing entry points throw. The same stored instances receive the data-service callbacks, so a
 * request for a dashboard ID raises connection, parameter, filter and loading events on the object
 * registered under that ID. Registration must come before any lookup, because an unknown ID makes
 * GetDashboard throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DevExpress.Data.Filtering;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess;
using DevExpress.DataAccess.EntityFramework;
using DevExpress.DataAccess.Excel;
using DevExpress.DataAccess.Sql;

namespace DevExpress.DashboardWeb {
    public class DashboardTypeStorage : IEditableDashboardStorage, IServiceDataConnectionParametersProvider, IServiceCustomParametersProvider {

        /// <summary>
        /// Keyed by dashboard ID. Registering an ID that is already present replaces its record
        /// instead of adding a second one.
        /// </summary>
        Dictionary<string, DashboardRecord> dictionary = new Dictionary<string, DashboardRecord>();

        /// <summary>
        /// Pairs the live dashboard instance with the name shown in the dashboard list, which can
        /// differ from the ID key.
        /// </summary>
        class DashboardRecord {
            public Dashboard Dashboard { get; set; }
            public string DashboardName { get; set; }
        }

        public DashboardTypeStorage() {
        }

        public void RegisterDashboard(Type dashboardType) {
            // Uses the type's short name as the display name, so App.Reports.Sales is listed as
            // "Sales".
            RegisterDashboard(dashboardType, dashboardType.Name);
        }

        public void RegisterDashboard(Type dashboardType, string dashboardName) {
            // Derives the ID from the full type name with dots turned into hyphens, so
            // App.Reports.Sales gets the ID "App-Reports-Sales".
            RegisterDashboard(dashboardType, dashboardName, dashboardType.FullName.Replace(".", "-"));
        }

        public void RegisterDashboard(Type dashboardType, string dashboardName, string dashboardId) {
            // The dashboard is created here, once, through its parameterless constructor. The cast
            // throws InvalidCastException for a type that does not derive from Dashboard, and
            // every later load reuses this instance.
            this.dictionary[dashboardId] = new DashboardRecord() {
                Dashboard = (Dashboard)Activator.CreateInstance(dashboardType),
                DashboardName = dashboardName
            };
        }

        protected Dashboard GetDashboard(string id) {
            // The dictionary indexer throws KeyNotFoundException for an unregistered ID.
            return dictionary[id].Dashboard;
        }
        
        string IEditableDashboardStorage.AddDashboard(XDocument dashboard, string dashboardName)
        {
            throw new System.Exception("Design time dashboards can`t be changed");
        }

        System.Collections.Generic.IEnumerable<DashboardInfo> IDashboardStorage.GetAvailableDashboardsInfo()
        {
            // Yields one entry per registered ID, with the ID as key and the registration name as
            // display name.
            return dictionary.Select(kv => new DashboardInfo() { ID = kv.Key, Name = kv.Value.DashboardName});
        }

        System.Xml.Linq.XDocument IDashboardStorage.LoadDashboard(string dashboardID)
        {
            // Serializes the stored instance on every call instead of keeping XML, so the result
            // reflects the instance's current state.
            return GetDashboard(dashboardID).SaveToXDocument();
        }

        public void SaveDashboard(string dashboardID, System.Xml.Linq.XDocument dashboard)
        {
            throw new System.Exception("Design time dashboards can`t be changed");
        }

        DataConnectionParametersBase IServiceDataConnectionParametersProvider.RaiseConfigureDataConnection(string dashboardId, string connectionName, string dataSourceName, DataConnectionParametersBase parameters) {
            // Wraps the incoming parameters in event args so the dashboard's handlers can replace
            // them. Whatever the args hold after raising is returned.
            DashboardConfigureDataConnectionEventArgs ea = new DashboardConfigureDataConnectionEventArgs(connectionName, dataSourceName, parameters);
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseConfigureDataConnection(ea);
            }
            return ea.ConnectionParameters;
        }
        bool IServiceDataConnectionParametersProvider.RaiseCustomAssemblyLoading(string dashboardId, string dataSourceName, string dataSourceComponentName, DevExpress.DataAccess.EntityFramework.BeforeLoadCustomAssemblyEventArgs eventArgs) {
            // Seeds the args with the caller's AllowLoading flag, so the result stays at that
            // value unless a dashboard handler changes it.
            DashboardCustomAssemblyLoadingEventArgs ea = new DashboardCustomAssemblyLoadingEventArgs(dataSourceName, dataSourceComponentName, eventArgs.ContextName, eventArgs.AssemblyPath, eventArgs.AllowLoading);
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseCustomAssemblyLoading(ea);
            }
            return ea.AllowLoading;
        }
        object IServiceDataConnectionParametersProvider.RaiseDataLoading(string dashboardId, string dataSourceComponentName, string dataSourceName, IEnumerable<DevExpress.Data.IParameter> parameters) {
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                // Picks the first data source whose component name matches. If none matches,
                // dataSource is null and is still passed to RaiseDataLoading.
                IDashboardDataSource dataSource = dashboard.DataSources.FirstOrDefault(ds => ((IDashboardComponent)ds).ComponentName == dataSourceComponentName);
                return dashboard.RaiseDataLoading(dataSource, parameters);
            }
            return null;
        }
        DataConnectionParametersBase IServiceDataConnectionParametersProvider.RaiseHandleConnectionError(string dashboardId, string dataSourceName, ConnectionErrorEventArgs eventArgs) {
            // Handled and Cancel are copied in before raising and copied back afterward. This lets
            // a dashboard handler's decisions reach the caller's own event args, while the
            // returned parameters come from the wrapper.
            DashboardConnectionErrorEventArgs ea = new DashboardConnectionErrorEventArgs(eventArgs.ConnectionName, dataSourceName, eventArgs.ConnectionParameters, eventArgs.Exception, null) {
                Handled = eventArgs.Handled,
                Cancel = eventArgs.Cancel
            };

            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseConnectionError(ea);
                eventArgs.Handled = ea.Handled;
                eventArgs.Cancel = ea.Cancel;
            }
            return ea.ConnectionParameters;
        }
        void IServiceDataConnectionParametersProvider.RaiseValidateCustomSql(string dashboardId, ValidateDashboardCustomSqlQueryEventArgs args) {
            Dashboard dashboard = GetDashboard(args.DashboardId);
            if(dashboard != null) {
                dashboard.RaiseValidateCustomSqlQuery(args);
            }
        }
        List<DevExpress.Data.IParameter> IServiceCustomParametersProvider.CustomizeParameters(string dashboardId, List<DevExpress.Data.IParameter> parameters) {
            // Handlers may swap the parameter list held by the args, and the list present after
            // raising is returned.
            CustomParametersEventArgs ea = new CustomParametersEventArgs(parameters);
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseCustomParameters(ea);
            }
            return ea.Parameters;
        }

        CriteriaOperator IServiceDataConnectionParametersProvider.RaiseCustomFilterExpression(string dashboardId, CustomFilterExpressionEventArgs eventArgs) {
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseCustomFilterExpression(eventArgs);
            }
            return eventArgs.FilterExpression;
        }
        void IServiceDataConnectionParametersProvider.RaiseDataLoadingError(string dashboardId, DataLoadingErrorEventArgs eventArgs) {
            Dashboard dashboard = GetDashboard(dashboardId);
            if(dashboard != null) {
                dashboard.RaiseDataLoadingError(eventArgs);
            }
        }
        void IServiceDataConnectionParametersProvider.RaiseExcelDataSourceBeforeFill(string dashboardId, string dataSourceComponentName, string dataSourceName, BeforeFillEventArgs e) {
        }
    }
}
