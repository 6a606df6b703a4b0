/*
 * Holds data source XML in memory keyed by ID and exposes it read-only through the data source
 * storage interface.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace DevExpress.DashboardWeb {
	public class DataSourceInMemoryStorage : IDataSourceStorage {
		Dictionary<string, XDocument> dataSources = new Dictionary<string, XDocument>();
		public void RegisterDataSource(XElement rootElement) {
			// Each call gets a fresh GUID string as its ID.
			RegisterDataSource(Guid.NewGuid().ToString(), rootElement);
		}
		public void RegisterDataSource(XDocument document) {
			RegisterDataSource(Guid.NewGuid().ToString(), document);
		}
		public void RegisterDataSource(string dataSourceId, XElement rootElement) {
			RegisterDataSource(dataSourceId, new XDocument(rootElement));
		}
		public void RegisterDataSource(string dataSourceId, XDocument document) {
			// Registering an existing ID replaces its document.
			dataSources[dataSourceId] = document;
		}
		IEnumerable<string> IDataSourceStorage.GetDataSourcesID() {
			return dataSources.Keys;
		}
		XDocument IDataSourceStorage.GetDataSource(string dataSourceID) {
			// The indexer throws KeyNotFoundException for an unknown ID.
			return dataSources[dataSourceID];
		}
	}
}
