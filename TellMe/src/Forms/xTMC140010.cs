/*
 * Shows the notification purchases for the configured license and project codes in a read-only
 * grid, with what was consumed of each one, and shows the remaining SMS, WhatsApp and call counts
 * in three read-only boxes. LoadData runs on a background thread started by Load or by the
 * Actualizar ribbon button. It fetches the purchases from the web service and posts them as
 * SHOWFORM, then asks CLS_Utils for the remaining counts and posts them as SHOWREMAINING.
 * CallBack_GralCallBack applies each step to the controls, and the FINISHED step, which LoadData's
 * finally block always sends, re-enables events and restores the cursor. bEnableEvents keeps a
 * refresh from starting while a load is still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.TellMeServices;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC140010 (opción TMM): los mensajes consumidos de cada medio de notificación que se paga por
    /// mensaje (SMS, WhatsApp y llamadas): las compras de la licencia y el proyecto con lo consumido de cada
    /// una, y lo que queda de cada medio. El menú del sistema la llama "Mensajes Consumidos" (en Reportes);
    /// la cinta, "Medios de Notificación". Lo da el servicio TellMeServices (GetLastsPurchases y
    /// AddConsumedNotifications sin consumir nada), el mismo que cobra cada mensaje enviado.
    /// </summary>
    public partial class xTMC140010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Created in Load and reused by every refresh, so the refresh button depends on Load
        /// having created it.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        #endregion

        #region Constructor

        public xTMC140010()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Corre en el hilo de fondo: lee las compras y lo que queda de cada medio.
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Cargando Datos" });

                // Ambos códigos deben ser números, como al enviar SMS, WhatsApp o llamadas.
                int LicenseCode = Convert.ToInt32(GLOBAL.CONFIG.LicenseCode);
                // A non-numeric code throws FormatException here, which ends the load with the
                // ERROR step before any service call.
                int ProjectCode = Convert.ToInt32(GLOBAL.CONFIG.ProjectCode);

                NotificationPurchase[] Compras;
                // using disposes the service proxy as soon as the purchases are read, before the
                // remaining counts are queried.
                using (Service srv = new Service())
                {
                    // The header carries the encrypted user name and password that the call is
                    // sent with; it is set on each new proxy before the call.
                    srv.AuthSoapHdValue = new AuthSoapHd()
                    {
                        UserName = CLS_Encryption.Encrypt("TellMe"),
                        Password = CLS_Encryption.Encrypt("<SERVICE_PASSWORD>")
                    };
                    // A null answer becomes an empty array, so ToList below doesn't throw and the
                    // grid is shown empty.
                    Compras = srv.GetLastsPurchases(LicenseCode, ProjectCode) ?? new NotificationPurchase[0];
                }
                // Posted before the remaining counts are queried, so the grid stays filled even if
                // that later query throws and ERROR is shown.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = Compras.ToList() });

                // Con todo en 0 sólo consulta lo que queda; null si el servicio no responde.
                NotificationRemaining Restantes = CLS_Utils.GetRemainingNotifications(LicenseCode, ProjectCode);
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWREMAINING", Obj = Restantes });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = string.Format("LoadData: {0}", ex.Message) });
            }
            finally
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        #endregion

        #region Events

        private void xTMC140010_Load(object sender, EventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Round, DevExpress.Utils.HorzAlignment.Default);
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xTMC140010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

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
                        // The grid columns bind to the list elements' properties through the
                        // FieldName values set in the designer, such as Fecha and SMSComprados.
                        ComprasGridControl.DataSource = e.Response.Obj;
                        ComprasGridControl.Refresh();
                        break;

                    case "SHOWREMAINING":
                        var Restantes = e.Response.Obj as NotificationRemaining;
                        // A null or wrongly typed Obj empties all three boxes, so a refresh never
                        // leaves the previous counts showing.
                        SMSRestantesTextEdit.Text = Restantes == null ? "" : Restantes.SMSRemaining.ToString();
                        WARestantesTextEdit.Text = Restantes == null ? "" : Restantes.WARemaining.ToString();
                        LlamadasRestantesTextEdit.Text = Restantes == null ? "" : Restantes.CallRemaining.ToString();
                        break;

                    case "ERROR":
                        // The cursor is left as it is; FINISHED always follows and restores it.
                        bEnableEvents = true;
                        LoadingSplash.Hide();
                        MessageBox.Show(e.Response.MssgGral, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case "FINISHED":
                        bEnableEvents = true;
                        this.Cursor = Cursors.Default;
                        LoadingSplash.Hide();
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void actualizarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Ignored while a load is running; the ERROR or FINISHED step sets the flag back.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                // If RunMethod throws, no FINISHED step arrives, so the flag and cursor are
                // restored here.
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
                MessageBox.Show("actualizarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void xTMC140010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Null-conditional because CallBack exists only if Load passed its bEnableEvents
                // check.
                CallBack?.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMC140010_FormClosing: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
