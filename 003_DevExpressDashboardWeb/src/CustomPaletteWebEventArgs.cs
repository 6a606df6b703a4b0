/*
 * Pairs the dashboard id with a wrapped CustomPaletteEventArgs. Palette reads and writes through
 * to that wrapped object, so a palette assigned by a handler is stored there, not on this wrapper.
 */
using System;
using DevExpress.DashboardCommon;

namespace DevExpress.DashboardWeb {
    public class CustomPaletteWebEventArgs : EventArgs {
        readonly CustomPaletteEventArgs innerArgs;
        public string DashboardId { get; private set; }
        public DashboardPalette Palette {
            get { return innerArgs.Palette; }
            set { innerArgs.Palette = value; }
        }
        public CustomPaletteWebEventArgs(string dashboardId, CustomPaletteEventArgs innerArgs) {
            DashboardId = dashboardId;
            this.innerArgs = innerArgs;
        }
    }
}
