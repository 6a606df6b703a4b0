/*
 * Shows escalation rules in a master grid whose detail level is bound to each rule's
 * "Escalaciones" relation, and lets the user add, edit or logically delete rules. Data is loaded
 * on a background thread started by CallBack.RunMethod. LoadData reports its progress as
 * string-tagged responses through CallBack.FireEvent, and CallBack_GralCallBack switches on those
 * tags to show the splash, bind the list, report errors and finish. The bEnableEvents flag is
 * cleared while a handler runs, so a re-entered handler does nothing. Load must run first, because
 * it creates the business objects, CallBack and LoadingSplash that the other handlers use.
 */
using DevExpress.XtraEditors.Controls;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using System;
using System.Windows.Forms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    public partial class xTMP270010 : eBookGeneralRibbonForm
    {

        /// <summary>
        /// Created in Load. GetEntityObjects supplies the grid rows, and DeleteLogic removes a rule
        /// by its Id.
        /// </summary>
        private CLS_RuleEscalation_BAL EscalacionBAL;
        private CLS_Alerta_BAL AlertaBAL;
        /// <summary>
        /// Filled by LoadData and bound to the grid through the SHOWFORM step. The delete handler
        /// removes the deleted object from this same list, so the grid can refresh without a full
        /// reload.
        /// </summary>
        private System.Collections.Generic.List<CLS_RuleEscalation> EscalacionesList;
        /// <summary>
        /// Created in Load. It starts the loading threads and routes each FireEvent response to
        /// CallBack_GralCallBack.
        /// </summary>
        LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundCallBack CallBack;
        LORVAVEX.EVRERA.Controls.CTRL_LoadingSplash LoadingSplash;

        public xTMP270010()
        {
            InitializeComponent();
        }

        //Carga de Datos
        private void LoadData()
        {
            try
            {
                // Steps are fired in order: SHOWSPLASH, then SHOWFORM, and FINISHED from finally.
                // On failure, ERROR is fired before FINISHED, so the splash is hidden in both
                // cases.
                CallBack.FireEvent(new LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando Datos"
                });
                // This runs on the background thread, so the list is handed to the handler inside
                // the response rather than bound to the grid here.
                EscalacionesList = EscalacionBAL.GetEntityObjects();
                CallBack.FireEvent(new LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWFORM",
                    Obj = EscalacionesList
                });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                // Because this is in finally, FINISHED is always fired. It restores bEnableEvents
                // and the cursor and hides the splash.
                CallBack.FireEvent(new LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundResponseInfo()
                {
                    StepCustom = "FINISHED"
                });
            }
        }

        private void ConfigureLookUpEdit()
        {
            try
            {
                // The Regla column holds IdRegla. The lookup matches that value against each
                // alert's Id and shows its Name. Only alerts returned for the logged-in user's
                // login are available, so a rule whose IdRegla is not among them finds no matching
                // row.
                repositoryItemLookUpEdit1.ValueMember = "Id";
                repositoryItemLookUpEdit1.DisplayMember = "Name";
                repositoryItemLookUpEdit1.DataSource = AlertaBAL.GetEntityObjectsByUserName(LORVAVEX.EVRERA.GLOBAL.gUsuario.Login);
            }
            catch (Exception ex)
            {
                // The wrapped exception reaches Load's catch, which shows it. Because this runs
                // before RunMethod, a failure here means LoadData is never started.
                throw new Exception(string.Format("ConfigureLookUpEdit: {0}", ex.Message));
            }
        }

        #region Eventos del Formulario

        private void xTMP260010_Load(object sender, EventArgs e)
        {
            try
            {
                // This guard stops a second run while a handler is already in progress. The same
                // pattern is used in the button handlers below.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = Name;

                    EscalacionBAL = new CLS_RuleEscalation_BAL();
                    AlertaBAL = new CLS_Alerta_BAL();
                    CallBack = new LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.eCaption, DevExpress.Utils.HorzAlignment.Default);
                    ConfigureLookUpEdit();
                    // The lookup is configured synchronously before the thread starts, so the
                    // Regla column already has its data source when rows are bound.
                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                  
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(string.Format("xTMP260010_Load: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            finally
            {
                // This runs right after the thread is started, not when FINISHED arrives, so the
                // buttons are usable while the load is still running.
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        private void nuevoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;

                    Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Agregando nueva Escalación");
                    // Lets the wait cursor and the status message paint before the modal dialog
                    // blocks.
                    Application.DoEvents();
                    using (xTMP120011 xTMP = new xTMP120011())
                    {
                        xTMP.IsNew = true;
                        // The grid reloads only when the dialog returns OK. Cancelling leaves the
                        // data as it is.
                        if (xTMP.ShowDialog() == DialogResult.OK)
                            CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("nuevoBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void eliminarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;

                    Cursor = Cursors.WaitCursor;

                    SetProgramMessage("Eliminando Escalación");

                    Application.DoEvents();
                    // With no focused row nothing is deleted, and finally clears the status
                    // message.
                    if (EscalationsGridView.GetFocusedRow() != null)
                    {
                        // The focused row is the bound object from EscalacionesList, so Remove
                        // below finds it by reference.
                        var objSelected = (EscalationsGridView.GetFocusedRow() as CLS_RuleEscalation);
                        

                        DialogResult opcion = MessageBox.Show(string.Format("¿Esta seguro que desea eliminar la configuracion de escalación {0}?", objSelected.Id),
                           "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (opcion == DialogResult.Yes)
                        {
                            // The delete counts as successful only if DeleteLogic returns exactly
                            // 1. Any other value, such as 0, shows the failure message and leaves
                            // the row in place.
                            if (EscalacionBAL.DeleteLogic(objSelected.Id) == 1)
                            {
                                // Removing the object locally and calling RefreshData updates the
                                // grid without starting another background load.
                                EscalacionesList.Remove(objSelected);
                                EscalationsGridView.RefreshData();
                                MessageBox.Show("Escalación eliminada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("No se pudo eliminar la escalación.", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("eliminarBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void editarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    SetProgramMessage("Editando Escalación");
                    Application.DoEvents();
                    if (EscalationsGridView.GetFocusedRow() != null)
                    {
                        var objSelected = (EscalationsGridView.GetFocusedRow() as CLS_RuleEscalation);
                        using (xTMP120011 xTMP = new xTMP120011())
                        {
                            xTMP.IsNew = false;
                            // The dialog receives the selected object itself. After OK, the grid
                            // is rebuilt from a fresh load rather than from that object.
                            xTMP.EscalacionInfo = objSelected;
                            if (xTMP.ShowDialog() == DialogResult.OK)
                                CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("editarBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    SetProgramMessage("");
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void xTMP110010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // An error here is only shown. e.Cancel is never set, so the form still closes.
                CallBack.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP110010_FormClosing: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        #region CallBack

        void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Each case matches a StepCustom tag fired through CallBack. A tag with no
                // matching case is ignored.
                switch (e.Response.StepCustom)
                {
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // Binding the list lets the grid build the detail level from each rule's
                        // "Escalaciones" relation, the name used in the designer's level tree.
                        EscalacionesgridControl.DataSource = e.Response.Obj;
                        // Grouping by Criterio is applied to the detail view after binding. Within
                        // each group, the designer's sort orders rows by Criterio and then by
                        // Retraso.
                        DetailGridView.Columns["Criterio"].GroupIndex = 0;
                        this.EscalacionesgridControl.Refresh();
                        break;
                    case "SETMESSAGE":
                        // For this step, IntValue carries a row handle to focus and StrValue
                        // carries the status text.
                        this.EscalationsGridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);
                        break;

                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":
                        // ERROR re-enables events and hides the splash itself. For LoadData the
                        // FINISHED step follows anyway, so these steps run twice without harm.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                // A failure while handling one step is only reported, so the remaining steps still
                // reach this handler.
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

    }
}
