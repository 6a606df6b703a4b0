// Stand-in for the maker's framework (LORVAVEX.MINETRA.WinForms.eBook.Forms): the report configuration
// screen (option CR). It lists the reports defined on the platform (CLS_ReportBAL: dbCONF_REPORTES of the
// system database) and edits the chosen one, or a new one: name, description, type (stored procedure,
// query or SQL), its statement or procedure, whether CHK updates it, and its questions (the parameters
// asked before it runs, dbCONF_VARIABLESX); "Guardar" saves it through CLS_ReportBAL.Save, which keeps a
// query or SQL report as the procedure RPT_<Id>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.WinForms.eBook.Forms
{
    public class xEBR140011 : Form
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly TextBox nameBox = new TextBox { Name = "NombreTextBox" };
        private readonly TextBox descriptionBox = new TextBox { Name = "DescripcionTextBox" };
        private readonly ComboBox typeBox = new ComboBox { Name = "TipoComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox procedureBox = new TextBox { Name = "ProcedimientoTextBox" };
        private readonly CheckBox chkBox = new CheckBox { Name = "ActualizarChkCheckBox", Text = "Actualizar por CHK" };
        private readonly TextBox sqlBox = new TextBox { Name = "SQLTextBox", Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        private readonly DataGridView questionsGrid = new DataGridView { Name = "PreguntasGrid" };
        private readonly Button newButton = new Button { Name = "NuevoButton", Text = "Nuevo" };
        private readonly Button saveButton = new Button { Name = "GuardarButton", Text = "Guardar" };
        private readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill };
        private BindingList<CLS_ReportQuestionInfo> questions = new BindingList<CLS_ReportQuestionInfo>();
        private int reportId;
        private bool loading;

        public xEBR140011()
        {
            Name = "xEBR140011";
            Text = "Configuración de Reportes";
            Size = new Size(900, 560);

            grid.Name = "ReportesGrid";
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.SelectionChanged += (sender, e) => ShowSelected();

            foreach (CLS_ReportInfo.eReportType type in Enum.GetValues(typeof(CLS_ReportInfo.eReportType)))
                typeBox.Items.Add(type);

            questionsGrid.AutoGenerateColumns = false;
            questionsGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            questionsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FilterName", HeaderText = "Parámetro" });
            questionsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FilterPrompt", HeaderText = "Pregunta" });
            questionsGrid.Columns.Add(new DataGridViewComboBoxColumn { DataPropertyName = "FieldType", HeaderText = "Tipo", DataSource = new[] { "TEXTO", "NUMERO", "FECHA", "SINO" } });
            questionsGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "CompareOperator", HeaderText = "Operador" });
            questionsGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Obligatorio", HeaderText = "Obligatorio" });

            var fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 8, Padding = new Padding(6) };
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            AddField(fields, "Nombre:", nameBox);
            AddField(fields, "Descripción:", descriptionBox);
            AddField(fields, "Tipo:", typeBox);
            AddField(fields, "Procedimiento:", procedureBox);
            AddField(fields, "", chkBox);
            AddField(fields, "Consulta SQL:", sqlBox, 120);
            AddField(fields, "Preguntas:", questionsGrid, 140);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            buttons.Controls.Add(saveButton);
            buttons.Controls.Add(newButton);
            AddField(fields, "", buttons, 36);
            newButton.Click += (sender, e) => NewReport();
            saveButton.Click += (sender, e) => SaveReport();

            split.Panel1.Controls.Add(grid);
            split.Panel2.Controls.Add(fields);
            Controls.Add(split);
        }

        private static void AddField(TableLayoutPanel Panel, string Caption, Control Editor, int Height = 28)
        {
            Editor.Dock = DockStyle.Fill;
            Panel.RowStyles.Add(new RowStyle(SizeType.Absolute, Height));
            Panel.Controls.Add(new Label { Text = Caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight });
            Panel.Controls.Add(Editor);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // The editing side keeps 500 pixels; the list takes the rest.
                split.SplitterDistance = Math.Max(150, split.Width - 500);
                LoadReports(0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("xEBR140011_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// La lista de reportes, con el indicado seleccionado (o el primero).
        /// </summary>
        private void LoadReports(int SelectId)
        {
            try
            {
                loading = true;
                DataTable reports = new CLS_ReportBAL().GetReports();
                grid.DataSource = reports;
                foreach (string hidden in new[] { "ACTUALIZAR_CHK" })
                    if (grid.Columns.Contains(hidden))
                        grid.Columns[hidden].Visible = false;
                loading = false;
                foreach (DataGridViewRow row in grid.Rows)
                    if (Convert.ToInt32(((DataRowView)row.DataBoundItem)["ID"]) == SelectId)
                        grid.CurrentCell = row.Cells[0];
                ShowSelected();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("LoadReports: {0}", ex.Message));
            }
            finally
            {
                loading = false;
            }
        }

        private void ShowSelected()
        {
            try
            {
                if (loading)
                    return;
                if (grid.CurrentRow == null)
                {
                    NewReport();
                    return;
                }
                var bal = new CLS_ReportBAL();
                CLS_ReportInfo report = bal.GetReport(Convert.ToInt32(((DataRowView)grid.CurrentRow.DataBoundItem)["ID"]));
                if (report == null)
                    return;
                reportId = report.Id;
                nameBox.Text = report.Name;
                descriptionBox.Text = report.Description;
                typeBox.SelectedItem = report.ReportType;
                procedureBox.Text = report.StoredProcedure ?? "";
                sqlBox.Text = report.SQLStatement ?? "";
                chkBox.Checked = report.ActualizarPorChk;
                questions = new BindingList<CLS_ReportQuestionInfo>(bal.GetReportVariables(report.Id));
                questionsGrid.DataSource = questions;
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("ShowSelected: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void NewReport()
        {
            reportId = 0;
            nameBox.Text = "";
            descriptionBox.Text = "";
            typeBox.SelectedItem = CLS_ReportInfo.eReportType.Query;
            procedureBox.Text = "";
            sqlBox.Text = "";
            chkBox.Checked = true;
            questions = new BindingList<CLS_ReportQuestionInfo>();
            questionsGrid.DataSource = questions;
        }

        private void SaveReport()
        {
            try
            {
                questionsGrid.EndEdit();
                if (string.IsNullOrWhiteSpace(nameBox.Text))
                {
                    MessageBox.Show("El nombre del reporte es requerido.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var type = (CLS_ReportInfo.eReportType)(typeBox.SelectedItem ?? CLS_ReportInfo.eReportType.Query);
                if (type == CLS_ReportInfo.eReportType.StoredProcedure ? string.IsNullOrWhiteSpace(procedureBox.Text) : string.IsNullOrWhiteSpace(sqlBox.Text))
                {
                    MessageBox.Show(type == CLS_ReportInfo.eReportType.StoredProcedure ? "El procedimiento del reporte es requerido." : "La consulta del reporte es requerida.",
                        "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                var report = new CLS_ReportInfo
                {
                    Id = reportId, Name = nameBox.Text.Trim(), Description = descriptionBox.Text.Trim(), ReportType = type,
                    SQLStatement = type == CLS_ReportInfo.eReportType.StoredProcedure ? null : sqlBox.Text,
                    StoredProcedure = type == CLS_ReportInfo.eReportType.StoredProcedure ? procedureBox.Text.Trim() : null,
                    ActualizarPorChk = chkBox.Checked
                };
                int id = new CLS_ReportBAL().Save(report, questions.Where(q => !string.IsNullOrWhiteSpace(q.FilterName)).ToList());
                MessageBox.Show("Reporte guardado correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                LoadReports(id);
            }
            catch (Exception ex)
            {
                MessageBox.Show(String.Format("SaveReport: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
