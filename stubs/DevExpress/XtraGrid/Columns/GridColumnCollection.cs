// Stand-in for DevExpress (XtraGrid.Columns): the columns of a grid view, by position, name or field.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string FieldName]
        {
            get { return ColumnByFieldName(FieldName) ?? Find(column => column.Name == FieldName); }
        }

        public GridColumn ColumnByFieldName(string FieldName)
        {
            return Find(column => column.FieldName == FieldName);
        }

        public GridColumn AddField(string FieldName)
        {
            var column = new GridColumn { FieldName = FieldName, Caption = FieldName, Name = "col" + FieldName };
            Add(column);
            return column;
        }
    }
}
