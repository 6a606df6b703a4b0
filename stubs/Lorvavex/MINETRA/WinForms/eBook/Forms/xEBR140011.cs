// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Forms): the report configuration
// screen: the reports defined on the platform (dbCONF_REPORTES of the system database) with their
// type and procedure.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class xEBR140011 : Form
    {
        private readonly DataGridView grid = new DataGridView();

        public xEBR140011()
        {
            Name = "xEBR140011";
            Text = "Configuración de Reportes";
            Size = new Size(760, 480);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Controls.Add(grid);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                string connection = GLOBAL.RequireConfig().SystemConnectionString;
                SqlHelper.ExecuteDatatable("CREATE TABLE IF NOT EXISTS dbCONF_REPORTES (ID INTEGER PRIMARY KEY AUTOINCREMENT, NOMBRE NVARCHAR(250) COLLATE NOCASE, DESCRIPCION NVARCHAR(500), TIPO INT DEFAULT 0, SQL_STATEMENT NVARCHAR, STORED_PROCEDURE NVARCHAR(250), ACTUALIZAR_CHK BIT DEFAULT 1)", connection, new object[0]);
                grid.DataSource = SqlHelper.ExecuteDatatable("SELECT ID, NOMBRE AS Nombre, DESCRIPCION AS Descripcion, TIPO AS Tipo, STORED_PROCEDURE AS Procedimiento FROM dbCONF_REPORTES ORDER BY NOMBRE", connection, new object[0]);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("xEBR140011_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
