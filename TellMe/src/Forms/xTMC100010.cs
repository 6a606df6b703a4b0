/*
 * Lets the user edit the program's general settings: web service URL, monitoring server IP and
 * port, and the monitored flag, while the product version and last monitor check are shown
 * read-only. Load starts LoadData on a separate thread through CLS_BackgroundCallBack. LoadData
 * reports its progress as named steps, which CallBack_GralCallBack turns into splash, binding and
 * error handling. The entity it returns is kept in ConfiguracionInfo and the business object in
 * ConfiguracionBAL, and the save click reuses both, so saving only works after a SHOWFORM step has
 * arrived. bEnableEvents is the shared guard that keeps a load and a save from running at the same
 * time.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMC100010 (opción TMD): configuración general de TellMe (book TMConfiguracion): la dirección del
    /// servicio web que llevan los correos de notificación, el servidor de monitoreo (IP y puerto) y si
    /// está monitoreado; la versión y la última revisión del monitor sólo se muestran. Se lee y se guarda
    /// con CLS_ConfiguracionBAL.
    /// </summary>
    public partial class xTMC100010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Created inside LoadData on the background thread and later used by the save click; it is
        /// set whenever ConfiguracionInfo is, because that entity comes from it.
        /// </summary>
        CLS_ConfiguracionBAL ConfiguracionBAL;
        /// <summary>
        /// Stays null until a SHOWFORM step arrives, and also if that step's object is not a
        /// CLS_ConfiguracionInfo; the save click does nothing while it is null.
        /// </summary>
        CLS_ConfiguracionInfo ConfiguracionInfo;
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        #endregion

        #region Constructor

        public xTMC100010()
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
            // Each step name fired here must match a case in CallBack_GralCallBack, where an
            // unknown name is ignored.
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
                // Fired from finally, so it follows both success and ERROR, and the guard and
                // cursor are restored in either case.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        private void DataBinding()
        {
            try
            {
                // Null strings become empty text; a LastMonitorCheck of DateTime.MinValue is
                // treated as no value and left blank, and any other value is shown as
                // day/month/year with 24-hour time.
                URLwsTextEdit.Text = ConfiguracionInfo.URLws ?? "";
                IPTextEdit.Text = ConfiguracionInfo.IP ?? "";
                // The designer limits this editor to whole numbers up to 65535.
                PortSpinEdit.Value = ConfiguracionInfo.Port;
                IsMonitoredCheckEdit.Checked = ConfiguracionInfo.IsMonitored;
                ProductVersionTextEdit.Text = ConfiguracionInfo.ProductVersion ?? "";
                LastMonitorCheckTextEdit.Text = ConfiguracionInfo.LastMonitorCheck == DateTime.MinValue ? "" : ConfiguracionInfo.LastMonitorCheck.ToString("dd/MM/yyyy HH:mm:ss");
            }
            catch (Exception ex)
            {
                // The wrapped message adds the method name; CallBack_GralCallBack catches it and
                // shows it.
                throw new Exception(String.Format("DataBinding: {0}", ex.Message));
            }
        }

        private bool FormIsValid()
        {
            try
            {
                string Url = URLwsTextEdit.Text.Trim();
                // The text is trimmed first, so blank input counts as empty and passes; any other
                // text must be an absolute URI, so a host and path with no scheme is refused.
                if (Url.Length > 0 && !Uri.IsWellFormedUriString(Url, UriKind.Absolute))
                {
                    MessageBox.Show("La URL del servicio web no es válida. Favor de verificar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("FormIsValid: {0}", ex.Message));
            }
        }

        private void SetData()
        {
            try
            {
                // Only the four editable fields are copied back; ProductVersion and
                // LastMonitorCheck keep the loaded values.
                ConfiguracionInfo.URLws = URLwsTextEdit.Text.Trim();
                ConfiguracionInfo.IP = IPTextEdit.Text.Trim();
                // The spin edit holds whole numbers only, so this conversion from decimal has no
                // fraction to round.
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

        private void xTMC100010_Load(object sender, EventArgs e)
        {
            try
            {
                // The guard stays false until the ERROR or FINISHED step, which blocks the save
                // click while loading.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Round, DevExpress.Utils.HorzAlignment.Default);
                    // The handler is subscribed and the splash created before the thread starts,
                    // because LoadData's first step needs both.
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                // No load was started, so no FINISHED step gives the guard back.
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
                MessageBox.Show("xTMC100010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
                        // The as cast yields null for any other type, so DataBinding then fails
                        // and the catch below shows its message.
                        ConfiguracionInfo = e.Response.Obj as CLS_ConfiguracionInfo;
                        DataBinding();
                        break;

                    // This step leaves the cursor unchanged; the FINISHED step that always follows
                    // resets it.
                    case "ERROR":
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

        private void guardarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            bool guardTaken = false;
            try
            {
                // Requiring ConfiguracionInfo means that a click before a load has delivered its
                // data, or after a load that failed, is skipped without a message.
                if (bEnableEvents && ConfiguracionInfo != null)
                {
                    bEnableEvents = false;
                    guardTaken = true;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Guardando datos...");

                    // On invalid input FormIsValid has already shown its message, and nothing is
                    // saved.
                    if (FormIsValid())
                    {
                        SetData();
                        // The Id returned by Save is written back into the same entity that stays
                        // bound to the form.
                        ConfiguracionInfo.Id = ConfiguracionBAL.Save(ConfiguracionInfo);
                        MessageBox.Show("Configuración almacenada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("guardarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                // Only the click that took the guard gives it back: a load still running keeps it.
                if (guardTaken)
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void xTMC100010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CallBack is null if Load never reached the point where it is created, hence the
                // null-conditional call.
                CallBack?.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMC100010_FormClosing: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
