// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.Common): adds to a grid view a first
// column of check boxes to select rows; a click on it checks or unchecks the row. The selected rows
// are given in the order they were checked; a new data source of the grid clears them.
using System.Collections.Generic;
using System.Data;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    public class GridCheckBoxRowSelector
    {
        private readonly GridView view;
        private readonly GridColumn column;
        private readonly List<object> selected = new List<object>();

        public GridCheckBoxRowSelector(GridView View)
        {
            view = View;
            column = new GridColumn
            {
                Name = "CheckMarkSelection",
                FieldName = "CheckMarkSelection",
                Caption = "Sel.",
                UnboundType = UnboundColumnType.Boolean,
                ColumnEdit = new RepositoryItemCheckEdit(),
                Visible = true,
                VisibleIndex = -1,
                Width = 40
            };
            column.OptionsColumn.AllowEdit = false;
            view.Columns.Add(column);
            view.CustomUnboundColumnData += (sender, e) =>
            {
                if (e.Column != column)
                    return;
                object key = Key(e.Row);
                if (e.IsGetData)
                    e.Value = selected.Contains(key);
            };
            view.RowCellClick += (sender, e) =>
            {
                if (e.Column == column)
                    Select(e.RowHandle, !IsRowSelected(e.RowHandle));
            };
            // Una nueva fuente de datos descarta la seleccion.
            view.DataSourceChanged += (sender, e) => ClearSelection();
            view.RefreshData();
        }

        public int SelectedCount { get { return selected.Count; } }

        private static object Key(object Row)
        {
            return Row is DataRowView rowView ? rowView.Row : Row;
        }

        /// <summary>
        /// El renglon de la fuente de datos (un DataRowView si es una tabla) del seleccionado numero Index.
        /// </summary>
        public object GetSelectedRow(int Index)
        {
            object key = selected[Index];
            for (int handle = 0; handle < view.RowCount; handle++)
                if (Equals(Key(view.GetRow(handle)), key))
                    return view.GetRow(handle);
            return key;
        }

        public int GetSelectedHandler(int Index)
        {
            object key = selected[Index];
            for (int handle = 0; handle < view.RowCount; handle++)
                if (Equals(Key(view.GetRow(handle)), key))
                    return handle;
            return GridControl.InvalidRowHandle;
        }

        public bool IsRowSelected(int RowHandle)
        {
            return selected.Contains(Key(view.GetRow(RowHandle)));
        }

        public void Select(int RowHandle, bool Selected)
        {
            object key = Key(view.GetRow(RowHandle));
            if (key == null)
                return;
            if (Selected && !selected.Contains(key))
                selected.Add(key);
            else if (!Selected)
                selected.Remove(key);
            view.SetRowCellValue(RowHandle, column, Selected);
        }

        public void ClearSelection()
        {
            selected.Clear();
            view.RefreshData();
        }
    }
}
