// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.Common): the progress window of a book
// verification: it shows the rows of the progress table (what was created, checked or failed) as the
// work fills it.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LORVAVEX.MINETRA.WinForms.Common
{
    public class xFrmProgress : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly DataTable progress;
        private readonly ProgressBar bar = new ProgressBar { Name = "ProgressBar", Dock = DockStyle.Bottom, Minimum = 0, Maximum = 100 };

        public xFrmProgress(DataTable ProgressTable)
        {
            progress = ProgressTable;
            Text = "Verificación de tablas";
            Size = new Size(600, 360);
            StartPosition = FormStartPosition.CenterScreen;
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.DataSource = progress;
            Controls.Add(grid);
            Controls.Add(bar);
            if (progress != null)
                progress.RowChanged += Progress_RowChanged;
        }

        private void Progress_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (IsDisposed || !IsHandleCreated)
                return;
            if (e.Action == DataRowAction.Add && progress.Columns.Contains("Porcentaje") && e.Row["Porcentaje"] != DBNull.Value)
                bar.Value = Math.Max(0, Math.Min(100, Convert.ToInt32(e.Row["Porcentaje"])));
            if (grid.RowCount > 0)
                grid.FirstDisplayedScrollingRowIndex = grid.RowCount - 1;
            Application.DoEvents();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && progress != null)
                progress.RowChanged -= Progress_RowChanged;
            base.Dispose(disposing);
        }
    }
}
