// Stand-in for DevExpress (XtraGrid.Views.Base): asks for (or gives) the value of an unbound column in
// one row.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn Column, int ListSourceRowIndex, object Row, object Value, bool IsGetData)
        {
            this.Column = Column;
            this.ListSourceRowIndex = ListSourceRowIndex;
            this.Row = Row;
            this.Value = Value;
            this.IsGetData = IsGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }
}
