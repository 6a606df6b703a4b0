/*
 * Holds one process-wide session state setting, Disabled unless code reassigns it.
 */
using System.Web.SessionState;

namespace DevExpress.DashboardWeb {
	public static class DashboardBootstrapper {
		public static SessionStateBehavior SessionState = SessionStateBehavior.Disabled;
	}
}
