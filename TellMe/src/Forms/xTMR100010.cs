/*
 * Shows saved notifications in a grouped grid and lets the user resend, delete, export or re-mark
 * the rows checked in it. Loading runs on a worker thread through CLS_BackgroundCallBack: LoadData
 * fires named steps, and CallBack_GralCallBack applies them to the controls, so the grid's data
 * source is replaced only there. The ribbon handlers share bEnableEvents as a busy flag and read
 * checked rows through the GridCheckBoxRowSelector built in Load. Each row becomes an id through
 * GetIdFromGrid before the business-layer objects are called. The mobile, email and call resends
 * patch grid cells in place, SMS and WhatsApp go through quota-checked helpers, and the status
 * actions start a reload.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.WinForms.Common;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.Controls;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Thread = System.Threading.Thread;

#endregion

namespace TellMe.Forms
{
    /// <summary>
    ///     Forma xTMR100010 del sistema.
    /// </summary>
    public class xTMR100010 : eBookGeneralRibbonForm
    {
        #region Variables

        //--- Variables

        private readonly bool ByDate = false;

        //Necestario para clases helpers (Splash, Background)
        private CLS_BackgroundCallBack CallBack;
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bound to FechaEmail and shown in general date-time format. The email resend writes the
        /// notification's FechaEmail into this cell for each processed row.
        /// </summary>
        private GridColumn DateMailgridColumn;
        /// <summary>
        /// Bound to FechaMovil. The mobile resend writes the new value here after each saved
        /// notification.
        /// </summary>
        private GridColumn DateMovilgridColumn;
        /// <summary>
        /// Bound to FechaLlamada. The call handler writes it only for rows that reached the call
        /// branch, so rows skipped for a missing phone number keep their old value.
        /// </summary>
        private GridColumn DateCallgridColumn;
        /// <summary>
        /// "Eliminar" button in the first ribbon group, wired to DeletebarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem DeletebarButtonItem;
        /// <summary>
        /// Editor for the Archivado column. ValueChecked is 1D and ValueUnchecked is 0D, so a
        /// stored 1 shows the check image and a 0 shows the delete image; it is also read-only.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        /// <summary>
        /// Editor for the Descartado column, with the same 1D/0D mapping and images. Editing is
        /// blocked by the column options rather than by this editor.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;

        /// <summary>
        /// Bound to FHA_ALTA. Its footer holds a Count summary, so it shows how many data rows are
        /// loaded; for 12 loaded notifications it shows 12.
        /// </summary>
        private GridColumn DategridColumn;
        /// <summary>
        /// "Correo Electronico" button, wired to EmailbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem EmailbarButtonItem;

        /// <summary>
        /// The footer sums this column. After an email resend writes 1 into two rows that held 0,
        /// the footer grows by 2 without a reload.
        /// </summary>
        private GridColumn EmailNotificationgridColumn;
        /// <summary>
        /// Editor for the email flag column. It maps 1D and 0D like the other flag editors and
        /// draws its images from GeneralSmallImageCollection.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit3;
        /// <summary>
        /// Editor for the email flag column; see the check-editor mapping on the other flag
        /// columns.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit4;
        /// <summary>
        /// The footer sum uses "{0:#.##}". Because every digit in that format is optional, a sum of
        /// 0 displays as an empty cell rather than "0".
        /// </summary>
        private GridColumn ArchivadogridColumn;

        /// <summary>
        /// Bound to Descartado, with the same Sum footer and "{0:#.##}" format as the archived
        /// column.
        /// </summary>
        private GridColumn DescartadogridColumn;

        /// <summary>
        /// "Exportar a Excel" button, wired to ExportarExcelbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem ExportarExcelbarButtonItem;
        /// <summary>
        /// Bound to CallNotification with a Sum footer. The call handler writes 1 or 0 here for
        /// each row it calls.
        /// </summary>
        private GridColumn CallNotificationgridColumn;
        /// <summary>
        /// Editor for the call flag column. It also sets a numeric EditFormat next to the 1D/0D
        /// mapping.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit5;

        /// <summary>
        /// Bound to Entregado, captioned "Entregado Movil". No handler in this form writes to it,
        /// so it changes only when a reload replaces the data source.
        /// </summary>
        private GridColumn EntregadogridColumn;
        /// <summary>
        /// Editor for the Entregado column. It sets checked and unchecked images but no grayed
        /// image.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit6;


        /// <summary>
        /// Bound to NUM_DOC and read-only. GetIdFromGrid does not read this column; it takes the
        /// first field of the underlying DataRow.
        /// </summary>
        private GridColumn IdgridColumn;
        /// <summary>
        /// Fills the space to the right of the search button in the top row of the layout.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        //Instancia de clases BAL
        private CLS_Notificacion_BAL NotificacionBAL;
        /// <summary>
        /// Created in Load. Used to resolve the alert of each notification before any send.
        /// </summary>
        private CLS_Alerta_BAL AlertaBAL;
        /// <summary>
        /// Created in Load and queried only after an alert was found, using the alert's IdVariable.
        /// </summary>
        private CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Created in Load. The mobile and email resends require the notification's bitacora entry
        /// and skip the row when it is missing.
        /// </summary>
        private CLS_Bitacora_BAL BitacoraBAL;
        /// <summary>
        /// Created in Load. Templates are looked up by the alert's IdTemplate, and a missing one is
        /// passed on as null.
        /// </summary>
        private CLS_NotificacionTemplate_BAL notificacionTemplateBAL;
        /// <summary>
        /// Created in Load. Preferences are looked up by user name to get the phone number for SMS,
        /// WhatsApp and calls.
        /// </summary>
        private CLS_UserPreferences_BAL UserPreferenceBAL;
        /// <summary>
        /// Docked to fill ClientPanel. Its root group places the radio group, date editor and
        /// search button in a top row, with the grid below.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// DataSource is set only in the SHOWFORM step, to the DataTable returned by
        /// GetNotifications. All nine check editors are registered in its RepositoryItems.
        /// </summary>
        private DevExpress.XtraGrid.GridControl NotificacionesgridControl;
        /// <summary>
        /// GroupCount is 1, so the single sort column, User ascending, becomes a group level.
        /// ShowFooter is on so the Count and Sum summaries on several columns are visible, and
        /// ColumnAutoWidth is off so the explicit widths apply.
        /// </summary>
        private GridView NotificacionesgridView;

        /// <summary>
        /// Null until Load runs, and every ribbon handler that reads it checks for null first. Its
        /// selection is the set of rows that every bulk action works on.
        /// </summary>
        private GridCheckBoxRowSelector TempGridCheckMarkSelection;
        /// <summary>
        /// Root group of the layout. Its borders are hidden and its name is "Root".
        /// </summary>
        private LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Holds the grid, below the 38-pixel top row.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Holds two items laid out side by side: index 0 "Activas" and index 1 "Fecha". Any index
        /// other than 1 makes the search load the active list.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup OpcionesradioGroup;
        /// <summary>
        /// Holds the date editor next to the radio group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        /// <summary>
        /// Holds the radio group at the left of the top row.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Editor for the Leido column. It maps 1D and 0D and is read-only.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit7;

        /// <summary>
        /// Editor for the WhatsApp flag column, with an SVG check box style and the same 1D/0D
        /// mapping.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit8;
        /// <summary>
        /// Editor for the SMS flag column, configured like the WhatsApp one.
        /// </summary>
        private RepositoryItemCheckEdit repositoryItemCheckEdit9;
        /// <summary>
        /// Button captioned "SMS", wired to SMSbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem barButtonItem1;
        /// <summary>
        /// Button captioned "Whatsapp", wired to WhatsappbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem barButtonItem2;

        /// <summary>
        /// Created in Load with this form as owner. The SHOWSPLASH step shows it, and the ERROR and
        /// FINISHED steps hide it.
        /// </summary>
        private CTRL_LoadingSplash LoadingSplash;
        /// <summary>
        /// "App Movil" button, wired to MovilbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem MovilbarButtonItem;

        /// <summary>
        /// The single ribbon page, "General", holding both action groups.
        /// </summary>
        private RibbonPage ribbonPage1;
        /// <summary>
        /// Holds Delete, Export and the status submenu.
        /// </summary>
        private RibbonPageGroup ribbonPageGroup1;
        /// <summary>
        /// Group "Notificaciones", holding the five send buttons: mobile, email, call, SMS and
        /// WhatsApp.
        /// </summary>
        private RibbonPageGroup ribbonPageGroup2;
        /// <summary>
        /// Bound to User. It is the sort column and therefore the group column of the view.
        /// </summary>
        private GridColumn UsergridColumn;
        /// <summary>
        /// Bound to VariableName and read-only.
        /// </summary>
        private GridColumn VariablegridColumn;
        /// <summary>
        /// Bound to ReglaName and read-only.
        /// </summary>
        private GridColumn RulegridColumn;
        /// <summary>
        /// Its DateTime is passed to LoadData by the search button and by the status reloads. Load
        /// sets it to today and disables it.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit FechadateEdit;
        /// <summary>
        /// Bound to ObservacionMovil. The mobile resend writes the notification's observation here
        /// for each processed row.
        /// </summary>
        private GridColumn ObservacionesMovilgridColumn;
        /// <summary>
        /// Bound to ObservacionEmail and written by the email resend.
        /// </summary>
        private GridColumn ObservacionEmailgridColumn;
        /// <summary>
        /// Bound to ObservacionCall and written by the call handler for rows that reached the call
        /// branch.
        /// </summary>
        private GridColumn ObservacionCallgridColumn;
        /// <summary>
        /// "Llamada" button, wired to CallbarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem CallbarButtonItem;
        /// <summary>
        /// Bound to MovilNotification. Its footer Sum summary is built with a 0D tag, and the
        /// mobile resend writes 1 or 0 into it.
        /// </summary>
        private GridColumn MovilNotificationgridColumn;
        /// <summary>
        /// Bound to Leido with a Sum footer. The read action reloads the grid instead of writing
        /// this cell.
        /// </summary>
        private GridColumn LeidogridColumn;
        private BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// "Marcar Notificaciones" submenu holding Archivar, Descartar and Leído.
        /// </summary>
        private BarSubItem StatusBarSubItem;
        /// <summary>
        /// Wired to ArchivarBarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem ArchivarBarButtonItem;
        /// <summary>
        /// Wired to DescartarBarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem DescartarBarButtonItem;
        /// <summary>
        /// Wired to LeidoBarButtonItem_ItemClick.
        /// </summary>
        private BarButtonItem LeidoBarButtonItem;
        /// <summary>
        /// Bound to SMSNotification. The SMS path saves notifications but does not write grid
        /// cells, so this column changes only on reload.
        /// </summary>
        private GridColumn SMSgridColumn;
        /// <summary>
        /// Bound to WANotification. Like the SMS column, it is refreshed only by a reload.
        /// </summary>
        private GridColumn WAGridColumn;
        /// <summary>
        /// Bound to ObservacionSMS, which SendSMSNotification sets on the notification object.
        /// </summary>
        private GridColumn ObservacionesSMSgridColumn;
        /// <summary>
        /// Bound to ObservacionWA.
        /// </summary>
        private GridColumn ObservacionWAGridColumn;
        /// <summary>
        /// Bound to FechaSMS with caption "Fecha SMS" and general date-time format.
        /// </summary>
        private GridColumn DateWAGridColumn;
        /// <summary>
        /// Bound to FechaWA with caption "Fecha WhatsApp" and no display format.
        /// </summary>
        private GridColumn DateSMSGridColumn;
        /// <summary>
        /// "Buscar" button, wired to SearchsimpleButton_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton SearchsimpleButton;
        /// <summary>
        /// Holds the search button between the date editor and the empty space.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Bound to Titulo and read-only.
        /// </summary>
        private GridColumn TituloGridColumn;

        #endregion

        #region Constructor

        /// <summary>
        ///     Default Constructor
        /// </summary>
        public xTMR100010()
        {
            // Builds the controls and wires every handler, including the Load handler. The BAL
            // objects, the row selector and the callback are created later in Load, so they are
            // still null when the constructor returns.
            InitializeComponent();
        }

        #endregion

        #region Load

        /// <summary>
        /// Runs on the thread started by CallBack.RunMethod. It never touches controls directly;
        /// every UI change goes through FireEvent and is applied in CallBack_GralCallBack.
        /// </summary>
        private void LoadData(bool loadByDate, DateTime date)
        {
            try
            {
                // BEGIN must be the first step so that bEnableEvents is already false while the
                // query runs. Ribbon handlers check that flag and ignore clicks during a load.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "BEGIN" });

                // The splash texts are fixed here. They are sent before the query starts, so the
                // user sees the wait while the worker thread blocks.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "SHOWSPLASH",
                    MssgGral = "Cargando",
                    MssgDet = "Por favor espere..."
                });

                // A local BAL instance is created on the worker thread instead of using the
                // NotificacionBAL field.
                var bal = new CLS_Notificacion_BAL();

                // This is the only blocking call of the load. Its result is handed to the form
                // unmodified.
                var dt = bal.GetNotifications(loadByDate, date);

                // The DataTable travels in Obj. The SHOWFORM case casts it back to DataTable, so
                // GetNotifications must return that type.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWFORM", Obj = dt });
            }
            catch (Exception e)
            {
                // After ERROR, the finally block still fires FINISHED. That later step is what
                // restores the cursor.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo
                {
                    StepCustom = "ERROR",
                    MssgGral = string.Format("LoadData: {0}", e.Message)
                });
            }
            finally
            {
                // FINISHED is always the last step, on success or failure. It re-enables events,
                // resets the cursor and hides the splash.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "FINISHED" });
            }
        }

        /// <summary>
        /// Turns a selected grid row into a notification id. Any failure is rethrown with the
        /// method name in front, so the handler's message shows where it came from.
        /// </summary>
        private int GetIdFromGrid(object RowObject)
        {
            try
            {
                // The selector must return a DataRowView for this cast. Any other object throws
                // InvalidCastException, which is wrapped below.
                var row = (DataRowView)RowObject;
                // This reads position 0 of the underlying DataRow, not the NUM_DOC grid column by
                // name. The table from GetNotifications must keep the id as its first column. A
                // DBNull there becomes an empty string, and Convert.ToInt32 throws FormatException
                // on it.
                var index = Convert.ToInt32(row.Row.ItemArray[0].ToString());
                // Example: a row whose first field holds 57 gives the string "57" and returns 57.
                return index;
            }
            catch (Exception ex)
            {
                // Only the inner message is kept. The original exception type and stack trace are
                // not carried into the new exception.
                throw new Exception(string.Format("GetIdFromGrid: {0}", ex.Message));
            }
        }


        /// <summary>
        /// Sends SMS for every checked row after checking the SMS quota. Errors are rethrown with a
        /// "SendSelectedSMS:" prefix, and the click handler shows them.
        /// </summary>
        private void SendSelectedSMS()
        {

            try
            {
                // Each loop iteration adds one to allSMS and one to exactly one of the other two
                // counters, so allSMS always equals correctSMS plus incorrectSMS.
                int allSMS = 0;
                int correctSMS = 0;
                int incorrectSMS = 0;

                // Both codes must be numeric strings. Anything else throws FormatException here,
                // before anything is sent.
                int LicenseCode = Convert.ToInt32(CONFIG.LicenseCode);
                int ProjectCode = Convert.ToInt32(CONFIG.ProjectCode);

                // Called with 0 to obtain the current remaining count before any send.
                int smsRemaining = CLS_Utils.GetSMSRemaining(LicenseCode, ProjectCode, 0);

                // The whole selection is checked at once, and equal counts pass. With 4 remaining,
                // 4 selected rows are sent; with 5 selected, nothing is sent.
                if (smsRemaining < TempGridCheckMarkSelection.SelectedCount)
                {
                    // The shortage message and the return below leave every notification untouched
                    // and the quota unchanged.
                    var msg = string.Format("No se puede enviar los {0} SMS seleccionadas,\n", TempGridCheckMarkSelection.SelectedCount) +
                        string.Format("solamente le resta {0} sms.\n\n", smsRemaining) +
                        "Para obtener mas notificaciones favor de contactar a su agente de ventas";

                    MessageBox.Show(msg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                // The system record is fetched once per batch and passed to every per-row send.
                var systemBAL = new LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer.CLS_System();

                // The permission lookup needs this system record. If it is missing or has Id 0,
                // the whole batch stops before any row is processed.
                var TellMeSystem = systemBAL.GetEntityObject("ETELLME");

                if (TellMeSystem == null || TellMeSystem.Id == 0)
                {
                    throw new Exception("No se encontro la relacion de permisivos de Tell Me");
                }

                // A failed row only increments incorrectSMS. The loop continues with the next
                // selected row.
                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    allSMS++;

                    // An exception here is not caught per row. It leaves the loop, skips the quota
                    // update and the summary, and reaches the handler with the method prefix.
                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));

                    // SendSMSNotification never throws, so every row reached here is counted.
                    var notifyResult = SendSMSNotification(IdNotification, TellMeSystem);

                    if (notifyResult)
                    {
                        correctSMS++;
                    }
                    else
                    {
                        incorrectSMS++;
                    }
                }

                // Only the count of successful sends is passed on here. Failed rows are not
                // charged against the quota. The return value is not used.
                CLS_Utils.GetSMSRemaining(LicenseCode, ProjectCode, correctSMS);

                // Example: 5 rows with 4 sent and 1 failed shows 4, 1 and 5.
                var msg2 = string.Format("SMS enviados.\nEnviados Correctamente: {0}\nError de envio: {1}\nTotal:{2}", correctSMS, incorrectSMS, allSMS);
                MessageBox.Show(msg2, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SendSelectedSMS: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns false instead of throwing for any per-row problem: missing records, no phone
        /// number, missing permission, or any exception.
        /// </summary>
        private bool SendSMSNotification(int IdNotification, LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects.CLS_SystemInfo TellMeSystem)
        {
            try
            {
                // The notification is loaded fresh from storage rather than built from the grid
                // row, so unsaved grid cell values play no part.
                var notificacion = NotificacionBAL.GetEntityObject(IdNotification);

                // The alert is resolved from the notification's IdAlerta.
                var alerta = AlertaBAL.GetEntityObject(notificacion.IdAlerta);

                // The alert is checked first so that VariableBAL is never asked for the variable
                // of a null alert.
                var variable = (alerta != null) ? VariableBAL.GetEntityObject(alerta.IdVariable) : null;

                if (notificacion == null || alerta == null || variable == null)
                {
                    return false;
                }

                // The notification's own associated user takes priority. The alert's user is used
                // only when that field is null or empty.
                string user = string.IsNullOrEmpty(notificacion.AssociadedUser) ? alerta.User : notificacion.AssociadedUser;

                // Preferences are keyed by user name, which is the resolved user from the line
                // above.
                var preferencias = UserPreferenceBAL.GetEntityObjectByName(user);

                // A phone number is required for SMS. Without preferences or a number, the row
                // counts as failed.
                if (preferencias == null || string.IsNullOrEmpty(preferencias.TelfNumber))
                {
                    notificacion.ObservacionSMS = "No se tiene configurado el numero telefonico";
                    return false;
                }

                // The login lookup supplies the id, position and group that the permission query
                // needs.
                var usr = CLS_USUARIO.GetUsuaurioByLogin_(user);

                // Permissions are read per user and per system, using the Id of the system record
                // resolved once by the caller.
                var perms = CLS_PERMISOS.GetAllPerms_(TellMeSystem.Id, usr.ID, usr.Puesto, usr.GroupId);

                // Index 1 of the permission array is the one checked for SMS use.
                if (!perms[1])
                {
                    notificacion.ObservacionSMS = "El usuario no tiene permiso de usar las notificaciones por SMS.";
                    return false;
                }

                //Modificar bien notificacion valores, flujo, etc, luego guardar
                CLS_Notification.NotifyUser(variable, alerta, null, ref notificacion,
                    CLS_Notification.MedioNotificacion.SMS, null, preferencias, CLS_Notification.NotificationType.Reenvio);

                // NotifyUser updates the notification through ref, so the save must come after it
                // to persist the new state.
                NotificacionBAL.Save(notificacion);

                // Success here means the call and the save completed. The notification's SMS flag
                // is not read.
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// WhatsApp counterpart of SendSelectedSMS, with the same up-front quota check against the
        /// whole selection.
        /// </summary>
        private void SendSelectedWA()
        {
            try
            {
                // Unlike the SMS batch, there is no separate total counter. The total is read from
                // the selection when the summary is built.
                var allWA = 0;
                var correctWA = 0;
                var incorrectWA = 0;

                int LicenseCode = Convert.ToInt32(CONFIG.LicenseCode);
                int ProjectCode = Convert.ToInt32(CONFIG.ProjectCode);

                // As with SMS, 0 is passed to obtain the remaining count before sending.
                int smsRemaining = CLS_Utils.GetWhatsappsRemaining(LicenseCode, ProjectCode, 0);

                if (smsRemaining < TempGridCheckMarkSelection.SelectedCount)
                {
                    var msg = string.Format("No se puede enviar los {0} mensajes seleccionadas,\n", TempGridCheckMarkSelection.SelectedCount) +
                        string.Format("solamente le resta {0} mensajes.\n\n", smsRemaining) +
                        "Para obtener mas notificaciones favor de contactar a su agente de ventas";

                    MessageBox.Show(msg, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    return;
                }

                var systemBAL = new LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer.CLS_System();

                var TellMeSystem = systemBAL.GetEntityObject("ETELLME");

                if (TellMeSystem == null || TellMeSystem.Id == 0)
                {
                    throw new Exception("No se encontro la relacion de permisivos de Tell Me");
                }

                for (var i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                {
                    // As in the SMS batch, an id that cannot be read ends the whole batch and
                    // skips the quota update.
                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));

                    // SendWANotification never throws, so each visited row is counted once.
                    var notifyResult = SendWANotification(IdNotification, TellMeSystem);

                    if (notifyResult)
                    {
                        correctWA++;
                    }
                    else
                    {
                        incorrectWA++;
                    }
                }

                // Only successful sends are passed on, and the return value is ignored.
                CLS_Utils.GetWhatsappsRemaining(LicenseCode, ProjectCode, correctWA);

                // The total shown is the selection size, which equals correctWA plus incorrectWA
                // because every row lands in one of them.
                var msg2 = string.Format("Mensajes enviados.\nEnviados Correctamente: {0}\nError de envio: {1}\nTotal:{2}", correctWA, incorrectWA, TempGridCheckMarkSelection.SelectedCount);

                // Example: 3 selected, 2 with WANotification set after sending, shows 2, 1 and 3.
                MessageBox.Show(msg2, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SendSelectedWA: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Same checks as SendSMSNotification, but permission index 2 is the one checked.
        /// </summary>
        private bool SendWANotification(int IdNotification, LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects.CLS_SystemInfo TellMeSystem)
        {
            try
            {
                // The same lookups as the SMS path, in the same order.
                var notificacion = NotificacionBAL.GetEntityObject(IdNotification);

                var alerta = AlertaBAL.GetEntityObject(notificacion.IdAlerta);

                var variable = (alerta != null) ? VariableBAL.GetEntityObject(alerta.IdVariable) : null;

                if (notificacion == null || alerta == null || variable == null)
                {
                    return false;
                }

                string user = string.IsNullOrEmpty(notificacion.AssociadedUser) ? alerta.User : notificacion.AssociadedUser;

                // WhatsApp also requires TelfNumber. Without it the row fails, but no observation
                // is set on the notification.
                var preferencias = UserPreferenceBAL.GetEntityObjectByName(user);

                if (preferencias == null || string.IsNullOrEmpty(preferencias.TelfNumber))
                {
                    return false;
                }

                var usr = CLS_USUARIO.GetUsuaurioByLogin_(user);
                // The permission array comes from the same query as in the SMS path. Only the
                // index that is tested differs.
                var perms = CLS_PERMISOS.GetAllPerms_(TellMeSystem.Id, usr.ID, usr.Puesto, usr.GroupId);

                // Index 2 of the permission array gates WhatsApp here.
                if (!perms[2])
                {
                    // Unlike the SMS path, no observation text is set when permission is missing.
                    return false;
                }

                // The WhatsApp send passes NotificationType.Nueva, while the SMS path passes
                // Reenvio.
                CLS_Notification.NotifyUser(variable, alerta, null, ref notificacion, CLS_Notification.MedioNotificacion.WhatsApp, null, preferencias, CLS_Notification.NotificationType.Nueva);

                // The save happens before the flag is read, so the stored notification matches the
                // value that is returned.
                NotificacionBAL.Save(notificacion);

                // Unlike the SMS path, success is taken from the WANotification flag that
                // NotifyUser left on the notification, after saving.
                return notificacion.WANotification;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Everything that the ribbon handlers and the background load rely on is created here.
        /// That includes the BAL instances, the row selector and the callback wiring, so they exist
        /// only after the form has loaded.
        /// </summary>
        private void xTMP150010_Load(object sender, EventArgs e)
        {
            try
            {
                // Shows the form's Name in the base form's status item.
                FormNameBarStaticItem.Caption = Name;
                // The date editor starts disabled. It is enabled only when the "Fecha" option,
                // index 1, is chosen.
                FechadateEdit.DateTime = DateTime.Today;
                FechadateEdit.Enabled = false;

                #region Instancia Clases BAL
                // These instances are shared by every ribbon handler. A click that arrived before
                // this point would find them null.
                NotificacionBAL = new CLS_Notificacion_BAL();
                UserPreferenceBAL = new CLS_UserPreferences_BAL();
                AlertaBAL = new CLS_Alerta_BAL();
                VariableBAL = new CLS_Variable_BAL();
                BitacoraBAL = new CLS_Bitacora_BAL();
                notificacionTemplateBAL = new CLS_NotificacionTemplate_BAL();

                #endregion

                // Every bulk action reads its rows through this selector. Position i gives both
                // the data row, through GetSelectedRow, and the grid row handle, through
                // GetSelectedHandler.
                TempGridCheckMarkSelection = new GridCheckBoxRowSelector(NotificacionesgridView);

                //BackgrundWorker (metodos async) necesarios para la carga de informacion de las paginas
                //Ademas de poder mostrar informacion sobre el proceso de trabajo
                CallBack = new CLS_BackgroundCallBack();

                //Se activa el manejador de la respuesta (ocurre cuando fire event es llamado)
                CallBack.GralCallBack += CallBack_GralCallBack;

                // The splash is created before the first load so that the SHOWSPLASH and FINISHED
                // steps have something to show and hide.
                LoadingSplash = new CTRL_LoadingSplash(this);

                // The first load uses ByDate, which is false, with today's date, so the screen
                // opens on the active-notifications list.
                CallBack.RunMethod(new Thread(() => LoadData(ByDate, DateTime.Today)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP100010_Load: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Starts a new background load for the chosen option and date.
        /// </summary>
        private void SearchsimpleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The index is read on the UI thread before the worker starts, so the lambda
                // captures a plain int.
                var opcion = OpcionesradioGroup.SelectedIndex;

                // Index 1 is the "Fecha" radio item and index 0 is "Activas". The date is always
                // passed, but it only filters when the flag is true.
                CallBack.RunMethod(new Thread(() => LoadData(opcion == 1, FechadateEdit.DateTime)));
            
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("SearchsimpleButton_Click: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OpcionesradioGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only enables or disables the date editor. Changing the option does not load
                // anything until the search button is clicked.
                FechadateEdit.Enabled = OpcionesradioGroup.SelectedIndex == 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("OpcionesradioGroup_SelectedIndexChanged: {0}", ex.Message),
                    "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Exports the rows shown in the grid.
        /// </summary>
        private void ExportarExcelbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Exports only when the view has rows, otherwise it shows a message.
                if (NotificacionesgridView.RowCount > 0)
                {
                    // The grid control itself is passed to the export helper, not the DataTable
                    // behind it.
                    LORVAVEX.MINETRA.WinForms.Common.Classes.CLS_Excel.ExportAndOpenExcelFile(NotificacionesgridControl);
                }
                else
                {
                    MessageBox.Show("No hay datos para exportar", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("ExportarExcelbarButtonItem_ItemClick: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Resends the checked notifications through the mobile flow. It updates the shown row
        /// cells in place instead of reloading the grid.
        /// </summary>
        private void MovilbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // bEnableEvents is the re-entrancy guard for this screen. It is cleared for the
            // duration of the action and restored in finally, even on an early return.
            if (bEnableEvents)
            {
                // Clearing the flag first makes a second click during this handler skip the whole
                // body.
                bEnableEvents = false;
                // The wait cursor covers the confirmation dialog and the whole loop; finally
                // resets it.
                Cursor = Cursors.WaitCursor;

                try
                {
                    //Cantidad minima para poder usar las funcionalidades
                    if (TempGridCheckMarkSelection == null || TempGridCheckMarkSelection.SelectedCount == 0)
                    {
                        return;
                    }

                    // The confirmation comes after the empty-selection check, so nothing is asked
                    // when no rows are checked.
                    if (MessageBox.Show("¿Desea enviar las notificaciones seleccionadas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }

                    // allMovil counts every visited row, and each row adds to exactly one of the
                    // other two counters.
                    var allMovil = 0;
                    var correctMovil = 0;
                    var incorrectMovil = 0;


                    for (var i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                    {
                        allMovil++;

                        // An id that cannot be read throws out of the loop to the catch below.
                        // Rows already processed stay saved and patched in the grid.
                        var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));

                        // A missing notification counts as a failure and the loop moves on to the
                        // next row.
                        var notification = NotificacionBAL.GetEntityObject(IdNotification);

                        if (notification == null)
                        {
                            incorrectMovil++;
                            continue;
                        }

                        // The alert, variable, bitacora and template are all looked up before the
                        // check below. The variable and template lookups are skipped when the
                        // alert is missing.
                        var alerta = AlertaBAL.GetEntityObject(notification.IdAlerta);
                        var variable = (alerta != null) ? VariableBAL.GetEntityObject(alerta.IdVariable) : null;
                        var bitacora = BitacoraBAL.GetEntityObject(notification.IdBitacora);
                        var template = (alerta != null) ? notificacionTemplateBAL.GetEntityObject(alerta.IdTemplate) : null;

                        // The mobile flow needs the alert, the variable and the bitacora entry. A
                        // missing template does not block the send; it is passed on as null.
                        if (alerta == null || variable == null || bitacora == null)
                        {
                            incorrectMovil++;
                            continue;
                        }

                        //Modificar bien notificacion, valores flujo etc, luego guardar
                        CLS_Notification.NotifyUser(variable, alerta, bitacora,
                            ref notification, CLS_Notification.MedioNotificacion.PushNotification, template,
                            null, CLS_Notification.NotificationType.Reenvio);

                        // Success is judged by the MovilNotification flag that NotifyUser set on
                        // the notification through ref. The notification is saved whether or not
                        // the flag is set.
                        if (notification.MovilNotification)
                        {
                            correctMovil++;
                        }
                        else
                        {
                            incorrectMovil++;
                        }

                        //Guardar notificacion
                        NotificacionBAL.Save(notification);

                        // The check columns map 1D to checked and 0D to unchecked and sum these
                        // values in the footer, so the flag is written as 1 or 0 rather than as a
                        // bool.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), MovilNotificationgridColumn, notification.MovilNotification ? 1 : 0);
                        // Writes FechaMovil, which NotifyUser set, into the same row handle as the
                        // flag.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), DateMovilgridColumn, notification.FechaMovil);
                        // Writes ObservacionMovil so the grid shows the outcome text without a
                        // reload.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), ObservacionesMovilgridColumn, notification.ObservacionMovil);
                    }

                    // Example: 4 rows with one missing bitacora and three sent shows 3, 1 and 4.
                    var msg2 = string.Format("Notificaciones enviadas.\nEnviados Correctamente: {0}\nError de envio: {1}\nTotal:{2}", correctMovil, incorrectMovil, allMovil);

                    MessageBox.Show(msg2, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("MovilbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same shape as the mobile resend, but sent as email. Here the notification is saved
        /// before its EmailNotification flag is counted.
        /// </summary>
        private void EmailbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                // The same busy-flag guard as the other resends; finally restores it on every
                // exit.
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    //Cantidad minima para poder usar las funcionalidades
                    if (TempGridCheckMarkSelection == null || TempGridCheckMarkSelection.SelectedCount == 0)
                    {
                        // Returning here still runs finally, which resets the flag and cursor.
                        return;
                    }

                    if (MessageBox.Show("¿Desea enviar las notificaciones seleccionadas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }

                    var allEmail = 0;
                    var correctEmail = 0;
                    var incorrectEmail = 0;

                    for (var i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                    {
                        allEmail++;

                        // As in the mobile path, an id that cannot be read ends the batch through
                        // the catch below.
                        var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));

                        // A missing notification is counted as failed, and no grid cells are
                        // written for it.
                        var notification = NotificacionBAL.GetEntityObject(IdNotification);

                        if (notification == null)
                        {
                            incorrectEmail++;
                            continue;
                        }

                        // Same lookups as the mobile path. The template is passed on even when it
                        // is null.
                        var alerta = AlertaBAL.GetEntityObject(notification.IdAlerta);
                        var variable = (alerta != null) ? VariableBAL.GetEntityObject(alerta.IdVariable) : null;
                        var bitacora = BitacoraBAL.GetEntityObject(notification.IdBitacora);
                        var template = (alerta != null) ? notificacionTemplateBAL.GetEntityObject(alerta.IdTemplate) : null;

                        if (alerta == null || variable == null || bitacora == null)
                        {
                            incorrectEmail++;
                            continue;
                        }

                        // Email is sent with NotificationType.Nueva, and the template and bitacora
                        // are passed so NotifyUser can build the message.
                        CLS_Notification.NotifyUser(variable, alerta, bitacora, ref notification, CLS_Notification.MedioNotificacion.Email, template, null, CLS_Notification.NotificationType.Nueva);
                        NotificacionBAL.Save(notification);

                        if (notification.EmailNotification)
                        {
                            correctEmail++;
                        }
                        else
                        {
                            incorrectEmail++;
                        }
                        // The flag is written as 1 or 0 to match the check editor's ValueChecked
                        // and ValueUnchecked and the footer sum.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), EmailNotificationgridColumn, notification.EmailNotification ? 1 : 0);
                        // Writes FechaEmail set by NotifyUser.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), DateMailgridColumn, notification.FechaEmail);
                        // Writes ObservacionEmail so a failure reason is visible immediately.
                        NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), ObservacionEmailgridColumn, notification.ObservacionEmail);
                    }

                    // The total is allEmail, which counts rows skipped for missing records as
                    // well.
                    var msg2 = string.Format("Notificaciones enviadas.\nEnviados Correctamente: {0}\nError de envio: {1}\nTotal:{2}",
                        correctEmail, incorrectEmail, allEmail);

                    MessageBox.Show(msg2, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Rows handled before an exception remain saved and patched in the grid.
                    MessageBox.Show(string.Format("EmailbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Generates phone calls for the checked rows. The quota is checked against the whole
        /// selection before the user is asked to confirm.
        /// </summary>
        private void CallbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (bEnableEvents)
            {
                // Same busy-flag guard as the other handlers.
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    //Cantidad minima para poder usar las funcionalidades
                    if (TempGridCheckMarkSelection == null || TempGridCheckMarkSelection.SelectedCount == 0)
                    {
                        return;
                    }

                    // Both codes must parse as integers; otherwise the catch shows the
                    // FormatException message before any quota is read.
                    int LicenseCode = Convert.ToInt32(CONFIG.LicenseCode);
                    int ProjectCode = Convert.ToInt32(CONFIG.ProjectCode);

                    // Called with 0 to obtain the remaining call quota.
                    int callsRemaining = CLS_Utils.GetCallsRemaining(LicenseCode, ProjectCode, 0);

                    // With 2 calls remaining and 3 rows selected, the handler stops here and
                    // nothing is called.
                    if (callsRemaining < TempGridCheckMarkSelection.SelectedCount)
                    {
                        MessageBox.Show(string.Format("No se puede generar las {0} llamadas seleccionadas, " +
                            "solamente le resta {1} llamadas. " +
                            "Para adquirir mas notificaciones favor de contactar a su agente de ventas", TempGridCheckMarkSelection.SelectedCount, callsRemaining), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        return;
                    }

                    // The confirmation comes after the quota check, so the user is asked only when
                    // the whole selection fits.
                    if (MessageBox.Show("¿Desea generar las llamadas de las notificaciones seleccionadas?", "Confirmación", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information) == DialogResult.No)
                    {
                        return;
                    }

                    var allCalls = 0;
                    var correctCalls = 0;
                    var incorrectCalls = 0;

                    for (var i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                    {
                        allCalls++;

                        // An id that cannot be read leaves the loop through the catch, and the
                        // summary is not shown.
                        var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));

                        var notification = NotificacionBAL.GetEntityObject(IdNotification);

                        if (notification == null)
                        {
                            incorrectCalls++;
                            continue;
                        }

                        // Calls need no variable or bitacora, so only the alert is looked up.
                        var alerta = AlertaBAL.GetEntityObject(notification.IdAlerta);

                        // Same user resolution as the SMS path: the associated user takes
                        // priority, otherwise the alert's user is used.
                        var user = string.IsNullOrEmpty(notification.AssociadedUser) ? alerta.User : notification.AssociadedUser;

                        // The phone number comes from the resolved user's preferences.
                        var preferencias = UserPreferenceBAL.GetEntityObjectByName(user);

                        // A call needs a configured phone number. Without one the row counts as
                        // failed and no quota is used.
                        if (preferencias == null || string.IsNullOrEmpty(preferencias.TelfNumber))
                        {
                            incorrectCalls++;
                            continue;
                        }

                        // callsRemaining is refreshed after every successful call. This branch
                        // stops the batch once the value returned reaches zero.
                        if (callsRemaining > 0)
                        {
                            // Variable, bitacora and template are passed as null. The preferences
                            // carry the number to call.
                            CLS_Notification.NotifyUser(null, alerta, null, ref notification, 
                                CLS_Notification.MedioNotificacion.Call, null, preferencias,
                                CLS_Notification.NotificationType.Nueva);

                            if (notification.CallNotification)
                            {
                                // Each successful call is passed on with a count of 1, and the
                                // returned value becomes the new limit for the rest of the loop. A
                                // call whose CallNotification flag stays false is not counted.
                                callsRemaining = CLS_Utils.GetCallsRemaining(LicenseCode, ProjectCode, 1);
                                correctCalls++;
                            }

                            // The notification is saved whether or not the call succeeded, so the
                            // observation and date fields that NotifyUser wrote are kept.
                            NotificacionBAL.Save(notification);

                            // Flag written as 1 or 0 to match the check editor and the footer sum.
                            NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), CallNotificationgridColumn, notification.CallNotification ? 1 : 0);
                            // Writes FechaLlamada set by NotifyUser.
                            NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), DateCallgridColumn, notification.FechaLlamada);
                            // Writes ObservacionCall so the outcome of each call is visible at
                            // once.
                            NotificacionesgridView.SetRowCellValue(TempGridCheckMarkSelection.GetSelectedHandler(i), ObservacionCallgridColumn, notification.ObservacionCall);
                        }
                        else
                        {
                            MessageBox.Show("A consumido la totalidad de llamadas disponibles.", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            incorrectCalls++;

                            // Rows after this one are not visited, so allCalls counts only the
                            // rows reached, not the whole selection.
                            break;
                        }
                    }

                    // Example: 3 selected, 1 without a phone number and 2 called with success
                    // shows 2, 1 and 3.
                    var msg2 = string.Format("Llamadas generadas.\nEnviados Correctamente: {0}\nError de envio: {1}\nTotal:{2}",
                        correctCalls, incorrectCalls, allCalls);

                    MessageBox.Show(msg2, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("CallbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deletes the checked notifications from storage and then removes them from the grid.
        /// </summary>
        private void DeletebarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    // The busy flag and wait cursor are set inside the try, and finally restores
                    // both.
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (TempGridCheckMarkSelection != null)
                    {
                        if (TempGridCheckMarkSelection.SelectedCount > 0)
                        {
                            // Only Yes continues; No or closing the dialog leaves storage and grid
                            // untouched.
                            var result = MessageBox.Show("¿Desea eliminar las notificaciones seleccionadas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (result == DialogResult.Yes)
                            {
                                // Every id is read from the selection before any grid row is
                                // removed, because GetSelectedRow(i) indexes into the current
                                // selection.
                                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                                {
                                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));
                                    // Deletion goes straight to storage by id, one call per
                                    // checked row.
                                    NotificacionBAL.Delete(IdNotification);
                                }

                                // If a Delete throws partway through, this line is skipped. The
                                // rows already deleted in storage stay visible in the grid until
                                // the next load.
                                NotificacionesgridView.DeleteSelectedRows();

                                // The message appears only after every Delete call and the grid
                                // removal succeeded.
                                MessageBox.Show("Notificaciones eliminadas correctamente ", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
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
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only confirms the send; the quota check and the sending happen in SendSelectedSMS.
        /// </summary>
        private void SMSbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                // Same busy-flag guard as the other send handlers.
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    //Cantidad minima para poder usar las funcionalidades
                    if (TempGridCheckMarkSelection == null || TempGridCheckMarkSelection.SelectedCount == 0)
                    {
                        return;
                    }

                    // The confirmation shows the number of checked rows. The quota is checked
                    // after the user answers yes.
                    var msg = string.Format("¿Desea enviar las {0} notificaciones seleccionadas?", TempGridCheckMarkSelection.SelectedCount);

                    // Any answer other than No, which is only Yes for a Yes/No box, goes on to the
                    // send.
                    var result = MessageBox.Show(msg, "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // Exceptions from SendSelectedSMS arrive here already prefixed with
                    // "SendSelectedSMS:".
                    SendSelectedSMS();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("SMSbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        private void WhatsappbarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                // Same busy-flag guard as the SMS handler.
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    //Cantidad minima para poder usar las funcionalidades
                    if (TempGridCheckMarkSelection == null || TempGridCheckMarkSelection.SelectedCount == 0)
                    {
                        return;
                    }

                    // The count shown is the number of checked rows at this moment.
                    var msg = string.Format("¿Desea enviar las {0} notificaciones seleccionadas?", TempGridCheckMarkSelection.SelectedCount);

                    var result = MessageBox.Show(msg, "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result == DialogResult.No)
                    {
                        return;
                    }

                    // Exceptions from SendSelectedWA arrive here already prefixed with
                    // "SendSelectedWA:".
                    SendSelectedWA();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("SMSbarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Marks the checked notifications as archived in storage and starts a grid reload.
        /// </summary>
        private void ArchivarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                try
                {
                    // The flag and cursor are set inside the try, and finally resets them after
                    // the loop and message.
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;

                    if (TempGridCheckMarkSelection != null)
                    {
                        if (TempGridCheckMarkSelection.SelectedCount > 0)
                        {
                            // Nothing is changed unless the user answers Yes.
                            var result = MessageBox.Show("¿Desea marcar las notificaciones seleccionadas como Archivadas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (result == DialogResult.Yes)
                            {
                                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                                {
                                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));
                                    // The id is read before the reload below can replace the
                                    // grid's data source.
                                    NotificacionBAL.ArchivarNotificacion(IdNotification);

                                    // A reload is started for each processed row. It uses ByDate,
                                    // which is false, so the list shown afterwards is the active
                                    // one whatever date is in the editor.
                                    CallBack.RunMethod(new Thread(() => LoadData(ByDate, FechadateEdit.DateTime)));
                                }

                                // This message is shown as soon as the loop has started the
                                // reloads. The reload threads may still be running.
                                MessageBox.Show("Notificaciones marcadas como archivadas satisfactoriamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("ArchivarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow as archiving, calling DescatarNotificacion for each checked row.
        /// </summary>
        private void DescartarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    if (TempGridCheckMarkSelection != null)
                    {
                        if (TempGridCheckMarkSelection.SelectedCount > 0)
                        {
                            // Same confirmation pattern as archiving.
                            var result = MessageBox.Show("¿Desea marcar las notificaciones seleccionadas como Descartadas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (result == DialogResult.Yes)
                            {
                                for (var i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                                {
                                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));
                                    // The id is read before any reload can replace the grid data.
                                    NotificacionBAL.DescatarNotificacion(IdNotification);

                                    // Reloads with ByDate, which is false, as in the archive
                                    // action.
                                    CallBack.RunMethod(new Thread(() => LoadData(ByDate, FechadateEdit.DateTime)));
                                }

                                // Shown after the loop, while the reloads started in it may still
                                // be running.
                                MessageBox.Show("Notificaciones marcadas como descartadas satisfactoriamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("DescartarBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same flow as archiving, calling ReadNotification for each checked row.
        /// </summary>
        private void LeidoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (bEnableEvents)
            {
                bEnableEvents = false;
                Cursor = Cursors.WaitCursor;

                try
                {
                    if (TempGridCheckMarkSelection != null)
                    {
                        if (TempGridCheckMarkSelection.SelectedCount > 0)
                        {
                            // Same confirmation pattern as archiving.
                            var result = MessageBox.Show("¿Desea marcar las notificaciones seleccionadas como leidas?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            if (result == DialogResult.Yes)
                            {
                                for (int i = 0; i < TempGridCheckMarkSelection.SelectedCount; i++)
                                {
                                    var IdNotification = GetIdFromGrid(TempGridCheckMarkSelection.GetSelectedRow(i));
                                    // The id is read before any reload replaces the grid data.
                                    NotificacionBAL.ReadNotification(IdNotification);

                                    // Reloads with ByDate, which is false, as in the archive
                                    // action.
                                    CallBack.RunMethod(new Thread(() => LoadData(ByDate, FechadateEdit.DateTime)));
                                }

                                // Shown after the loop, while the reloads started in it may still
                                // be running.
                                MessageBox.Show("Notificaciones marcadas como leidas satisfactoriamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(string.Format("LeidoBarButtonItem_ItemClick: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                finally
                {
                    bEnableEvents = true;
                    Cursor = Cursors.Default;
                }
            }
        }


        #endregion

        #region Callbaks
        /// <summary>
        /// Applies the steps fired by LoadData. A step name not listed here is ignored.
        /// </summary>
        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Step names are matched as exact, case-sensitive strings, so a misspelled step
                // fired by LoadData falls through with no effect.
                switch (e.Response.StepCustom)
                {
                    case "BEGIN":
                        // Handlers are blocked for the whole load. Only ERROR and FINISHED release
                        // them.
                        bEnableEvents = false;
                        Cursor = Cursors.WaitCursor;
                        break;
                    case "SHOWSPLASH":
                        // The splash is shown first and then its texts are set from the two
                        // message fields of the step.
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;
                    case "SHOWFORM":
                        // Replacing the data source discards any cell values set by the resend
                        // handlers, along with the current check selection.
                        NotificacionesgridControl.DataSource = (DataTable)e.Response.Obj;
                        // Refresh repaints the grid with the new table.
                        NotificacionesgridControl.Refresh();
                        break;
                    case "ERROR":
                        // The cursor is not reset here, because FINISHED always follows ERROR and
                        // resets it.
                        bEnableEvents = true;
                        // The splash is hidden before the message box, so the error is not shown
                        // behind it.
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case "FINISHED":
                        // Clears the busy state that BEGIN set, so ribbon clicks are handled
                        // again.
                        bEnableEvents = true;
                        Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here. The controls created in InitializeComponent are
            // released through the base form's disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on both paths, whether disposing is true or false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TellMe.Forms.xTMR100010));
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
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem8 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem9 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem10 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.SearchsimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.OpcionesradioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.NotificacionesgridControl = new DevExpress.XtraGrid.GridControl();
            this.NotificacionesgridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.IdgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.TituloGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.WAGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DateSMSGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ObservacionWAGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.SMSgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DateWAGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ObservacionesSMSgridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.LeidogridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.FechadateEdit = new DevExpress.XtraEditors.DateEdit();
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
            this.StatusBarSubItem = new DevExpress.XtraBars.BarSubItem();
            this.ArchivarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.DescartarBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.LeidoBarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.MovilbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.EmailbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.CallbarButtonItem = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.RibbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ClientPanel)).BeginInit();
            this.ClientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GeneralSmallImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryItemProgressBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OpcionesradioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // RibbonControl
            // 
            this.RibbonControl.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("RibbonControl.ApplicationButtonImageOptions.Image")));
            this.RibbonControl.ExpandCollapseItem.Id = 0;
            this.RibbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ExportarExcelbarButtonItem,
            this.MovilbarButtonItem,
            this.EmailbarButtonItem,
            this.CallbarButtonItem,
            this.DeletebarButtonItem,
            this.barButtonItem1,
            this.barButtonItem2,
            this.barEditItem1,
            this.StatusBarSubItem,
            this.ArchivarBarButtonItem,
            this.DescartarBarButtonItem,
            this.LeidoBarButtonItem});
            this.RibbonControl.MaxItemId = 22;
            this.RibbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.RibbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.RibbonControl.SearchEditItem.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.RibbonControl.SearchEditItem.EditWidth = 150;
            this.RibbonControl.SearchEditItem.Id = -5000;
            this.RibbonControl.SearchEditItem.ImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.RibbonControl.Size = new System.Drawing.Size(843, 141);
            this.RibbonControl.Toolbar.ShowCustomizeItem = false;
            // 
            // ClientPanel
            // 
            this.ClientPanel.Controls.Add(this.layoutControl1);
            this.ClientPanel.Location = new System.Drawing.Point(0, 141);
            this.ClientPanel.Size = new System.Drawing.Size(843, 482);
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
            this.layoutControl1.Controls.Add(this.NotificacionesgridControl);
            this.layoutControl1.Controls.Add(this.FechadateEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(716, 328, 650, 400);
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(843, 482);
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
            this.OpcionesradioGroup.Size = new System.Drawing.Size(146, 34);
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
            // NotificacionesgridControl
            // 
            this.NotificacionesgridControl.Location = new System.Drawing.Point(12, 50);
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
            this.repositoryItemCheckEdit7,
            this.repositoryItemCheckEdit8,
            this.repositoryItemCheckEdit9});
            this.NotificacionesgridControl.Size = new System.Drawing.Size(819, 420);
            this.NotificacionesgridControl.TabIndex = 4;
            this.NotificacionesgridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.NotificacionesgridView});
            // 
            // NotificacionesgridView
            // 
            this.NotificacionesgridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.IdgridColumn,
            this.TituloGridColumn,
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
            this.WAGridColumn,
            this.DateSMSGridColumn,
            this.ObservacionWAGridColumn,
            this.SMSgridColumn,
            this.DateWAGridColumn,
            this.ObservacionesSMSgridColumn,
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
            this.IdgridColumn.Width = 77;
            // 
            // TituloGridColumn
            // 
            this.TituloGridColumn.Caption = "Titulo";
            this.TituloGridColumn.FieldName = "Titulo";
            this.TituloGridColumn.Name = "TituloGridColumn";
            this.TituloGridColumn.OptionsColumn.AllowEdit = false;
            this.TituloGridColumn.OptionsColumn.ReadOnly = true;
            this.TituloGridColumn.Visible = true;
            this.TituloGridColumn.VisibleIndex = 1;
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
            this.DategridColumn.VisibleIndex = 2;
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
            this.VariablegridColumn.VisibleIndex = 3;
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
            this.RulegridColumn.VisibleIndex = 4;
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
            this.ArchivadogridColumn.VisibleIndex = 5;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.repositoryItemCheckEdit1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.repositoryItemCheckEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemCheckEdit1.DisplayValueChecked = "1";
            this.repositoryItemCheckEdit1.DisplayValueUnchecked = "0";
            this.repositoryItemCheckEdit1.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit1.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ReadOnly = true;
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
            this.DescartadogridColumn.VisibleIndex = 6;
            this.DescartadogridColumn.Width = 70;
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
            this.DateMovilgridColumn.VisibleIndex = 9;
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
            this.DateMailgridColumn.VisibleIndex = 13;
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
            this.DateCallgridColumn.VisibleIndex = 16;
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
            this.MovilNotificationgridColumn.VisibleIndex = 8;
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
            this.EmailNotificationgridColumn.VisibleIndex = 12;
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
            this.CallNotificationgridColumn.VisibleIndex = 15;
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
            this.EntregadogridColumn.VisibleIndex = 10;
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
            this.ObservacionesMovilgridColumn.VisibleIndex = 11;
            // 
            // ObservacionEmailgridColumn
            // 
            this.ObservacionEmailgridColumn.Caption = "Observaciones Email";
            this.ObservacionEmailgridColumn.FieldName = "ObservacionEmail";
            this.ObservacionEmailgridColumn.Name = "ObservacionEmailgridColumn";
            this.ObservacionEmailgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionEmailgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionEmailgridColumn.Visible = true;
            this.ObservacionEmailgridColumn.VisibleIndex = 14;
            // 
            // ObservacionCallgridColumn
            // 
            this.ObservacionCallgridColumn.Caption = "Observaciones Llamada";
            this.ObservacionCallgridColumn.FieldName = "ObservacionCall";
            this.ObservacionCallgridColumn.Name = "ObservacionCallgridColumn";
            this.ObservacionCallgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionCallgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionCallgridColumn.Visible = true;
            this.ObservacionCallgridColumn.VisibleIndex = 17;
            // 
            // WAGridColumn
            // 
            this.WAGridColumn.Caption = "WhatsApp";
            this.WAGridColumn.ColumnEdit = this.repositoryItemCheckEdit8;
            this.WAGridColumn.FieldName = "WANotification";
            this.WAGridColumn.Name = "WAGridColumn";
            this.WAGridColumn.OptionsColumn.AllowEdit = false;
            this.WAGridColumn.OptionsColumn.ReadOnly = true;
            this.WAGridColumn.Visible = true;
            this.WAGridColumn.VisibleIndex = 18;
            // 
            // repositoryItemCheckEdit8
            // 
            this.repositoryItemCheckEdit8.AutoHeight = false;
            this.repositoryItemCheckEdit8.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.repositoryItemCheckEdit8.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit8.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit8.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit8.Name = "repositoryItemCheckEdit8";
            this.repositoryItemCheckEdit8.ReadOnly = true;
            this.repositoryItemCheckEdit8.ValueChecked = 1D;
            this.repositoryItemCheckEdit8.ValueUnchecked = 0D;
            // 
            // DateSMSGridColumn
            // 
            this.DateSMSGridColumn.Caption = "Fecha WhatsApp";
            this.DateSMSGridColumn.FieldName = "FechaWA";
            this.DateSMSGridColumn.Name = "DateSMSGridColumn";
            this.DateSMSGridColumn.OptionsColumn.AllowEdit = false;
            this.DateSMSGridColumn.OptionsColumn.ReadOnly = true;
            this.DateSMSGridColumn.Visible = true;
            this.DateSMSGridColumn.VisibleIndex = 19;
            // 
            // ObservacionWAGridColumn
            // 
            this.ObservacionWAGridColumn.Caption = "Observaciones WhatsApp";
            this.ObservacionWAGridColumn.FieldName = "ObservacionWA";
            this.ObservacionWAGridColumn.Name = "ObservacionWAGridColumn";
            this.ObservacionWAGridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionWAGridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionWAGridColumn.Visible = true;
            this.ObservacionWAGridColumn.VisibleIndex = 20;
            // 
            // SMSgridColumn
            // 
            this.SMSgridColumn.Caption = "SMS";
            this.SMSgridColumn.ColumnEdit = this.repositoryItemCheckEdit9;
            this.SMSgridColumn.FieldName = "SMSNotification";
            this.SMSgridColumn.Name = "SMSgridColumn";
            this.SMSgridColumn.OptionsColumn.AllowEdit = false;
            this.SMSgridColumn.OptionsColumn.ReadOnly = true;
            this.SMSgridColumn.Visible = true;
            this.SMSgridColumn.VisibleIndex = 21;
            // 
            // repositoryItemCheckEdit9
            // 
            this.repositoryItemCheckEdit9.AutoHeight = false;
            this.repositoryItemCheckEdit9.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.repositoryItemCheckEdit9.ImageOptions.ImageChecked = global::TellMe.Properties.Resources.Symbol_Check;
            this.repositoryItemCheckEdit9.ImageOptions.ImageGrayed = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit9.ImageOptions.ImageUnchecked = global::TellMe.Properties.Resources.Symbol_Delete_12x12;
            this.repositoryItemCheckEdit9.Name = "repositoryItemCheckEdit9";
            this.repositoryItemCheckEdit9.ReadOnly = true;
            this.repositoryItemCheckEdit9.ValueChecked = 1D;
            this.repositoryItemCheckEdit9.ValueUnchecked = 0D;
            // 
            // DateWAGridColumn
            // 
            this.DateWAGridColumn.Caption = "Fecha SMS";
            this.DateWAGridColumn.DisplayFormat.FormatString = "G";
            this.DateWAGridColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.DateWAGridColumn.FieldName = "FechaSMS";
            this.DateWAGridColumn.Name = "DateWAGridColumn";
            this.DateWAGridColumn.OptionsColumn.AllowEdit = false;
            this.DateWAGridColumn.OptionsColumn.ReadOnly = true;
            this.DateWAGridColumn.Visible = true;
            this.DateWAGridColumn.VisibleIndex = 22;
            // 
            // ObservacionesSMSgridColumn
            // 
            this.ObservacionesSMSgridColumn.Caption = "Observaciones SMS";
            this.ObservacionesSMSgridColumn.FieldName = "ObservacionSMS";
            this.ObservacionesSMSgridColumn.Name = "ObservacionesSMSgridColumn";
            this.ObservacionesSMSgridColumn.OptionsColumn.AllowEdit = false;
            this.ObservacionesSMSgridColumn.OptionsColumn.ReadOnly = true;
            this.ObservacionesSMSgridColumn.Visible = true;
            this.ObservacionesSMSgridColumn.VisibleIndex = 23;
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
            this.LeidogridColumn.VisibleIndex = 7;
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
            this.repositoryItemCheckEdit7.ReadOnly = true;
            this.repositoryItemCheckEdit7.ValueChecked = 1D;
            this.repositoryItemCheckEdit7.ValueUnchecked = 0D;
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
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(843, 482);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.NotificacionesgridControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 38);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(823, 424);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.FechadateEdit;
            this.layoutControlItem4.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(239, 38);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(471, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(352, 38);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.OpcionesradioGroup;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(150, 38);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.SearchsimpleButton;
            this.layoutControlItem2.Location = new System.Drawing.Point(389, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(82, 38);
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
            this.ribbonPageGroup1.ItemLinks.Add(this.StatusBarSubItem);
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
            // StatusBarSubItem
            // 
            this.StatusBarSubItem.Caption = "Marcar Notificaciones";
            this.StatusBarSubItem.Id = 18;
            this.StatusBarSubItem.ImageOptions.Image = global::TellMe.Properties.Resources.status_16x16;
            this.StatusBarSubItem.ImageOptions.LargeImage = global::TellMe.Properties.Resources.status_32x32;
            this.StatusBarSubItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.ArchivarBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.DescartarBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.LeidoBarButtonItem)});
            this.StatusBarSubItem.Name = "StatusBarSubItem";
            this.StatusBarSubItem.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText) | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText));
            toolTipTitleItem11.Text = "Marcar notificaciones";
            toolTipItem6.Text = "Permite establecer el estatus de las notificaciones seleccionadas.";
            toolTipTitleItem12.Text = "RalleNia";
            superToolTip6.Items.Add(toolTipTitleItem11);
            superToolTip6.Items.Add(toolTipItem6);
            superToolTip6.Items.Add(toolTipSeparatorItem5);
            superToolTip6.Items.Add(toolTipTitleItem12);
            this.StatusBarSubItem.SuperTip = superToolTip6;
            // 
            // ArchivarBarButtonItem
            // 
            this.ArchivarBarButtonItem.Caption = "Archivar";
            this.ArchivarBarButtonItem.Id = 19;
            this.ArchivarBarButtonItem.Name = "ArchivarBarButtonItem";
            this.ArchivarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ArchivarBarButtonItem_ItemClick);
            // 
            // DescartarBarButtonItem
            // 
            this.DescartarBarButtonItem.Caption = "Descartar";
            this.DescartarBarButtonItem.Id = 20;
            this.DescartarBarButtonItem.Name = "DescartarBarButtonItem";
            this.DescartarBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DescartarBarButtonItem_ItemClick);
            // 
            // LeidoBarButtonItem
            // 
            this.LeidoBarButtonItem.Caption = "Leído";
            this.LeidoBarButtonItem.Id = 21;
            this.LeidoBarButtonItem.Name = "LeidoBarButtonItem";
            this.LeidoBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LeidoBarButtonItem_ItemClick);
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.MovilbarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.EmailbarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.CallbarButtonItem);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem1);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem2);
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
            toolTipTitleItem13.Text = "App Movil";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Envía una notificación push al teléfono móvil del usuario por medio de la aplicac" +
    "ión.";
            toolTipTitleItem14.LeftIndent = 6;
            toolTipTitleItem14.Text = "RalleNia";
            superToolTip7.Items.Add(toolTipTitleItem13);
            superToolTip7.Items.Add(toolTipItem7);
            superToolTip7.Items.Add(toolTipSeparatorItem6);
            superToolTip7.Items.Add(toolTipTitleItem14);
            this.MovilbarButtonItem.SuperTip = superToolTip7;
            this.MovilbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MovilbarButtonItem_ItemClick);
            // 
            // EmailbarButtonItem
            // 
            this.EmailbarButtonItem.Caption = "Correo Electronico";
            this.EmailbarButtonItem.Id = 12;
            this.EmailbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("EmailbarButtonItem.ImageOptions.Image")));
            this.EmailbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("EmailbarButtonItem.ImageOptions.LargeImage")));
            this.EmailbarButtonItem.Name = "EmailbarButtonItem";
            toolTipTitleItem15.Text = "Correo Electronico";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Envia una notificación por medio de correo electronico.";
            toolTipTitleItem16.LeftIndent = 6;
            toolTipTitleItem16.Text = "RalleNia";
            superToolTip8.Items.Add(toolTipTitleItem15);
            superToolTip8.Items.Add(toolTipItem8);
            superToolTip8.Items.Add(toolTipSeparatorItem7);
            superToolTip8.Items.Add(toolTipTitleItem16);
            this.EmailbarButtonItem.SuperTip = superToolTip8;
            this.EmailbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EmailbarButtonItem_ItemClick);
            // 
            // CallbarButtonItem
            // 
            this.CallbarButtonItem.Caption = "Llamada";
            this.CallbarButtonItem.Id = 13;
            this.CallbarButtonItem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("CallbarButtonItem.ImageOptions.Image")));
            this.CallbarButtonItem.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("CallbarButtonItem.ImageOptions.LargeImage")));
            this.CallbarButtonItem.Name = "CallbarButtonItem";
            toolTipTitleItem17.Text = "Llamada";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Genera una llamada al telefono del usuario que corresponde la notificación.";
            toolTipTitleItem18.LeftIndent = 6;
            toolTipTitleItem18.Text = "RalleNia";
            superToolTip9.Items.Add(toolTipTitleItem17);
            superToolTip9.Items.Add(toolTipItem9);
            superToolTip9.Items.Add(toolTipSeparatorItem8);
            superToolTip9.Items.Add(toolTipTitleItem18);
            this.CallbarButtonItem.SuperTip = superToolTip9;
            this.CallbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CallbarButtonItem_ItemClick);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "SMS";
            this.barButtonItem1.Id = 15;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            toolTipTitleItem19.Text = "SMS";
            toolTipItem10.Text = "Permite el envio de la notificación por medio de un sms, en base al numero del us" +
    "uario de la notificación.";
            toolTipTitleItem20.Text = "RalleNia";
            superToolTip10.Items.Add(toolTipTitleItem19);
            superToolTip10.Items.Add(toolTipItem10);
            superToolTip10.Items.Add(toolTipSeparatorItem9);
            superToolTip10.Items.Add(toolTipTitleItem20);
            this.barButtonItem1.SuperTip = superToolTip10;
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SMSbarButtonItem_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Whatsapp";
            this.barButtonItem2.Id = 16;
            this.barButtonItem2.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("barButtonItem2.ImageOptions.LargeImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            toolTipTitleItem21.Text = "WhatsApp";
            toolTipItem11.Text = "Permite el envio de la notificación por whatsapp al numero configurado del usuari" +
    "o de la notificación.";
            toolTipTitleItem22.Text = "RalleNia";
            superToolTip11.Items.Add(toolTipTitleItem21);
            superToolTip11.Items.Add(toolTipItem11);
            superToolTip11.Items.Add(toolTipSeparatorItem10);
            superToolTip11.Items.Add(toolTipTitleItem22);
            this.barButtonItem2.SuperTip = superToolTip11;
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WhatsappbarButtonItem_ItemClick);
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemButtonEdit1;
            this.barEditItem1.Id = 17;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // xTMR100010
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 647);
            this.FechaCreacionFormulario = new System.DateTime(2020, 3, 9, 0, 0, 0, 0);
            this.FechaModificacionFormulario = new System.DateTime(2020, 3, 10, 16, 34, 38, 0);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("xTMR100010.IconOptions.Icon")));
            this.Name = "xTMR100010";
            this.ProgramadorAutor = "Programador Ejemplo";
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
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NotificacionesgridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FechadateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
