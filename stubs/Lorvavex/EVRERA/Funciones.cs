// Stand-in for the maker's framework (LORVAVEX.EVRERA): the F4 look-up. ayudaF4x_ shows the rows of a
// table in a dialog (the columns named in pairs: column, caption), filtered by what is typed, with the
// current value's row chosen; it gives back the row chosen, or null if the dialog is cancelled.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LORVAVEX.EVRERA
{
    public static class Funciones
    {
        public static DataRow ayudaF4x_(DataTable Table, string CurrentValue, string Title, params string[] ColumnsAndCaptions)
        {
            try
            {
                if (Table == null)
                    throw new Exception("No hay datos para la ayuda");
                using (var dialog = new Form())
                {
                    var view = new DataView(Table);
                    var filter = new TextBox { Dock = DockStyle.Top, Name = "FiltroTextBox" };
                    var grid = new DataGridView
                    {
                        Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AutoGenerateColumns = false, Name = "AyudaGrid",
                        SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
                    };
                    for (int i = 0; i + 1 < ColumnsAndCaptions.Length; i += 2)
                        if (Table.Columns.Contains(ColumnsAndCaptions[i]))
                            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = ColumnsAndCaptions[i], HeaderText = ColumnsAndCaptions[i + 1], Name = ColumnsAndCaptions[i] });
                    grid.DataSource = view;

                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                    var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                    var accept = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
                    buttons.Controls.Add(cancel);
                    buttons.Controls.Add(accept);

                    dialog.Text = Title;
                    dialog.Size = new Size(520, 420);
                    dialog.StartPosition = FormStartPosition.CenterParent;
                    dialog.AcceptButton = accept;
                    dialog.CancelButton = cancel;
                    dialog.Controls.Add(grid);
                    dialog.Controls.Add(filter);
                    dialog.Controls.Add(buttons);

                    string[] columns = Enumerable.Range(0, ColumnsAndCaptions.Length / 2).Select(i => ColumnsAndCaptions[2 * i]).Where(Table.Columns.Contains).ToArray();
                    filter.TextChanged += (sender, e) =>
                    {
                        string text = filter.Text.Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
                        view.RowFilter = string.IsNullOrEmpty(text) ? "" : string.Join(" OR ", columns.Select(column => string.Format("CONVERT([{0}], 'System.String') LIKE '%{1}%'", column, text)));
                    };
                    grid.CellDoubleClick += (sender, e) => { if (e.RowIndex >= 0) dialog.DialogResult = DialogResult.OK; };
                    dialog.Shown += (sender, e) =>
                    {
                        if (string.IsNullOrEmpty(CurrentValue) || columns.Length == 0)
                            return;
                        foreach (DataGridViewRow row in grid.Rows)
                            if (Convert.ToString(((DataRowView)row.DataBoundItem)[columns[0]]) == CurrentValue)
                            {
                                grid.CurrentCell = row.Cells[0];
                                break;
                            }
                    };

                    if (dialog.ShowDialog() != DialogResult.OK || grid.CurrentRow == null)
                        return null;
                    return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("ayudaF4x_: {0}", ex.Message));
            }
        }
    }
}
