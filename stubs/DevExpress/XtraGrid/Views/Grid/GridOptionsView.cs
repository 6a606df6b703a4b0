// Stand-in for DevExpress (XtraGrid.Views.Grid): how a grid view is drawn.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowDetailButtons { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool ShowIndicator { get; set; } = true;
        public GridBestFitMode BestFitMode { get; set; }
    }
}
