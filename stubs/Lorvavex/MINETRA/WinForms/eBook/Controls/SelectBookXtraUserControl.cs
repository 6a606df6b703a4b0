// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Controls): the list of books to
// choose from (OriginalDatatable), filtered by what is typed; a double click on one raises
// SelectBookDoubleClick with that book's row in SelectedBook.
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace LORVAVEX.MINETRA.WinForms.eBook.Controls
{
    public class SelectBookXtraUserControl : XtraUserControl
    {
        public delegate void SelectBookDoubleClickEventHandler(object sender, EventArgs e);

        private readonly TextBox filter = new TextBox { Dock = DockStyle.Top, Name = "FiltroTextBox" };
        private readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Name = "BooksGrid"
        };
        private DataTable originalDatatable;
        private DataView view;

        public SelectBookXtraUserControl()
        {
            Controls.Add(grid);
            Controls.Add(filter);
            filter.TextChanged += (sender, e) => ApplyFilter();
            grid.CellDoubleClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    SelectBookDoubleClick?.Invoke(this, EventArgs.Empty);
            };
        }

        public event SelectBookDoubleClickEventHandler SelectBookDoubleClick;

        public DataTable OriginalDatatable
        {
            get { return originalDatatable; }
            set
            {
                originalDatatable = value;
                view = value == null ? null : new DataView(value);
                grid.DataSource = view;
                ApplyFilter();
            }
        }

        /// <summary>
        /// El renglon del book elegido, o null.
        /// </summary>
        public DataRow SelectedBook
        {
            get { return (grid.CurrentRow?.DataBoundItem as DataRowView)?.Row; }
        }

        private void ApplyFilter()
        {
            if (view == null)
                return;
            string text = filter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            view.RowFilter = string.IsNullOrEmpty(text) ? "" : string.Join(" OR ", originalDatatable.Columns.Cast<DataColumn>()
                .Select(column => string.Format("CONVERT([{0}], 'System.String') LIKE '%{1}%'", column.ColumnName, text)));
        }
    }
}
