/*
 * Adapts a connection strings storage to the JSON connection interfaces used by the data source
 * wizard. Saving is the only supported operation: listing and containment checks throw
 * NotSupportedException, and lookup by name returns null. SaveConnection stores the connection's
 * JSON source as JsonSourceConnectionParameters in the wrapped storage.
 */
using System;
using System.Collections.Generic;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Web;
using DevExpress.DataAccess.Wizard.Services;

namespace DevExpress.DashboardWeb.Native {
    class DataSourceWizardJsonConnectionStorage : IDataSourceWizardJsonConnectionStorage, IJsonConnectionStorageService, IJsonDataConnectionProviderService {
        readonly IDataSourceWizardConnectionStringsStorage connectionStringsStorage;
        public DataSourceWizardJsonConnectionStorage(IDataSourceWizardConnectionStringsStorage connectionStringsStorage) {
            this.connectionStringsStorage = connectionStringsStorage;
        }
        /// <summary>
        /// The constructor accepts a null storage. This property reports that case, and
        /// SaveConnection then throws NotSupportedException.
        /// </summary>
        public bool CanSaveConnection {
            get { return connectionStringsStorage != null; }
        }
        public bool ContainsConnection(string connectionName) {
            throw new NotSupportedException();
        }
        public IEnumerable<JsonDataConnection> GetConnections() {
            throw new NotSupportedException();
        }
        public JsonDataConnection GetJsonDataConnection(string connectionName) {
            return null;
        }
        public void SaveConnection(string connectionName, JsonDataConnection dataConnection, bool saveCredentials) {
            if (connectionStringsStorage == null)
                throw new NotSupportedException();
            // Only the JSON source is copied into the parameters, and saveCredentials goes to the
            // storage unchanged.
            var connectionParameters = new JsonSourceConnectionParameters() {
                JsonSource = dataConnection.GetJsonSource()
            };
            connectionStringsStorage.SaveDataConnectionParameters(connectionName, connectionParameters, saveCredentials);
        }
    }
}
