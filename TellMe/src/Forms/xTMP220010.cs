/*
 * A dialog that edits one escalation user entry. On load it fetches the user help table, fills the
 * level, status and criterion combos from their enums, and copies either the caller's Usuario or a
 * default entry into the controls. The user picker reads the same table to set the login and the
 * name. On accept it checks that a login and all three combos are set, builds a new entry into
 * Usuario and closes with OK. Each handler clears bEnableEvents while it works and restores it in
 * finally, so any events it raises in the meantime skip their handlers.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    /// <summary>
    /// xTMP220010: captura de un usuario de un nivel de escalación (usuario a notificar, nivel, estatus,
    /// criterio y retraso en minutos). La abre la captura de escalación (xTMP120011) para agregar o
    /// editar; al aceptar deja el usuario capturado en Usuario.
    /// </summary>
    public partial class xTMP220010 : eBookGeneralRibbonForm
    {
        #region Attributes

        /// <summary>
        /// Set once in Load from CLS_User and read by UserName and by the picker. If that load
        /// throws, it stays null and UserName returns "".
        /// </summary>
        DataTable dtUsers;

        #endregion

        #region Get/Set

        /// <summary>
        /// La escalación tiene seguimiento de finalización: sólo entonces se puede escalar por "No resuelta".
        /// </summary>
        public bool HasCriterio { get; set; }

        /// <summary>
        /// El usuario que se edita (null para uno nuevo); al aceptar, el usuario capturado.
        /// </summary>
        public CLS_RuleEscalationDETInfo Usuario { get; set; }

        #endregion

        #region Constructor

        public xTMP220010()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Items are appended on every call, so it relies on being called once, from Load, after
        /// dtUsers is set. The combos list enum values in declaration order. No_Resuelta is offered
        /// only when HasCriterio is true.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                foreach (object Nivel in Enum.GetValues(typeof(CLS_AlertaInfo.Niveles)))
                    NivelComboBoxEdit.Properties.Items.Add(Nivel);
                foreach (object Estatus in Enum.GetValues(typeof(CLS_AlertaInfo.Estatus)))
                    EstatusComboBoxEdit.Properties.Items.Add(Estatus);
                CriterioComboBoxEdit.Properties.Items.Add(CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada);
                // "No resuelta" se mide con el seguimiento de finalización de la escalación.
                if (HasCriterio)
                    CriterioComboBoxEdit.Properties.Items.Add(CLS_RuleEscalationDETInfo.CriterioStatus.No_Resuelta);

                // For a new entry, Nivel and Estatus take the first declared value of each enum.
                // Criterio, Retraso and Activo keep whatever the entity class initialises them to.
                CLS_RuleEscalationDETInfo Info = Usuario ?? new CLS_RuleEscalationDETInfo()
                {
                    Nivel = (CLS_AlertaInfo.Niveles)Enum.GetValues(typeof(CLS_AlertaInfo.Niveles)).GetValue(0),
                    Estatus = (CLS_AlertaInfo.Estatus)Enum.GetValues(typeof(CLS_AlertaInfo.Estatus)).GetValue(0)
                };

                UsuarioButtonEdit.Text = Info.Usuario ?? "";
                NombreTextEdit.Text = UserName(Info.Usuario);
                NivelComboBoxEdit.SelectedItem = Info.Nivel;
                EstatusComboBoxEdit.SelectedItem = Info.Estatus;
                // No_Resuelta is not in the list when HasCriterio is false, so it falls back to
                // No_Enterada. Editing such a stored entry therefore shows No_Enterada and saves
                // No_Enterada on accept.
                CriterioComboBoxEdit.SelectedItem = (!HasCriterio && Info.Criterio == CLS_RuleEscalationDETInfo.CriterioStatus.No_Resuelta) ? CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada : Info.Criterio;
                RetrasoSpinEdit.Value = Info.Retraso;
                ActivoCheckEdit.Checked = Info.Activo;
            }
            catch (Exception ex)
            {
                // The method name is prefixed to the message and the exception is rethrown; Load
                // catches it and shows it.
                throw new Exception(String.Format("DataBinding: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Matches LOGIN ignoring case and returns NOMBREPW of the first matching row. For example,
        /// "jperez" finds the row with "JPEREZ". It returns "" for a null table, an empty login or
        /// no match.
        /// </summary>
        private string UserName(string Login)
        {
            if (dtUsers == null || string.IsNullOrEmpty(Login))
                return "";
            DataRow Row = dtUsers.AsEnumerable().FirstOrDefault(x => string.Equals(Convert.ToString(x["LOGIN"]), Login, StringComparison.OrdinalIgnoreCase));
            return Row == null ? "" : Convert.ToString(Row["NOMBREPW"]);
        }

        private bool FormIsValid()
        {
            try
            {
                // Whitespace-only text counts as empty; accept saves the trimmed login.
                if (string.IsNullOrWhiteSpace(UsuarioButtonEdit.Text))
                {
                    MessageBox.Show("Debe seleccionar un usuario. Favor de verificar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Any combo can be left without a selection, for example when the stored value is
                // not among its items.
                if (NivelComboBoxEdit.SelectedItem == null || EstatusComboBoxEdit.SelectedItem == null || CriterioComboBoxEdit.SelectedItem == null)
                {
                    MessageBox.Show("El nivel, el estatus y el criterio son requeridos, favor de llenarlos antes de continuar.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("FormIsValid: {0}", ex.Message));
            }
        }

        #endregion

        #region Events

        private void xTMP220010_Load(object sender, EventArgs e)
        {
            try
            {
                // Nested events raised while the controls are filled see the flag cleared and do
                // nothing. Finally sets it back even if loading fails.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    FormNameBarStaticItem.Caption = this.Name;
                    SetProgramMessage("Cargando datos...");

                    // This must come before DataBinding, because UserName needs the table to show
                    // the name of an existing entry.
                    dtUsers = new CLS_User().GetSimpleHelpTable();
                    DataBinding();
                    // The title reflects whether the caller passed an entry to edit.
                    this.Text = Usuario == null ? "Agregar usuario de escalación" : "Editar usuario de escalación";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xTMP220010_Load: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        private void UsuarioButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    // Opens the lookup over dtUsers, seeded with the current text. A null result
                    // leaves both login and name unchanged.
                    DataRow Help = Funciones.ayudaF4x_(dtUsers, UsuarioButtonEdit.Text, "Usuarios", "LOGIN", "Usuario", "NOMBREPW", "Nombre");
                    if (Help != null)
                    {
                        UsuarioButtonEdit.Text = Convert.ToString(Help["LOGIN"]);
                        NombreTextEdit.Text = Convert.ToString(Help["NOMBREPW"]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("UsuarioButtonEdit_ButtonClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        /// <summary>
        /// Deja en Usuario un usuario nuevo con lo capturado y cierra con OK; el llamador reemplaza el
        /// que editaba por éste.
        /// </summary>
        private void aceptarBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;

                    if (FormIsValid())
                    {
                        // A new instance replaces Usuario, so the caller's original object is not
                        // modified. Convert.ToInt32 on the spin's decimal rounds half to even: 2.5
                        // gives 2 and 3.5 gives 4.
                        Usuario = new CLS_RuleEscalationDETInfo()
                        {
                            Usuario = UsuarioButtonEdit.Text.Trim(),
                            Nivel = (CLS_AlertaInfo.Niveles)NivelComboBoxEdit.SelectedItem,
                            Estatus = (CLS_AlertaInfo.Estatus)EstatusComboBoxEdit.SelectedItem,
                            Criterio = (CLS_RuleEscalationDETInfo.CriterioStatus)CriterioComboBoxEdit.SelectedItem,
                            Retraso = Convert.ToInt32(RetrasoSpinEdit.Value),
                            Activo = ActivoCheckEdit.Checked
                        };
                        // The caller should read Usuario only when the dialog returns OK. If
                        // validation fails, the form stays open and Usuario keeps its previous
                        // value.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("aceptarBarButtonItem_ItemClick: " + ex.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                bEnableEvents = true;
            }
        }

        #endregion
    }
}
