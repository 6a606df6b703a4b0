/*
 * Defines three exceptions with fixed messages. Two are for data sources whose connection
 * parameters would reach the client as plain text, and they differ only in the word dashboard; the
 * third is for operations refused in restricted mode.
 */
using System;

namespace DevExpress.DashboardWeb {
	public class DataSourceUnsafeConnectionException : Exception {
		/// <summary>
		/// The message tells the caller to set DashboardConfigurator.PassCredentials to true to
		/// allow the parameters to be passed.
		/// </summary>
		public DataSourceUnsafeConnectionException(string dataSourceName) : base($"The {dataSourceName} data source has connection parameters that are passed to the client side as plain text. To allow passing connection parameters (for instance, user credentials), set the DashboardConfigurator.PassCredentials property to true. To learn how to protect confidential information, see https://support.example/Question/Details/T453795.") { }
	}
	public class DashboardUnsafeConnectionException : Exception {
		public DashboardUnsafeConnectionException(string dataSourceName) : base($"The {dataSourceName} dashboard data source has connection parameters that are passed to the client side as plain text. To allow passing connection parameters (for instance, user credentials), set the DashboardConfigurator.PassCredentials property to true. To learn how to protect confidential information, see https://support.example/Question/Details/T453795.") { }
	}
	public class DashboardRestrictedModeException : Exception {
		public DashboardRestrictedModeException() : base("Cannot perform this operation in the Restricted mode.") { }
	}
}
