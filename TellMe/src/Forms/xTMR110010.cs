/*
 * Shows escalations in a master grid with two detail levels, the escalation log and the
 * notifications, and exports them to Excel. The load handler creates the business-layer objects,
 * the background callback and the splash, then starts LoadData on a thread with the not-by-date
 * option. The Buscar button starts LoadData again using the radio group's choice and the date
 * edit's value. LoadData reports progress only through CallBack.FireEvent, and
 * CallBack_GralCallBack turns each StepCustom string into a UI action, so a new step must be added
 * in both places. The relation names built in LoadData match the RelationName of the grid's level
 * nodes, which is how the detail views find their rows.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using EntityObjects = TellMeCore.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common.Classes;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using System;
using System.Linq;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using TellMeCore.BusinessLayer;
using TellMe.Properties;
using static TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo;

namespace TellMe.Forms
{
    public partial class xTMR110010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// These business-layer objects, the callback and the splash are null until xTMR110010_Load
        /// creates them.
        /// </summary>
        CLS_EscalationControl_BAL EscalationControlBAL;
        CLS_BitacoraEscalacion_BAL BitacoraEscalacionesBAL;
        CLS_Notificacion_BAL NotificacionBAL;
        /// <summary>
        /// Hold the most recent query results; each LoadData call replaces them.
        /// </summary>
        DataTable dtEscalaciones;
        DataTable dtBitacora;
        DataTable dtNotificacion;
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        //Filtro por fecha
        private bool ByDate = false;
        public xTMR110010()
            => InitializeComponent();

        /// <summary>
        /// Runs on a background thread and fetches escalations, then their log and notifications.
        /// It touches the grid only through callback steps, which come in this order: SHOWSPLASH,
        /// then SHOWFORM or ERROR, then FINISHED.
        /// </summary>
        private void LoadData(bool loadByDate, DateTime date)
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Cargando Datos" });

                //Obteniendo Información
                dtEscalaciones = EscalationControlBAL.GetDataTable(loadByDate, date);

                string Folios = "";
                // With no escalations, the detail queries are skipped and SHOWFORM sends an empty
                // string instead of a table, so the grid's previous rows are replaced.
                if (dtEscalaciones.Rows.Count > 0)
                {
                    // Builds a comma-separated folio list from the Folio column, for example rows
                    // "A1" and "B2" give "A1,B2". The same list filters both detail queries.
                    Folios = string.Join(",", dtEscalaciones.AsEnumerable().Select(x => new { Folio = x.Field<string>("Folio") }).Select(x => x.Folio).ToList());

                    //Bitacora
                    dtBitacora = BitacoraEscalacionesBAL.GetDataTable(Folios);

                    dtNotificacion = NotificacionBAL.GetDataTable(Folios);


                    DataSet dsofEscalaciones = new DataSet();

                    // Each table gets a distinct name so that a DataSet can hold all three and
                    // they can be looked up by name below.
                    dtEscalaciones.TableName = "EscalationControl";
                    dtBitacora.TableName = "BitacoraEscalacion";
                    dtNotificacion.TableName = "Notificacion";

                    dsofEscalaciones.Tables.Add(dtEscalaciones);
                    dsofEscalaciones.Tables.Add(dtBitacora);
                    dsofEscalaciones.Tables.Add(dtNotificacion);


                    // The relation names must stay equal to the grid's level-node RelationName
                    // values. Passing false for createConstraints means no unique or foreign-key
                    // constraint is added, so repeated folios or detail rows without a parent do
                    // not throw.
                    DataRelation drBitacora = new DataRelation("Bitácora", dtEscalaciones.Columns["Folio"], dtBitacora.Columns["Folio"], false);
                    DataRelation drNotificaciones = new DataRelation("Notificaciones", dtEscalaciones.Columns["Folio"], dtNotificacion.Columns["Folio"], false);

                    dsofEscalaciones.Relations.Add(drBitacora);
                    dsofEscalaciones.Relations.Add(drNotificaciones);

                    // Only the parent table is sent. Its DataSet relations let the grid load the
                    // Bitácora and Notificaciones detail levels.
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = dsofEscalaciones.Tables["EscalationControl"] });
                }
                else
                    CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = "" });
            }
            catch (Exception ex) {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = $"LoadData: {ex.Message}" });
            }
            finally
            {
                // Sent from finally, so the splash is hidden and bEnableEvents is restored even
                // after an error.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        /// <summary>
        /// Lets the log's Action column show enum names instead of stored numbers. It builds an
        /// Id/Action table from every member of Actions. A member whose value is 2, for example,
        /// becomes the row (2, its name), and a stored 2 is then displayed with that name.
        /// </summary>
        private void ConfigureLookUpEdit()
        {
            try
            {
                //Configurando look up 
                repositoryItemLookUpEditAction.ValueMember = "Id";
                repositoryItemLookUpEditAction.DisplayMember = "Action";

                DataTable dtacciones = new DataTable();
                dtacciones.Columns.Add("Id", typeof(int));
                dtacciones.Columns.Add("Action", typeof(string));

                string[] Actions = Enum.GetNames(typeof(EntityObjects.CLS_BitacoraEscalacionInfo.Actions));
                foreach (string action in Actions)
                {
                    DataRow dr = dtacciones.NewRow();
                    dr["Id"] = (int)Enum.Parse(typeof(EntityObjects.CLS_BitacoraEscalacionInfo.Actions), action);
                    dr["Action"] = action;

                    dtacciones.Rows.Add(dr);
                }
                repositoryItemLookUpEditAction.DataSource = dtacciones;
            }
            catch (Exception ex)
            {
                throw new Exception($"ConfigureLookUpEdit: {ex.Message}");
            }
        }

        /// <summary>
        /// bEnableEvents keeps this handler from re-entering while it runs. The data load itself
        /// continues after the finally block, on the thread started below.
        /// </summary>
        private void xTMR110010_Load(object sender, EventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    FormNameBarStaticItem.Caption = Name;
                    // The date starts as today and stays disabled until the "Fecha Alta" option
                    // (index 1) is chosen.
                    FechaDateEdit.DateTime = DateTime.Today;
                    FechaDateEdit.Enabled = false;

                    ConfigureLookUpEdit();

                    //BAL
                    EscalationControlBAL = new CLS_EscalationControl_BAL();
                    BitacoraEscalacionesBAL = new CLS_BitacoraEscalacion_BAL();
                    NotificacionBAL = new CLS_Notificacion_BAL();

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(CallBack_GralCallBack);
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.ProgressBar, HorzAlignment.Default);

                    // ByDate is false here, so the first load uses the not-finalized option, and
                    // today's date is passed along unused by that choice.
                    CallBack.RunMethod(new Thread(() => LoadData(ByDate, DateTime.Today)));
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"xTMR3100010_Load: {ex.Message}", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void ExportaraExcelBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;
                try
                {
                    // Exports through the grid control, passing the escalation view and the log
                    // view.
                    CLS_Excel.ExportAndOpenExcelFile(EscalationGridControl, EscalationGridView, BitacoraGridView);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"ExportExcelBarButtonItem_ItemClick: {ex.Message}", "Información", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles every step LoadData fires. Unknown step strings fall through to default and are
        /// ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                switch (e.Response.StepCustom)
                {
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // Rebinding the grid replaces its whole contents with the new parent table
                        // or with the empty string.
                        EscalationGridControl.DataSource = e.Response.Obj;
                        EscalationGridControl.Refresh();
                        break;
                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        // FINISHED follows every load, so this is where the splash is always
                        // closed.
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"CallBack_GralCallBack: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void OpcionesRadioGroup_SelectedIndexChanged(object sender, EventArgs e) {
            try {
                // Index 1 is "Fecha Alta", the only option that uses the date.
                FechaDateEdit.Enabled = OpcionesRadioGroup.SelectedIndex == 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"OpcionesradioGroup_SelectedIndexChanged: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BuscarSimpleButton_Click(object sender, EventArgs e) {
            try {
                // The option is read here before the thread starts. Index 1 becomes loadByDate
                // true, and any other index loads without the date filter.
                var opcion = OpcionesRadioGroup.SelectedIndex;
                CallBack.RunMethod(new Thread(() => LoadData(opcion ==1,FechaDateEdit.DateTime)));
            }
            catch (Exception ex)
            {
                MessageBox.Show($"SearchsimpleButton_Click: {ex.Message}", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
