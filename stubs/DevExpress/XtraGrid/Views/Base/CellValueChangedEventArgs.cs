// Stand-in for DevExpress (XtraGrid.Views.Base): a cell whose value changed.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int RowHandle, GridColumn Column, object Value)
        {
            this.RowHandle = RowHandle;
            this.Column = Column;
            this.Value = Value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
}
