/*
 * Runs a wizard that defines a variable either from a query saved as a stored procedure or, for
 * the immediate frequency, from a trigger on a related table. It then saves the variable, its
 * procedure or trigger, and its entry in the variables XML. Load prepares the book and field
 * tables and either defaults a new variable or binds an existing one; NextClick and PrevClick then
 * route between pages by frequency and by whether the query is generated. For a generated query
 * the page commits build shared state in order: the master and complementary books, then
 * FromClause from their relations, then WhereClause from the filters, then dtFields, which
 * BuildQuery turns into the SQL on the query page. On the query path that text is previewed
 * against the project's connection, its returned fields fill VariableInfo.Campos and the
 * identifier list, and FinishClick hands everything to SaveVariable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.eBook.Controls;
using TellMeCore;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP250010: Asistente de configuración de variables (procedimiento almacenado o consulta). Sus páginas
    /// (xTMP250010.Designer.cs): datos generales, conexión a proyectos, books, relaciones, filtros, campos,
    /// vista previa de la consulta, vista previa de los resultados, frecuencia inmediata, frecuencia por
    /// solicitud y campo identificador. Al finalizar crea o actualiza la variable y su procedimiento
    /// almacenado (o, para la frecuencia inmediata, el disparador de la tabla relacionada).
    /// </summary>
    public partial class xTMP250010 : eBookGeneralRibbonForm
    {
        #region Propiedades

        /// <summary>
        /// Chooses between creating and editing. Load defaults a new variable when true and binds
        /// VariableInfo to the pages when false. SaveVariable uses it to choose between adding and
        /// updating the XML entry, and to decide whether to look for an existing trigger.
        /// </summary>
        public bool IsNew { get; set; } = true;
        /// <summary>
        /// Supplied by the caller when editing; Load creates an empty one if none was given.
        /// SaveVariable writes the page values back into this same object, including the Id
        /// returned by the save.
        /// </summary>
        public CLS_VariableInfo VariableInfo { get; set; }

        #endregion

        #region Variables

        /// <summary>
        /// Created in Load, so any method that reads books, fields, procedures or triggers through
        /// it must run after Load.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Books del sistema (ayuda de books): DES_BLOQ, NOM_LARGO, TAB_ENC, ModuleName.
        /// </summary>
        private DataTable dtBooks;
        /// <summary>
        /// Book maestro y books complementarios elegidos: cve_bloq (posicion), des_bloq, tab_enc.
        /// </summary>
        private DataTable dtMasterBook;
        /// <summary>
        /// Same columns as dtMasterBook, both made by NewBookTable. A book's row position here sets
        /// its alias in the query: the first row is T1, the second T2, and so on.
        /// </summary>
        private DataTable dtComplementaryBooks;
        /// <summary>
        /// Campos que regresara la consulta: NOMBLOQUE, TABLA, CAMPO, ALIAS, ORDEN.
        /// </summary>
        private DataTable dtFields;
        /// <summary>
        /// Set by the relations page commit and read by BuildQuery; it stays empty until that page
        /// has been committed.
        /// </summary>
        private string FromClause = "";
        /// <summary>
        /// Set by the filters page commit. It is left empty when the filters are not valid, and the
        /// query then filters on nothing beyond live records.
        /// </summary>
        private string WhereClause = "";

        #endregion

        #region Controles

        /// <summary>
        /// Controls created by InitializeComponent; the handlers below navigate between the wizard
        /// pages and bind the grids, trees and lists declared here.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraWizard.WizardControl variableWizardControl;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraWizard.WizardPage generalDataVariablePage;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraEditors.TimeEdit horaTimeEdit;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit nombreTextEdit;
        private DevExpress.XtraEditors.TextEdit descripcionTextEdit;
        private DevExpress.XtraEditors.ComboBoxEdit frecuenciaComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit diaComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit chkUseScript;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem diaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem horaLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem chkLayout;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraLayout.LayoutControl layoutControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraWizard.WizardPage sqlQueryBookSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.GroupControl GroupControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraTreeList.TreeList ComplementaryTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IdComplementaryTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn BookCaomplementaryTreeListColumn;
        private DevExpress.XtraTreeList.TreeList MasterBookTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn IdTreeListColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn BookTreeListColumn;
        private DevExpress.XtraEditors.SimpleButton DeleteBookSimpleButton;
        private DevExpress.XtraEditors.SimpleButton AddBookSimpleButton;
        private DevExpress.XtraEditors.SimpleButton MasterBookSimpleButton;
        private SelectBookXtraUserControl SelectBookXtraUserControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraWizard.WizardPage sqlQueryBookRelationsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl6;
        private DevExpress.XtraEditors.GroupControl FilterGroupControl;
        private BookRelationsXtraUserControl BookRelationsXtraUserControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraWizard.WizardPage sqlQueryFieldRelationsWizardPage;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.GroupControl GroupControl2;
        private DevExpress.XtraEditors.SplitContainerControl FilterSplitContainerControl;
        private BuildFiltersXtraUserControl BuildFiltersXtraUserControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraWizard.WizardPage sqlQueryFieldsToReturnSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl7;
        private DevExpress.XtraEditors.GroupControl GroupControl3;
        private DevExpress.XtraEditors.SplitContainerControl FieldSelectionSplitContainerControl;
        private DevExpress.XtraGrid.GridControl FieldsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView FieldsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn FilterBloquGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterCampoGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterAliasGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn FilterOrdenGridColumn;
        private DevExpress.XtraEditors.PanelControl PanelControl1;
        private DevExpress.XtraEditors.SimpleButton DeleteFormulationSimpleButton;
        private DevExpress.XtraEditors.SimpleButton DownSimpleButton;
        private DevExpress.XtraEditors.SimpleButton UpSimpleButton;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraWizard.WizardPage sqlQueryGeneratedWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl8;
        private DevExpress.XtraLayout.LayoutControl layoutControl9;
        private DevExpress.XtraEditors.XtraScrollableControl GraficoXtraScrollableControl;
        private DevExpress.XtraEditors.MemoEdit sqlQueryMemoEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraWizard.WizardPage sqlQueryPreviewWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl10;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.GroupControl GroupControl5;
        private DevExpress.XtraGrid.GridControl PreviewGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView PreviewGridView;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        private DevExpress.XtraWizard.WizardPage frequencySettingsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl12;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ComboBoxEdit systemComboBoxEdit;
        private DevExpress.XtraEditors.ButtonEdit relatedTableButtonEdit;
        private DevExpress.XtraEditors.ComboBoxEdit fireEventComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        private DevExpress.XtraWizard.WizardPage gridFieldsWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl13;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraGrid.GridControl fieldsRequestGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn NogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn AliasgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn NotificaciongridColumn;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraWizard.WizardPage identifierFieldSelectionWizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.ComboBoxEdit cbxCampoIdentificador;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        private DevExpress.XtraWizard.WizardPage ProyectwizardPage;
        private DevExpress.XtraLayout.LayoutControl layoutControl15;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SimpleButton SearchsimpleButton;
        private DevExpress.XtraEditors.TextEdit LicensetextEdit;
        private DevExpress.XtraEditors.ButtonEdit ProyectbuttonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private DevExpress.XtraLayout.LayoutControlItem LicenselayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem SearchlayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private ReportsDataSet ReportDataSet1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.SplitterItem splitterItem2;

        #endregion

        public xTMP250010()
        {
            // Builds every control and page; the data tables and VariableBAL are only created
            // later, in Load.
            InitializeComponent();
        }

        #region Metodos

        /// <summary>
        /// Frecuencia elegida: los elementos del combo son los nombres de CLS_VariableInfo.Frecuencia en
        /// orden, de modo que el valor es el indice + 1.
        /// </summary>
        CLS_VariableInfo.Frecuencia SelectedFrecuency()
        {
            // Example: index 0 gives value 1, the first frequency. With nothing selected the index
            // is -1 and the cast gives 0.
            return (CLS_VariableInfo.Frecuencia)(frecuenciaComboBoxEdit.SelectedIndex + 1);
        }

        /// <summary>
        /// Los dias que aplican a la frecuencia: semanal, los dias de la semana; mensual, inicio, mitad o fin
        /// de mes; las demas, ninguno (No aplica). La hora aplica a la frecuencia diaria, semanal y mensual.
        /// </summary>
        void SetDayAndHour()
        {
            try
            {
                var Frecuencia = SelectedFrecuency();
                // The list is rebuilt on each call, so a day chosen under another frequency is
                // dropped.
                diaComboBoxEdit.Properties.Items.Clear();
                switch (Frecuencia)
                {
                    case CLS_VariableInfo.Frecuencia.Semanal:
                        diaComboBoxEdit.Properties.Items.AddRange(new object[] { "Lunes", "Martes", "Miercoles", "Jueves", "Viernes", "Sabado", "Domingo" });
                        break;
                    case CLS_VariableInfo.Frecuencia.Mensual:
                        diaComboBoxEdit.Properties.Items.AddRange(new object[] { "InicioMes", "MitadMes", "FinMes" });
                        break;
                    default:
                        diaComboBoxEdit.Properties.Items.Add("NoAplica");
                        break;
                }
                // Selecting the first item means the day check in ValidateGeneralData passes once
                // this has run. For other frequencies the single NoAplica item is selected but the
                // combo is disabled, and SaveVariable then stores NoAplica.
                diaComboBoxEdit.SelectedIndex = 0;
                diaComboBoxEdit.Enabled = Frecuencia == CLS_VariableInfo.Frecuencia.Semanal || Frecuencia == CLS_VariableInfo.Frecuencia.Mensual;
                // Any other frequency gets no hour, and SaveVariable stores 0 for a disabled hour.
                horaTimeEdit.Enabled = Frecuencia == CLS_VariableInfo.Frecuencia.Diario || Frecuencia == CLS_VariableInfo.Frecuencia.Semanal || Frecuencia == CLS_VariableInfo.Frecuencia.Mensual;
                // A variable fed by a trigger has no query to generate.
                chkUseScript.Enabled = Frecuencia != CLS_VariableInfo.Frecuencia.Inmediata;
            }
            catch (Exception ex) { throw new Exception(string.Format("SetDayAndHour: {0}", ex.Message)); }
        }

        /// <summary>
        /// Llena las paginas con la variable que se edita.
        /// </summary>
        void VariableDataBinding()
        {
            try
            {
                nombreTextEdit.Text = VariableInfo.Name;
                descripcionTextEdit.Text = VariableInfo.Description;
                // A frequency of 0 or less leaves the combo unselected; SetDayAndHour then sees
                // index -1 and offers only NoAplica.
                if (VariableInfo.Frecuency > 0)
                    frecuenciaComboBoxEdit.SelectedIndex = (int)VariableInfo.Frecuency - 1;
                // Must follow the frequency selection, so the day list matches the frequency
                // before the saved day is put back into it.
                SetDayAndHour();
                // The saved day name has to be one of the names just listed for the frequency,
                // because SaveVariable later parses this text back into the Dias enum.
                if (VariableInfo.Day != CLS_VariableInfo.Dias.NoAplica)
                    diaComboBoxEdit.Text = VariableInfo.Day.ToString();
                // Hour keeps the minutes as its decimals: 14.3 is 14:30 and 9.05 is 9:05.
                int Hora = (int)VariableInfo.Hour;
                int Minutos = (int)Math.Round((VariableInfo.Hour - Hora) * 100);
                // A saved hour of 0 shows as midnight.
                horaTimeEdit.Time = DateTime.Today.AddHours(Hora).AddMinutes(Minutos);
                // Project 0 is shown as an empty box, which ProjectConnectionString and
                // SaveVariable both read as project 0.
                ProyectbuttonEdit.Text = VariableInfo.IdProject > 0 ? VariableInfo.IdProject.ToString() : "";

                if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                {
                    relatedTableButtonEdit.Text = VariableInfo.RelatedBook;
                    // Delete maps to index 2, Update to 1 and anything else to Insert at 0, the
                    // same order SaveVariable reads back.
                    fireEventComboBoxEdit.SelectedIndex = VariableInfo.EventoDelete ? 2 : VariableInfo.EventoUpdate ? 1 : 0;
                }
                else if (!string.IsNullOrEmpty(VariableInfo.StoreProcedure))
                {
                    // The query is the body of the variable's procedure, between its code marks.
                    sqlQueryMemoEdit.Text = VariableBAL.GetProcedure(VariableInfo.StoreProcedure);
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("VariableDataBinding: {0}", ex.Message)); }
        }

        /// <summary>
        /// Regresa false despues de decir que dato general falta.
        /// </summary>
        bool ValidateGeneralData()
        {
            try
            {
                // The checks run in screen order and stop at the first gap, so only one message
                // shows per attempt; whitespace-only text counts as missing.
                if (string.IsNullOrWhiteSpace(nombreTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Nombre", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(descripcionTextEdit.Text))
                {
                    MessageBox.Show("Falta completar el campo Descripción", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (frecuenciaComboBoxEdit.SelectedIndex < 0)
                {
                    MessageBox.Show("Falta completar el campo Frecuencia de actualización", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // The day is only required while its combo is enabled, that is for the weekly and
                // monthly frequencies.
                if (diaComboBoxEdit.Enabled && diaComboBoxEdit.SelectedIndex < 0)
                {
                    MessageBox.Show("Falta completar el campo Día", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex) { throw new Exception(string.Format("ValidateGeneralData: {0}", ex.Message)); }
        }

        /// <summary>
        /// Cadena de conexion del proyecto elegido; sin proyecto, la del sistema.
        /// </summary>
        string ProjectConnectionString()
        {
            try
            {
                // Empty text means project 0. Text that is not a number makes Convert.ToInt32
                // throw, and the error reaches the caller with this method's name in front.
                int IdProject = string.IsNullOrWhiteSpace(ProyectbuttonEdit.Text) ? 0 : Convert.ToInt32(ProyectbuttonEdit.Text);
                // Example: text "7" uses the connection configured for project 7, while empty text
                // uses the system connection string.
                return IdProject > 0 ? CLS_Utils.GetConnectionStringFromSys(IdProject) : GLOBAL.CONFIG.SystemConnectionString;
            }
            catch (Exception ex) { throw new Exception(string.Format("ProjectConnectionString: {0}", ex.Message)); }
        }

        /// <summary>
        /// Ayuda de proyectos de la misma licencia: el proyecto actual y los de la configuracion.
        /// </summary>
        void GetProjectHelp()
        {
            try
            {
                // A two-column table built only for the help dialog, with ID as the key and NAME
                // as the label.
                DataTable dtProjects = new DataTable();
                dtProjects.Columns.Add("ID", typeof(int));
                dtProjects.Columns.Add("NAME", typeof(string));
                int ActualProject;
                // If the configured project code is not a number, ActualProject stays 0 and the
                // current project is not offered. Configured projects with key 0 are then also
                // left out by the filter below.
                if (int.TryParse(GLOBAL.CONFIG.ProjectCode, out ActualProject))
                    dtProjects.Rows.Add(ActualProject, GLOBAL.CONFIG.ProjectName);
                // Other projects have no stored name, so they are labelled by key; for example,
                // key 3 shows as Proyecto 3.
                if (GLOBAL.CONFIG.ProjectConnectionStrings != null)
                    foreach (var Project in GLOBAL.CONFIG.ProjectConnectionStrings.Where(x => x.Key != ActualProject))
                        dtProjects.Rows.Add(Project.Key, string.Format("Proyecto {0}", Project.Key));

                // A null result leaves the box unchanged.
                var Help = Funciones.ayudaF4x_(dtProjects, ProyectbuttonEdit.Text, "Proyectos", "ID", "Id", "NAME", "Proyecto");
                if (Help != null)
                {
                    // The current project is the default connection, saved as project 0.
                    int IdProject = Convert.ToInt32(Help["ID"]);
                    ProyectbuttonEdit.Text = IdProject == ActualProject ? "" : IdProject.ToString();
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetProjectHelp: {0}", ex.Message)); }
        }

        /// <summary>
        /// Tabla de books elegidos con las columnas que muestran los arboles.
        /// </summary>
        DataTable NewBookTable()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("cve_bloq", typeof(int));
            dt.Columns.Add("des_bloq", typeof(string));
            dt.Columns.Add("tab_enc", typeof(string));
            // AddBook fills ID with the same number as cve_bloq and always sets ParentID to 0.
            dt.Columns.Add("ID", typeof(int));
            dt.Columns.Add("ParentID", typeof(int));
            return dt;
        }

        void AddBook(DataTable Target, DataRow Book)
        {
            try
            {
                // A null selection, such as nothing picked in the selector, is ignored without a
                // message.
                if (Book == null)
                    return;
                string Table = Book["TAB_ENC"].ToString();
                // Duplicates are checked by table name across both lists, so a book can be neither
                // master and complementary at once nor listed twice.
                if (dtMasterBook.AsEnumerable().Concat(dtComplementaryBooks.AsEnumerable()).Any(x => x["tab_enc"].ToString() == Table))
                {
                    MessageBox.Show("El book ya fue seleccionado.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // There is only one master: choosing another replaces it, and the old row is
                // removed before the new Id is counted.
                if (Target == dtMasterBook)
                    dtMasterBook.Rows.Clear();
                // Example: with a master and two complementary books the new Id is 4. The same
                // number goes into cve_bloq and ID, and BuildBookFieldLists and the relations
                // later read cve_bloq back as the book id.
                int Id = dtMasterBook.Rows.Count + dtComplementaryBooks.Rows.Count + 1;
                Target.Rows.Add(Id, Book["DES_BLOQ"].ToString(), Table, Id, 0);
                // Both trees are refreshed because a master replacement and a complementary
                // addition each change what the two trees show.
                MasterBookTreeList.RefreshDataSource();
                ComplementaryTreeList.RefreshDataSource();
            }
            catch (Exception ex) { throw new Exception(string.Format("AddBook: {0}", ex.Message)); }
        }

        /// <summary>
        /// Alias de la tabla de un book en la consulta: T0 el maestro, T1.. los complementarios.
        /// </summary>
        string TableAlias(string Table)
        {
            // The master is always T0. Example: with complementary books A then B, A is T1 and B
            // is T2. A table in neither list is returned unchanged as its own name. Aliases follow
            // row positions, so deleting a complementary book renumbers the books after it.
            if (dtMasterBook.Rows.Count > 0 && dtMasterBook.Rows[0]["tab_enc"].ToString() == Table)
                return "T0";
            var Row = dtComplementaryBooks.AsEnumerable().FirstOrDefault(x => x["tab_enc"].ToString() == Table);
            return Row == null ? Table : "T" + (dtComplementaryBooks.Rows.IndexOf(Row) + 1);
        }

        /// <summary>
        /// Una lista de campos por book elegido, en el panel dado; el doble click la usa el que la crea.
        /// </summary>
        List<BookFieldsXtraUserControl> BuildBookFieldLists(Control Panel, EventHandler DoubleClick)
        {
            try
            {
                // Clearing first makes each commit rebuild the lists from the current books,
                // dropping the lists and handlers of earlier visits.
                Panel.Controls.Clear();
                var Lists = new List<BookFieldsXtraUserControl>();
                // The master comes first, then the complementary books in their table order.
                foreach (DataRow Book in dtMasterBook.AsEnumerable().Concat(dtComplementaryBooks.AsEnumerable()))
                {
                    string Table = Book["tab_enc"].ToString();
                    // Every column is offered as a text field of section E, described by its own
                    // name. A null column list gives an empty field list for that book.
                    CLS_Template_Field_Collection Fields = new CLS_Template_Field_Collection();
                    (VariableBAL.GetFieldsByTableName(Table, false) ?? new List<string>()).ForEach(Field => Fields.Add(new CLS_Template_Fields
                    {
                        FieldName = Field,
                        Description = Field,
                        SectionType = 'E',
                        FieldType = "TEXTO"
                    }));
                    // BookId carries the book's cve_bloq, and isMasterBook is true only for the
                    // row that came from dtMasterBook.
                    var List = new BookFieldsXtraUserControl
                    {
                        Book = new CLS_BookInfo { Name = Table, Description = Book["des_bloq"].ToString() },
                        BookId = Convert.ToInt32(Book["cve_bloq"]),
                        isMasterBook = Book.Table == dtMasterBook,
                        Dock = DockStyle.Top,
                        Height = 160
                    };
                    List.GroupControl1.Text = Book["des_bloq"].ToString();
                    List.Fields = Fields;
                    // The handler is supplied by the caller: FilterFieldDoubleClick on the filters
                    // page, ReturnFieldDoubleClick on the fields page.
                    List.lsvCampos.DoubleClick += DoubleClick;
                    Panel.Controls.Add(List);
                    List.BringToFront();
                    Lists.Add(List);
                }
                return Lists;
            }
            catch (Exception ex) { throw new Exception(string.Format("BuildBookFieldLists: {0}", ex.Message)); }
        }

        /// <summary>
        /// La consulta de los books, relaciones, filtros y campos elegidos.
        /// </summary>
        string BuildQuery()
        {
            try
            {
                StringBuilder Query = new StringBuilder();
                // Fields are listed by ORDEN, not by row order, so MoveField changes the SELECT
                // order. Example: a master field Monto with an empty alias gives T0.[Monto] AS
                // [Monto]; with alias Total it gives T0.[Monto] AS [Total].
                var Fields = dtFields.AsEnumerable().OrderBy(x => Convert.ToInt32(x["ORDEN"])).Select(x =>
                    string.Format("{0}.[{1}] AS [{2}]", TableAlias(x["TABLA"].ToString()), x["CAMPO"], string.IsNullOrWhiteSpace(x["ALIAS"].ToString()) ? x["CAMPO"] : x["ALIAS"]));
                Query.AppendLine("SELECT " + string.Join(", ", Fields));
                // FromClause already names the master as T0 and every join by its TableAlias, so
                // the field prefixes above match it.
                Query.AppendLine(FromClause);
                // Only live records: a deleted record keeps its NUM_DOC negated.
                Query.Append("WHERE T0.NUM_DOC > 0");
                // The filters are wrapped in parentheses so that an OR inside them cannot escape
                // the live-record condition.
                if (!string.IsNullOrWhiteSpace(WhereClause))
                    Query.Append(" AND (" + WhereClause + ")");
                return Query.ToString();
            }
            catch (Exception ex) { throw new Exception(string.Format("BuildQuery: {0}", ex.Message)); }
        }

        /// <summary>
        /// Ejecuta la consulta en la base del proyecto y muestra sus renglones en la vista previa.
        /// </summary>
        void PreviewQuery()
        {
            try
            {
                // Runs the query exactly as it stands in the memo, against the database chosen by
                // ProjectConnectionString. Any SQL error propagates, and NextClick then stays on
                // the query page.
                DataTable dtPreview = SqlHelper.ExecuteDatatable(sqlQueryMemoEdit.Text, ProjectConnectionString());
                // Columns are cleared and rebuilt from the result, so a changed query never keeps
                // old columns. With a null result the grid is simply emptied.
                PreviewGridView.Columns.Clear();
                if (dtPreview != null)
                {
                    for (int i = 0; i < dtPreview.Columns.Count; i++)
                    {
                        var Column = PreviewGridView.Columns.AddField(dtPreview.Columns[i].ColumnName);
                        Column.Visible = true;
                        // The visible order follows the column order of the result.
                        Column.VisibleIndex = i;
                    }
                }
                PreviewGridControl.DataSource = dtPreview;
            }
            catch (Exception ex) { throw new Exception(string.Format("PreviewQuery: {0}", ex.Message)); }
        }

        /// <summary>
        /// Los campos que regresa la variable y los que se pueden elegir como identificador.
        /// </summary>
        void LoadVariableFields(List<CLS_VariableDETInfo> Campos)
        {
            try
            {
                // Names and flags already given to the positions are kept when the query is run again.
                var Anteriores = VariableInfo.Campos ?? new List<CLS_VariableDETInfo>();
                // A null list is replaced with an empty one, so the grid and the identifier combo
                // below always get a list.
                VariableInfo.Campos = Campos ?? new List<CLS_VariableDETInfo>();
                foreach (var Campo in VariableInfo.Campos)
                {
                    var Anterior = Anteriores.FirstOrDefault(x => x.Posicion == Campo.Posicion);
                    // Fields are matched by position, not by name, and old names and extra info
                    // are kept only for the on-request frequency; for the others the names come
                    // fresh from the query or table. Example: if position 2 was renamed Cliente,
                    // rerunning the query keeps Cliente at position 2 even if that column changed.
                    if (Anterior != null && VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud)
                    {
                        Campo.Nombre = Anterior.Nombre;
                        Campo.InfoAdicional = Anterior.InfoAdicional;
                    }
                }
                // Request variables take at most 10 columns.
                fieldsRequestGridControl.DataSource = VariableInfo.Campos.Take(10).ToList();

                // An identifier already typed or chosen on this visit wins. Only when it is empty
                // does the saved CampoIdentificador come back, which is how an edited variable
                // shows its identifier.
                string Identificador = cbxCampoIdentificador.Text;
                cbxCampoIdentificador.Properties.Items.Clear();
                cbxCampoIdentificador.Properties.Items.AddRange(VariableInfo.Campos.Select(x => (object)x.Nombre).ToArray());
                cbxCampoIdentificador.Text = string.IsNullOrEmpty(Identificador) ? VariableInfo.CampoIdentificador : Identificador;
            }
            catch (Exception ex) { throw new Exception(string.Format("LoadVariableFields: {0}", ex.Message)); }
        }

        /// <summary>
        /// Ayuda de tablas del sistema elegido para la frecuencia inmediata.
        /// </summary>
        void GetRelatedTableHelp()
        {
            try
            {
                // The book help is loaded once and shared with the book selection page and with
                // NextClick.
                if (dtBooks == null) { dtBooks = VariableBAL.GetBooksHelpTable(); }
                DataTable dtTables = dtBooks.Clone();
                // With no system chosen every table is offered; otherwise only the rows whose
                // ModuleName equals the chosen system. Clone gives the same columns with no rows,
                // so ImportRow can copy the matches into it.
                dtBooks.AsEnumerable().Where(x => string.IsNullOrEmpty(systemComboBoxEdit.Text) || x["ModuleName"].ToString() == systemComboBoxEdit.Text).ToList().ForEach(x => dtTables.ImportRow(x));

                // The help shows the table, book and system columns, and the TAB_ENC of the chosen
                // row is what the box keeps.
                var Help = Funciones.ayudaF4x_(dtTables, relatedTableButtonEdit.Text, "Tablas", "TAB_ENC", "Tabla", "DES_BLOQ", "Book", "ModuleName", "Sistema");
                if (Help != null)
                {
                    relatedTableButtonEdit.Text = Help["TAB_ENC"].ToString();
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetRelatedTableHelp: {0}", ex.Message)); }
        }

        /// <summary>
        /// Guarda la variable y su procedimiento almacenado, o su disparador si su frecuencia es inmediata.
        /// </summary>
        void SaveVariable()
        {
            try
            {
                // Every page's values are copied into VariableInfo first, so the save calls below
                // see the final state.
                VariableInfo.Name = nombreTextEdit.Text.Trim();
                VariableInfo.Description = descripcionTextEdit.Text.Trim();
                VariableInfo.Frecuency = SelectedFrecuency();
                // The day is parsed by name from the combo text, so the items listed in
                // SetDayAndHour must match the Dias names; a disabled combo stores NoAplica.
                VariableInfo.Day = diaComboBoxEdit.Enabled ? (CLS_VariableInfo.Dias)Enum.Parse(typeof(CLS_VariableInfo.Dias), diaComboBoxEdit.Text) : CLS_VariableInfo.Dias.NoAplica;
                // Example: 14:30 becomes 14.3 and 9:05 becomes 9.05, the form that
                // VariableDataBinding splits back into hours and minutes.
                VariableInfo.Hour = horaTimeEdit.Enabled ? horaTimeEdit.Time.Hour + horaTimeEdit.Time.Minute / 100.0 : 0;
                // Every variable saved here is typed as a stored procedure, including ones fed by
                // a trigger.
                VariableInfo.TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.StoreProcedure;
                // As in ProjectConnectionString, empty text is project 0.
                VariableInfo.IdProject = string.IsNullOrWhiteSpace(ProyectbuttonEdit.Text) ? 0 : Convert.ToInt32(ProyectbuttonEdit.Text);
                VariableInfo.CampoIdentificador = cbxCampoIdentificador.Text;
                // Clave and RelatedBook are set to empty strings when null, so neither is null
                // when saved.
                VariableInfo.Clave = VariableInfo.Clave ?? "";
                VariableInfo.RelatedBook = VariableInfo.RelatedBook ?? "";

                if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                {
                    VariableInfo.RelatedBook = relatedTableButtonEdit.Text;
                    // Exactly one event flag is set, in the same index order that
                    // VariableDataBinding uses.
                    VariableInfo.EventoInsert = fireEventComboBoxEdit.SelectedIndex == 0;
                    VariableInfo.EventoUpdate = fireEventComboBoxEdit.SelectedIndex == 1;
                    VariableInfo.EventoDelete = fireEventComboBoxEdit.SelectedIndex == 2;
                    // A trigger-fed variable keeps no procedure name.
                    VariableInfo.StoreProcedure = "";
                    // The variable is saved first and its returned Id is kept; the trigger is then
                    // written from the updated VariableInfo.
                    VariableInfo.Id = VariableBAL.Save(VariableInfo);

                    string Evento = VariableInfo.EventoInsert ? "INSERT" : VariableInfo.EventoUpdate ? "UPDATE" : "DELETE";
                    // A new variable always creates its trigger. An edited one looks for TGR_ plus
                    // the name passed through RemoveUnsupportedCharecters and alters it if found.
                    // Since the name comes from the current text, a renamed variable is looked up
                    // under its new name.
                    bool TriggerExists = !IsNew && VariableBAL.CheckIfATriggerExist(string.Format("TGR_{0}", CLS_Variable_BAL.RemoveUnsupportedCharecters(VariableInfo.Name)));
                    VariableBAL.SaveTrigger(VariableInfo, TriggerExists ? "ALTER" : "CREATE", VariableInfo.RelatedBook, Evento);
                }
                else
                {
                    // The procedure name is fixed when the procedure is first created: SP_TM_ plus
                    // the name passed through RemoveUnsupportedCharecters. An edited variable
                    // keeps its stored procedure name even if the variable is renamed.
                    bool IsNewSp = string.IsNullOrEmpty(VariableInfo.StoreProcedure);
                    if (IsNewSp)
                        VariableInfo.StoreProcedure = string.Format("SP_TM_{0}", CLS_Variable_BAL.RemoveUnsupportedCharecters(VariableInfo.Name));
                    // The procedure is written before the variable row, so if SaveProcedure
                    // throws, Save is never reached.
                    VariableBAL.SaveProcedure(IsNewSp, VariableInfo.StoreProcedure, sqlQueryMemoEdit.Text);
                    VariableInfo.Id = VariableBAL.Save(VariableInfo);
                }

                // The monitor schedules the variables listed in its XML.
                if (IsNew)
                    CLS_XMLConfigVariables.AddVariableToXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
                else
                    CLS_XMLConfigVariables.UpdateNextUpdateOnXML(VariableInfo.Id, CLS_Variable_BAL.getNextUpdateVariable(VariableInfo));
            }
            catch (Exception ex) { throw new Exception(string.Format("SaveVariable: {0}", ex.Message)); }
        }

        #endregion

        #region Eventos

        private void xTMP250010_Load(object sender, EventArgs e)
        {
            try
            {
                // The form's own Name is shown in the status bar.
                FormNameBarStaticItem.Caption = Name;
                // Must be created before VariableDataBinding, which reads the procedure body
                // through it.
                VariableBAL = new CLS_Variable_BAL();
                // When the caller opens the form without a variable, an empty one is edited.
                VariableInfo = VariableInfo ?? new CLS_VariableInfo();

                // The book tables are created before any page can add to them and stay bound to
                // their trees, so later code edits their rows rather than replacing the tables.
                dtMasterBook = NewBookTable();
                dtComplementaryBooks = NewBookTable();
                MasterBookTreeList.DataSource = dtMasterBook;
                ComplementaryTreeList.DataSource = dtComplementaryBooks;

                // Field rows come from ReturnFieldDoubleClick; ORDEN drives both BuildQuery and
                // MoveField.
                dtFields = new DataTable();
                dtFields.Columns.Add("NOMBLOQUE", typeof(string));
                dtFields.Columns.Add("TABLA", typeof(string));
                dtFields.Columns.Add("CAMPO", typeof(string));
                dtFields.Columns.Add("ALIAS", typeof(string));
                dtFields.Columns.Add("ORDEN", typeof(int));
                FieldsGridControl.DataSource = dtFields;

                // The combo lists the frequencies in value order, so index + 1 is the value.
                frecuenciaComboBoxEdit.Properties.Items.AddRange(Enum.GetValues(typeof(CLS_VariableInfo.Frecuencia)).Cast<CLS_VariableInfo.Frecuencia>().OrderBy(x => (int)x).Select(x => (object)x.ToString()).ToArray());
                // Insert is the default event.
                fireEventComboBoxEdit.SelectedIndex = 0;

                if (IsNew)
                {
                    // A new variable starts on the first frequency. SetDayAndHour is called
                    // explicitly so the day list and the enabled states are ready whether or not
                    // the selection change raises its event.
                    frecuenciaComboBoxEdit.SelectedIndex = 0;
                    SetDayAndHour();
                    chkUseScript.Checked = true;
                }
                else
                {
                    // An existing variable keeps its query, shown to be edited by hand.
                    chkUseScript.Checked = false;
                    VariableDataBinding();
                }
            }
            catch (Exception ex)
            {
                // A load error is shown, but the form still opens.
                MessageBox.Show(string.Format("xTMP250010_Load: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void xTMP250010_Activated(object sender, EventArgs e)
        {
            try
            {
                // The null-conditional leaves the Id blank if VariableInfo is not set yet.
                SetProgramMessage(IsNew ? "Nueva variable" : string.Format("Variable {0}", VariableInfo?.Id));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP250010_Activated: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void variableWizardControl_CancelClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Setting DialogResult on a form shown modally closes it with Cancel.
                DialogResult = DialogResult.Cancel;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("variableWizardControl_CancelClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void variableWizardControl_FinishClick(object sender, CancelEventArgs e)
        {
            try
            {
                // The save runs before the confirmation, so the message only appears after every
                // save step has succeeded.
                SaveVariable();
                MessageBox.Show("Datos almacenados correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // OK tells the caller that VariableInfo now holds the saved variable and its Id.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The wizard stays open so the user can correct and retry.
                e.Cancel = true;
                MessageBox.Show(string.Format("variableWizardControl_FinishClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Los saltos entre paginas: la frecuencia inmediata va a su configuracion; sin generar consulta se
        /// escribe la consulta; despues de la vista previa, la frecuencia por solicitud configura sus campos.
        /// </summary>
        private void variableWizardControl_NextClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            try
            {
                // Each branch that sets SelectedPage itself also sets Handled, which stops the
                // wizard's own move to the next page in order; the other branches let that move
                // happen.
                if (e.Page == generalDataVariablePage)
                {
                    // An invalid general page keeps the user on it.
                    if (!ValidateGeneralData())
                    {
                        e.Handled = true;
                        return;
                    }
                    // The frequency is stored now because later Next and Prev branches route by
                    // VariableInfo.Frecuency, not by the combo. A checked script box with a
                    // non-immediate frequency falls through to the wizard's normal next page.
                    VariableInfo.Frecuency = SelectedFrecuency();
                    if (VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata)
                    {
                        if (dtBooks == null) { dtBooks = VariableBAL.GetBooksHelpTable(); }
                        systemComboBoxEdit.Properties.Items.Clear();
                        // The system combo gets each distinct ModuleName once.
                        systemComboBoxEdit.Properties.Items.AddRange(dtBooks.AsEnumerable().Select(x => x["ModuleName"].ToString()).Distinct().Select(x => (object)x).ToArray());
                        variableWizardControl.SelectedPage = frequencySettingsWizardPage;
                        e.Handled = true;
                    }
                    else if (!chkUseScript.Checked)
                    {
                        // Writing the query by hand skips the project and book pages. The preview
                        // then uses whatever the project box holds, which is empty for a new
                        // variable.
                        variableWizardControl.SelectedPage = sqlQueryGeneratedWizardPage;
                        e.Handled = true;
                    }
                }
                else if (e.Page == ProyectwizardPage)
                {
                    // The book list is loaded once, as the books page is entered.
                    sqlQueryBookSelectionWizardPage_Enter(sender, EventArgs.Empty);
                }
                else if (e.Page == sqlQueryGeneratedWizardPage)
                {
                    // An empty query blocks the move. Otherwise the query is run now, so the next
                    // page already shows its rows; a failing query throws into the catch below,
                    // which also keeps the user here.
                    if (string.IsNullOrWhiteSpace(sqlQueryMemoEdit.Text))
                    {
                        MessageBox.Show("Falta la consulta de la variable.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                        return;
                    }
                    PreviewQuery();
                }
                else if (e.Page == sqlQueryPreviewWizardPage)
                {
                    // Loads VariableInfo.Campos from the query's returned fields before jumping,
                    // so the request grid and the identifier combo are filled when their page
                    // opens.
                    sqlQueryPreviewWizardPage_PageCommit(sender, EventArgs.Empty);
                    // On-request variables first name their fields on the grid page; other
                    // frequencies go straight to the identifier.
                    variableWizardControl.SelectedPage = VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud ? (BaseWizardPage)gridFieldsWizardPage : identifierFieldSelectionWizardPage;
                    e.Handled = true;
                }
                else if (e.Page == frequencySettingsWizardPage)
                {
                    // Both the table and the event are required.
                    if (string.IsNullOrWhiteSpace(relatedTableButtonEdit.Text) || fireEventComboBoxEdit.SelectedIndex < 0)
                    {
                        MessageBox.Show("Falta completar la tabla relacionada y el evento.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                        return;
                    }
                    // The trigger logs the columns of the related table.
                    int Posicion = 1;
                    // Example: a table with columns A, B and C gives positions 1, 2 and 3 in that
                    // order, all typed TEXTO; a table with no columns gives an empty list.
                    LoadVariableFields((VariableBAL.GetFieldsByTableName(relatedTableButtonEdit.Text, false) ?? new List<string>())
                        .Select(x => new CLS_VariableDETInfo { Nombre = x, Posicion = Posicion++, Tipo = "TEXTO" }).ToList());
                    variableWizardControl.SelectedPage = identifierFieldSelectionWizardPage;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // Any error keeps the wizard on the current page.
                e.Handled = true;
                MessageBox.Show(string.Format("variableWizardControl_NextClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void variableWizardControl_PrevClick(object sender, WizardCommandButtonClickEventArgs e)
        {
            try
            {
                // Back mirrors the jumps made by NextClick, and a null target leaves the wizard's
                // own previous-page move in place. From the query page it returns to field
                // selection when the query was generated, and otherwise to the general page. The
                // frequency and project pages return to the general page, and the request grid
                // returns to the preview. The identifier page returns to the frequency page, the
                // grid or the preview, depending on the stored frequency.
                BaseWizardPage Target = null;
                if (e.Page == sqlQueryGeneratedWizardPage)
                    Target = chkUseScript.Checked ? (BaseWizardPage)sqlQueryFieldsToReturnSelectionWizardPage : generalDataVariablePage;
                else if (e.Page == frequencySettingsWizardPage || e.Page == ProyectwizardPage)
                    Target = generalDataVariablePage;
                else if (e.Page == gridFieldsWizardPage)
                    Target = sqlQueryPreviewWizardPage;
                else if (e.Page == identifierFieldSelectionWizardPage)
                    Target = VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.Inmediata ? (BaseWizardPage)frequencySettingsWizardPage
                        : VariableInfo.Frecuency == CLS_VariableInfo.Frecuencia.PorSolicitud ? gridFieldsWizardPage : sqlQueryPreviewWizardPage;

                if (Target != null)
                {
                    variableWizardControl.SelectedPage = Target;
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("variableWizardControl_PrevClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void frecuenciaComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the days and the enabled states on every frequency change.
                SetDayAndHour();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("frecuenciaComboBox_SelectedIndexChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void chkUseScript_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Generating the query goes through the project and book pages; without it the query is
                // written by hand on the query page.
                SetProgramMessage(chkUseScript.Checked ? "Se generará la consulta a partir de los books." : "Escriba la consulta de la variable.");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("chkUseScript_CheckedChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sqlQueryBookSelectionWizardPage_Enter(object sender, EventArgs e)
        {
            try
            {
                // Only the first entry loads the book help, and the selector is given the table at
                // that moment.
                if (dtBooks == null)
                {
                    dtBooks = VariableBAL.GetBooksHelpTable();
                    SelectBookXtraUserControl1.OriginalDatatable = dtBooks;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryBookSelectionWizardPage_Enter: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sqlQueryBookSelectionWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            try
            {
                // Only forward moves need a master; going back is always allowed.
                if (e.Direction == Direction.Forward && dtMasterBook.Rows.Count == 0)
                {
                    e.Valid = false;
                    e.ErrorText = "Seleccione el book maestro de la consulta.";
                    e.ErrorIconType = MessageBoxIcon.Information;
                }
            }
            catch (Exception ex)
            {
                // An error also blocks the move, with its message as the error text.
                e.Valid = false;
                e.ErrorText = string.Format("sqlQueryBookSelectionWizardPage_PageValidating: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Una relacion por book complementario con el maestro.
        /// </summary>
        private void sqlQueryBookSelectionWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // Relations are rebuilt on every commit, so fields chosen on an earlier visit are
                // lost when the page is committed again.
                BookRelationsXtraUserControl1.Controls.Clear();
                // Rows[0] exists here because the validating handler blocks forward moves when
                // there is no master.
                DataRow Master = dtMasterBook.Rows[0];
                // The master's columns are read once and shared by the master combo of every
                // relation.
                List<string> MasterFields = VariableBAL.GetFieldsByTableName(Master["tab_enc"].ToString(), false) ?? new List<string>();
                // With no complementary books no relation is added, and the FROM clause later
                // names only the master.
                foreach (DataRow Book in dtComplementaryBooks.Rows)
                {
                    var Relation = new BookRelationXtraUserControl
                    {
                        MasterBookId = Convert.ToInt32(Master["cve_bloq"]),
                        MasterBookInfo = new CLS_BookInfo { Name = Master["tab_enc"].ToString(), Description = Master["des_bloq"].ToString() },
                        ComplementaryBookId = Convert.ToInt32(Book["cve_bloq"]),
                        ComplementaryBookInfo = new CLS_BookInfo { Name = Book["tab_enc"].ToString(), Description = Book["des_bloq"].ToString() }
                    };
                    Relation.MasterFieldComboBoxEdit.Properties.Items.AddRange(MasterFields.Select(x => (object)x).ToArray());
                    Relation.ComplementaryFieldComboBoxEdit.Properties.Items.AddRange((VariableBAL.GetFieldsByTableName(Book["tab_enc"].ToString(), false) ?? new List<string>()).Select(x => (object)x).ToArray());
                    BookRelationsXtraUserControl1.AddRelation(Relation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryBookSelectionWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void DeleteBookSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the book focused in either tree; the master first when both are focused.
                var Focused = (MasterBookTreeList.FocusedRow ?? ComplementaryTreeList.FocusedRow) as DataRowView;
                // Nothing happens when neither tree has a focused row.
                if (Focused != null)
                {
                    // The row is removed from whichever table holds it, and the other books keep
                    // their Ids.
                    Focused.Row.Table.Rows.Remove(Focused.Row);
                    MasterBookTreeList.RefreshDataSource();
                    ComplementaryTreeList.RefreshDataSource();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DeleteBookSimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void AddBookSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (dtMasterBook.Rows.Count == 0)
                {
                    MessageBox.Show("Primero seleccione el book maestro.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                AddBook(dtComplementaryBooks, SelectBookXtraUserControl1.SelectedBook);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("AddBookSimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void MasterBookSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                AddBook(dtMasterBook, SelectBookXtraUserControl1.SelectedBook);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("MasterBookSimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SelectBookXtraUserControl1_SelectBookDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // The first book chosen is the master, the rest complement it.
                AddBook(dtMasterBook.Rows.Count == 0 ? dtMasterBook : dtComplementaryBooks, SelectBookXtraUserControl1.SelectedBook);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SelectBookXtraUserControl1_SelectBookDoubleClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sqlQueryBookRelationsWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            try
            {
                // Every relation needs both fields, so one blank side in any relation blocks the
                // forward move.
                if (e.Direction == Direction.Forward && BookRelationsXtraUserControl1.Controls.OfType<BookRelationXtraUserControl>().Any(x => string.IsNullOrEmpty(x.MasterField) || string.IsNullOrEmpty(x.ComplementaryField)))
                {
                    e.Valid = false;
                    e.ErrorText = "Falta completar los campos de las relaciones entre books.";
                    e.ErrorIconType = MessageBoxIcon.Information;
                }
            }
            catch (Exception ex)
            {
                e.Valid = false;
                e.ErrorText = string.Format("sqlQueryBookRelationsWizardPage_PageValidating: {0}", ex.Message);
            }
        }

        /// <summary>
        /// El FROM de la consulta y las listas de campos para los filtros.
        /// </summary>
        private void sqlQueryBookRelationsWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                StringBuilder From = new StringBuilder();
                // Example: master TAB_A with one relation to TAB_B on X = Y gives FROM TAB_A T0
                // INNER JOIN TAB_B T1 ON T0.[X] = T1.[Y] AND T1.NUM_DOC > 0.
                From.AppendFormat("FROM {0} T0", dtMasterBook.Rows[0]["tab_enc"]);
                // Joins are written in reverse of the relation controls' order in the container.
                // Aliases still come from TableAlias, so each table keeps the alias its list
                // position gives it.
                foreach (var Relation in BookRelationsXtraUserControl1.Controls.OfType<BookRelationXtraUserControl>().Reverse())
                {
                    string Alias = TableAlias(Relation.ComplementaryBookInfo.Name);
                    // The NUM_DOC condition sits in each join, so only live complementary records
                    // are joined.
                    From.AppendFormat(" INNER JOIN {0} {1} ON T0.[{2}] = {1}.[{3}] AND {1}.NUM_DOC > 0", Relation.ComplementaryBookInfo.Name, Alias, Relation.MasterField, Relation.ComplementaryField);
                }
                FromClause = From.ToString();

                // Fills the filters page with one field list per book; double clicks there add
                // filter conditions.
                BuildBookFieldLists(FilterSplitContainerControl.Panel1, FilterFieldDoubleClick);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryBookRelationsWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Doble click en un campo de la pagina de filtros: agrega su condicion.
        /// </summary>
        private void FilterFieldDoubleClick(object sender, EventArgs e)
        {
            try
            {
                // FocusedItem is null when the list has no focused item, and then nothing is
                // added.
                var Item = ((ListView)sender).FocusedItem;
                if (Item != null)
                {
                    // Ids count the filters already in the container, so the first filter is 1 and
                    // is named @ftro1. The list item is read as: text for the description, subitem
                    // 1 for the section type, 2 for the table, 3 for the field and 4 for the field
                    // type.
                    int FilterId = BuildFiltersXtraUserControl1.FilterContainerXtraScrollableControl.Controls.Count + 1;
                    new BuildFilterXtraUserControl
                    {
                        // The field is qualified by its table alias: "T1].[Monto" is written "[T1].[Monto]".
                        FieldName = string.Format("{0}].[{1}", TableAlias(Item.SubItems[2].Text), Item.SubItems[3].Text),
                        FieldDescription = Item.Text,
                        SectionType = Item.SubItems[1].Text,
                        FieldType = Item.SubItems[4].Text,
                        FilterId = FilterId,
                        FilterName = string.Format("@ftro{0}", FilterId),
                        DisplayAskCheckEdit = false,
                        ShowRemoveControlButton = true
                    }.AddControl(BuildFiltersXtraUserControl1.FilterContainerXtraScrollableControl);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("FilterFieldDoubleClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// El WHERE de los filtros y las listas de campos a regresar.
        /// </summary>
        private void sqlQueryFieldRelationsWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // Invalid filters are dropped without a message: the WHERE is then empty instead
                // of blocking the move.
                WhereClause = BuildFiltersXtraUserControl1.FiltersAreValid() ? BuildFiltersXtraUserControl1.BuildFilterString(false) : "";
                // The fields page then gets its own fresh lists, wired to ReturnFieldDoubleClick.
                BuildBookFieldLists(FieldSelectionSplitContainerControl.Panel1, ReturnFieldDoubleClick);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryFieldRelationsWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Doble click en un campo de la pagina de campos: se agrega a los campos que regresa la consulta.
        /// </summary>
        private void ReturnFieldDoubleClick(object sender, EventArgs e)
        {
            try
            {
                var Item = ((ListView)sender).FocusedItem;
                // The ListView sits two levels inside its BookFieldsXtraUserControl, which
                // supplies the book description.
                var List = (BookFieldsXtraUserControl)((ListView)sender).Parent.Parent;
                if (Item != null)
                {
                    // The alias starts as the field name and ORDEN as the next position, so the
                    // third field added gets ORDEN 3. There is no duplicate check, so the same
                    // field can be added more than once.
                    dtFields.Rows.Add(List.Book.Description, Item.SubItems[2].Text, Item.SubItems[3].Text, Item.SubItems[3].Text, dtFields.Rows.Count + 1);
                    FieldsGridView.RefreshData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ReturnFieldDoubleClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void sqlQueryFieldsToReturnSelectionWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            try
            {
                // At least one field is required going forward, since BuildQuery needs a SELECT
                // list.
                if (e.Direction == Direction.Forward && dtFields.Rows.Count == 0)
                {
                    e.Valid = false;
                    e.ErrorText = "Seleccione al menos un campo a regresar.";
                    e.ErrorIconType = MessageBoxIcon.Information;
                }
            }
            catch (Exception ex)
            {
                e.Valid = false;
                e.ErrorText = string.Format("sqlQueryFieldsToReturnSelectionWizardPage_PageValidating: {0}", ex.Message);
            }
        }

        private void sqlQueryFieldsToReturnSelectionWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // Regenerates the query on each commit, replacing any earlier hand edits in the
                // memo.
                sqlQueryMemoEdit.Text = BuildQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryFieldsToReturnSelectionWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Mueve el campo enfocado una posicion abajo.
        /// </summary>
        private void DownSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                MoveField(1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DownSimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void UpSimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                MoveField(-1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("UpSimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        void MoveField(int Step)
        {
            try
            {
                // Uses the grid's focused row; with none focused nothing moves.
                DataRow Row = FieldsGridView.GetFocusedDataRow();
                if (Row == null)
                    return;
                int Orden = Convert.ToInt32(Row["ORDEN"]);
                // Example: with fields at orders 1, 2 and 3, moving the second up makes the first
                // 2 and the moved one 1. At either end no neighbour exists, so nothing changes.
                DataRow Other = dtFields.AsEnumerable().FirstOrDefault(x => Convert.ToInt32(x["ORDEN"]) == Orden + Step);
                if (Other != null)
                {
                    Other["ORDEN"] = Orden;
                    Row["ORDEN"] = Orden + Step;
                    // Sorting the view by ORDEN makes the grid show the new order.
                    dtFields.DefaultView.Sort = "ORDEN";
                    FieldsGridView.RefreshData();
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("MoveField: {0}", ex.Message)); }
        }

        private void sqlQueryGeneratedWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // The query as edited by hand is the one previewed and saved.
                sqlQueryMemoEdit.Text = sqlQueryMemoEdit.Text.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryGeneratedWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Los campos que regresa la consulta, con su tipo.
        /// </summary>
        private void sqlQueryPreviewWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // The fields come from the query text itself through GetFieldsByScript, so they
                // follow the query as it will be saved.
                LoadVariableFields(VariableBAL.GetFieldsByScript(sqlQueryMemoEdit.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("sqlQueryPreviewWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void relatedTableButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                GetRelatedTableHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("relatedTableButtonEdit_ButtonClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void relatedTableButtonEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Another table means other columns: they are read again on the next page.
                frequencySettingsWizardPage.AllowNext = !string.IsNullOrWhiteSpace(relatedTableButtonEdit.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("relatedTableButtonEdit_EditValueChanged: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void relatedTableButtonEdit_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                GetRelatedTableHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("relatedTableButtonEdit_DoubleClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void relatedTableButtonEdit_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData includes the modifier keys, so only F4 pressed alone opens the help.
                if (e.KeyData == Keys.F4) { GetRelatedTableHelp(); }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("relatedTableButtonEdit_KeyDown: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void relatedTableButtonEdit_Leave(object sender, EventArgs e)
        {
            try
            {
                // Clears the status message when focus leaves the table box.
                SetProgramMessage("");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("relatedTableButtonEdit_Leave: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Los alias y la bandera de notificacion editados en la tabla de la frecuencia por solicitud.
        /// </summary>
        private void gridFieldsWizardPage_PageCommit(object sender, EventArgs e)
        {
            try
            {
                // The grid is bound to the variable's own fields, so the edits are already in them.
                cbxCampoIdentificador.Properties.Items.Clear();
                // Rebuilds the identifier choices from the fields as renamed on the grid; the
                // combo's current text is left as it was.
                cbxCampoIdentificador.Properties.Items.AddRange(VariableInfo.Campos.Select(x => (object)x.Nombre).ToArray());
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("gridFieldsWizardPage_PageCommit: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SearchsimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The search button and the project box's own button open the same project help.
                GetProjectHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SearchsimpleButton_Click: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void ProyectbuttonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                GetProjectHelp();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ProyectbuttonEdit_ButtonClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
