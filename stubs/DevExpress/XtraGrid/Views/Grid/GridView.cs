// Stand-in for DevExpress (XtraGrid.Views.Grid): the table view of a grid: its columns side by side,
// one row per item of the data source. Grouping and detail levels are kept but not drawn: the rows are
// shown flat.
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridView() { }

        public GridView(GridControl Owner)
        {
            GridControl = Owner;
        }

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public int GroupCount { get; set; }
        public string GroupPanelText { get; set; }
        public string ChildGridLevelName { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int LevelIndent { get; set; }
        public bool SynchronizeClones { get; set; } = true;

        protected override bool Editable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }
        protected override bool AutoWidth { get { return OptionsView.ColumnAutoWidth; } }
        protected override bool MultiSelect { get { return OptionsSelection.MultiSelect; } }

        public event RowCellClickEventHandler RowCellClick;

        protected override void OnRowCellClick(int RowHandle, GridColumn Column)
        {
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(RowHandle, Column));
        }

        public void ExpandAllGroups() { }
        public void CollapseAllGroups() { }
        public void BestFitColumns() { }
    }
}
