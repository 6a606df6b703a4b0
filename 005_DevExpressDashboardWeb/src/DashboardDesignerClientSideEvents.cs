/*
 * Keeps the old client-side events type as an empty subclass of DashboardControlClientSideEvents
 * that adds no members.
 */
using System;
namespace DevExpress.DashboardWeb {
    [Obsolete("The DashboardDesignerClientSideEvents class is obsolete now. Use DashboardControlClientSideEvents instead.")]
    public class DashboardDesignerClientSideEvents : DashboardControlClientSideEvents {
        public DashboardDesignerClientSideEvents() { }
    }
}
