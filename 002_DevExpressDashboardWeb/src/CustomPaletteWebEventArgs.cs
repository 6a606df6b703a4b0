/*
 * Adds a dashboard id to the common palette event args and forwards Palette in both directions, so
 * a handler's assignment is written straight into the wrapped inner args rather than into a copy
 * held here.
 */
using System;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public delegate void CustomPaletteWebEventHandler(object sender, CustomPaletteWebEventArgs e);
    public class CustomPaletteWebEventArgs : EventArgs {
        readonly CustomPaletteEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public DevExpress.DashboardCommon.DashboardPalette Palette {
            get { return innerArgs.Palette; }
            set {
                innerArgs.Palette = value;
            }
        }
        public CustomPaletteWebEventArgs(string dashboardId, CustomPaletteEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
    }
}
