/*
 * Defines event-argument types that each extend an event-args base class from the dashboard
 * libraries with a DashboardId string. Every constructor passes its other arguments unchanged to
 * the base constructor and then stores the id. The id has a private setter, so handlers can read
 * it but not replace it. The constructors are internal, so only code in the same assembly creates
 * these objects.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.DataAccess;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
	public class DashboardLoadingEventArgs : EventArgs {
		public string DashboardId { get; private set; }
		/// <summary>
		/// DashboardXml and DashboardType have public setters, unlike DashboardId, so a handler can
		/// fill them in after construction; both start unset.
		/// </summary>
		public string DashboardXml { get; set; }
		public Type DashboardType { get; set; }
		internal DashboardLoadingEventArgs(string dashboardId) {
			DashboardId = dashboardId;
		}
	}
	public class DataLoadingWebEventArgs : DataLoadingEventArgs {
		public string DashboardId { get; private set; }
		internal DataLoadingWebEventArgs(string dashboardId, string dataSourceComponentName, string dataSourceName, IEnumerable<IParameter> parameters) : base(dataSourceComponentName, dataSourceName, parameters) {
			DashboardId = dashboardId;
		}
	}
	public class ConfigureDataConnectionWebEventArgs : DashboardConfigureDataConnectionEventArgs {
		public string DashboardId { get; private set; }
		internal ConfigureDataConnectionWebEventArgs(string dashboardId, string connectionName, string dataSourceName, DataConnectionParametersBase connectionParameters) : base(connectionName, dataSourceName, connectionParameters) {
			DashboardId = dashboardId;
		}
	}
	public class CustomFilterExpressionWebEventArgs : CustomFilterExpressionEventArgs {
		public string DashboardId { get; private set; }
		internal CustomFilterExpressionWebEventArgs(string dashboardId, string dataSourceComponentName, string dataSourceName, string tableName) : base(dataSourceComponentName, dataSourceName, tableName) {
			DashboardId = dashboardId;
		}
	}
	public class CustomParametersWebEventArgs : CustomParametersEventArgs {
		public string DashboardId { get; private set; }
		internal CustomParametersWebEventArgs(string dashboardId, IEnumerable<IParameter> parameters) : base(parameters) {
			DashboardId = dashboardId;
		}
	}
}
