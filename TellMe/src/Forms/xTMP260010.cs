/*
 * Edits one notification template in a dialog. On load it creates the business objects, fills the
 * attachment type lookup from an enum, and binds the template (or a new empty one) to the
 * controls, loading its variable by id when the caller passed none. The chosen variable's field
 * names fill the five extra-data combos, and the id button can swap the variable unless that field
 * is read-only. Attachments are edited in a private list copy that the add and remove buttons
 * rebind to the grid. Saving validates, copies the controls back into the template, stores it and,
 * on a non-zero id, closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LORVAVEX.EVRERA;
using LORVAVEX.MINETRA.WinForms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP260010: captura de una plantilla de notificación (book TMNotificacionTemplate): título de la
    /// notificación móvil, datos extra (parámetros de la bitácora de la variable), plantilla de correo,
    /// correos adicionales, notificación agrupada y adjuntos. La abren el asistente de reglas (xTMP240010,
    /// con la variable de la regla) y la lista de plantillas (xTMP300010, nueva o para editar).
    /// </summary>
    public partial class xTMP260010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Created in the Load handler, so it stays null until the form has loaded; the save
        /// handler depends on it.
        /// </summary>
        CLS_NotificacionTemplate_BAL TemplateBAL;
        /// <summary>
        /// Also created on load; DataBinding and the variable lookup both use it, so DataBinding
        /// must run after it is assigned.
        /// </summary>
        CLS_Variable_BAL VariableBAL;
        /// <summary>
        /// Working copy of the template's attachments that the grid shows; it is copied back into
        /// the template only by SetData on save.
        /// </summary>
        List<CLS_NotificacionTemplateDETInfo> AdjuntosList;

        #endregion

        #region Get/Set

        /// <summary>
        /// Plantilla nueva (por omisión: la lista de plantillas no lo indica al agregar).
        /// </summary>
        public bool IsNew { get; set; } = true;

        /// <summary>
        /// Variable de la plantilla; el asistente de reglas la fija y ya no se puede cambiar.
        /// </summary>
        public CLS_VariableInfo variableInfo { get; set; }

        /// <summary>
        /// Plantilla que se edita; se llena con lo capturado al guardar.
        /// </summary>
        public CLS_NotificacionTemplateInfo notificacionTemplateInfo { get; set; }

        /// <summary>
        /// Folio de la plantilla guardada.
        /// </summary>
        public int idTemplateNotification { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Only builds the controls; data loading waits for the Load event, so properties the
        /// caller sets after construction and before showing the form are honoured.
        /// </summary>
        public xTMP260010()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Muestra la variable y llena las listas de datos extra con los campos que regresa.
        /// </summary>
        private void SetVariable(CLS_VariableInfo Variable)
        {
            try
            {
                // Stored first so FormIsValid and SetData work with the same variable the controls
                // show; a null variable clears both text boxes.
                variableInfo = Variable;
                IdVariableButtonEdit.Text = Variable == null ? "" : Variable.Id.ToString();
                NombreVariableTextEdit.Text = Variable == null ? "" : Variable.Name;

                // A null variable or a null field list gives an empty list, so the combos end up
                // holding only the blank entry.
                List<string> Campos = Variable?.Campos == null ? new List<string>() : Variable.Campos.Select(x => x.Nombre).ToList();
                foreach (ComboBoxEdit Combo in ExtraDataCombos())
                {
                    // Clearing before refilling keeps field names of a previously chosen variable
                    // from piling up, and the leading empty item lets an extra-data slot be left
                    // unset.
                    Combo.Properties.Items.Clear();
                    Combo.Properties.Items.Add("");
                    foreach (string Campo in Campos)
                        Combo.Properties.Items.Add(Campo);
                }
            }
            catch (Exception ex)
            {
                // Wraps the error with the method name; the calling event handler shows the result
                // in a message box.
                throw new Exception(String.Format("SetVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The combo order only matters here for SetVariable, which fills every combo the same way;
        /// DataBinding and SetData address the combos one by one.
        /// </summary>
        private ComboBoxEdit[] ExtraDataCombos()
        {
            return new ComboBoxEdit[] { ExtraData1ComboBoxEdit, ExtraData2ComboBoxEdit, ExtraData3ComboBoxEdit, ExtraData4ComboBoxEdit, ExtraData5ComboBoxEdit };
        }

        /// <summary>
        /// Pasa la plantilla a los controles.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                // A missing template means a new one, so the later save writes into this fresh
                // object.
                if (notificacionTemplateInfo == null)
                    notificacionTemplateInfo = new CLS_NotificacionTemplateInfo();

                // Only when the caller gave no variable and the template has a positive
                // IdVariable, e.g. 12, is that variable loaded so the combos can list its fields;
                // an IdVariable of 0 leaves the variable null and the combos with only the blank
                // entry.
                if (variableInfo == null && notificacionTemplateInfo.IdVariable > 0)
                    variableInfo = VariableBAL.GetEntityObject(notificacionTemplateInfo.IdVariable);
                SetVariable(variableInfo);

                // Assigned after SetVariable so the combo item lists are already rebuilt when
                // their text is set.
                TituloTextEdit.Text = notificacionTemplateInfo.TitlePushNotification;
                ExtraData1ComboBoxEdit.Text = notificacionTemplateInfo.ExtraData1;
                ExtraData2ComboBoxEdit.Text = notificacionTemplateInfo.ExtraData2;
                ExtraData3ComboBoxEdit.Text = notificacionTemplateInfo.ExtraData3;
                ExtraData4ComboBoxEdit.Text = notificacionTemplateInfo.ExtraData4;
                ExtraData5ComboBoxEdit.Text = notificacionTemplateInfo.ExtraData5;
                // EmailTemplate is an integer shown in a spin editor; SetData converts the decimal
                // value back with Convert.ToInt32.
                EmailTemplateSpinEdit.Value = notificacionTemplateInfo.EmailTemplate;
                EmailsTextEdit.Text = notificacionTemplateInfo.Emails;
                GroupNotificationCheckEdit.Checked = notificacionTemplateInfo.GroupNotification;

                // Se edita una copia de los adjuntos: al cancelar, la plantilla del llamador no cambia.
                AdjuntosList = (notificacionTemplateInfo.Adjuntos ?? new List<CLS_NotificacionTemplateDETInfo>()).ToList();
                AdjuntosGridControl.DataSource = AdjuntosList;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("DataBinding: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Revisa lo capturado antes de guardar.
        /// </summary>
        private bool FormIsValid()
        {
            try
            {
                // Checks run in order and stop at the first failure, showing one message and
                // returning false; the save handler then does nothing more.
                if (variableInfo == null)
                {
                    MessageBox.Show("Debe seleccionar una variable. Favor de verificar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TituloTextEdit.Text))
                {
                    MessageBox.Show("El título de la notificación es requerido, favor de llenarlo antes de intentar guardar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Any attachment row whose RecursoId is zero or negative blocks the save.
                foreach (CLS_NotificacionTemplateDETInfo Adjunto in AdjuntosList)
                    if (Adjunto.RecursoId <= 0)
                    {
                        MessageBox.Show("Cada adjunto requiere el id de su recurso. Favor de verificar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("FormIsValid: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Pasa los controles a la plantilla.
        /// </summary>
        private void SetData()
        {
            try
            {
                // Relies on FormIsValid having rejected a null variable, so SetData is called only
                // after validation returns true.
                notificacionTemplateInfo.IdVariable = variableInfo.Id;
                // Title and email list are trimmed; the extra-data texts are stored as typed, with
                // null turned into an empty string.
                notificacionTemplateInfo.TitlePushNotification = TituloTextEdit.Text.Trim();
                notificacionTemplateInfo.ExtraData1 = ExtraData1ComboBoxEdit.Text ?? "";
                notificacionTemplateInfo.ExtraData2 = ExtraData2ComboBoxEdit.Text ?? "";
                notificacionTemplateInfo.ExtraData3 = ExtraData3ComboBoxEdit.Text ?? "";
                notificacionTemplateInfo.ExtraData4 = ExtraData4ComboBoxEdit.Text ?? "";
                notificacionTemplateInfo.ExtraData5 = ExtraData5ComboBoxEdit.Text ?? "";
                notificacionTemplateInfo.EmailTemplate = Convert.ToInt32(EmailTemplateSpinEdit.Value);
                notificacionTemplateInfo.Emails = (EmailsTextEdit.Text ?? "").Trim();
                notificacionTemplateInfo.GroupNotification = GroupNotificationCheckEdit.Checked;
                // A new list is stored, so later edits to AdjuntosList in this form do not change
                // the list held by the template.
                notificacionTemplateInfo.Adjuntos = AdjuntosList.ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("SetData: {0}", ex.Message));
            }
        }

        #endregion

        #region Events

        private void xTMP260010_Load(object sender, EventArgs e)
        {
            try
            {
                // bEnableEvents works as a re-entrancy guard: it is cleared while the handler runs
                // and set back in finally, so an event raised meanwhile is ignored.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;
                    SetProgramMessage("Cargando datos...");

                    // The business objects are created here, before DataBinding, which needs
                    // VariableBAL to load a variable by id.
                    TemplateBAL = new CLS_NotificacionTemplate_BAL();
                    VariableBAL = new CLS_Variable_BAL();

                    // Builds value/name pairs from the enum for the grid's resource-type lookup,
                    // e.g. the Reporte member shown with the text Reporte.
                    RecursoTipoRepositoryItemLookUpEdit.DataSource = Enum.GetValues(typeof(CLS_NotificacionTemplateDETInfo.TipoRecurso))
                        .Cast<CLS_NotificacionTemplateDETInfo.TipoRecurso>()
                        .Select(x => new KeyValuePair<CLS_NotificacionTemplateDETInfo.TipoRecurso, string>(x, x.ToString())).ToList();

                    // Desde el asistente de reglas la variable ya está decidida.
                    IdVariableButtonEdit.Properties.ReadOnly = variableInfo != null || !IsNew;

                    DataBinding();
                    // The caption follows IsNew, which defaults to true, so a caller editing a
                    // template must set it to false before showing the form.
                    this.Text = IsNew ? "Nueva plantilla de notificación" : "Editar plantilla de notificación";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xTMP260010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void IdVariableButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // The help table, the current id text and the column names go to
                    // Funciones.ayudaF4x_; a returned row's NUM_DOC value is used as the variable
                    // id, while a null row leaves the variable as it was.
                    DataTable dtVariables = VariableBAL.GetSimpleHelpTable();
                    DataRow Help = Funciones.ayudaF4x_(dtVariables, IdVariableButtonEdit.Text, "Variables", "NUM_DOC", "ID", "Name", "Nombre");
                    if (Help != null)
                        SetVariable(VariableBAL.GetEntityObject(Convert.ToInt32(Help["NUM_DOC"])));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("IdVariableButtonEdit_ButtonClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void agregarAdjuntoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // New rows start as a report attachment with email sending on; the remaining
                    // fields keep their defaults.
                    AdjuntosList.Add(new CLS_NotificacionTemplateDETInfo() { RecursoTipo = CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte, EnvioEmail = true });
                    // The data source is set to null and back so the grid picks up the changed
                    // List, which raises no change notifications; focus then moves to the new last
                    // row.
                    AdjuntosGridControl.DataSource = null;
                    AdjuntosGridControl.DataSource = AdjuntosList;
                    AdjuntosGridView.FocusedRowHandle = AdjuntosList.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("agregarAdjuntoBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        private void eliminarAdjuntoBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // Removes the focused row's object from the working list; with no focused
                    // attachment nothing is removed.
                    var Adjunto = AdjuntosGridView.GetFocusedRow() as CLS_NotificacionTemplateDETInfo;
                    if (Adjunto != null)
                    {
                        AdjuntosList.Remove(Adjunto);
                        AdjuntosGridControl.DataSource = null;
                        AdjuntosGridControl.DataSource = AdjuntosList;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("eliminarAdjuntoBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Guarda la plantilla; con éxito deja su folio en idTemplateNotification y cierra con OK.
        /// </summary>
        private void guardarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Guardando datos...");

                    // Order matters: validation first, then SetData fills
                    // notificacionTemplateInfo, then Save writes it.
                    if (FormIsValid())
                    {
                        SetData();
                        int Id = TemplateBAL.Save(notificacionTemplateInfo);
                        // A zero id from Save counts as not saved: no message is shown, the dialog
                        // stays open and the template keeps its earlier Id.
                        if (Id != 0)
                        {
                            // The id goes both into the template and into idTemplateNotification,
                            // so the caller can read it after DialogResult.OK.
                            notificacionTemplateInfo.Id = Id;
                            idTemplateNotification = Id;

                            MessageBox.Show("Plantilla de notificación almacenada correctamente.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            DialogResult = DialogResult.OK;
                            Close();
                        }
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
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
