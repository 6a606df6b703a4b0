/*
 * Forwards the obsolete bootstrapper's SessionState to DashboardBootstrapper.SessionState, so
 * reads and writes through either class act on the same static value.
 */
using System;
using System.Web.SessionState;
namespace DevExpress.DashboardWeb {
    [Obsolete("The DashboardDesignerBootstrapper class is obsolete now. Use DashboardBootstrapper instead.")]
    public static class DashboardDesignerBootstrapper {
        public static System.Web.SessionState.SessionStateBehavior SessionState {
            get { return DashboardBootstrapper.SessionState; }
            set { DashboardBootstrapper.SessionState = value; }
        }
    }
}
