/*
 * Keeps the older designer control as a subclass of ASPxDashboard whose only change is an override
 * of UseDashboardConfigurator with a default of true.
 */
using System;
using System.ComponentModel;
namespace DevExpress.DashboardWeb {
    [ToolboxItem(false)]
    [Obsolete("The ASPxDashboardDesigner control is obsolete now. Use the ASPxDashboard control instead.")]
    public class ASPxDashboardDesigner : ASPxDashboard {
        const bool DefaultUseDashboardConfigurator = true;
        [
        DefaultValue(true),
        DXDescription("DevExpress.DashboardWeb.ASPxDashboard,UseDashboardConfigurator"),
        Category("Behavior")
        ]
        public override bool UseDashboardConfigurator {
            // The getter and setter pass the same constant, so both agree on which value counts as
            // the default.
            get { return base.GetBoolProperty(PropertyUseDashboardConfigurator, DefaultUseDashboardConfigurator); }
            set { base.SetBoolProperty(PropertyUseDashboardConfigurator, DefaultUseDashboardConfigurator, value); }
        }
    }
}
