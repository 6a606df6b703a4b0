/*
 * Lists the configured variables in a grid and lets the user create, edit and delete them and open
 * their access permissions. On load the form first runs the permission check, which sets
 * AdminUser, and then starts LoadData on a background thread through CallBack. LoadData reports
 * its progress as named steps (SHOWSPLASH, SHOWFORM, ERROR, FINISHED), which CallBack_GralCallBack
 * turns into the splash, the grid binding and messages. The new, edit and delete handlers reload
 * through the same path after a dialog returns OK or a delete succeeds. All handlers share the
 * inherited bEnableEvents flag as a re-entry guard, and edit and delete rely on dtDatos and
 * VariablesBAL, which only a load assigns.
 */
namespace TellMe.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DevExpress.XtraBars;
    using LORVAVEX.MINETRA.WinForms;
    using LORVAVEX.EVRERA.BackgroundTask;
    using LORVAVEX.EVRERA.Controls;
    using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
    using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
    using LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects;
    using LORVAVEX.EVRERA.Classes;
    using TellMeCore.BusinessLayer;
    using TellMeCore.EntityObjects;

    public partial class xTMP130010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Table from the last load. SHOWFORM binds this same table to the grid, and the delete
        /// handler reads Name, StoreProcedure and IdProject from it by data-source row index.
        /// </summary>
        DataTable dtDatos;
        /// <summary>
        /// LoadData creates a new one on every load, and the edit and delete handlers reuse it, so
        /// a load must have reached that assignment before those handlers can work.
        /// </summary>
        CLS_Variable_BAL VariablesBAL;
        /// <summary>
        /// Variable most recently fetched by the edit handler and handed to the matching editor
        /// dialog.
        /// </summary>
        CLS_VariableInfo VariableInfo;
        /// <summary>
        /// Receives each LoadData run on a new Thread through RunMethod and raises GralCallBack for
        /// every step LoadData fires. It is created in the Load handler and is null until then.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Set by CheckTellMePermission from the first permission flag and passed to GetData. It
        /// stays false when the system entry is not found.
        /// </summary>
        private bool AdminUser = false;


        public xTMP130010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método para obtener los datos.
        /// </summary>
        private void LoadData()
        {
            // CallBack_GralCallBack sees the steps in this order: SHOWSPLASH, then either SHOWFORM
            // with the table or ERROR with the message, then FINISHED in every case.
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando Datos"
                });

                VariablesBAL = new CLS_Variable_BAL();
                // GetData receives AdminUser, so CheckTellMePermission must have run before the
                // first load.
                dtDatos = VariablesBAL.GetData(AdminUser);

                CLS_ReportBAL ReportBAL = new CLS_ReportBAL();
                // Obj carries the loaded table to the handler, which makes it the grid's data
                // source.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWFORM",
                    Obj = dtDatos,


                });
            }
            catch (Exception ex)
            {
                // The method name is prefixed so the error box shows which step failed.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                // Because FINISHED comes from the finally block, it also arrives after ERROR, so
                // events are re-enabled and the splash is hidden on both paths.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "FINISHED",

                });
            }
        }

        /// <summary>
        /// Método para obtener los permisos especiales para este módulo.
        /// </summary>
        public void CheckTellMePermission()
        {
            // Looks up the system entry keyed "ETELLME". Only when that entry exists with a
            // positive Id does it read the current user's permissions by user ID, Puesto and
            // group.
            try
            {
                CLS_System SystemBAL = new CLS_System();
                CLS_SystemInfo SystemInfo = SystemBAL.GetEntityObject("ETELLME");

                if (SystemInfo != null && SystemInfo.Id > 0)
                {
                    var Perms = CLS_PERMISOS.GetAllPerms_(SystemInfo.Id, LORVAVEX.EVRERA.GLOBAL.gUsuario.ID, LORVAVEX.EVRERA.GLOBAL.gUsuario.Puesto, LORVAVEX.EVRERA.GLOBAL.gUsuario.GroupId);
                    // A chained assignment: Perms[0] both enables the Permisos button and sets
                    // AdminUser. When no entry is found, both keep their previous values.
                    PermisosbarButtonItem.Enabled = AdminUser = Perms[0];
                }
            }
            catch (Exception ex)
            {
                // Rethrown with the method name prefixed. The Load handler catches it before
                // CallBack is created, so in that case no background load is started.
                throw new Exception(string.Format("CheckTellMePermission: {0}", ex.Message));
            }
        }

        #region Events

        /// <summary>
        /// Evento Load del formulario xTMP130010.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void xTMP130010_Load(object sender, EventArgs e)
        {
            try
            {
                // bEnableEvents is the inherited guard every handler here uses. It is cleared
                // while a handler works and restored in finally, so a second click during that
                // time does nothing.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    FormNameBarStaticItem.Caption = Name;
                    // Runs before the load starts because GetData depends on the AdminUser flag
                    // that this call sets.
                    CheckTellMePermission();

                    CallBack = new CLS_BackgroundCallBack();
                    // The handler is attached before RunMethod starts the thread, so the first
                    // SHOWSPLASH step has a listener.
                    CallBack.GralCallBack += new EventHandler<CLS_BackgroundResponse>(CallBack_GralCallBack);
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.SplashPanelControl, DevExpress.Utils.HorzAlignment.Default);
                    // LoadData runs on a new thread and this method returns at once. The finally
                    // block below restores bEnableEvents and the cursor before the data arrives,
                    // and FINISHED resets them again later.
                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP130010_Load: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evento Click para el botón de Nueva Variable.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void newBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // Opens xTMP280010 as a modal dialog and reloads the list only when it returns
                    // OK.
                    using (xTMP280010 TipoVariableForm = new xTMP280010())
                    {
                        DialogResult result = TipoVariableForm.ShowDialog();

                        if (result == DialogResult.OK)
                        {
                            CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("newBarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Clears the status text on every exit path, including after an exception.
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Evento Click del botón eliminar. Elimina la variable seleccionada.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void eliminarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // Nothing happens when no row is focused.
                    if (VariablesGridView.GetFocusedRow() != null)
                    {
                        // GetFocusedDataSourceRowIndex maps the focused row back to its position
                        // in dtDatos. This still works when the grid is sorted or filtered and
                        // view row handles differ from table positions.
                        int rowH = VariablesGridView.GetFocusedDataSourceRowIndex();
                        // The Id cell is parsed from its text, so an empty or non-numeric cell
                        // throws here and ends up in the catch message.
                        int incidenciaId = int.Parse(VariablesGridView.GetFocusedRowCellValue("Id").ToString());
                        CLS_Alerta_BAL BusAlerta = new CLS_Alerta_BAL();
                        var ListAlertas=BusAlerta.GetEntityObjectsByIdVariable(incidenciaId);

                        // A variable that still has alert rules tied to its Id is not deleted, and
                        // the user is told to remove those rules first.
                        if (ListAlertas != null && ListAlertas.Count > 0)
                        {
                            MessageBox.Show("Se necesita eliminar todas las reglas relacionadas a la variable para poder eliminarla", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // The confirmation shows the numeric Id, not the name.
                            DialogResult dialogResult = MessageBox.Show(string.Format("¿Desea eliminar la variable {0}?", incidenciaId), "Pregunta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                            if (dialogResult == DialogResult.Yes)
                            {
                                SetProgramMessage("Eliminando variable");
                                // Lets the "Eliminando variable" status text paint before the
                                // delete calls below block the UI thread.
                                Application.DoEvents();

                                // Only immediate variables own a database trigger. Its name is
                                // "TGR_" plus the variable name after RemoveUnsupportedCharecters,
                                // so a variable named Ventas maps to TGR_Ventas. The existence
                                // check means a trigger that is already gone does not stop the
                                // delete.
                                if (VariablesGridView.GetFocusedRowCellValue("Frecuency").ToString() == CLS_VariableInfo.Frecuencia.Inmediata.ToString())
                                {
                                    // The name comes from dtDatos by data-source index, the same
                                    // row the focused cell values were read from.
                                    string VarName = dtDatos.Rows[rowH]["Name"].ToString();
                                    string TriggerName = string.Format("TGR_{0}", CLS_Variable_BAL.RemoveUnsupportedCharecters(VarName));

                                    if (VariablesBAL.CheckIfATriggerExist(TriggerName))
                                    {
                                        VariablesBAL.DeleteTrigger(TriggerName);
                                    }
                                }

                                // Logic variables are removed with DeleteLogic alone. No stored
                                // procedure or XML entry is touched for them.
                                if (VariablesGridView.GetFocusedRowCellValue("TipoConfiguracion").ToString() == CLS_VariableInfo.TypeConfiguration.Logic.ToString())
                                {
                                   
                                    VariablesBAL.DeleteLogic(incidenciaId);

                                    MessageBox.Show("Variable eliminada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                                }
                                else
                                {
                                    // For other types, the stored procedure and the XML entry are
                                    // removed only when DeleteLogic returns 1. Any other result
                                    // leaves them in place and shows the failure message.
                                    if (VariablesBAL.DeleteLogic(incidenciaId) == 1)
                                    {
                                        string nameSp = dtDatos.Rows[rowH]["StoreProcedure"].ToString();
                                        // IdProject is converted from its text, so an empty value
                                        // throws and is reported by the catch block.
                                        int idProyecto = Convert.ToInt32(dtDatos.Rows[rowH]["IdProject"].ToString());

                                        // A positive project Id drops the procedure using that
                                        // project's connection string. Zero or a negative Id uses
                                        // the one-argument DeleteSP overload.
                                        if (idProyecto > 0)
                                        {
                                            VariablesBAL.DeleteSP(nameSp, CLS_Utils.GetConnectionStringFromSys(idProyecto));
                                        }
                                        else
                                        {
                                            VariablesBAL.DeleteSP(nameSp);
                                        }

                                        //Se elimina la variable de la lista en el XML
                                        CLS_XMLConfigVariables.DeteleVariableToXML(incidenciaId);

                                        MessageBox.Show("Variable eliminada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                                    }
                                    else
                                    {
                                        MessageBox.Show("No se pudo eliminar la variable correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                            }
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

        /// <summary>
        /// Evento Click del botón editar.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void editarBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    

                    if (VariablesGridView.GetFocusedRow() != null)
                    {
                        // The variable is fetched again through VariablesBAL by Id instead of
                        // built from the grid row, so the dialog gets the entity object rather
                        // than the displayed cells.
                        object IdVariable = VariablesGridView.GetFocusedRowCellValue("Id");

                        VariableInfo = VariablesBAL.GetEntityObject(Convert.ToInt32(IdVariable));
                        // A lookup that returns null is replaced with an empty CLS_VariableInfo,
                        // so the TipoConfiguracion checks below never dereference null.
                        VariableInfo = VariableInfo ?? new CLS_VariableInfo();

                        // The editor is chosen by TipoConfiguracion: xTMP250010 for
                        // StoreProcedure, xTMP140010 for Lambdas, xTMP290010 for Logic. A value
                        // that matches none of these opens no dialog.
                        if (VariableInfo.TipoConfiguracion == CLS_VariableInfo.TypeConfiguration.StoreProcedure)
                        {
                            using (xTMP250010 StoreProcedureForm = new xTMP250010())
                            {
                                // As in the other two branches, IsNew is set to false and the
                                // fetched VariableInfo is assigned before ShowDialog.
                                StoreProcedureForm.IsNew = false;
                                StoreProcedureForm.VariableInfo = VariableInfo;
                                DialogResult result = StoreProcedureForm.ShowDialog();

                                if (result == DialogResult.OK)
                                {
                                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                                }
                            }
                        }

                        if (VariableInfo.TipoConfiguracion == CLS_VariableInfo.TypeConfiguration.Lambdas)
                        {
                            using (xTMP140010 QueryForm = new xTMP140010())
                            {
                                QueryForm.IsNew = false;
                                QueryForm.VariableInfo = VariableInfo;
                                DialogResult result = QueryForm.ShowDialog();

                                if (result == DialogResult.OK)
                                {
                                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                                }
                                LORVAVEX.EVRERA.GLOBAL.CONFIG = LORVAVEX.EVRERA.GLOBAL.CONFIG;
                            }
                        }

                        if (VariableInfo.TipoConfiguracion == CLS_VariableInfo.TypeConfiguration.Logic)
                        {
                            using (xTMP290010 LogicFrom = new xTMP290010())
                            {
                                LogicFrom.IsNew = false;
                                LogicFrom.VariableInfo = VariableInfo;
                                DialogResult result = LogicFrom.ShowDialog();
                                if (result == DialogResult.OK)
                                {
                                    CallBack.RunMethod(new System.Threading.Thread(() => LoadData()));
                                }
                            }
                        }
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

        /// <summary>
        /// Evento click del botón de permisos.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void PermisosbarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    // Nothing happens without a focused row.
                    if (VariablesGridView.GetFocusedRow() != null)
                    {
                        // The unboxing cast requires the Id cell to hold an Int32. Any other
                        // numeric type or DBNull throws, and the catch block shows it.
                        int IdVariable = (int)VariablesGridView.GetFocusedRowCellValue("Id");

                        using (xTMP180010 ControlAcceso = new xTMP180010())
                        {
                            ControlAcceso.IdVariable = IdVariable;
                            // The dialog result is not checked, and the list is not reloaded
                            // afterwards.
                            ControlAcceso.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("PermisosbarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Método para evento FormClosing del formulario xTMP130010.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void xTMP130010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Asks the callback object that runs LoadData to abort. Because e.Cancel is never
                // set, the form closes even when this throws; the error is only shown.
                CallBack.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP130010_FormClosing: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Evento CallBack que maneja los distintos casos a usar.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">Event Arguments</param>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Dispatches on the step name, and a name not listed here is ignored. The cases
                // use the grid, splash and cursor directly from inside the GralCallBack event.
                switch ((e.Response.StepCustom))
                {
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        // MssgDet is passed through as the splash description; LoadData does not
                        // set it.
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // Makes the table from LoadData the grid's data source. dtDatos holds the
                        // same table, which the delete handler's row-index lookups depend on.
                        variablesGridControl.DataSource = e.Response.Obj;
                        variablesGridControl.Refresh();
                        break;
                    case "SETMESSAGE":
                        // Moves focus to the row handle in IntValue and shows StrValue as the
                        // status text.
                        VariablesGridView.FocusedRowHandle = e.Response.IntValue;
                        SetProgramMessage(e.Response.StrValue);
                        break;
                    case "SHOWMESSAGEBOX":
                        MessageBox.Show(e.Response.MssgGral, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "ERROR":
                        // Re-enables events and hides the splash here too. The FINISHED step that
                        // follows repeats this and also resets the cursor.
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
                // Each call is caught separately, so a failing step shows its own box and later
                // steps are still handled when they are raised.
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Events
    }
}
