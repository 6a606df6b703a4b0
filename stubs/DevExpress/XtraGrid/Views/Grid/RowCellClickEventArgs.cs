// Stand-in for DevExpress (XtraGrid.Views.Grid): the cell of a grid view that was clicked.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellClickEventArgs : EventArgs
    {
        public RowCellClickEventArgs(int RowHandle, GridColumn Column)
        {
            this.RowHandle = RowHandle;
            this.Column = Column;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}
