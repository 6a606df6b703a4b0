/*
 * Edits one user's alarm-detail notification preferences for five channels: mobile push, email,
 * call, SMS and WhatsApp. Each channel has an on/off flag, a delay in minutes, a resend flag and a
 * resend interval. The caller sets UserPreferencesDetailInfo, UserName and the two capability
 * flags before the form loads. The Load handler then copies the entity into the editors through
 * DataBinding and hides rows that do not apply, and the CheckedChanged handlers keep those rows in
 * step as the user toggles boxes. Saving copies every editor back into the same entity object
 * through SetData and sets DialogResult to OK, while all handlers share the inherited
 * bEnableEvents flag so one does not run inside another.
 */
using System;
using System.Windows.Forms;
using LORVAVEX.MINETRA.WinForms;
using DevExpress.XtraBars;

namespace TellMe.Forms
{
    public partial class xTMP320010 : eBookGeneralRibbonForm
    {
        #region Properties

        /// <summary>
        /// Entity read by DataBinding and written in place by SetData. It must be assigned before
        /// the form loads, because DataBinding dereferences it without a null check; a null value
        /// ends as a message box shown by the Load handler.
        /// </summary>
        public TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo UserPreferencesDetailInfo { get; set; }

        /// <summary>
        /// When false, DataBinding hides the whole SMS group; when true the group keeps the
        /// visibility the designer gave it. The SMS editors still exist either way, and SetData
        /// still writes their values back.
        /// </summary>
        public bool CanSendSMS { get; set; }

        /// <summary>
        /// When false, DataBinding hides the whole WhatsApp group; the hidden editors are still
        /// read by SetData.
        /// </summary>
        public bool CanSendWhatsapp { get; set; }

        /// <summary>
        /// Shown in the read-only user box by the Load handler; it is never written back to the
        /// entity.
        /// </summary>
        public string UserName { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public xTMP320010()
        {
            // Builds the layout and wires the Load handler, every CheckedChanged handler and the
            // save button; no data reaches the editors until Load runs DataBinding.
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// Copies the entity into the editors and sets the starting visibility of each dependent
        /// row. It is called from the Load handler while bEnableEvents is false, so the
        /// CheckedChanged events raised by assigning Checked below return without doing anything.
        /// That is why the visibility rules are repeated here rather than left to the handlers.
        /// </summary>
        private void DataBinding()
        {
            try
            {
                // Heading built from priority and level, then upper-cased; for example Prioridad 2
                // and Nivel "alta" give "PRIORIDAD: 2 NIVEL: ALTA".
                GeneralLabel.Text = string.Format("Prioridad: {0} Nivel: {1}", UserPreferencesDetailInfo.Prioridad, UserPreferencesDetailInfo.Nivel).ToUpper();

                // Channel flags are assigned first because the interval-row rules further down
                // read these check boxes back.
                NotificacionCheckEdit.Checked = UserPreferencesDetailInfo.Movil;
                EmailCheckEdit.Checked = UserPreferencesDetailInfo.Email;
                LlamadaCheckEdit.Checked = UserPreferencesDetailInfo.Call;
                SmsCheckEdit.Checked = UserPreferencesDetailInfo.SMS;
                WhatsappCheckEdit.Checked = UserPreferencesDetailInfo.Whatsapp;

                // The designer limits these editors to whole numbers no greater than 1440 minutes;
                // the tooltips describe 0 as sending the notice as soon as the notification is
                // generated.
                TiempoEsperaNotificacionSpinEdit.Value = UserPreferencesDetailInfo.DelayMovil;
                TiempoEsperaEmailSpinEdit.Value = UserPreferencesDetailInfo.DelayEmail;
                TiempoEsperaLlamadaSpinEdit.Value = UserPreferencesDetailInfo.DelayCall;
                TiempoEsperaSmsSpinEdit.Value = UserPreferencesDetailInfo.DelaySMS;
                TiempoEsperaWhatsappSpinEdit.Value = UserPreferencesDetailInfo.DelayWhatsapp;

                ReenviarNotificacionCheckEdit.Checked = UserPreferencesDetailInfo.ResendMovil;
                ReenviarEmailCheckEdit.Checked = UserPreferencesDetailInfo.ResendEmail;
                RehacerLlamadaCheckEdit.Checked = UserPreferencesDetailInfo.ResendCall;
                ReenviarSmsCheckEdit.Checked = UserPreferencesDetailInfo.ResendSMS;
                ReenviarWhatsappCheckEdit.Checked = UserPreferencesDetailInfo.ResendWhatsapp;

                // The designer limits resend intervals to whole numbers from 5 to 1440 minutes.
                TiempoReenvioNotificacionSpinEdit.Value = UserPreferencesDetailInfo.ResendIntervalMovil;
                TiempoReenvioEmailSpinEdit.Value = UserPreferencesDetailInfo.ResendIntervalEmail;
                TiempoRehacerLlamadaSpinEdit.Value = UserPreferencesDetailInfo.ResendIntervalCall;
                TiempoReenvioSmsSpinEdit.Value = UserPreferencesDetailInfo.ResendIntervalSMS;
                TiempoReenvioWhatsappSpinEdit.Value = UserPreferencesDetailInfo.ResendIntervalWhatsapp;

                // For each channel, the delay and resend rows show only while the channel is on,
                // and the interval row needs both the channel and its resend flag. For example,
                // Movil true with ResendMovil false shows layoutControlItem8 and 9 but hides 10.
                layoutControlItem8.Visibility = UserPreferencesDetailInfo.Movil ?
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                    DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem9.Visibility = UserPreferencesDetailInfo.Movil ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Reads NotificacionCheckEdit, so this line must stay after that box's Checked
                // assignment above; the same holds for the email, call, SMS and WhatsApp interval
                // rows.
                layoutControlItem10.Visibility = (UserPreferencesDetailInfo.ResendMovil && NotificacionCheckEdit.Checked) ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem4.Visibility = UserPreferencesDetailInfo.Email ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem5.Visibility = UserPreferencesDetailInfo.Email ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Email interval row: shown only when both Email and ResendEmail are set, e.g.
                // Email false with ResendEmail true still hides it.
                layoutControlItem6.Visibility = (UserPreferencesDetailInfo.ResendEmail && EmailCheckEdit.Checked) ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem12.Visibility = UserPreferencesDetailInfo.Call ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem13.Visibility = UserPreferencesDetailInfo.Call ?
                DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // Call interval row follows the same two-flag rule with ResendCall and
                // LlamadaCheckEdit.
                layoutControlItem14.Visibility = (UserPreferencesDetailInfo.ResendCall && LlamadaCheckEdit.Checked) ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem16.Visibility = UserPreferencesDetailInfo.SMS ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem17.Visibility = UserPreferencesDetailInfo.SMS ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem18.Visibility = (UserPreferencesDetailInfo.ResendSMS && SmsCheckEdit.Checked) ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem20.Visibility = UserPreferencesDetailInfo.Whatsapp ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem21.Visibility = UserPreferencesDetailInfo.Whatsapp ?
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                   DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                layoutControlItem22.Visibility = (UserPreferencesDetailInfo.ResendWhatsapp && WhatsappCheckEdit.Checked) ?
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                  DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                // This only hides the group and never shows it again. Hidden editors keep the
                // values just loaded, so SetData writes them back unchanged unless code elsewhere
                // alters them.
                if (!CanSendSMS)
                {
                    SMSlayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                if (!CanSendWhatsapp)
                {
                    WhatsapplayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                // Rethrows with the method name prefixed to the message; only the original text is
                // carried, not its exception type or stack.
                throw new Exception("DataBinding: " + ex.Message);
            }
        }

        /// <summary>
        /// Copies every editor back into UserPreferencesDetailInfo, overwriting all twenty fields,
        /// including those in hidden rows and groups. It returns true on success and otherwise
        /// throws, so it never returns false.
        /// </summary>
        private bool SetData()
        {
            try
            {
                UserPreferencesDetailInfo.Movil = NotificacionCheckEdit.Checked;
                UserPreferencesDetailInfo.Email = EmailCheckEdit.Checked;
                UserPreferencesDetailInfo.Call = LlamadaCheckEdit.Checked;
                UserPreferencesDetailInfo.SMS = SmsCheckEdit.Checked;
                UserPreferencesDetailInfo.Whatsapp = WhatsappCheckEdit.Checked;

                // Convert.ToInt32 on a decimal rounds to the nearest integer, with halves going to
                // even. The editors have IsFloatValue false, so values such as 15 arrive whole and
                // pass through as 15.
                UserPreferencesDetailInfo.DelayMovil = Convert.ToInt32(TiempoEsperaNotificacionSpinEdit.Value);
                UserPreferencesDetailInfo.DelayEmail = Convert.ToInt32(TiempoEsperaEmailSpinEdit.Value);
                UserPreferencesDetailInfo.DelayCall = Convert.ToInt32(TiempoEsperaLlamadaSpinEdit.Value);
                UserPreferencesDetailInfo.DelaySMS = Convert.ToInt32(TiempoEsperaSmsSpinEdit.Value);
                UserPreferencesDetailInfo.DelayWhatsapp = Convert.ToInt32(TiempoEsperaWhatsappSpinEdit.Value);

                UserPreferencesDetailInfo.ResendMovil = ReenviarNotificacionCheckEdit.Checked;
                UserPreferencesDetailInfo.ResendEmail = ReenviarEmailCheckEdit.Checked;
                UserPreferencesDetailInfo.ResendCall = RehacerLlamadaCheckEdit.Checked;
                UserPreferencesDetailInfo.ResendSMS = ReenviarSmsCheckEdit.Checked;
                UserPreferencesDetailInfo.ResendWhatsapp = ReenviarWhatsappCheckEdit.Checked;

                // Intervals copied here keep the designer's lower bound of 5 only as far as the
                // spin editors enforce it; no further check runs before the entity is updated.
                UserPreferencesDetailInfo.ResendIntervalMovil = Convert.ToInt32(TiempoReenvioNotificacionSpinEdit.Value);
                UserPreferencesDetailInfo.ResendIntervalEmail = Convert.ToInt32(TiempoReenvioEmailSpinEdit.Value);
                UserPreferencesDetailInfo.ResendIntervalCall = Convert.ToInt32(TiempoRehacerLlamadaSpinEdit.Value);
                UserPreferencesDetailInfo.ResendIntervalSMS = Convert.ToInt32(TiempoReenvioSmsSpinEdit.Value);
                UserPreferencesDetailInfo.ResendIntervalWhatsapp = Convert.ToInt32(TiempoReenvioWhatsappSpinEdit.Value);

                return true;
            }
            catch (Exception ex)
            {
                // Wraps the error as DataBinding does; the save handler catches it and shows the
                // text, leaving DialogResult unset.
                throw new Exception("SetData: " + ex.Message);
            }
        }

        #endregion Methods

        #region Events

        /// <summary>
        /// Runs once when the form loads: it fills the user box, puts the form name in the status
        /// item and binds data under the event guard. An exception from DataBinding is caught here
        /// and shown in a message box, and the form stays open with whatever values were bound
        /// before the failure.
        /// </summary>
        private void xTMP320010_Load(object sender, EventArgs e)
        {
            try
            {
                // The inherited flag works as a lock. The body runs only when no other handler
                // holds it, and clearing it for the duration makes events raised by this body's
                // own changes skip their work.
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    UsuarioTextEdit.Text = UserName;
                    FormNameBarStaticItem.Caption = this.Name;
                    base.SetProgramMessage("Cargando datos...");
                    DataBinding();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("xTMP310010_Load: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                // The finally block runs whether or not the guard let the body run, so it always
                // leaves the flag true, the program message cleared and the default cursor.
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows or hides the push channel's delay, resend and interval rows as the box toggles.
        /// The interval row also needs the resend box, so unchecking the channel hides it even when
        /// resend is on, and checking the channel again brings it back.
        /// </summary>
        private void NotificacionCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    layoutControlItem8.Visibility = NotificacionCheckEdit.Checked ?
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem9.Visibility = NotificacionCheckEdit.Checked ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem10.Visibility = (NotificacionCheckEdit.Checked && ReenviarNotificacionCheckEdit.Checked) ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("NotificacionCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the interval row. The resend box sits in layoutControlItem9, which is
        /// hidden while the channel is off, so the user normally reaches this handler only with the
        /// channel on.
        /// </summary>
        private void ReenviarNotificacionCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;

                    SetProgramMessage("");

                    layoutControlItem10.Visibility = ReenviarNotificacionCheckEdit.Checked ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReenviarNotificacionCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Email counterpart of the push handler, driving layoutControlItem4, 5 and 6 with the same
        /// two-flag rule for the interval row.
        /// </summary>
        private void EmailCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem4.Visibility = EmailCheckEdit.Checked ?
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem5.Visibility = EmailCheckEdit.Checked ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem6.Visibility = (EmailCheckEdit.Checked && ReenviarEmailCheckEdit.Checked) ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("EmailCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the email interval row; its check box is hidden while email is off.
        /// </summary>
        private void ReenviarEmailCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem6.Visibility = ReenviarEmailCheckEdit.Checked ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReenviarEmailCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Call counterpart of the push handler, driving layoutControlItem12, 13 and 14.
        /// </summary>
        private void LlamadaCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem12.Visibility = LlamadaCheckEdit.Checked ?
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem13.Visibility = LlamadaCheckEdit.Checked ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem14.Visibility = (LlamadaCheckEdit.Checked && RehacerLlamadaCheckEdit.Checked) ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("LlamadaCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the call interval row; its check box sits in layoutControlItem13, which is
        /// hidden while calls are off.
        /// </summary>
        private void RehacerLlamadaCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem14.Visibility = RehacerLlamadaCheckEdit.Checked ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("RehacerLlamadaCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// SMS counterpart of the push handler, driving layoutControlItem16, 17 and 18; it has no
        /// effect on the group-level hiding done for CanSendSMS.
        /// </summary>
        private void SmsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem16.Visibility = SmsCheckEdit.Checked ?
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem17.Visibility = SmsCheckEdit.Checked ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem18.Visibility = (SmsCheckEdit.Checked && ReenviarSmsCheckEdit.Checked) ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("SmsCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the SMS interval row, following the same pattern as the other resend
        /// handlers.
        /// </summary>
        private void ReenviarSmsCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem18.Visibility = ReenviarSmsCheckEdit.Checked ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReenviarSmsCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// WhatsApp counterpart of the push handler, driving layoutControlItem20, 21 and 22.
        /// </summary>
        private void WhatsappCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem20.Visibility = WhatsappCheckEdit.Checked ?
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                      DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem21.Visibility = WhatsappCheckEdit.Checked ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                    layoutControlItem22.Visibility = (WhatsappCheckEdit.Checked && ReenviarWhatsappCheckEdit.Checked) ?
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                       DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("WhatsappCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Toggles only the WhatsApp interval row, following the same pattern as the other resend
        /// handlers.
        /// </summary>
        private void ReenviarWhatsappCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    layoutControlItem22.Visibility = ReenviarWhatsappCheckEdit.Checked ?
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Always :
                        DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("ReenviarWhatsappCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the editors into the entity and, on success, sets DialogResult to OK; when the
        /// form is shown modally this closes it and returns OK to the caller. No check runs beyond
        /// the editors' own limits.
        /// </summary>
        private void GuardarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                if (base.bEnableEvents)
                {
                    base.bEnableEvents = false;
                    this.Cursor = Cursors.WaitCursor;
                    SetProgramMessage("");

                    // SetData either returns true or throws, so reaching this branch means all
                    // twenty fields were copied.
                    if (SetData())
                    {
                        this.DialogResult = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure inside SetData lands here. Fields copied before the failing one stay
                // changed in the entity, because SetData writes into it in place.
                MessageBox.Show("NotificacionCheckEdit_CheckedChanged: " + ex.Message, "Informarción", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                base.SetProgramMessage("");
                base.bEnableEvents = true;
                this.Cursor = Cursors.Default;
            }
        }
        #endregion Events
    }
}
