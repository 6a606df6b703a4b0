// Stand-in for DevExpress (XtraGrid.Views.Base): a view made of columns. A row handle is the row's
// place on screen; the focused row is the grid's current row. Values are read and written through
// the row object of the data source (a DataRowView's field, or a property of a list item); the
// values of unbound columns come from CustomUnboundColumnData, or are kept by the view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class ColumnView : BaseView
    {
        private readonly Dictionary<Tuple<object, GridColumn>, object> unboundValues = new Dictionary<Tuple<object, GridColumn>, object>();
        private bool filling;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridColumnSortInfoCollection SortInfo { get; } = new GridColumnSortInfoCollection();

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>
        /// Raised with empty arguments on every change of the grid's current cell, including a move
        /// to another column of the same row; DevExpress raises it only when the focused row
        /// changes, and passes the previous and new row handles.
        /// </summary>
        public event EventHandler FocusedRowChanged;

        private DataGridView Grid { get { return GridControl?.Grid; } }

        #region Presentacion
        /// <summary>
        /// Si se pueden editar las celdas (segun las opciones de la vista).
        /// </summary>
        protected abstract bool Editable { get; }
        protected abstract bool AutoWidth { get; }
        protected abstract bool MultiSelect { get; }

        internal override void Bind()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            int focused = grid.CurrentRow?.Index ?? -1;
            grid.SuspendLayout();
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = false;
            grid.MultiSelect = MultiSelect;
            grid.AutoSizeColumnsMode = AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            // A column is shown only when Visible is true, whatever its VisibleIndex; in
            // DevExpress, setting VisibleIndex to zero or more also makes a column visible.
            // GroupIndex is never read, so rows are never grouped, unlike DevExpress.
            foreach (GridColumn column in Columns.Where(column => column.Visible).OrderBy(column => column.VisibleIndex))
                grid.Columns.Add(CreateGridColumn(column));
            grid.DataBindingComplete -= FillUnbound;
            grid.DataBindingComplete += FillUnbound;
            grid.CurrentCellDirtyStateChanged -= CommitCheck;
            grid.CurrentCellDirtyStateChanged += CommitCheck;
            grid.CellValueChanged -= GridCellValueChanged;
            grid.CellValueChanged += GridCellValueChanged;
            grid.CurrentCellChanged -= GridCurrentCellChanged;
            grid.CurrentCellChanged += GridCurrentCellChanged;
            grid.CellClick -= GridCellClick;
            grid.CellClick += GridCellClick;
            grid.CellFormatting -= GridCellFormatting;
            grid.CellFormatting += GridCellFormatting;
            IList list = GridControl.BoundList;
            // Sorting is applied only when the bound list is a DataView, and only from SortInfo.
            // Other lists keep their source order, and a column's own SortOrder is never read,
            // whereas DevExpress sorts any data source and also honours a column's SortOrder.
            if (list != null && SortInfo.Count > 0 && list is DataView view)
                view.Sort = string.Join(", ", SortInfo.Where(sort => view.Table.Columns.Contains(sort.Column.FieldName))
                    .Select(sort => "[" + sort.Column.FieldName + "]" + (sort.SortOrder == Data.ColumnSortOrder.Descending ? " DESC" : "")));
            grid.DataSource = list;
            grid.ResumeLayout();
            FillUnbound(grid, null);
            if (focused >= 0 && focused < grid.Rows.Count)
                FocusedRowHandle = focused;
        }

        private DataGridViewColumn CreateGridColumn(GridColumn Column)
        {
            DataGridViewColumn view;
            if (Column.ColumnEdit is RepositoryItemCheckEdit check)
                view = new DataGridViewCheckBoxColumn { CellTemplate = new CheckCell(), TrueValue = check.ValueChecked, FalseValue = check.ValueUnchecked };
            else if (Column.ColumnEdit is RepositoryItemLookUpEdit lookUp)
                view = new DataGridViewComboBoxColumn
                {
                    DataSource = lookUp.DataSource is IListSource source ? source.GetList() : lookUp.DataSource,
                    DisplayMember = lookUp.DisplayMember,
                    ValueMember = lookUp.ValueMember,
                    DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing
                };
            else
                view = new DataGridViewTextBoxColumn();
            view.Name = Column.Name ?? Column.FieldName;
            view.HeaderText = Column.GetCaption();
            view.Tag = Column;
            if (!IsUnbound(Column))
                view.DataPropertyName = Column.FieldName;
            view.ReadOnly = !Editable || Column.OptionsColumn.ReadOnly || !Column.OptionsColumn.AllowEdit;
            view.DefaultCellStyle.Format = Column.DisplayFormat.NetFormat;
            if (!AutoWidth)
                view.Width = Column.Width > 0 ? Column.Width : 100;
            else
                view.MinimumWidth = Column.Width > 0 ? Math.Min(Column.Width, 40) : 30;
            return view;
        }

        /// <summary>
        /// Una celda de casilla que da a la tabla un bool: marcada si su valor es el ValueChecked del editor
        /// comparado por valor (el libro da 1 como Decimal o Int64 y el diseñador pone 1D); Mono dibuja la
        /// marca solo de un valor bool.
        /// </summary>
        private class CheckCell : DataGridViewCheckBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                object value = base.GetValue(rowIndex);
                if (value == null || value is bool)
                    return value;
                return value is ValueType && TrueValue is ValueType ? Convert.ToDecimal(value) == Convert.ToDecimal(TrueValue) : Equals(value, TrueValue);
            }
        }

        private void FillUnbound(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView grid = Grid;
            if (grid == null)
                return;
            filling = true;
            try
            {
                foreach (DataGridViewColumn view in grid.Columns)
                {
                    var column = view.Tag as GridColumn;
                    if (column == null || !IsUnbound(column))
                        continue;
                    foreach (DataGridViewRow row in grid.Rows)
                        row.Cells[view.Index].Value = GetUnboundValue(row.Index, column);
                }
            }
            finally
            {
                filling = false;
            }
        }

        /// <summary>
        /// A column with UnboundType whose FieldName is a field of the data source shows that field, as in
        /// DevExpress; only a column that names no field is unbound.
        /// </summary>
        private bool IsUnbound(GridColumn Column)
        {
            if (!Column.IsUnbound)
                return false;
            IList list = GridControl?.BoundList;
            if (list is ITypedList typed)
                return typed.GetItemProperties(null).Find(Column.FieldName, true) == null;
            Type item = list == null ? null : list.GetType().IsGenericType ? list.GetType().GetGenericArguments()[0] : list.Count > 0 ? list[0]?.GetType() : null;
            return item == null || TypeDescriptor.GetProperties(item).Find(Column.FieldName, true) == null;
        }

        /// <summary>
        /// The text of a cell as DevExpress shows it: a look-up column shows the DisplayMember of the row
        /// whose ValueMember is the cell's value; a display format applies only to values of its kind (a
        /// date format to dates, a number format to numbers); any other value shows as its text.
        /// </summary>
        private void GridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView grid = Grid;
            if (grid == null || e.RowIndex < 0 || e.ColumnIndex < 0 || e.Value == null || e.Value == DBNull.Value)
                return;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            if (column == null)
                return;
            if (column.ColumnEdit is RepositoryItemLookUpEdit lookUp)
            {
                IList items = lookUp.DataSource is IListSource source ? source.GetList() : lookUp.DataSource as IList;
                if (items == null || string.IsNullOrEmpty(lookUp.ValueMember))
                    return;
                foreach (object item in items)
                {
                    PropertyDescriptorCollection properties = item is ICustomTypeDescriptor custom ? custom.GetProperties() : TypeDescriptor.GetProperties(item);
                    object value = properties.Find(lookUp.ValueMember, true)?.GetValue(item);
                    if (value != null && string.Equals(Convert.ToString(value), Convert.ToString(e.Value is Enum ? Convert.ToInt32(e.Value) : e.Value)))
                    {
                        e.Value = Convert.ToString(properties.Find(lookUp.DisplayMember, true)?.GetValue(item));
                        e.FormattingApplied = true;
                        return;
                    }
                }
                return;
            }
            bool fits = column.DisplayFormat.FormatType == Utils.FormatType.DateTime ? e.Value is DateTime
                : column.DisplayFormat.FormatType == Utils.FormatType.Numeric ? !(e.Value is Enum) && e.Value is IConvertible && !(e.Value is string) && !(e.Value is bool) && !(e.Value is DateTime)
                : !(e.Value is Enum);
            if (!fits && !string.IsNullOrEmpty(e.CellStyle.Format) && !(e.Value is bool))
            {
                e.Value = e.Value.ToString();
                e.FormattingApplied = true;
            }
        }

        private void CommitCheck(object sender, EventArgs e)
        {
            DataGridView grid = Grid;
            if (grid != null && grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void GridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView grid = Grid;
            var column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
            object value = grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (column != null && IsUnbound(column))
                SetUnboundValue(e.RowIndex, column, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(e.RowIndex, column, value));
        }

        private void GridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                OnRowCellClick(e.RowIndex, Grid.Columns[e.ColumnIndex].Tag as GridColumn);
        }

        /// <summary>
        /// Se hizo clic en una celda.
        /// </summary>
        protected virtual void OnRowCellClick(int RowHandle, GridColumn Column)
        {
        }

        private void GridCurrentCellChanged(object sender, EventArgs e)
        {
            FocusedRowChanged?.Invoke(this, EventArgs.Empty);
        }
        #endregion

        #region Renglones
        public int RowCount { get { return Grid?.Rows.Count ?? 0; } }

        public bool IsValidRowHandle(int RowHandle)
        {
            return RowHandle >= 0 && RowHandle < RowCount;
        }

        public int FocusedRowHandle
        {
            get { return Grid?.CurrentRow?.Index ?? GridControl.InvalidRowHandle; }
            set
            {
                DataGridView grid = Grid;
                if (grid == null)
                    return;
                if (!IsValidRowHandle(value))
                {
                    grid.CurrentCell = null;
                    return;
                }
                DataGridViewCell cell = grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (cell != null)
                    grid.CurrentCell = cell;
                grid.ClearSelection();
                grid.Rows[value].Selected = true;
            }
        }

        public void FocusInvalidRow()
        {
            FocusedRowHandle = GridControl.InvalidRowHandle;
        }

        public object GetRow(int RowHandle)
        {
            return IsValidRowHandle(RowHandle) ? Grid.Rows[RowHandle].DataBoundItem : null;
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public DataRow GetDataRow(int RowHandle)
        {
            return (GetRow(RowHandle) as DataRowView)?.Row;
        }

        public DataRow GetFocusedDataRow()
        {
            return GetDataRow(FocusedRowHandle);
        }

        public int GetDataSourceRowIndex(int RowHandle)
        {
            object row = GetRow(RowHandle);
            if (row == null)
                return -1;
            IList list = GridControl.BoundList;
            if (row is DataRowView rowView)
                return rowView.Row.Table.Rows.IndexOf(rowView.Row);
            return list?.IndexOf(row) ?? -1;
        }

        public int GetFocusedDataSourceRowIndex()
        {
            return GetDataSourceRowIndex(FocusedRowHandle);
        }

        public int GetRowHandle(int DataSourceIndex)
        {
            for (int handle = 0; handle < RowCount; handle++)
                if (GetDataSourceRowIndex(handle) == DataSourceIndex)
                    return handle;
            return GridControl.InvalidRowHandle;
        }

        public int[] GetSelectedRows()
        {
            DataGridView grid = Grid;
            if (grid == null)
                return new int[0];
            int[] selected = grid.SelectedRows.Cast<DataGridViewRow>().Select(row => row.Index).OrderBy(index => index).ToArray();
            if (selected.Length == 0 && IsValidRowHandle(FocusedRowHandle))
                selected = new[] { FocusedRowHandle };
            return selected;
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }

        public void DeleteRow(int RowHandle)
        {
            object row = GetRow(RowHandle);
            if (row == null)
                return;
            if (row is DataRowView rowView)
                rowView.Delete();
            else
            {
                IList list = GridControl.BoundList;
                if (list != null && !list.IsFixedSize && !list.IsReadOnly)
                    list.Remove(row);
            }
            RefreshData();
        }

        public void DeleteSelectedRows()
        {
            object[] rows = GetSelectedRows().Select(GetRow).ToArray();
            foreach (object row in rows)
            {
                if (row is DataRowView rowView)
                    rowView.Delete();
                else if (GridControl.BoundList is IList list && !list.IsFixedSize && !list.IsReadOnly)
                    list.Remove(row);
            }
            RefreshData();
        }
        #endregion

        #region Celdas
        public object GetRowCellValue(int RowHandle, GridColumn Column)
        {
            if (Column == null)
                return null;
            if (IsUnbound(Column))
                return GetUnboundValue(RowHandle, Column);
            return GetRowCellValue(RowHandle, Column.FieldName);
        }

        public object GetRowCellValue(int RowHandle, string FieldName)
        {
            GridColumn column = Columns.ColumnByFieldName(FieldName);
            if (column != null && IsUnbound(column))
                return GetUnboundValue(RowHandle, column);
            object row = GetRow(RowHandle);
            if (row == null)
                return null;
            if (row is DataRowView rowView)
                return rowView.Row.Table.Columns.Contains(FieldName) ? rowView[FieldName] : null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(FieldName, true);
            return property?.GetValue(row);
        }

        public object GetFocusedRowCellValue(GridColumn Column)
        {
            return GetRowCellValue(FocusedRowHandle, Column);
        }

        public object GetFocusedRowCellValue(string FieldName)
        {
            return GetRowCellValue(FocusedRowHandle, FieldName);
        }

        public void SetRowCellValue(int RowHandle, GridColumn Column, object Value)
        {
            if (Column == null)
                return;
            if (IsUnbound(Column))
            {
                SetUnboundValue(RowHandle, Column, Value);
                FillUnbound(Grid, null);
            }
            else
                SetRowCellValue(RowHandle, Column.FieldName, Value);
        }

        public void SetRowCellValue(int RowHandle, string FieldName, object Value)
        {
            GridColumn column = Columns.ColumnByFieldName(FieldName);
            if (column != null && IsUnbound(column))
            {
                SetRowCellValue(RowHandle, column, Value);
                return;
            }
            object row = GetRow(RowHandle);
            if (row == null)
                return;
            if (row is DataRowView rowView)
                rowView[FieldName] = Value ?? DBNull.Value;
            else
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(FieldName, true);
                if (property != null && !property.IsReadOnly)
                    property.SetValue(row, Value == null || Value == DBNull.Value || property.PropertyType.IsInstanceOfType(Value) ? Value : Convert.ChangeType(Value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
            }
            Grid?.InvalidateRow(RowHandle);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(RowHandle, column, Value));
        }

        public void SetFocusedRowCellValue(string FieldName, object Value)
        {
            SetRowCellValue(FocusedRowHandle, FieldName, Value);
        }

        private object GetUnboundValue(int RowHandle, GridColumn Column)
        {
            object row = GetRow(RowHandle);
            if (row == null)
                return null;
            object key = row is DataRowView rowView ? rowView.Row : row;
            object value;
            unboundValues.TryGetValue(Tuple.Create(key, Column), out value);
            var args = new CustomColumnDataEventArgs(Column, GetDataSourceRowIndex(RowHandle), row, value, true);
            CustomUnboundColumnData?.Invoke(this, args);
            return args.Value;
        }

        private void SetUnboundValue(int RowHandle, GridColumn Column, object Value)
        {
            object row = GetRow(RowHandle);
            if (row == null)
                return;
            object key = row is DataRowView rowView ? rowView.Row : row;
            unboundValues[Tuple.Create(key, Column)] = Value;
            CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(Column, GetDataSourceRowIndex(RowHandle), row, Value, false));
        }
        #endregion
    }
}
