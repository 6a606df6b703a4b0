/*
 * Loads sent notifications into a grid on a worker thread and lets the operator resend, delete or
 * export the focused one. LoadData runs off the UI thread and reports only through CallBack steps:
 * BEGIN, SHOWSPLASH, then SHOWFORM or ERROR, and FINISHED. CallBack_GralCallBack applies each step
 * to the cursor, the splash and the grid's DataSource. The push, e-mail, call and delete handlers
 * run on the UI thread and share bEnableEvents with the load, clearing it on entry and restoring
 * it in finally. A resend takes the Id from the focused row, reloads the stored records by Id,
 * saves the outcome back to the notification, and then patches the focused row's cells instead of
 * reloading.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using DevExpress.XtraEditors.DXErrorProvider;
using LORVAVEX.EVRERA.BackgroundTask;
using DevExpress.XtraEditors;
using LORVAVEX.EVRERA.Controls;
using TellMeCore.EntityObjects;
using TellMeCore.BusinessLayer;
using TellMeCore.BusinessLayer.Notification;
using TellMeCore.BusinessLayer.Notification.TypeNotifications;
using LORVAVEX.MINETRA.WinForms.Common.Classes;

namespace TellMe.Forms
{
    /// <summary>
    /// Operator screen listing sent notifications, either the active ones or those of one date.
    /// From the focused row it can resend by push, e-mail or call, delete the row, or export the
    /// grid. The bEnableEvents flag keeps a load and a single action from running at the same time.
    /// </summary>
    public class xTMP150010: LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
    {
        /// <summary>
        /// Shared by every load thread. FireEvent on it is the one route from LoadData back to the
        /// form, so it has to be created and subscribed before RunMethod is first called.
        /// </summary>
        private LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundCallBack CallBack;
        /// <summary>
        /// Built in the Load handler as a panel over this form. SHOWSPLASH shows it and sets its
        /// texts, while ERROR and FINISHED hide it, so a failed load still removes it.
        /// </summary>
        private LORVAVEX.EVRERA.Controls.CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// Read once, as the loadByDate argument of the first load in the Load handler. Nothing
        /// here changes it, and a search takes its flag from the radio group instead.
        /// </summary>
        bool ByDate = false;

        public xTMP150010()
        {
            // The constructor only builds the controls and wires their handlers. The first data
            // load starts in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread started by CallBack.RunMethod. It reports progress only
        /// through CallBack steps, which CallBack_GralCallBack turns into UI changes. FINISHED is
        /// raised from finally, so it follows every run, including one that raised ERROR.
        /// </summary>
        private void LoadData(bool loadByDate, DateTime date)
        {
            // Everything up to SHOWFORM is inside this try. A failure in GetNotifications
            // therefore skips SHOWFORM, and the grid keeps whatever rows it showed before.
            try
            {
                // BEGIN clears bEnableEvents, so the resend and delete buttons do nothing until
                // FINISHED sets it again.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "BEGIN",
                });
                // The caption travels in MssgGral and the description in MssgDet. The handler
                // passes them to SetCaption and SetDescription in that order.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando",
                    MssgDet = "Por favor espere..."
                });

                // A new business object is made for each load, and nothing from it is kept on the
                // form after the thread ends.
                CLS_Notificacion_BAL Notificacion_BAL = new CLS_Notificacion_BAL();
                // loadByDate false asks for the active notifications; true asks for those of the
                // given date.
                DataTable Source = Notificacion_BAL.GetNotifications(loadByDate,date);

                // The table travels in Obj and is bound by the handler, so this thread never
                // touches the grid itself.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "SHOWFORM",
                    Obj = Source
                });


            }
            catch (Exception ex)
            {
                // Only the message text crosses to the handler. The exception itself is not
                // rethrown, so the thread ends normally after FINISHED.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", ex.Message)
                });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo()
                {
                    StepCustom = "FINISHED"
                });
            }
        }

        

        /// <summary>
        /// The callback is created and subscribed before the first thread starts. Without this, the
        /// BEGIN and SHOWFORM steps would have no handler.
        /// </summary>
        private void xTMP150010_Load(object sender, EventArgs e)
        {
            try
            {
                // The status item shows the form's Name, which the designer sets to the class
                // name.
                FormNameBarStaticItem.Caption = this.Name;
                // Today is preset, so switching to the Fecha option starts from the current date.
                this.FechadateEdit.DateTime = DateTime.Today;
                // The date editor stays disabled until the "Fecha" option is chosen (see
                // OpcionesradioGroup_SelectedIndexChanged).
                this.FechadateEdit.Enabled = false;

                //Crea la nueva instancia del evento del Trabajo en Segundo Plano
                CallBack = new CLS_BackgroundCallBack();
                // Subscribed once here. Adding the handler a second time would deliver every step
                // twice. The splash is also created before RunMethod, because SHOWSPLASH from the
                // new thread calls Show on it.
                CallBack.GralCallBack += CallBack_GralCallBack;

                //Crea la nueva intancia del Control del Splash de Carga
                LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Panel, DevExpress.Utils.HorzAlignment.Default);

                //Crea la nueva instancia del Hilo que consultara la base de datos
                var ProceraThread = new Thread(() => LoadData(ByDate, DateTime.Today));
                // The first load always asks for active notifications, because ByDate is false
                // here.
                CallBack.RunMethod(ProceraThread);

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reloads the grid with the current filter.
        /// </summary>
        private void SearchsimpleButton_Click(object sender, EventArgs e)
        {
            // A failure to create or start the thread is reported by this catch. Failures inside
            // the query arrive later as the ERROR step.
            try
            {
                // Index 0 is "Activas" and index 1 is "Fecha", as set in the designer. Any other
                // value, including -1 for no selection, loads the active list.
                int opcion = OpcionesradioGroup.SelectedIndex;
      

                // The lambda reads FechadateEdit.DateTime when the worker thread runs LoadData,
                // not at the moment of the click.
                var ProceraThread = new Thread(() => LoadData(opcion == 1 ? true : false, FechadateEdit.DateTime));
                // Each search builds a new Thread, because a .NET Thread object cannot be started
                // twice.
                CallBack.RunMethod(ProceraThread);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SearchsimpleButton_Click: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Changing the option does not reload the grid. The new filter takes effect on the next
        /// Buscar click.
        /// </summary>
        private void OpcionesradioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The date only matters for the "Fecha" option, so the editor is enabled only for
                // index 1.
                this.FechadateEdit.Enabled = OpcionesradioGroup.SelectedIndex == 1 ? true : false;
                            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("OpcionesradioGroup_SelectedIndexChanged: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// CLS_Excel receives the grid control, not the DataTable, and no new query is run before
        /// exporting.
        /// </summary>
        private void ExportarExcelbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // RowCount is zero when the grid has no rows. In that case the user gets a message
                // and no Excel file is produced.
                if (NotificacionesgridView.RowCount > 0)
                {
                    CLS_Excel.ExportAndOpenExcelFile(NotificacionesgridControl);
                }
                else {
                    MessageBox.Show("No hay datos para exportar", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ExportarExcelbarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #region Metodos

        #endregion

        #region Eventos CallBacks
        /// <summary>
        /// Receives the steps raised by LoadData. The order within one load is BEGIN, SHOWSPLASH,
        /// then SHOWFORM or ERROR, and finally FINISHED.
        /// </summary>
        private void CallBack_GralCallBack(object sender, LORVAVEX.EVRERA.BackgroundTask.CLS_BackgroundResponse e)
        {
            try
            {
                // Step names are compared as exact strings. A step not listed here matches no case
                // and changes nothing.
                switch (e.Response.StepCustom)
                {
                    case "BEGIN":
                        {
                            bEnableEvents = false;
                            this.Cursor = Cursors.WaitCursor;
                            break;
                        }
                    case "SHOWSPLASH":
                        {
                            this.LoadingSplash.Show();
                            this.LoadingSplash.SetCaption(e.Response.MssgGral);
                            this.LoadingSplash.SetDescription(e.Response.MssgDet);
                            break;
                        }
                    case "SHOWFORM":
                        {
                           // The cast assumes Obj holds the DataTable from GetNotifications.
                           // Assigning it replaces the whole grid contents, including any values
                           // edited in place after a resend.
                           this.NotificacionesgridControl.DataSource = (DataTable)e.Response.Obj;
                            this.NotificacionesgridControl.Refresh();
                            break;
                        }


                    // The cursor is not reset here because FINISHED always comes next and does it.
                    case "ERROR":
                        {
                            // FINISHED, raised right after this step, sets bEnableEvents and hides
                            // the splash again, so on a failed load both actions run twice.
                            bEnableEvents = true;
                            this.LoadingSplash.Hide();
                            // MssgGral already carries the "LoadData:" prefix added in LoadData's
                            // catch.
                            MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                    // FINISHED is the only step that restores the default cursor, so every load
                    // has to end with it.
                    case "FINISHED":
                        {
                            bEnableEvents = true;
                            this.Cursor = Cursors.Default;
                            // On a successful load no ERROR step has hidden the splash, so this
                            // call is what removes it.
                            this.LoadingSplash.Hide();
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // An error while applying one step, such as a failed cast in SHOWFORM, is shown
                // here. LoadData keeps running and still raises its remaining steps.
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Resends the focused notification as a push. The notification, its alert, the alert's
        /// variable and the log entry must all load, or nothing is sent.
        /// </summary>
        private void MovilbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // Clicks during a load or another action are ignored, not queued.
            if (bEnableEvents)
            {
                // Clearing the flag first also blocks the other resend and delete handlers while
                // this one runs, because they all test the same flag.
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    // GetFocusedRow returns null when no data row has focus, for example on an
                    // empty grid. The click then does nothing visible, and the finally still
                    // restores the flag.
                    if (NotificacionesgridView.GetFocusedRow() != null)
                    {
                        // A null Id cell leads to the "Favor de seleccionar un elemento valido"
                        // message instead of a parse.
                        var tmpValue = NotificacionesgridView.GetFocusedRowCellValue(IdgridColumn);
                        if (tmpValue != null)
                        {
                            // The Id column is bound to NUM_DOC, so that field must hold an
                            // integer value. Otherwise int.Parse throws and the outer catch shows
                            // the error.
                            int IdNotificacion = int.Parse(tmpValue.ToString());

                            CLS_Notificacion_BAL Notificacion_BAL = new CLS_Notificacion_BAL();
                            // The notification is reloaded from storage by Id rather than read
                            // from the grid row, so the saves below start from the stored record.
                            // If it is not found, no message is shown and only the finally runs.
                            CLS_NotificacionInfo CLS_NotificacionInfo = Notificacion_BAL.GetEntityObject(IdNotificacion);
                            if (CLS_NotificacionInfo != null)
                            {
                                // IdAlerta comes from the stored notification. The lookup may
                                // return null, and the combined check below handles that.
                                CLS_AlertaInfo CLS_AlertaInfo = new CLS_Alerta_BAL().GetEntityObject(CLS_NotificacionInfo.IdAlerta);
                                // The variable is looked up only when the alert exists, because
                                // its Id comes from the alert.
                                CLS_VariableInfo CLS_VariableInfo = CLS_AlertaInfo != null ? new CLS_Variable_BAL().GetEntityObject(CLS_AlertaInfo.IdVariable) : null ;
                                // The log entry is fetched even when the alert is missing, because
                                // its Id comes from the notification and not from the alert.
                                CLS_BitacoraInfo CLS_BitacoraInfo = new CLS_Bitacora_BAL().GetEntityObject(CLS_NotificacionInfo.IdBitacora);

                                // A single missing record sends control to the else branch.
                                // Nothing is sent, nothing is saved, and the grid row stays as it
                                // was.
                                if (CLS_AlertaInfo != null && CLS_VariableInfo != null && CLS_BitacoraInfo != null)
                                {

                                    // ExtraData is built from all three records plus the
                                    // notification Id and is passed unchanged to WakeUpAndNotify.
                                    var ExtraData = CLS_PushNotification.getExtraData(CLS_VariableInfo, CLS_AlertaInfo,CLS_NotificacionInfo.Id,CLS_BitacoraInfo);
                                    // The bracketed value is added only for multi-value variables.
                                    // For example, variable "Temp", rule "Alto" and value 42 give
                                    // "[Reenvio] Temp: Alto [42]". Without MultiValue the result
                                    // is "[Reenvio] Temp: Alto".
                                    string message = CLS_VariableInfo.MultiValue ? string.Format("[Reenvio] {0}: {1} [{2}]", CLS_VariableInfo.Name, CLS_AlertaInfo.Name, CLS_BitacoraInfo.Value) :
                                                                                           string.Format("[Reenvio] {0}: {1}", CLS_VariableInfo.Name, CLS_AlertaInfo.Name);
                                    // Only the send and the success Save are inside this try. A
                                    // failure while building ExtraData or the message happens
                                    // before it, so no ObservacionMovil is saved for it.
                                    try
                                    {
                                        // This flag is true only when the alert is Inactivo_Tiempo
                                        // and its level is ALTO. Every other combination passes
                                        // false.
                                        var Apaga = (CLS_AlertaInfo.Status == CLS_AlertaInfo.Estatus.Rojo) 
                                            && (CLS_AlertaInfo.Nivel == CLS_AlertaInfo.Niveles.Alto);
                                        // User is the login stored on the alert, and the status is
                                        // passed as its integer value. The last argument is false
                                        // on every resend.
                                        CLS_PushNotification.WakeUpAndNotify(CLS_AlertaInfo.User, message, ExtraData, (int)CLS_AlertaInfo.Status, Apaga,false);
                                        // The flags are set only after WakeUpAndNotify returns. A
                                        // thrown send leaves MovilNotification and FechaMovil as
                                        // they were stored.
                                        CLS_NotificacionInfo.MovilNotification = true;
                                        CLS_NotificacionInfo.FechaMovil = DateTime.Now;
                                        // A successful resend clears any error text left by an
                                        // earlier failed attempt.
                                        CLS_NotificacionInfo.ObservacionMovil = "";
                                        // If this Save throws, the catch below records that
                                        // message as ObservacionMovil and calls Save again.
                                        Notificacion_BAL.Save(CLS_NotificacionInfo);

                                    }
                                    catch (Exception ex)
                                    {
                                        // The failure text is stored before rethrowing, so the
                                        // record keeps it even though the outer catch only shows a
                                        // message.
                                        CLS_NotificacionInfo.ObservacionMovil = ex.Message;
                                        Notificacion_BAL.Save(CLS_NotificacionInfo);
                                        // Rethrowing skips the success dialog and the cell
                                        // updates. The grid keeps its old values while the stored
                                        // record holds the error text.
                                        throw new Exception(ex.Message);
                                    }

                                   

                                    MessageBox.Show("Notificacion enviada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // The check editors map 1 to checked, so writing 1 marks the
                                    // cell as sent without reloading the grid.
                                    NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.MovilNotificationgridColumn, 1);
                                    // The cell gets the same DateTime.Now value that was saved, so
                                    // the grid and the record agree until the next reload.
                                    NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.DateMovilgridColumn, CLS_NotificacionInfo.FechaMovil);

                                }
                                else {
                                    MessageBox.Show("No se pudo recuperar los datos asociados a la notificación.\nPosiblemente se ha eliminado la variable o regla del sistema.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    
                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("Favor de seleccionar un elemento valido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the rethrown send error, ends here as one dialog
                    // prefixed with the handler name.
                    MessageBox.Show(string.Format("MovilbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    // The flag and cursor are restored whatever happened above, because this
                    // finally belongs to the guarded block.
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Resends the focused notification by e-mail to the address of the alert's user. It needs
        /// the same three records as the push resend.
        /// </summary>
        private void EmailbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    if (NotificacionesgridView.GetFocusedRow() != null)
                    {
                        var tmpValue = NotificacionesgridView.GetFocusedRowCellValue(IdgridColumn);
                        if (tmpValue != null)
                        {
                            // As in the push resend, a non-integer Id stops here before anything
                            // is loaded.
                            int IdNotificacion = int.Parse(tmpValue.ToString());

                            CLS_Notificacion_BAL Notificacion_BAL = new CLS_Notificacion_BAL();
                            CLS_NotificacionInfo CLS_NotificacionInfo = Notificacion_BAL.GetEntityObject(IdNotificacion);
                            if (CLS_NotificacionInfo != null)
                            {
                                CLS_AlertaInfo CLS_AlertaInfo = new CLS_Alerta_BAL().GetEntityObject(CLS_NotificacionInfo.IdAlerta);
                                CLS_VariableInfo CLS_VariableInfo = CLS_AlertaInfo != null ? new CLS_Variable_BAL().GetEntityObject(CLS_AlertaInfo.IdVariable) : null;
                                CLS_BitacoraInfo CLS_BitacoraInfo = new CLS_Bitacora_BAL().GetEntityObject(CLS_NotificacionInfo.IdBitacora);
                                if (CLS_AlertaInfo != null && CLS_VariableInfo != null && CLS_BitacoraInfo != null)
                                {
                                    // The address comes from the user record found by the alert's
                                    // login, not from the notification.
                                    var tmpUsuario = LORVAVEX.EVRERA.Classes.CLS_USUARIO.GetUsuaurioByLogin_(CLS_AlertaInfo.User);
                                    // A user with no address raises an exception. The outer catch
                                    // turns it into a message, and nothing is saved to the
                                    // notification.
                                    if (tmpUsuario != null && !string.IsNullOrEmpty(tmpUsuario.Correo))
                                    {
                                        // Only SendEmail is inside this try. A failure in the
                                        // later Save reaches the outer catch without being written
                                        // to ObservacionEmail.
                                        try
                                        {
                                            // The mail carries the original notification date and
                                            // the logged value, not the time of the resend.
                                            CLS_Email.SendEmail(CLS_VariableInfo, CLS_AlertaInfo, CLS_BitacoraInfo, CLS_NotificacionInfo, null, tmpUsuario.Correo);
                                        }
                                        catch (Exception ex)
                                        {
                                            // The failure text is stored before rethrowing. The
                                            // flags below are set only when the send returns
                                            // normally.
                                            CLS_NotificacionInfo.ObservacionEmail = ex.Message;
                                            Notificacion_BAL.Save(CLS_NotificacionInfo);
                                            throw new Exception(ex.Message);
                                        }
                                        // ObservacionEmail is left as stored on success, so text
                                        // from an earlier failed attempt stays next to the new
                                        // flag and date.
                                        CLS_NotificacionInfo.EmailNotification = true;
                                        CLS_NotificacionInfo.FechaEmail = DateTime.Now;
                                        Notificacion_BAL.Save(CLS_NotificacionInfo);
                                        MessageBox.Show("Correo enviado correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.EmailNotificationgridColumn, 1);
                                        NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.DateMailgridColumn, CLS_NotificacionInfo.FechaEmail);

                                    }
                                    else
                                    {
                                        throw new Exception("Correo del usuario no configurado");
                                    }

                        

                                }
                                else
                                {
                                    MessageBox.Show("No se pudo recuperar los datos asociados a la notificación.\nPosiblemente se ha eliminado la variable o regla del sistema.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                }
                            }

                        }
                        else
                        {
                            MessageBox.Show("Favor de seleccionar un elemento valido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("EmailbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Places a call to the phone number in the preferences of the alert's user. The user's
        /// status and level are passed to GenerateCall.
        /// </summary>
        private void CallbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    if (NotificacionesgridView.GetFocusedRow() != null)
                    {
                        var tmpValue = NotificacionesgridView.GetFocusedRowCellValue(IdgridColumn);
                        if (tmpValue != null)
                        {
                            int IdNotificacion = int.Parse(tmpValue.ToString());

                            CLS_Notificacion_BAL Notificacion_BAL = new CLS_Notificacion_BAL();
                            CLS_NotificacionInfo CLS_NotificacionInfo = Notificacion_BAL.GetEntityObject(IdNotificacion);
                            if (CLS_NotificacionInfo != null)
                            {


                                CLS_AlertaInfo CLS_AlertaInfo = new CLS_Alerta_BAL().GetEntityObject(CLS_NotificacionInfo.IdAlerta);
                                CLS_UserPreferences_BAL CLS_UserPreferences_BAL = new CLS_UserPreferences_BAL();
                                // The preferences are looked up by the user name stored on the
                                // alert.
                                CLS_UserPreferencesInfo CLS_UserPreferencesInfo = CLS_UserPreferences_BAL.GetEntityObjectByName(CLS_AlertaInfo.User);

                                // This path needs only the alert and the user's preferences. The
                                // variable and the log entry are not loaded, unlike the push and
                                // e-mail resends.
                                if (CLS_UserPreferencesInfo != null && !string.IsNullOrEmpty(CLS_UserPreferencesInfo.TelfNumber))
                                {
                                    try
                                    {
                                        // The stored call flag is whatever GenerateCall returns.
                                        // The grid cell below is set to 1 regardless of that
                                        // value.
                                        CLS_NotificacionInfo.CallNotification = CLS_Call.GenerateCall(CLS_UserPreferencesInfo.TelfNumber, (int)CLS_AlertaInfo.Status, (int)CLS_AlertaInfo.Nivel);

                                    }
                                    catch (Exception ex)
                                    {
                                        // The failure text is stored before rethrowing, so
                                        // FechaLlamada is set only after GenerateCall returns.
                                        CLS_NotificacionInfo.ObservacionCall = ex.Message;
                                        Notificacion_BAL.Save(CLS_NotificacionInfo);
                                        throw new Exception(ex.Message);
                                    }

                                    CLS_NotificacionInfo.FechaLlamada = DateTime.Now;
                                    // This Save stores both the returned flag and the time. As
                                    // with e-mail, ObservacionCall keeps any earlier text.
                                    Notificacion_BAL.Save(CLS_NotificacionInfo);
                                    MessageBox.Show("Llamada generada correctamente", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.CallNotificationgridColumn, 1);
                                    NotificacionesgridView.SetRowCellValue(NotificacionesgridView.FocusedRowHandle, this.DateCallgridColumn, CLS_NotificacionInfo.FechaLlamada);
                                }
                                else
                                {
                                    // A missing or empty phone number reaches the outer catch as a
                                    // message, and nothing is saved.
                                    throw new Exception("No se tiene configurado el numero telefonico");
                                }
                               
                            }

                        }
                        else
                        {
                            MessageBox.Show("Favor de seleccionar un elemento valido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("CallbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deletes the focused notification after a Yes/No confirmation. Answering No changes
        /// nothing.
        /// </summary>
        private void DeletebarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    if (NotificacionesgridView.GetFocusedRow() != null)
                    {
                        var tmpValue = NotificacionesgridView.GetFocusedRowCellValue(IdgridColumn);
                        if (tmpValue != null)
                        {
                            // A non-integer Id throws before the confirmation. No dialog asks
                            // about it, and the outer catch reports the parse error.
                            int IdNotificacion = int.Parse(tmpValue.ToString());

                            // The confirmation shows the same parsed integer that is later passed
                            // to Delete.
                            if (MessageBox.Show(string.Format("¿Desea eliminar la notificacion con Id: {0}?", IdNotificacion), "Confirmación",
                                                MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                CLS_Notificacion_BAL Notificacion_BAL = new CLS_Notificacion_BAL();
                                // The record is deleted from the database before the row is
                                // removed from the grid. If Delete throws, the row stays visible.
                                Notificacion_BAL.Delete(IdNotificacion);
                                // The row leaves the grid without a reload. The footer count and
                                // sums are recalculated from the rows that remain.
                                NotificacionesgridView.DeleteRow(NotificacionesgridView.FocusedRowHandle);
                                MessageBox.Show("Notificación eliminada satisfactoriamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }


                        }
                        else
                        {
                            MessageBox.Show("Favor de seleccionar un elemento valido", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("DeletebarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // This finally runs even when the guard above was false. It then re-enables events
                // and resets the cursor for a load that may still be running.
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposed together with the form in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, where disposing is true, and not
            // on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the screen: the radio group, date editor and Buscar button in one row above the
        /// grid, and a ribbon with Eliminar and Exportar in one group and the three resend buttons
        /// under Notificaciones. Grid columns are bound by FieldName to the columns of the
        /// DataTable from GetNotifications, and every column is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem3 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(xTMP150010));
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem4 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem5 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem6 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem7 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.SearchsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.OpcionesradioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.FechadateEdit = new DevExpress.XtraEditors.DateEdit();
            this.NotificacionesgridControl = new DevExpress.XtraGrid.GridControl();
            this.NotificacionesgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.UsergridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DategridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.VariablegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RulegridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ArchivadogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DescartadogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DateMovilgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DateMailgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DateCallgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.MovilNotificationgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.EmailNotificationgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.CallNotificationgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.EntregadogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ObservacionesMovilgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ObservacionEmailgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ObservacionCallgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LeidogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.DeletebarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ExportarExcelbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.MovilbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EmailbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CallbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionesradioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportarExcelbarButtonItem,
            this.MovilbarButtonItem,
            this.EmailbarButtonItem,
            this.CallbarButtonItem,
            this.DeletebarButtonItem});
            this.RibbonControl.MaxItemId = 15;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.Size = new System.Drawing.Size(843, 130);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 130);
            this.ClientPanel.Size = new System.Drawing.Size(843, 486);
            // 
            // GeneralSmallImageCollection
            // 
            this.GeneralSmallImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("GeneralSmallImageCollection.ImageStream")));
            this.GeneralSmallImageCollection.Images.SetKeyName(0, "exit_24_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(1, "user_32.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(2, "win_32_hot.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(3, "Help.png");
            this.GeneralSmallImageCollection.Images.SetKeyName(4, "1412975925_Revert.png");
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.SearchsimpleButton);
            this.layoutControl1.Controls.Add(this.OpcionesradioGroup);
            this.layoutControl1.Controls.Add(this.FechadateEdit);
            this.layoutControl1.Controls.Add(this.NotificacionesgridControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(843, 486);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // SearchsimpleButton
            // 
            this.SearchsimpleButton.Location = new System.Drawing.Point(401, 12);
            this.SearchsimpleButton.Name = "SearchsimpleButton";
            this.SearchsimpleButton.Size = new System.Drawing.Size(78, 22);
            this.SearchsimpleButton.StyleController = this.layoutControl1;
            toolTipTitleItem1.Text = "Buscar";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Realizar el proceso de busqueda por fecha o por estado activo.";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "RalleNia";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.SearchsimpleButton.SuperTip = superToolTip1;
            this.SearchsimpleButton.TabIndex = 9;
            this.SearchsimpleButton.Text = "Buscar";
            this.SearchsimpleButton.Click += new System.EventHandler(this.SearchsimpleButton_Click);
            // 
            // OpcionesradioGroup
            // 
            this.OpcionesradioGroup.Location = new System.Drawing.Point(12, 12);
            this.OpcionesradioGroup.MenuManager = this.RibbonControl;
            this.OpcionesradioGroup.Name = "OpcionesradioGroup";
            this.OpcionesradioGroup.Properties.Columns = 2;
            this.OpcionesradioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Activas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Fecha")});
            this.OpcionesradioGroup.Size = new System.Drawing.Size(146, 25);
            this.OpcionesradioGroup.StyleController = this.layoutControl1;
            toolTipTitleItem3.Text = "Activas o por fecha";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Filtrar la busqueda de las notificaciones por estado activos o por fecha.";
            toolTipTitleItem4.LeftIndent = 6;
            toolTipTitleItem4.Text = "RalleNia";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipSeparatorItem1);
            superToolTip2.Items.Add(toolTipTitleItem4);
            this.OpcionesradioGroup.SuperTip = superToolTip2;
            this.OpcionesradioGroup.TabIndex = 8;
            this.OpcionesradioGroup.SelectedIndexChanged += new System.EventHandler(this.OpcionesradioGroup_SelectedIndexChanged);
            // 
            // FechadateEdit
            // 
            this.FechadateEdit.EditValue = null;
            this.FechadateEdit.Location = new System.Drawing.Point(162, 12);
            this.FechadateEdit.MenuManager = this.RibbonControl;
            this.FechadateEdit.Name = "FechadateEdit";
            this.FechadateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FechadateEdit.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.FechadateEdit.Properties.MaxValue = new System.DateTime(((long)(0)));
            this.FechadateEdit.Size = new System.Drawing.Size(235, 20);
            this.FechadateEdit.StyleController = this.layoutControl1;
            toolTipTitleItem5.Text = "Fecha";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Filtrar las notificaciones enviadas por fecha";
            toolTipTitleItem6.LeftIndent = 6;
            toolTipTitleItem6.Text = "RalleNia";
            superToolTip3.Items.Add(toolTipTitleItem5);
            superToolTip3.Items.Add(toolTipItem3);
            superToolTip3.Items.Add(toolTipSeparatorItem2);
            superToolTip3.Items.Add(toolTipTitleItem6);
            this.FechadateEdit.SuperTip = superToolTip3;
            this.FechadateEdit.TabIndex = 7;
            // 
            // NotificacionesgridControl
            // 
            this.NotificacionesgridControl.Location = new System.Drawing.Point(12, 41);
            this.NotificacionesgridControl.MainView = this.NotificacionesgridView;
            this.NotificacionesgridControl.MenuManager = this.RibbonControl;
            this.NotificacionesgridControl.Name = "NotificacionesgridControl";
            this.NotificacionesgridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemCheckEdit2,
            this.repositoryItemCheckEdit3,
            this.repositoryItemCheckEdit4,
            this.repositoryItemCheckEdit5,
            this.repositoryItemCheckEdit6,
            this.repositoryItemCheckEdit7});
            this.NotificacionesgridControl.Size = new System.Drawing.Size(819, 433);
            this.NotificacionesgridControl.TabIndex = 4;
            this.NotificacionesgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.NotificacionesgridView});
            // 
            // NotificacionesgridView
            // 
            this.NotificacionesgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.UsergridColumn,
            this.DategridColumn,
            this.VariablegridColumn,
            this.RulegridColumn,
            this.ArchivadogridColumn,
            this.DescartadogridColumn,
            this.DateMovilgridColumn,
            this.DateMailgridColumn,
            this.DateCallgridColumn,
            this.MovilNotificationgridColumn,
            this.EmailNotificationgridColumn,
            this.CallNotificationgridColumn,
            this.EntregadogridColumn,
            this.ObservacionesMovilgridColumn,
            this.ObservacionEmailgridColumn,
            this.ObservacionCallgridColumn,
            this.LeidogridColumn});
            this.NotificacionesgridView.GridControl = this.NotificacionesgridControl;
            this.NotificacionesgridView.GroupCount = 1;
            this.NotificacionesgridView.Name = "NotificacionesgridView";
            this.NotificacionesgridView.OptionsView.ColumnAutoWidth = false;
            this.NotificacionesgridView.OptionsView.ShowFooter = true;
            this.NotificacionesgridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.UsergridColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // IdgridColumn
            // 
            this.IdgridColumn.Caption = "ID";
            this.IdgridColumn.FieldName = "NUM_DOC";
            this.IdgridColumn.Name = "IdgridColumn";
            this.IdgridColumn.OptionsColumn.AllowEdit = false;
            this.IdgridColumn.OptionsColumn.ReadOnly = true;
            this.IdgridColumn.Visible = true;
            this.IdgridColumn.VisibleIndex = 0;
            // 
            // UsergridColumn
            // 
            this.UsergridColumn.Caption = "Usuario";
            this.UsergridColumn.FieldName = "User";
            this.UsergridColumn.Name = "UsergridColumn";
            this.UsergridColumn.OptionsColumn.AllowEdit = false;
            this.UsergridColumn.OptionsColumn.ReadOnly = true;
            this.UsergridColumn.Visible = true;
            this.UsergridColumn.VisibleIndex = 1;
            // 
            // DategridColumn
            // 
            this.DategridColumn.Caption = "Fecha";
            this.DategridColumn.DisplayFormat.FormatString = "G";
            this.DategridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DategridColumn.FieldName = "FHA_ALTA";
            this.DategridColumn.Name = "DategridColumn";
            this.DategridColumn.OptionsColumn.AllowEdit = false;
            this.DategridColumn.OptionsColumn.ReadOnly = true;
            this.DategridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "FHA_ALTA", "{0}")});
            this.DategridColumn.Visible = true;
            this.DategridColumn.VisibleIndex = 1;
            this.DategridColumn.Width = 144;
            // 
            // VariablegridColumn
            // 
            this.VariablegridColumn.Caption = "Variable";
            this.VariablegridColumn.FieldName = "VariableName";
            this.VariablegridColumn.Name = "VariablegridColumn";
            this.VariablegridColumn.OptionsColumn.AllowEdit = false;
            this.VariablegridColumn.OptionsColumn.ReadOnly = true;
            this.VariablegridColumn.Visible = true;
            this.VariablegridColumn.VisibleIndex = 2;
            this.VariablegridColumn.Width = 105;
            // 
            // RulegridColumn
            // 
            this.RulegridColumn.Caption = "Regla";
            this.RulegridColumn.FieldName = "ReglaName";
            this.RulegridColumn.Name = "RulegridColumn";
            this.RulegridColumn.OptionsColumn.AllowEdit = false;
            this.RulegridColumn.OptionsColumn.ReadOnly = true;
            this.RulegridColumn.Visible = true;
            this.RulegridColumn.VisibleIndex = 3;
            this.RulegridColumn.Width = 105;
            // 
            // ArchivadogridColumn
            // 
            this.ArchivadogridColumn.Caption = "Archivado";
            this.ArchivadogridColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            this.ArchivadogridColumn.FieldName = "Archivado";
            this.ArchivadogridColumn.Name = "ArchivadogridColumn";
            this.ArchivadogridColumn.OptionsColumn.AllowEdit = false;
            this.ArchivadogridColumn.OptionsColumn.ReadOnly = true;
            this.ArchivadogridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Archivado", "{0:#.##}")});
            this.ArchivadogridColumn.Visible = true;
            this.ArchivadogridColumn.VisibleIndex = 4;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = 1D;
            this.repositoryItemCheckEdit1.ValueUnchecked = 0D;
            // 
            // DescartadogridColumn
            // 
            this.DescartadogridColumn.Caption = "Descartado";
            this.DescartadogridColumn.ColumnEdit = this.repositoryItemCheckEdit2;
            this.DescartadogridColumn.FieldName = "Descartado";
            this.DescartadogridColumn.Name = "DescartadogridColumn";
            this.DescartadogridColumn.OptionsColumn.AllowEdit = false;
            this.DescartadogridColumn.OptionsColumn.ReadOnly = true;
            this.DescartadogridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Descartado", "{0:#.##}")});
            this.DescartadogridColumn.Visible = true;
            this.DescartadogridColumn.VisibleIndex = 5;
            // 
            // repositoryItemCheckEdit2
            // 
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit2.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit2.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit2.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit2.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit2.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.repositoryItemCheckEdit2.ValueChecked = 1D;
            this.repositoryItemCheckEdit2.ValueUnchecked = 0D;
            // 
            // DateMovilgridColumn
            // 
            this.DateMovilgridColumn.Caption = "Fecha Movil";
            this.DateMovilgridColumn.DisplayFormat.FormatString = "G";
            this.DateMovilgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateMovilgridColumn.FieldName = "FechaMovil";
            this.DateMovilgridColumn.Name = "DateMovilgridColumn";
            this.DateMovilgridColumn.OptionsColumn.AllowEdit = false;
            this.DateMovilgridColumn.OptionsColumn.ReadOnly = true;
            this.DateMovilgridColumn.Visible = true;
            this.DateMovilgridColumn.VisibleIndex = 8;
            this.DateMovilgridColumn.Width = 106;
            // 
            // DateMailgridColumn
            // 
            this.DateMailgridColumn.Caption = "Fecha Email";
            this.DateMailgridColumn.DisplayFormat.FormatString = "G";
            this.DateMailgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateMailgridColumn.FieldName = "FechaEmail";
            this.DateMailgridColumn.Name = "DateMailgridColumn";
            this.DateMailgridColumn.OptionsColumn.AllowEdit = false;
            this.DateMailgridColumn.OptionsColumn.ReadOnly = true;
            this.DateMailgridColumn.Visible = true;
            this.DateMailgridColumn.VisibleIndex = 12;
            this.DateMailgridColumn.Width = 111;
            // 
            // DateCallgridColumn
            // 
            this.DateCallgridColumn.Caption = "Fecha Llamada";
            this.DateCallgridColumn.DisplayFormat.FormatString = "G";
            this.DateCallgridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateCallgridColumn.FieldName = "FechaLlamada";
            this.DateCallgridColumn.Name = "DateCallgridColumn";
            this.DateCallgridColumn.OptionsColumn.AllowEdit = false;
            this.DateCallgridColumn.OptionsColumn.ReadOnly = true;
            this.DateCallgridColumn.Visible = true;
            this.DateCallgridColumn.VisibleIndex = 15;
            this.DateCallgridColumn.Width = 106;
            // 
            // MovilNotificationgridColumn
            // 
            this.MovilNotificationgridColumn.Caption = "Movil";
            this.MovilNotificationgridColumn.ColumnEdit = this.repositoryItemCheckEdit3;
            this.MovilNotificationgridColumn.FieldName = "MovilNotification";
            this.MovilNotificationgridColumn.Name = "MovilNotificationgridColumn";
            this.MovilNotificationgridColumn.OptionsColumn.AllowEdit = false;
            this.MovilNotificationgridColumn.OptionsColumn.ReadOnly = true;
            this.MovilNotificationgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "MovilNotification", "{0:#.##}", 0D)});
            this.MovilNotificationgridColumn.Visible = true;
            this.MovilNotificationgridColumn.VisibleIndex = 7;
            // 
            // repositoryItemCheckEdit3
            // 
            this.repositoryItemCheckEdit3.AutoHeight = false;
            this.repositoryItemCheckEdit3.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit3.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit3.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit3.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit3.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit3.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit3.Name = "repositoryItemCheckEdit3";
            this.repositoryItemCheckEdit3.ValueChecked = 1D;
            this.repositoryItemCheckEdit3.ValueUnchecked = 0D;
            // 
            // EmailNotificationgridColumn
            // 
            this.EmailNotificationgridColumn.Caption = "Email";
            this.EmailNotificationgridColumn.ColumnEdit = this.repositoryItemCheckEdit4;
            this.EmailNotificationgridColumn.FieldName = "EmailNotification";
            this.EmailNotificationgridColumn.Name = "EmailNotificationgridColumn";
            this.EmailNotificationgridColumn.OptionsColumn.AllowEdit = false;
            this.EmailNotificationgridColumn.OptionsColumn.ReadOnly = true;
            this.EmailNotificationgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "EmailNotification", "{0:#.##}")});
            this.EmailNotificationgridColumn.Visible = true;
            this.EmailNotificationgridColumn.VisibleIndex = 11;
            this.EmailNotificationgridColumn.Width = 92;
            // 
            // repositoryItemCheckEdit4
            // 
            this.repositoryItemCheckEdit4.AutoHeight = false;
            this.repositoryItemCheckEdit4.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit4.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit4.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit4.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit4.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit4.ImageOptions.Images = this.GeneralSmallImageCollection;
            this.repositoryItemCheckEdit4.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit4.Name = "repositoryItemCheckEdit4";
            this.repositoryItemCheckEdit4.ValueChecked = 1D;
            this.repositoryItemCheckEdit4.ValueUnchecked = 0D;
            // 
            // CallNotificationgridColumn
            // 
            this.CallNotificationgridColumn.Caption = "Llamada";
            this.CallNotificationgridColumn.ColumnEdit = this.repositoryItemCheckEdit5;
            this.CallNotificationgridColumn.FieldName = "CallNotification";
            this.CallNotificationgridColumn.Name = "CallNotificationgridColumn";
            this.CallNotificationgridColumn.OptionsColumn.AllowEdit = false;
            this.CallNotificationgridColumn.OptionsColumn.ReadOnly = true;
            this.CallNotificationgridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "CallNotification", "{0:#.##}")});
            this.CallNotificationgridColumn.Visible = true;
            this.CallNotificationgridColumn.VisibleIndex = 14;
            // 
            // repositoryItemCheckEdit5
            // 
            this.repositoryItemCheckEdit5.AutoHeight = false;
            this.repositoryItemCheckEdit5.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit5.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit5.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit5.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit5.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit5.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit5.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit5.Name = "repositoryItemCheckEdit5";
            this.repositoryItemCheckEdit5.ValueChecked = 1D;
            this.repositoryItemCheckEdit5.ValueUnchecked = 0D;
            // 
            // EntregadogridColumn
            // 
            this.EntregadogridColumn.Caption = "Entregado Movil";
            this.EntregadogridColumn.ColumnEdit = this.repositoryItemCheckEdit6;
            this.EntregadogridColumn.FieldName = "Entregado";
            this.EntregadogridColumn.Name = "EntregadogridColumn";
            this.EntregadogridColumn.OptionsColumn.AllowEdit = false;
            this.EntregadogridColumn.OptionsColumn.ReadOnly = true;
            this.EntregadogridColumn.Visible = true;
            this.EntregadogridColumn.VisibleIndex = 9;
            // 
            // repositoryItemCheckEdit6
            // 
            this.repositoryItemCheckEdit6.AutoHeight = false;
            this.repositoryItemCheckEdit6.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit6.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit6.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit6.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit6.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit6.Name = "repositoryItemCheckEdit6";
            this.repositoryItemCheckEdit6.ValueChecked = 1D;
            this.repositoryItemCheckEdit6.ValueUnchecked = 0D;
            // 
            // ObservacionesMovilgridColumn
            // 
            this.ObservacionesMovilgridColumn.Caption = "Observaciones Movil";
            this.ObservacionesMovilgridColumn.FieldName = "ObservacionMovil";
            this.ObservacionesMovilgridColumn.Name = "ObservacionesMovilgridColumn";
            this.ObservacionesMovilgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionesMovilgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionesMovilgridColumn.Visible = true;
            this.ObservacionesMovilgridColumn.VisibleIndex = 10;
            // 
            // ObservacionEmailgridColumn
            // 
            this.ObservacionEmailgridColumn.Caption = "Observaciones Email";
            this.ObservacionEmailgridColumn.FieldName = "ObservacionEmail";
            this.ObservacionEmailgridColumn.Name = "ObservacionEmailgridColumn";
            this.ObservacionEmailgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionEmailgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionEmailgridColumn.Visible = true;
            this.ObservacionEmailgridColumn.VisibleIndex = 13;
            // 
            // ObservacionCallgridColumn
            // 
            this.ObservacionCallgridColumn.Caption = "Observaciones Llamada";
            this.ObservacionCallgridColumn.FieldName = "ObservacionCall";
            this.ObservacionCallgridColumn.Name = "ObservacionCallgridColumn";
            this.ObservacionCallgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionCallgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionCallgridColumn.Visible = true;
            this.ObservacionCallgridColumn.VisibleIndex = 16;
            // 
            // LeidogridColumn
            // 
            this.LeidogridColumn.Caption = "Leido";
            this.LeidogridColumn.ColumnEdit = this.repositoryItemCheckEdit7;
            this.LeidogridColumn.FieldName = "Leido";
            this.LeidogridColumn.Name = "LeidogridColumn";
            this.LeidogridColumn.OptionsColumn.AllowEdit = false;
            this.LeidogridColumn.OptionsColumn.ReadOnly = true;
            this.LeidogridColumn.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Leido", "{0:#.##}")});
            this.LeidogridColumn.Visible = true;
            this.LeidogridColumn.VisibleIndex = 6;
            // 
            // repositoryItemCheckEdit7
            // 
            this.repositoryItemCheckEdit7.AutoHeight = false;
            this.repositoryItemCheckEdit7.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit7.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit7.DisplayValueGrayed = "0";
            this.repositoryItemCheckEdit7.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit7.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit7.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit7.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit7.Name = "repositoryItemCheckEdit7";
            this.repositoryItemCheckEdit7.ValueChecked = 1D;
            this.repositoryItemCheckEdit7.ValueUnchecked = 0D;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem2});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(843, 486);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.NotificacionesgridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 29);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(823, 437);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.FechadateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(239, 29);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(471, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(352, 29);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.OpcionesradioGroup;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(150, 29);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SearchsimpleButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(389, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(82, 29);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "General";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.DeletebarButtonItem);
            this.ribbonPageGroup1.ItemLinks.Add(this.ExportarExcelbarButtonItem);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // DeletebarButtonItem
            // 
            this.DeletebarButtonItem.Caption = "Eliminar";
            this.DeletebarButtonItem.Id = 14;
            this.DeletebarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("DeletebarButtonItem.ImageOptions.Image")));
            this.DeletebarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("DeletebarButtonItem.ImageOptions.LargeImage")));
            this.DeletebarButtonItem.Name = "DeletebarButtonItem";
            toolTipTitleItem7.Text = "Eliminar";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Elimina la notificacion seleccionada.";
            toolTipTitleItem8.LeftIndent = 6;
            toolTipTitleItem8.Text = "RalleNia";
            superToolTip4.Items.Add(toolTipTitleItem7);
            superToolTip4.Items.Add(toolTipItem4);
            superToolTip4.Items.Add(toolTipSeparatorItem3);
            superToolTip4.Items.Add(toolTipTitleItem8);
            this.DeletebarButtonItem.SuperTip = superToolTip4;
            this.DeletebarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DeletebarButtonItem_ItemClick);
            // 
            // ExportarExcelbarButtonItem
            // 
            this.ExportarExcelbarButtonItem.Caption = "Exportar a Excel";
            this.ExportarExcelbarButtonItem.Id = 9;
            this.ExportarExcelbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("ExportarExcelbarButtonItem.ImageOptions.LargeImage")));
            this.ExportarExcelbarButtonItem.Name = "ExportarExcelbarButtonItem";
            toolTipTitleItem9.Text = "Exportar  a Excel";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Exportar la información de las notificaciones enviadas por cleintes.";
            toolTipTitleItem10.LeftIndent = 6;
            toolTipTitleItem10.Text = "RalleNia";
            superToolTip5.Items.Add(toolTipTitleItem9);
            superToolTip5.Items.Add(toolTipItem5);
            superToolTip5.Items.Add(toolTipSeparatorItem4);
            superToolTip5.Items.Add(toolTipTitleItem10);
            this.ExportarExcelbarButtonItem.SuperTip = superToolTip5;
            this.ExportarExcelbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ExportarExcelbarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.MovilbarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.EmailbarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.CallbarButtonItem);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Notificaciones";
            // 
            // MovilbarButtonItem
            // 
            this.MovilbarButtonItem.Caption = "App Movil";
            this.MovilbarButtonItem.Id = 11;
            this.MovilbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("MovilbarButtonItem.ImageOptions.Image")));
            this.MovilbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("MovilbarButtonItem.ImageOptions.LargeImage")));
            this.MovilbarButtonItem.Name = "MovilbarButtonItem";
            toolTipTitleItem11.Text = "App Movil";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Envía una notificación push al teléfono móvil del usuario por medio de la aplicación.";
            toolTipTitleItem12.LeftIndent = 6;
            toolTipTitleItem12.Text = "RalleNia";
            superToolTip6.Items.Add(toolTipTitleItem11);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem5);
            superToolTip6.Items.Add(toolTipTitleItem12);
            this.MovilbarButtonItem.SuperTip = superToolTip6;
            this.MovilbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MovilbarButtonItem_ItemClick);
            // 
            // EmailbarButtonItem
            // 
            this.EmailbarButtonItem.Caption = "Correo Electronico";
            this.EmailbarButtonItem.Id = 12;
            this.EmailbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("EmailbarButtonItem.ImageOptions.Image")));
            this.EmailbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("EmailbarButtonItem.ImageOptions.LargeImage")));
            this.EmailbarButtonItem.Name = "EmailbarButtonItem";
            toolTipTitleItem13.Text = "Correo Electronico";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Envia una notificación por medio de correo electronico.";
            toolTipTitleItem14.LeftIndent = 6;
            toolTipTitleItem14.Text = "RalleNia";
            superToolTip7.Items.Add(toolTipTitleItem13);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem6);
            superToolTip7.Items.Add(toolTipTitleItem14);
            this.EmailbarButtonItem.SuperTip = superToolTip7;
            this.EmailbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EmailbarButtonItem_ItemClick);
            // 
            // CallbarButtonItem
            // 
            this.CallbarButtonItem.Caption = "Llamada";
            this.CallbarButtonItem.Id = 13;
            this.CallbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("CallbarButtonItem.ImageOptions.Image")));
            this.CallbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("CallbarButtonItem.ImageOptions.LargeImage")));
            this.CallbarButtonItem.Name = "CallbarButtonItem";
            toolTipTitleItem15.Text = "Llamada";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Genera una llamada al telefono del usuario que corresponde la notificación.";
            toolTipTitleItem16.LeftIndent = 6;
            toolTipTitleItem16.Text = "RalleNia";
            superToolTip8.Items.Add(toolTipTitleItem15);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip8.Items.Add(toolTipSeparatorItem7);
            superToolTip8.Items.Add(toolTipTitleItem16);
            this.CallbarButtonItem.SuperTip = superToolTip8;
            this.CallbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CallbarButtonItem_ItemClick);
            // 
            // xTMP150010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 647);
            this.FechaCreacionFormulario = new System.DateTime(2020, 3, 9, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 3, 10, 16, 34, 38, 0);
            this.Name = "xTMP150010";
            this.ProgramadorAutor = "Desarrollador Ejemplo";
            this.Text = "Notificaciones enviadas";
            this.Load += new System.EventHandler(this.xTMP150010_Load);
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).EndInit();
            this.ClientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OpcionesradioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.DateEdit FechadateEdit;
        /// <summary>
        /// SHOWFORM replaces its DataSource, and the export handler hands this control to
        /// CLS_Excel.
        /// </summary>
        private DevExpress.XtraGrid.GridControl NotificacionesgridControl;
        /// <summary>
        /// Grouped by User, through GroupCount 1 with an ascending sort on that column. The footer
        /// counts FHA_ALTA and sums the 0/1 flag columns: three rows whose Movil values are 1, 0
        /// and 1 give a Movil total of 2.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView NotificacionesgridView;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.RadioGroup OpcionesradioGroup;
        /// <summary>
        /// Bound to NUM_DOC. Every row action reads its Id from this column of the focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn IdgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn UsergridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DategridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn VariablegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn RulegridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ArchivadogridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DescartadogridColumn;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraBars.BarButtonItem ExportarExcelbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.SimpleButton SearchsimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn DateMovilgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DateMailgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn DateCallgridColumn;
        /// <summary>
        /// Summed in the footer, so a resend that writes 1 into an unchecked cell raises that total
        /// by one without a reload.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn MovilNotificationgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn EmailNotificationgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn CallNotificationgridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit5;
        /// <summary>
        /// Shown read-only with no footer summary. None of the handlers here writes to it, so it
        /// changes only on a reload.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn EntregadogridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit6;
        private DevExpress.XtraBars.BarButtonItem MovilbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem EmailbarButtonItem;
        private DevExpress.XtraBars.BarButtonItem CallbarButtonItem;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// Shows ObservacionMovil, which the push resend clears on success or fills with the error
        /// text. Neither path updates this grid cell, so the new text appears only after the next
        /// reload.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn ObservacionesMovilgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ObservacionEmailgridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn ObservacionCallgridColumn;
        private DevExpress.XtraBars.BarButtonItem DeletebarButtonItem;
        private DevExpress.XtraGrid.Columns.GridColumn LeidogridColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit7;

        #endregion
    }
}
