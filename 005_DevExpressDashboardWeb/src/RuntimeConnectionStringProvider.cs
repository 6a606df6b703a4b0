/*
 * Supplies data source wizard connections from a name-to-parameters dictionary handed in by the
 * caller.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardWeb;
using DevExpress.DataAccess.Web;

namespace DevExpress.DashboardWeb {
	public class RuntimeConnectionStringProvider : IDataSourceWizardConnectionStringsProvider {
		public Dictionary<string, DataConnectionParametersBase> ConnectionParameters { get; set; }
		public RuntimeConnectionStringProvider(Dictionary<string, DataConnectionParametersBase> connectionParametres) {
			this.ConnectionParameters = connectionParametres;
		}
		public Dictionary<string, string> GetConnectionDescriptions() {
			// Each name serves as its own description; for example, key "Sales" maps to "Sales".
			return ConnectionParameters.Keys.ToDictionary(x => x, x => x);
		}
		public DataConnectionParametersBase GetDataConnectionParameters(string name) {
			// An unknown name makes the indexer throw KeyNotFoundException rather than return
			// null.
			return ConnectionParameters[name];
		}
	}
}
