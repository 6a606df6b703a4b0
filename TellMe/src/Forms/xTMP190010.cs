/*
 * Lists rules that other users share and lets the current user save a copy of one as their own. On
 * load, a background thread runs LoadData, which filters the rules through GetSharedRules and
 * reports its progress as named steps ("SHOWSPLASH", "SHOWVARIABLES", "SHOWFORM", "ERROR",
 * "FINISHED"). CallBack_GralCallBack turns each step into splash, grid or message changes. The
 * inherited bEnableEvents flag works as a busy guard: loading and copying both take it, and
 * FINISHED, ERROR or the copy's finally block give it back. Copying rereads the stored rule,
 * passes it through CopyRule and saves it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BackgroundTask;
using LORVAVEX.EVRERA.Controls;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP190010: las reglas que otros usuarios comparten ("Reglas compartidas" de xTMP110010). La regla
    /// elegida se copia como regla propia del usuario, para que él también sea notificado.
    /// </summary>
    public partial class xTMP190010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Set by LoadData rather than the constructor; the copy handler reads it only after the
        /// load has released the guard.
        /// </summary>
        CLS_Alerta_BAL AlertaBAL;
        /// <summary>
        /// Carries step messages from LoadData to CallBack_GralCallBack, and is aborted when the
        /// form closes.
        /// </summary>
        CLS_BackgroundCallBack CallBack;
        CTRL_LoadingSplash LoadingSplash;

        #endregion

        #region Constructor

        public xTMP190010()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Las reglas compartidas que se pueden copiar: las que su dueño marcó como compartidas, salvo las del
        /// propio usuario.
        /// </summary>
        public static List<CLS_AlertaInfo> GetSharedRules(List<CLS_AlertaInfo> Reglas, string Login)
        {
            try
            {
                // A null list gives an empty result, and the login match ignores case, so a rule
                // owned by "ADMIN" is hidden from login "admin"; rules with Shared false never
                // pass.
                return (Reglas ?? new List<CLS_AlertaInfo>())
                    .Where(x => x.Shared && !string.Equals(x.User, Login, StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }
            catch (Exception ex)
            {
                // Wraps any failure in a plain Exception whose message is prefixed with the method
                // name, so the caller sees only that text.
                throw new Exception(String.Format("GetSharedRules: {0}", ex.Message));
            }
        }

        /// <summary>
        /// La copia propia de una regla compartida: nueva, del usuario, sin compartir ni asignar a grupo o
        /// puesto, con las mismas condiciones, variable y plantilla.
        /// </summary>
        public static CLS_AlertaInfo CopyRule(CLS_AlertaInfo Regla, string Login)
        {
            try
            {
                // All later edits go to the result of Clone, not to Regla.
                CLS_AlertaInfo Copia = Regla.Clone();
                Copia.Id = 0;
                Copia.User = Login;
                // Clearing Shared keeps the copy out of GetSharedRules for other users; for this
                // user it is already excluded, since User now equals Login.
                Copia.Shared = false;
                Copia.IdGroup = 0;
                Copia.IdPuesto = 0;
                return Copia;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("CopyRule: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Corre en el hilo de fondo: lee las reglas compartidas y los nombres de las variables.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // The splash step goes first so it is visible while both reads run.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWSPLASH", MssgGral = "Cargando Datos" });
                AlertaBAL = new CLS_Alerta_BAL();
                List<CLS_AlertaInfo> Reglas = GetSharedRules(AlertaBAL.GetEntityObjects(), GLOBAL.gUsuario.Login);
                List<CLS_VariableInfo> Variables = new CLS_Variable_BAL().GetEntityObjects() ?? new List<CLS_VariableInfo>();
                // Variables are sent before the rules, so the variable lookup already has its list
                // when the rule rows are bound.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWVARIABLES", Obj = Variables });
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "SHOWFORM", Obj = Reglas });
            }
            catch (Exception ex)
            {
                // On failure neither SHOWVARIABLES nor SHOWFORM may have been sent, so the grid
                // can stay empty.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "ERROR", MssgGral = string.Format("LoadData: {0}", ex.Message) });
            }
            finally
            {
                // FINISHED fires even after ERROR; it is the step that resets the cursor, which
                // ERROR leaves as is.
                CallBack.FireEvent(new CLS_BackgroundResponseInfo() { StepCustom = "FINISHED" });
            }
        }

        #endregion

        #region Events

        private void xTMP190010_Load(object sender, EventArgs e)
        {
            try
            {
                // A second Load while the guard is taken does nothing.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;

                    CallBack = new CLS_BackgroundCallBack();
                    CallBack.GralCallBack += CallBack_GralCallBack;
                    LoadingSplash = new CTRL_LoadingSplash(this, CTRL_LoadingSplash.eLoadingType.Round, DevExpress.Utils.HorzAlignment.Default);
                    // The handler returns at once; the guard stays taken until LoadData sends
                    // FINISHED or ERROR.
                    CallBack.RunMethod(new Thread(() => LoadData()));
                }
            }
            catch (Exception ex)
            {
                // No load was started, so no FINISHED step gives the guard back.
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
                MessageBox.Show("xTMP190010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void CallBack_GralCallBack(object sender, CLS_BackgroundResponse e)
        {
            try
            {
                // Unknown step names fall through the switch and are ignored.
                switch (e.Response.StepCustom)
                {
                    case "SHOWSPLASH":
                        LoadingSplash.Show();
                        LoadingSplash.SetCaption(e.Response.MssgGral);
                        LoadingSplash.SetDescription(e.Response.MssgDet);
                        break;

                    case "SHOWVARIABLES":
                        VariableRepositoryItemLookUpEdit.DataSource = e.Response.Obj;
                        break;

                    case "SHOWFORM":
                        ReglasGridControl.DataSource = e.Response.Obj;
                        ReglasGridControl.Refresh();
                        break;

                    case "ERROR":
                        // Releases the guard and hides the splash; the cursor is reset by the
                        // FINISHED step that follows.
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
                // A failure while applying one step is only shown, so later steps still arrive and
                // run.
                MessageBox.Show(string.Format("CallBack_GralCallBack: {0}", ex.Message), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copia la regla seleccionada como regla propia del usuario.
        /// </summary>
        private void copiarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Records whether this click took the guard, so the finally block releases only a
            // guard it owns.
            bool guardTaken = false;
            try
            {
                // While a load or another click holds the guard, the click does nothing.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    guardTaken = true;
                    this.Cursor = Cursors.WaitCursor;

                    // Null when no row is focused or the row is not a CLS_AlertaInfo.
                    var Regla = ReglasGridView.GetFocusedRow() as CLS_AlertaInfo;
                    if (Regla == null)
                        MessageBox.Show("Debe seleccionar una regla. Favor de verificar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else if (MessageBox.Show(string.Format("¿Desea copiar la regla {0} a sus reglas?", Regla.Name), "Copiar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        SetProgramMessage("Copiando regla...");
                        // Se copia la regla como está guardada, con sus condiciones.
                        CLS_AlertaInfo Copia = CopyRule(AlertaBAL.GetEntityObject(Regla.Id) ?? Regla, GLOBAL.gUsuario.Login);
                        // A Save result of zero shows no message and leaves DialogResult
                        // unchanged.
                        if (AlertaBAL.Save(Copia) != 0)
                        {
                            MessageBox.Show("Regla copiada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Setting DialogResult to OK reports the copy to whoever opened this
                            // form.
                            DialogResult = DialogResult.OK;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("copiarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Cleared on every path, including cancelled or failed copies.
                SetProgramMessage("");
                // Only the click that took the guard gives it back: a load still running keeps it.
                if (guardTaken)
                {
                    bEnableEvents = true;
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void xTMP190010_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // CallBack is null if Load never ran past the guard or failed before creating it.
                CallBack?.Abort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("xTMP190010_FormClosing: {0}", ex.Message), "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
