/*
 * Loads one login's notification preferences, lets the user edit them and saves them back. On
 * Load, the preference record is fetched by UserLogin and its fields are shown; its alarm list, or
 * a nine-row default, is bound to the grid. Load then fills the user and email boxes and calls
 * CheckPermissions, which hides the SMS and WhatsApp columns unless permitted and sets the two
 * channel flags. The edit dialog receives those flags, and at save time RepairMinValueDelay clears
 * any channel the user may not use and raises short resend intervals. Both click handlers share
 * the inherited bEnableEvents guard, so a click arriving while one is running is ignored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects;
using LORVAVEX.MINETRA.WinForms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.Classes;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace TellMe.Forms
{
    public partial class xTMP160010 : eBookGeneralRibbonForm
    {
        /// <summary>
        /// Stays null when no record exists for the login; BtGuardar_ItemClick then creates a new
        /// one. When a record exists, its Alarmas list is the grid's data source, so cell edits
        /// change these row objects directly.
        /// </summary>
        CLS_UserPreferencesInfo UserPreferenceINFO;
        /// <summary>
        /// Created only in the Load handler, and BtGuardar_ItemClick calls Save on it, so saving
        /// depends on Load having got past that line.
        /// </summary>
        CLS_UserPreferences_BAL UserPreferenceBAL;
        /// <summary>
        /// Starts false and becomes true only when CheckPermissions finds permission 1 granted; if
        /// the system record lookup returns null or an Id of zero or less, it stays false and every
        /// SMS flag is cleared on save.
        /// </summary>
        private bool CanSendSMS = false;
        /// <summary>
        /// Same pattern as CanSendSMS but driven by permission 2; when false, every Whatsapp flag
        /// is cleared on save.
        /// </summary>
        private bool CandSendWhats = false;

        public xTMP160010()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be set before the form loads: it is the key for the preference lookup, the user
        /// lookup and the permission check, and it is written to Usuario on save.
        /// </summary>
        public String UserLogin { get; set; }
        public String UserName { get; set; }
        /// <summary>
        /// When true the user box shows UserName; otherwise it shows the name of the global current
        /// user.
        /// </summary>
        public Boolean UserPermissions { get; set; }

        /// <summary>
        /// Steps run in order and any failure stops the rest. The grid is bound before
        /// CheckPermissions hides columns, and every exception ends in the single catch.
        /// </summary>
        private void XTMP150010_Load(object sender, EventArgs e)
        {
            try
            {
                //Definir el Name del Form para la localizacion de Controles por Idioma
                FormNameBarStaticItem.Caption = Name;
                UserPreferenceBAL = new CLS_UserPreferences_BAL();
                UserPreferenceINFO = UserPreferenceBAL.GetEntityObjectByName(UserLogin);
                // The null-conditional plus empty-string fallback shows blank boxes for a login
                // that has no saved record yet.
                TelfNumberTextEdit.Text = UserPreferenceINFO?.TelfNumber ?? "";
                AdicionalNumbertextEdit.Text = UserPreferenceINFO?.SecondNumber ?? "";
                // The default rows exist only in the grid until Guardar is pressed. They are also
                // used when a record exists but its Alarmas is null.
                AlarmasgridControl.DataSource = UserPreferenceINFO?.Alarmas ?? DefaultAlarms();
                if (UserPermissions)
                {
                    UsuarioTextEdit.Text = UserName;
                }
                else
                {
                    UsuarioTextEdit.Text = GLOBAL.gUsuario.Nombre;
                }                
                // The throw expression turns a missing user into an exception, so the email box
                // and CheckPermissions are skipped and the catch below runs.
                CLS_USUARIO u = CLS_USUARIO.GetUsuaurioByLogin_(UserLogin) ?? throw new Exception("Información de usuario no disponible.");
                EmailTextEdit.Text = u?.Correo ?? "";
                CheckPermissions();
            }
            catch (Exception exc)
            {
                MessageBox.Show("XTMP150010_Load: " + exc.Message, "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // When the form was opened with ShowDialog, setting DialogResult closes it and the
                // caller sees Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Opens the xTMP320010 detail dialog for the focused alarm row. The dialog receives the
        /// row object, the displayed user name and both channel flags, so the dialog knows which
        /// channels are allowed.
        /// </summary>
        private void EditarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Clearing the flag while the handler runs makes a repeated click a no-op; the
                // finally block sets it back to true.
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    SetProgramMessage("Editando alarma...");
                    // An empty grid has no focused row, so the button does nothing.
                    if (AlarmasgridView.GetFocusedRow() != null)
                    {
                        // The as-cast yields null if the focused row is not a
                        // CLS_UserPreferencesDETInfo, and that null is handed to the dialog.
                        CLS_UserPreferencesDETInfo Alarma = AlarmasgridView.GetFocusedRow() as CLS_UserPreferencesDETInfo;
                        using (var frm = new xTMP320010 { UserPreferencesDetailInfo = Alarma, CanSendSMS = CanSendSMS, CanSendWhatsapp = CandSendWhats })
                        {
                            frm.UserName = UsuarioTextEdit.Text;                            
                            // Mostramos la ventana
                            if (frm.ShowDialog() == DialogResult.OK)
                            {
                                Alarma = frm.UserPreferencesDetailInfo;
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show("EditarButtonItem_ItemClick: " + exc.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves only when FormIsValid passes. The record is then filled from the editors and the
        /// grid, RepairMinValueDelay normalises the rows, the record is saved and the form closes.
        /// </summary>
        private void BtGuardar_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (bEnableEvents)
                {
                    bEnableEvents = false;
                    Cursor = Cursors.WaitCursor;
                    if (FormIsValid())
                    {
                        SetProgramMessage("Guardando Registro");
                        // Lets the status message paint before the save work blocks the UI thread.
                        Application.DoEvents();
                        // Moves focus off every row so a cell still being edited is committed to
                        // its row object before the data source is read.
                        AlarmasgridView.FocusInvalidRow();
                        if (UserPreferenceINFO == null)
                        {
                            UserPreferenceINFO = new CLS_UserPreferencesInfo();
                        }
                        UserPreferenceINFO.TelfNumber = TelfNumberTextEdit.Text;
                        UserPreferenceINFO.SecondNumber = AdicionalNumbertextEdit.Text;
                        // Turns a null Ordenamiento into an empty string and keeps any existing
                        // value.
                        UserPreferenceINFO.Ordenamiento = string.IsNullOrEmpty(UserPreferenceINFO.Ordenamiento) ? string.Empty : UserPreferenceINFO.Ordenamiento;
                        // Same null-to-empty rule for Favoritos.
                        UserPreferenceINFO.Favoritos = string.IsNullOrEmpty(UserPreferenceINFO.Favoritos) ? string.Empty : UserPreferenceINFO.Favoritos;
                        UserPreferenceINFO.Usuario = UserLogin;
                        // The as-cast gives null if the data source is not a
                        // List<CLS_UserPreferencesDETInfo>; RepairMinValueDelay then skips its
                        // work.
                        UserPreferenceINFO.Alarmas = AlarmasgridControl.DataSource as List<CLS_UserPreferencesDETInfo>;
                        // Must follow the Alarmas assignment, because it changes
                        // UserPreferenceINFO.Alarmas and not the grid.
                        RepairMinValueDelay();
                        UserPreferenceBAL.Save(UserPreferenceINFO);
                        MessageBox.Show("Configuracion guardada correctamente", "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Reached only after Save returns; any exception leaves the form open with
                        // a message.
                        Close();
                    }
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format("BtGuardar_ItemClick: {0}", exc.Message), "Informacion", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                SetProgramMessage("");
                bEnableEvents = true;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Reads the permission set for the ETELLME system and the current login. Permission 1
        /// governs the four SMS columns and permission 2 the four WhatsApp columns: a denied
        /// channel's columns are hidden and made non-editable, and a granted one sets its flag.
        /// </summary>
        private void CheckPermissions()
        {
            try
            {
                var sistema = new CLS_System();
                CLS_SystemInfo systemInfo = sistema.GetEntityObject("ETELLME");
                if (systemInfo != null && systemInfo.Id > 0)
                {
                    // A login with no user record leaves us null, so the next line throws and the
                    // error is rewrapped below.
                    CLS_USUARIO us = CLS_USUARIO.GetUsuaurioByLogin_(UserLogin);
                    CLS_PERMISOS pms = CLS_PERMISOS.GetAllPerms_(systemInfo.Id, us.ID, us.Puesto, us.GroupId);
                    if (!pms[1])
                    {
                        SMSgridColumn.Visible = false;
                        SMSgridColumn.OptionsColumn.ReadOnly = true;
                        SMSgridColumn.OptionsColumn.AllowEdit = false;
                        DelaySMSgridColumn.Visible = false;
                        DelaySMSgridColumn.OptionsColumn.ReadOnly = true;
                        DelaySMSgridColumn.OptionsColumn.AllowEdit = false;
                        ResendSMSgridColumn.Visible = false;
                        ResendSMSgridColumn.OptionsColumn.ReadOnly = true;
                        ResendSMSgridColumn.OptionsColumn.AllowEdit = false;
                        ResendIntervalSMSGridColumn.Visible = false;
                        ResendIntervalSMSGridColumn.OptionsColumn.ReadOnly = true;
                        ResendIntervalSMSGridColumn.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        CanSendSMS = true;
                    }
                    if (!pms[2])
                    {
                        WhatsappgridColumn.Visible = false;
                        WhatsappgridColumn.OptionsColumn.ReadOnly = true;
                        WhatsappgridColumn.OptionsColumn.AllowEdit = false;
                        DelayWhatsappgridColumn.Visible = false;
                        DelayWhatsappgridColumn.OptionsColumn.ReadOnly = true;
                        DelayWhatsappgridColumn.OptionsColumn.AllowEdit = false;
                        ResendWhatsappgridColumn.Visible = false;
                        ResendWhatsappgridColumn.OptionsColumn.ReadOnly = true;
                        ResendWhatsappgridColumn.OptionsColumn.AllowEdit = false;
                        ResendIntervalWhatsappGridColumn.Visible = false;
                        ResendIntervalWhatsappGridColumn.OptionsColumn.ReadOnly = true;
                        ResendIntervalWhatsappGridColumn.OptionsColumn.AllowEdit = false;
                    }
                    else
                    {
                        CandSendWhats = true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Prefixes the method name, so a failure here reaches the Load message as
                // "XTMP150010_Load: CheckPermissions: ..."; only the message text survives.
                throw new Exception(string.Format("CheckPermissions: {0}", exc.Message));
            }
        }

        /// <summary>
        /// Builds nine rows, one for each of the three priorities (Rojo, Amarillo, Verde) times the
        /// three levels (Alto, Medio, Bajo). Every resend interval starts at 5, matching the resend
        /// spin editors' minimum; all other fields keep their type defaults.
        /// </summary>
        private List<CLS_UserPreferencesDETInfo> DefaultAlarms()
        {
            return new List<CLS_UserPreferencesDETInfo>
            {
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Rojo,
                        Nivel = CLS_AlertaInfo.Niveles.Alto,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Rojo,
                        Nivel = CLS_AlertaInfo.Niveles.Medio,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Rojo,
                        Nivel = CLS_AlertaInfo.Niveles.Bajo,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Amarillo,
                        Nivel = CLS_AlertaInfo.Niveles.Alto,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Amarillo,
                        Nivel = CLS_AlertaInfo.Niveles.Medio,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Amarillo,
                        Nivel = CLS_AlertaInfo.Niveles.Bajo,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Verde,
                        Nivel = CLS_AlertaInfo.Niveles.Alto,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Verde,
                        Nivel = CLS_AlertaInfo.Niveles.Medio,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                },
                new CLS_UserPreferencesDETInfo {
                        Prioridad = CLS_AlertaInfo.Estatus.Verde,
                        Nivel = CLS_AlertaInfo.Niveles.Bajo,
                        ResendIntervalCall = 5,
                        ResendIntervalEmail =5,
                        ResendIntervalMovil =5,
                        ResendIntervalSMS=5,
                        ResendIntervalWhatsapp=5
                }
            };
        }

        /// <summary>
        /// Applies the save-time rules to the stored alarm list. It clears channels the user may
        /// not use and lifts each enabled resend interval below 5 up to 5. For example, ResendEmail
        /// true with ResendIntervalEmail 0 becomes 5, while ResendEmail false with interval 0 stays
        /// 0.
        /// </summary>
        private void RepairMinValueDelay()
        {
            try
            {
                // A null record, a null list or an empty list leaves nothing to repair.
                if (UserPreferenceINFO != null && UserPreferenceINFO.Alarmas != null && UserPreferenceINFO.Alarmas.Count > 0)
                {
                    if (!CanSendSMS)
                    {
                        // Hidden SMS columns cannot be edited, so this clears any SMS flag left
                        // true in stored data.
                        UserPreferenceINFO.Alarmas.ForEach(x => x.SMS = false);

                    }
                    if (!CandSendWhats)
                    {
                        UserPreferenceINFO.Alarmas.ForEach(x => x.Whatsapp = false);
                    }
                    // Rows whose interval is already 5 or more, or whose resend is off, are left
                    // unchanged.
                    UserPreferenceINFO.Alarmas.FindAll(x => x.ResendMovil && x.ResendIntervalMovil < 5)?.ForEach(x => x.ResendIntervalMovil = 5);
                    UserPreferenceINFO.Alarmas.FindAll(x => x.ResendEmail && x.ResendIntervalEmail < 5)?.ForEach(x => x.ResendIntervalEmail = 5);
                    UserPreferenceINFO.Alarmas.FindAll(x => x.ResendCall && x.ResendIntervalCall < 5)?.ForEach(x => x.ResendIntervalCall = 5);
                    UserPreferenceINFO.Alarmas.FindAll(x => x.ResendSMS && x.ResendIntervalSMS < 5)?.ForEach(x => x.ResendIntervalSMS = 5);
                    UserPreferenceINFO.Alarmas.FindAll(x => x.ResendWhatsapp && x.ResendIntervalWhatsapp < 5)?.ForEach(x => x.ResendIntervalWhatsapp = 5);
                }
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format("RepairMinValueDelay: {0}", exc.Message));
            }
        }

        /// <summary>
        /// KeyPress filter for the phone box: digits and Backspace pass, and any other key is
        /// rejected with a warning. Char.IsNumber also accepts other Unicode numeric characters.
        /// The designer caps the box at 12 characters.
        /// </summary>
        private void TelfNumber(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsNumber(e.KeyChar) || e.KeyChar == (char)Keys.Back))
            {
                MessageBox.Show("Solo se permiten ingresar valores numericos", "Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The only save-time check: a blank or whitespace-only phone number shows a message and
        /// returns false, so BtGuardar_ItemClick saves nothing.
        /// </summary>
        private Boolean FormIsValid()
        {
            try
            {
                if (String.IsNullOrWhiteSpace(TelfNumberTextEdit.Text))
                {
                    MessageBox.Show("Falta el campo Número Telefónico.", "Información", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                throw new Exception(string.Format("formIsValid: {0}", exc.Message));
            }
        }      
    }
}
