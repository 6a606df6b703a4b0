/*
 * Connects the dashboard service to the SQL data source wizard. The adapter assembles a wizard
 * service context from the dashboard's connection, schema and validation providers. It then
 * forwards each wizard request to that service as a decoded query-string collection, and it can
 * also list known connections with their kind. The small classes below adapt dashboard providers
 * to the interfaces the wizard context expects.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using DevExpress.DashboardCommon.Native;
using DevExpress.DashboardCommon.Native.DashboardRestfulService;
using DevExpress.DataAccess.Native.Sql;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb.Native {
    /// <summary>
    /// Default creator; it adds nothing to the context it is given.
    /// </summary>
    public class DefaultSqlDataSourceWizardServiceCreator : ISqlDataSourceWizardServiceCreator {
        public SqlDataSourceWizardService CreateSqlDataSourceWizardService(SqlDataSourceWizardServiceContext context) {
            return new SqlDataSourceWizardService(context);
        }
    }
    
    public class DataSourceWizardAdapter : ISqlDataSourceLogger {
        readonly SqlDataSourceWizardService dataSourceService;
        readonly IDataSourceWizardConnectionStringsProvider connectionStringsProvider;
        readonly IJsonSerializer jsonSerializer;

        public DataSourceWizardAdapter(ISqlDataSourceWizardServiceCreator creator, IServiceDataConnectionParametersProvider dataConnectionService, IDBSchemaProviderEx DBSchemaProvider, 
            IDataSourceWizardConnectionStringsProvider connectionStringsProvider, IJsonSerializer jsonSerializer) {
            this.connectionStringsProvider = connectionStringsProvider;
            this.jsonSerializer = jsonSerializer;

            // The context is built once per adapter. The same events provider feeds both the
            // connection service and the custom SQL validator, and the adapter itself is the
            // logger.
            dataSourceService = creator.CreateSqlDataSourceWizardService(new SqlDataSourceWizardServiceContext() {
                DataSourceSerializer = new DataSourceSerializationService(null),
                DBSchemaProviderFactory = new DBSchemaProviderFactory(DBSchemaProvider),
                DataConnectionService = new DataSourceWizardConnectionParametersService(dataConnectionService),
                DataSourceWizardCustomizationService = new DashboardSqlDataSourceWizardCustomizationService(dataConnectionService),
                Logger = this
            });
        }

        /// <summary>
        /// Without a provider the result is an empty JSON array. Otherwise each description becomes
        /// an object with a name, a connection string and a connectionType of "Olap" or "Sql",
        /// found by looking the parameters up again by name.
        /// </summary>
        public string GetConnectionStrings() {
            if(connectionStringsProvider != null)
                return jsonSerializer.ObjectToJson(
                    connectionStringsProvider.GetConnectionDescriptions().Select(info =>
                        new { name = info.Key, connectionString = info.Value, connectionType = DataSourceHelper.IsOlapConnection(connectionStringsProvider.GetDataConnectionParameters(info.Key)) ? "Olap" : "Sql" }));
            return jsonSerializer.ObjectToJson(new object[0]);
        }
        
        /// <summary>
        /// Every request value must be a string. Each is URL-unescaped, e.g. "a%20b" becomes "a b",
        /// and added under its key; a non-string value fails the cast and a null one makes
        /// UnescapeDataString throw.
        /// </summary>
        public string Execute(string requestJson) {
            Hashtable argsHashtable = jsonSerializer.JsonToHashtable(requestJson);
            NameValueCollection queryString = new NameValueCollection();
            foreach(string key in argsHashtable.Keys)
                queryString.Add(key, Uri.UnescapeDataString((string)argsHashtable[key]));
            return dataSourceService.Execute(queryString);
        }
        
        /// <summary>
        /// Exceptions reported by the wizard service are discarded.
        /// </summary>
        void ISqlDataSourceLogger.LogException(Exception exception) {}
    }

    public class DataSourceWizardConnectionParametersService : IDataConnectionParametersService {
        IServiceDataConnectionParametersProvider dashboardParametersProvider;
        public DataSourceWizardConnectionParametersService(IServiceDataConnectionParametersProvider dashboardParametersProvider) {
            this.dashboardParametersProvider = dashboardParametersProvider;
        }
        DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase IDataConnectionParametersService.RaiseConfigureDataConnection(string connectionName, DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase connectionParameters) {
            // The wizard gives only a connection name and parameters, so null fills the other two
            // arguments.
            return dashboardParametersProvider.RaiseConfigureDataConnection(null, connectionName, null, connectionParameters);
        }

        DevExpress.DataAccess.ConnectionParameters.DataConnectionParametersBase IDataConnectionParametersService.RaiseHandleConnectionError(ConnectionErrorEventArgs args) {
            // Null fills the first two arguments; only the error args are forwarded.
            return dashboardParametersProvider.RaiseHandleConnectionError(null, null, args);
        }
    }

    public class DBSchemaProviderFactory : IDataSourceWizardDBSchemaProviderExFactory {
        IDBSchemaProviderEx DBSchemaProvider;
        public DBSchemaProviderFactory(IDBSchemaProviderEx provider) {
            // A null provider is rejected at construction, so Create never returns null; it
            // returns the same instance on every call.
            DevExpress.Utils.Guard.ArgumentNotNull(provider, "provider");
            DBSchemaProvider = provider;
        }
        public IDBSchemaProviderEx Create() {
            return DBSchemaProvider;
        }
    }
}
