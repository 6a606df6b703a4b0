/*
 * Runs a first-time setup wizard for the general configuration: the web service URL and the
 * monitoring server's IP, port and monitored flag. Load starts LoadData on a background thread.
 * LoadData reports its progress as StepCustom events: SHOWSPLASH, then SHOWFORM, or ERROR if it
 * failed, and always FINISHED last. CallBack_GralCallBack turns these events into splash, binding
 * and cursor changes. The web-service page will not advance without a well-formed absolute URL,
 * the completion page summarizes the entered values, and Finish copies the editors back into the
 * loaded entity and saves it through the business object that LoadData created.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC130010 (opción TMG): asistente de configuración inicial de Tell Me. Recorre paso a paso la misma
    /// configuración general que xTMC100010 (book TMConfiguracion): el servicio web y el servidor de
    /// monitoreo; al finalizar la guarda con CLS_ConfiguracionBAL.
    /// </summary>
    public partial class xTMC130010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Created by LoadData on the background thread and reused by the Finish handler to save;
        /// Finish only reaches Save after SHOWFORM has set ConfiguracionInfo, and that step comes
        /// after this field is assigned.
        /// </summary>
        CLS_ConfiguracionBAL ConfiguracionBAL;
        /// <summary>
        /// Entity read by LoadData and stored in the SHOWFORM step; it stays null until then, or
        /// when the load failed, and the Finish handler cancels while it is null.
        /// </summary>
        CLS_ConfiguracionInfo ConfiguracionInfo;
        /// <summary>
        /// Created once in Load; LoadData reports every step through it and the FormClosing handler
        /// aborts through it.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        #endregion

        #region Constructor

        public xTMC130010()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Corre en el hilo de fondo: lee la configuración vigente (la registra si no hay ninguna).
        /// </summary>
        private void LoadData()
        {
            try
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Cargando Datos" });
                ConfiguracionBAL = new CLS_ConfiguracionBAL();
                CLS_ConfiguracionInfo Response = ConfiguracionBAL.GetDefaultEntityObject();
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = Response });
            }
            catch (Exception ex)
            {
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = string.Format("LoadData: {0}", ex.Message) });
            }
            finally
            {
                // Runs after SHOWFORM and after ERROR alike, so the FINISHED step re-enables
                // events, restores the cursor and hides the splash in both cases; the ERROR step
                // alone leaves the wait cursor.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        private void DataBinding()
        {
            try
            {
                // Null strings become empty so the editors never receive null; the page validation
                // then sees an empty URL and reports it as required.
                URLwsTextEdit.Text = ConfiguracionInfo.URLws ?? "";
                IPTextEdit.Text = ConfiguracionInfo.IP ?? "";
                PortSpinEdit.Value = ConfiguracionInfo.Port;
                IsMonitoredCheckEdit.Checked = ConfiguracionInfo.IsMonitored;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DataBinding: {0}", ex.Message));
            }
        }

        private void SetData()
        {
            try
            {
                // Values are trimmed here just as the validation and the summary trim them, so
                // what is saved matches what was checked and shown.
                ConfiguracionInfo.URLws = URLwsTextEdit.Text.Trim();
                ConfiguracionInfo.IP = IPTextEdit.Text.Trim();
                // The spin value is decimal; Convert.ToInt32 rounds a fraction to the nearest even
                // integer (8080.5 gives 8080) and throws OverflowException beyond the int range,
                // which the catch wraps with the SetData prefix.
                ConfiguracionInfo.Port = Convert.ToInt32(PortSpinEdit.Value);
                ConfiguracionInfo.IsMonitored = IsMonitoredCheckEdit.Checked;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("SetData: {0}", ex.Message));
            }
        }

        #endregion

        #region Events

        private void xTMC130010_Load(object sender, EventArgs e)
        {
            try
            {
                // bEnableEvents keeps the load from starting twice; it stays false until the ERROR
                // or FINISHED step sets it back.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Round, DevExpress.Utils.HorzAlignment.Default);
                    // The load runs off the UI thread; everything it produces reaches the form
                    // only through GralCallBack.
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xTMC130010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                        // The as cast leaves ConfiguracionInfo null if Obj has another type;
                        // DataBinding then fails, and the catch below shows its wrapped message.
                        ConfiguracionInfo = e.Response.Obj as CLS_ConfiguracionInfo;
                        DataBinding();
                        break;

                    case "ERROR":
                        // The cursor isn't reset here because FINISHED always follows ERROR from
                        // LoadData's finally block.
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

        /// <summary>
        /// La URL del servicio web es requerida: sin ella los correos de notificación no llevan sus enlaces.
        /// </summary>
        private void webServiceWizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            try
            {
                string Url = URLwsTextEdit.Text.Trim();
                if (!Uri.IsWellFormedUriString(Url, UriKind.Absolute))
                {
                    e.Valid = false;
                    // An empty box gets the required message; any other rejected text gets the
                    // invalid-URL message.
                    e.ErrorText = Url.Length == 0 ? "La URL del servicio web es requerida." : "La URL del servicio web no es válida. Favor de verificar.";
                }
            }
            catch (Exception ex)
            {
                e.Valid = false;
                e.ErrorText = string.Format("webServiceWizardPage_PageValidating: {0}", ex.Message);
            }
        }

        private void completionWizardPage1_PageInit(object sender, EventArgs e)
        {
            try
            {
                ResumenLabelControl.Text = string.Format("Servicio web: {0}\nServidor de monitoreo: {1}:{2}{3}", URLwsTextEdit.Text.Trim(),
                    IPTextEdit.Text.Trim(), PortSpinEdit.Value, IsMonitoredCheckEdit.Checked ? " (monitoreado)" : "");
            }
            catch (Exception ex)
            {
                MessageBox.Show("completionWizardPage1_PageInit: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Guarda la configuración; si no se pudo, el asistente sigue abierto.
        /// </summary>
        private void configWizardControl_FinishClick(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Null means the background load has not delivered the entity yet or has failed;
                // cancelling keeps the wizard open instead of saving nothing.
                if (ConfiguracionInfo == null)
                {
                    e.Cancel = true;
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                SetData();
                // Save returns the record's Id, which is written back so the entity carries it
                // after the save.
                ConfiguracionInfo.Id = ConfiguracionBAL.Save(ConfiguracionInfo);
                MessageBox.Show("Configuración inicial almacenada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Cancelling on any failure of SetData or Save keeps the wizard open with the
                // user's entries, so Finish can be retried.
                e.Cancel = true;
                MessageBox.Show("configWizardControl_FinishClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Also runs after the null return above, where the cursor was never changed.
                this.Cursor = Cursors.Default;
            }
        }

        private void xTMC130010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Null-conditional because CallBack exists only if Load passed its bEnableEvents
                // check.
                CallBack?.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMC130010_FormClosing: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
