// Stand-in for DevExpress (XtraGrid.Views.Grid): how columns fit their contents.
namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridBestFitMode { Default, Fast, Full }
}
