/*
 * Drives the WinForms screens the way a user reaches them. Each test builds an installation with
 * Install and opens a menu option on an STA thread with WithOption. It then works the forms from
 * the test thread with the Screens helpers (WaitFor, OnUi, Click, Shows, Rows, Loaded, Closed) and
 * the ones here. These find forms in Application.OpenForms, read their private fields by
 * reflection, press buttons, and read or answer message boxes. As used here, WaitFor waits until
 * its function returns something other than null. Once the UI has closed, each test reads the
 * database through the business classes to check what the screen saved.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using TellMe.Classes;
using TellMe.Forms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;
using static TellMe.Tests.Screens;

namespace TellMe.Tests
{
    /// <summary>
    /// The screens written from their callers, each opened as the program opens it (an option of CLS_MenuOptions on an STA thread
    /// under the test's display, and from there the screen that opens it), over a new installation (TestDatabase,
    /// CHK): the notification-template editor (xTMP260010), the escalation-user editor (xTMP220010), the general
    /// configuration (xTMC100010), the shared rules (xTMP190010), the first-run wizard (xTMC130010), the consumed
    /// messages (xTMC140010) and the framework's report configuration (xEBR140011) and CHK progress (xFrmProgress).
    /// </summary>
    public class OtherScreensTests
    {
        #region Ayudas

        /// <summary>
        /// A new installation (CHK) with the variable "Ventas" and the rule "Ventas altas" of ADMIN over it.
        /// </summary>
        private static int Install()
        {
            // Login returns "" on success, so any other text fails the test before anything is
            // installed.
            Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, System.IO.Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath)));
            new ChkTellMe().ExecuteAssemblyBookStructure();
            // SP_Ventas returns Monto 7, the value the rule's "greater than 5" compares.
            SqlHelper.ExecuteNonQuery("CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", GLOBAL.CONFIG.SystemConnectionString);
            int idVariable = new CLS_Variable_BAL().Save(new CLS_VariableInfo
            {
                Name = "Ventas", Description = "Ventas del dia", Clave = "VTA", StoreProcedure = "SP_Ventas",
                Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = ""
            });
            new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
            {
                Name = "Ventas altas", Description = "Ventas por encima de la meta", User = "ADMIN", IdVariable = idVariable,
                Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Active = true,
                Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = "Monto", Operador = CLS_AlertaDETInfo.Operadores.MayorQue, Valor = "5" } }
            });
            return idVariable;
        }

        /// <summary>
        /// Runs a menu option (its screen as a dialog) on its own STA thread, runs the test's steps and closes every
        /// window.
        /// </summary>
        private static void WithOption(string Option, Action Steps)
        {
            // The option runs on its own thread so the test thread stays free to drive its
            // dialogs; STA must be set before Start, as WinForms requires.
            var ui = new Thread(() => new CLS_MenuOptions(Option).PerformOption());
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            try
            {
                Steps();
            }
            finally
            {
                // Up to six rounds: close every open form newest first, so dialogs go before the
                // forms that opened them, then wait 500 ms. After that the UI thread gets up to 10
                // s to end.
                for (int i = 0; i < 6 && Application.OpenForms.Count > 0; i++)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        try { form.BeginInvoke(new Action(form.Close)); } catch (Exception) { }
                    Thread.Sleep(500);
                }
                ui.Join(10000);
            }
        }

        /// <summary>
        /// The open screen of type T, once shown and through its load.
        /// </summary>
        private static T Ready<T>(string What) where T : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
        {
            // Visible with a handle is not enough; Loaded must also hold, so a screen still
            // filling its data is not returned.
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(form => form.IsHandleCreated && form.Visible && Loaded(form)), What);
        }

        private static IEnumerable<Control> Descendants(Control Parent)
        {
            // Depth-first, parent before children: a panel is yielded, then everything inside it,
            // then its next sibling.
            foreach (Control child in Parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        /// <summary>
        /// Presses a button (a ribbon item's button or a wizard's) without waiting for what it opens.
        /// </summary>
        private static void Press(Form Form, string Name)
        {
            // The search runs on the form's thread; First throws if no button has that name.
            Button button = OnUi(Form, () => Descendants(Form).OfType<Button>().First(control => control.Name == Name));
            Click(Form, button.PerformClick);
        }

        /// <summary>
        /// A control or component of a form, by its field name.
        /// </summary>
        private static T Field<T>(Form Form, string Name)
        {
            // Reads a private instance field; a wrong name leaves GetField null and throws, and a
            // wrong T fails the cast.
            return (T)Form.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        /// <summary>
        /// Waits for a message box, closes it and gives its text.
        /// </summary>
        private static string CloseMessage()
        {
            // The message box is found by its type name and its text taken from the private field
            // msgbox_text; if that field is absent, Convert.ToString(null) gives "".
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name.Contains("MessageBox") && form.Visible), "un mensaje");
            string text = OnUi(box, () => Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
            // Closed on its own thread, then the test waits until it is gone, so the next step
            // sees the screen behind it.
            box.BeginInvoke(new Action(box.Close));
            Closed(box);
            return text;
        }

        /// <summary>
        /// Waits for a question, answers it with the named button (Mono's captions: "Yes", "No", "OK") and gives its text.
        /// </summary>
        private static string Answer(string ButtonText)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name.Contains("MessageBox") && form.Visible), "una pregunta");
            string text = OnUi(box, () => Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box)));
            // The "&" of the keyboard mnemonic is stripped before comparing, so "&Yes" matches
            // "Yes".
            Button button = OnUi(box, () => Descendants(box).OfType<Button>().First(b => b.Text.Replace("&", "") == ButtonText));
            box.BeginInvoke(new Action(button.PerformClick));
            Closed(box);
            return text;
        }

        /// <summary>
        /// A picture of the test's display (/tmp/tellme-NAME.png), for looking at what a screen shows.
        /// </summary>
        private static void Screenshot(string Name)
        {
            try
            {
                // xwd dumps the root window and ImageMagick's convert turns it into a PNG; any
                // failure is ignored and the wait is capped at 20 s.
                using (var shot = Process.Start(new ProcessStartInfo("sh", "-c \"xwd -root -silent | convert xwd:- /tmp/tellme-" + Name + ".png\"") { UseShellExecute = false }))
                    shot.WaitForExit(20000);
            }
            catch (Exception) { }
        }

        #endregion

        [Fact]
        public void PlantillaDeNotificacion_SeEditaDesdeLaListaDePlantillas()
        {
            using (new TestDatabase())
            {
                int idVariable = Install();
                // One template with a push title and e-mails; its id is used to read it back after
                // the edit.
                int idTemplate = new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo { IdVariable = idVariable, TitlePushNotification = "Ventas altas", Emails = "jefe@local.test" });

                WithOption("TMN", () =>
                {
                    var list = Ready<xTMP300010>("la lista de plantillas");
                    // The list shows exactly the one template before editing.
                    Assert.Equal(1, Rows(list, "templatesGridView"));
                    Press(list, "editarBarButtonItem");

                    var editor = Ready<xTMP260010>("el editor de plantillas");
                    Shows(editor, idVariable.ToString(), () => Field<Control>(editor, "IdVariableButtonEdit").Text);
                    Shows(editor, "Ventas", () => Field<Control>(editor, "NombreVariableTextEdit").Text);
                    Shows(editor, "Ventas altas", () => Field<Control>(editor, "TituloTextEdit").Text);
                    Shows(editor, "jefe@local.test", () => Field<Control>(editor, "EmailsTextEdit").Text);
                    Screenshot("xTMP260010");

                    // Text is set on the editor's thread; saving must then report success and
                    // close the editor.
                    OnUi(editor, () => Field<Control>(editor, "TituloTextEdit").Text = "Ventas muy altas");
                    Press(editor, "guardarBarButtonItem");
                    Assert.Equal("Plantilla de notificación almacenada correctamente.", CloseMessage());
                    WaitFor(() => Application.OpenForms.OfType<xTMP260010>().Any() ? null : "cerrado", "que se cierre el editor");
                });

                CLS_NotificacionTemplateInfo saved = new CLS_NotificacionTemplate_BAL().GetEntityObject(idTemplate);
                Assert.Equal("Ventas muy altas", saved.TitlePushNotification);
                Assert.Equal("jefe@local.test", saved.Emails);
                // Still one template: the edit updated it and added none.
                Assert.Single(new CLS_NotificacionTemplate_BAL().GetEntityObjects());
            }
        }

        [Fact]
        public void UsuarioDeEscalacion_SeEditaYLaEscalacionSeGuarda()
        {
            using (new TestDatabase())
            {
                Install();
                // One escalation on the only rule: ADMIN, Alto, Rojo, after 5, when not read.
                new CLS_RuleEscalation_BAL().Save(new CLS_RuleEscalation
                {
                    IdRegla = new CLS_Alerta_BAL().GetEntityObjects().Single().Id, SQLEstatus = "",
                    Escalaciones = new List<CLS_RuleEscalationDETInfo>
                    {
                        new CLS_RuleEscalationDETInfo { Usuario = "ADMIN", Nivel = CLS_AlertaInfo.Niveles.Alto, Estatus = CLS_AlertaInfo.Estatus.Rojo, Retraso = 5, Criterio = CLS_RuleEscalationDETInfo.CriterioStatus.No_Enterada }
                    }
                });

                WithOption("TML", () =>
                {
                    var list = Ready<xTMP270010>("la lista de escalaciones");
                    Assert.Equal(1, Rows(list, "EscalationsGridView"));
                    Press(list, "editarBarButtonItem");

                    var escalation = Ready<xTMP120011>("la captura de escalación");
                    Assert.Equal(1, Rows(escalation, "UsuariosgridView"));
                    Press(escalation, "EditUserbarButtonItem");

                    var user = Ready<xTMP220010>("el usuario de escalación");
                    Shows(user, "ADMIN", () => Field<Control>(user, "UsuarioButtonEdit").Text);
                    Shows(user, "5", () => Field<DevExpress.XtraEditors.SpinEdit>(user, "RetrasoSpinEdit").Value.ToString());
                    // Without tracking of the finish, a user can only be escalated as "not read".
                    Shows(user, 1, () => Field<DevExpress.XtraEditors.ComboBoxEdit>(user, "CriterioComboBoxEdit").Properties.Items.Count);
                    Screenshot("xTMP220010");
                    // Retraso from 5 to 15; accepting closes the user editor, and the change is
                    // stored only when the escalation itself is saved.
                    OnUi(user, () => Field<DevExpress.XtraEditors.SpinEdit>(user, "RetrasoSpinEdit").Value = 15);
                    Press(user, "aceptarBarButtonItem");
                    WaitFor(() => Application.OpenForms.OfType<xTMP220010>().Any() ? null : "cerrado", "que se cierre el usuario de escalación");

                    Assert.Equal(1, Rows(escalation, "UsuariosgridView"));
                    Press(escalation, "guardarBarButtonItem");
                    Assert.Equal("Escalación almacenada correctamente", CloseMessage());
                });

                // The saved escalation still has one user, with the new delay and the level it
                // had.
                CLS_RuleEscalationDETInfo saved = new CLS_RuleEscalation_BAL().GetEntityObjects().Single().Escalaciones.Single();
                Assert.Equal("ADMIN", saved.Usuario);
                Assert.Equal(15, saved.Retraso);
                Assert.Equal(CLS_AlertaInfo.Niveles.Alto, saved.Nivel);
            }
        }

        [Fact]
        public void ConfiguracionGeneral_MuestraYGuardaLaConfiguracion()
        {
            using (new TestDatabase())
            {
                Install();
                // Stored before opening, so the screen has values to show.
                CLS_ConfiguracionInfo config = new CLS_ConfiguracionBAL().GetDefaultEntityObject();
                config.URLws = "http://127.0.0.1:8088/ReportsService/ReportsService.asmx";
                config.IP = "127.0.0.1";
                config.Port = 9000;
                new CLS_ConfiguracionBAL().Save(config);

                WithOption("TMD", () =>
                {
                    // Waits until events are enabled and the URL box is filled, i.e. the screen
                    // has loaded the configuration.
                    var screen = WaitFor(() => Application.OpenForms.OfType<xTMC100010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible
                        && OnUi(form, () => form.bEnableEvents && Field<Control>(form, "URLwsTextEdit").Text != "")), "la configuración general");
                    Shows(screen, config.URLws, () => Field<Control>(screen, "URLwsTextEdit").Text);
                    Shows(screen, "127.0.0.1", () => Field<Control>(screen, "IPTextEdit").Text);
                    // SpinEdit.Value is a decimal, hence 9000m.
                    Shows(screen, 9000m, () => Field<DevExpress.XtraEditors.SpinEdit>(screen, "PortSpinEdit").Value);
                    Screenshot("xTMC100010");

                    OnUi(screen, () => Field<Control>(screen, "URLwsTextEdit").Text = "http://servidor.local/ReportsService/ReportsService.asmx");
                    Press(screen, "guardarBarButtonItem");
                    Assert.Equal("Configuración almacenada correctamente.", CloseMessage());
                });

                Assert.Equal("http://servidor.local/ReportsService/ReportsService.asmx", new CLS_ConfiguracionBAL().GetWebServiceURL());
                // Only the URL was edited; the port stays 9000 after saving.
                Assert.Equal(9000, new CLS_ConfiguracionBAL().GetDefaultEntityObject().Port);
            }
        }

        [Fact]
        public void ReglasCompartidas_SeAbrenDesdeReglasYLaCopiaSeGuarda()
        {
            using (new TestDatabase())
            {
                int idVariable = Install();
                // JUAN is inserted straight into the user table so he can own rules.
                SqlHelper.ExecuteNonQuery("INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL) VALUES ('JUAN', 'Juan', 'JUAN', 'juan@local.test')", GLOBAL.CONFIG.PassConnectionString);
                new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
                {
                    Name = "Ventas bajas", Description = "Compartida por Juan", User = "JUAN", IdVariable = idVariable, Shared = true, IdGroup = 3,
                    Status = CLS_AlertaInfo.Estatus.Amarillo, Nivel = CLS_AlertaInfo.Niveles.Medio, Active = true,
                    Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = "Monto", Operador = CLS_AlertaDETInfo.Operadores.MenorQue, Valor = "3" } }
                });
                // Neither a shared rule of one's own nor another's rule that is not shared is listed.
                new CLS_Alerta_BAL().Save(new CLS_AlertaInfo { Name = "Propia", User = "ADMIN", IdVariable = idVariable, Shared = true,
                    Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Condiciones = new List<CLS_AlertaDETInfo>() });
                new CLS_Alerta_BAL().Save(new CLS_AlertaInfo { Name = "Privada", User = "JUAN", IdVariable = idVariable,
                    Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Condiciones = new List<CLS_AlertaDETInfo>() });

                WithOption("TMC", () =>
                {
                    var rules = Ready<xTMP110010>("la lista de reglas");
                    Rows(rules, "AlertasGridView");
                    // From the rule list, this button opens the rules shared by other users.
                    Press(rules, "rulesForUseBarButtonItem");

                    var shared = Ready<xTMP190010>("las reglas compartidas");
                    Assert.Equal(1, Rows(shared, "ReglasGridView"));
                    Shows(shared, "Ventas bajas", () => Field<DevExpress.XtraGrid.Views.Base.ColumnView>(shared, "ReglasGridView").GetFocusedRowCellValue("Name"));
                    Screenshot("xTMP190010");
                    Press(shared, "copiarBarButtonItem");
                    // The confirmation text names the rule; answering "Yes" copies it and a
                    // success message follows.
                    Assert.Contains("Ventas bajas", Answer("Yes"));
                    Assert.Equal("Regla copiada correctamente.", CloseMessage());
                    WaitFor(() => Application.OpenForms.OfType<xTMP190010>().Any() ? null : "cerrado", "que se cierren las reglas compartidas");
                });

                // The copy belongs to ADMIN, is not shared, has group 0 and keeps the variable and
                // the condition value 3; with Juan's original that makes two rules named "Ventas
                // bajas".
                CLS_AlertaInfo copia = new CLS_Alerta_BAL().GetEntityObjectsByUserName("ADMIN").Single(r => r.Name == "Ventas bajas");
                Assert.False(copia.Shared);
                Assert.Equal(0, copia.IdGroup);
                Assert.Equal(idVariable, copia.IdVariable);
                Assert.Equal("3", copia.Condiciones.Single().Valor);
                Assert.Equal(2, new CLS_Alerta_BAL().GetEntityObjects().Count(r => r.Name == "Ventas bajas"));
            }
        }

        [Fact]
        public void AsistenteDeConfiguracionInicial_PideLaUrlYGuardaLaConfiguracion()
        {
            using (new TestDatabase())
            {
                Install();
                WithOption("TMG", () =>
                {
                    var wizard = WaitFor(() => Application.OpenForms.OfType<xTMC130010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible
                        && OnUi(form, () => form.bEnableEvents && Field<CLS_ConfiguracionInfo>(form, "ConfiguracionInfo") != null)), "el asistente de configuración inicial");
                    Press(wizard, "NextButton");
                    Shows(wizard, "Servicio web", () => Field<DevExpress.XtraWizard.WizardControl>(wizard, "configWizardControl").SelectedPage.Text);
                    // Leaving the web-service page with an empty URL shows an error and stays on
                    // that page.
                    Press(wizard, "NextButton");
                    Assert.Equal("La URL del servicio web es requerida.", CloseMessage());
                    Shows(wizard, "Servicio web", () => Field<DevExpress.XtraWizard.WizardControl>(wizard, "configWizardControl").SelectedPage.Text);

                    OnUi(wizard, () => Field<Control>(wizard, "URLwsTextEdit").Text = "http://127.0.0.1:8088/ReportsService/ReportsService.asmx");
                    Press(wizard, "NextButton");
                    OnUi(wizard, () => Field<Control>(wizard, "IPTextEdit").Text = "10.0.0.5");
                    OnUi(wizard, () => Field<DevExpress.XtraEditors.SpinEdit>(wizard, "PortSpinEdit").Value = 8010);
                    Screenshot("xTMC130010");
                    Press(wizard, "NextButton");
                    Assert.Contains("10.0.0.5:8010", OnUi(wizard, () => Field<Control>(wizard, "ResumenLabelControl").Text));
                    // The last Next saves, shows the success message and closes the wizard.
                    Press(wizard, "NextButton");
                    Assert.Equal("Configuración inicial almacenada correctamente.", CloseMessage());
                    WaitFor(() => Application.OpenForms.OfType<xTMC130010>().Any() ? null : "cerrado", "que se cierre el asistente");
                });

                CLS_ConfiguracionInfo saved = new CLS_ConfiguracionBAL().GetDefaultEntityObject();
                Assert.Equal("http://127.0.0.1:8088/ReportsService/ReportsService.asmx", saved.URLws);
                Assert.Equal("10.0.0.5", saved.IP);
                Assert.Equal(8010, saved.Port);
            }
        }

        [Fact]
        public void MensajesConsumidos_MuestraLasComprasYLoQueQuedaDeCadaMedio()
        {
            using (var host = new WebHost())
            using (new TestDatabase("TellMeServicesUrl", host.Url + "TellMeServices/TellMeServices.asmx"))
            {
                Install();
                // First purchase: 10 SMS, 5 WhatsApp, 2 calls.
                host.TellMeServices("SetCredits", "licencia=1&proyecto=1&sms=10&whatsapps=5&llamadas=2");
                // Three SMS sent: the purchase shows them consumed.
                Assert.Equal(7, CLS_Utils.GetSMSRemaining(1, 1, 3));

                WithOption("TMM", () =>
                {
                    var screen = WaitFor(() => Application.OpenForms.OfType<xTMC140010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible
                        && OnUi(form, () => form.bEnableEvents && Field<Control>(form, "SMSRestantesTextEdit").Text != "")), "los mensajes consumidos");
                    Assert.Equal(1, Rows(screen, "ComprasGridView"));
                    // The focused purchase row shows the 3 SMS consumed, and 10 − 3 leaves "7"
                    // remaining.
                    Shows(screen, 3, () => Convert.ToInt32(Field<DevExpress.XtraGrid.Views.Base.ColumnView>(screen, "ComprasGridView").GetFocusedRowCellValue("SMSConsumidos")));
                    Shows(screen, "7", () => Field<Control>(screen, "SMSRestantesTextEdit").Text);
                    Shows(screen, "5", () => Field<Control>(screen, "WARestantesTextEdit").Text);
                    Shows(screen, "2", () => Field<Control>(screen, "LlamadasRestantesTextEdit").Text);
                    Screenshot("xTMC140010");

                    // A second purchase, one WhatsApp and one call sent: what remains is all that was bought less all that was used.
                    host.TellMeServices("SetCredits", "licencia=1&proyecto=1&sms=20&whatsapps=4&llamadas=3");
                    // Remaining is summed over purchases: WhatsApp 5 + 4 − 1 = 8, calls 2 + 3 − 1
                    // = 4, SMS 10 + 20 − 3 = 27.
                    Assert.Equal(8, CLS_Utils.GetWhatsappsRemaining(1, 1, 1));
                    Assert.Equal(4, CLS_Utils.GetCallsRemaining(1, 1, 1));
                    Press(screen, "actualizarBarButtonItem");
                    // After refreshing, the wait holds until the SMS box reads "27", the new
                    // total.
                    WaitFor(() => OnUi(screen, () => screen.bEnableEvents && Field<Control>(screen, "SMSRestantesTextEdit").Text == "27") ? "ok" : null, "las compras actualizadas");
                    Assert.Equal(2, Rows(screen, "ComprasGridView"));
                    Assert.Equal("8", OnUi(screen, () => Field<Control>(screen, "WARestantesTextEdit").Text));
                    Assert.Equal("4", OnUi(screen, () => Field<Control>(screen, "LlamadasRestantesTextEdit").Text));
                });
            }
        }

        [Fact]
        public void ConfiguracionDeReportes_ListaLosReportesYGuardaUnoNuevo()
        {
            using (new TestDatabase())
            {
                Install();
                // The framework's report store, also used after the screen closes to check what it
                // saved.
                var bal = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_ReportBAL();
                bal.Save(new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportInfo
                {
                    Name = "Ventas", Description = "Ventas del dia", ReportType = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportInfo.eReportType.StoredProcedure,
                    StoredProcedure = "SP_Ventas"
                }, null);

                // Report count before the screen opens; the new report must add exactly one.
                int reports = bal.GetReports().Rows.Count;
                WithOption("CR", () =>
                {
                    // The form is matched by its Name, and only once its report grid has rows.
                    Form screen = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Name == "xEBR140011" && form.IsHandleCreated && form.Visible && Loaded(form)
                        && OnUi(form, () => Descendants(form).OfType<DataGridView>().First(g => g.Name == "ReportesGrid").Rows.Count > 0)), "la configuración de reportes");
                    Shows(screen, reports, () => Descendants(screen).OfType<DataGridView>().First(g => g.Name == "ReportesGrid").Rows.Count);

                    Press(screen, "NuevoButton");
                    OnUi(screen, () => Descendants(screen).OfType<TextBox>().First(t => t.Name == "NombreTextBox").Text = "Ventas por zona");
                    OnUi(screen, () => Descendants(screen).OfType<TextBox>().First(t => t.Name == "SQLTextBox").Text = "SELECT 7 AS Monto");
                    Screenshot("xEBR140011");
                    Press(screen, "GuardarButton");
                    Assert.Equal("Reporte guardado correctamente.", CloseMessage());
                    Shows(screen, reports + 1, () => Descendants(screen).OfType<DataGridView>().First(g => g.Name == "ReportesGrid").Rows.Count);
                    // The saved report stays chosen, with the procedure it is kept as.
                    Shows(screen, "Ventas por zona", () => Descendants(screen).OfType<TextBox>().First(t => t.Name == "NombreTextBox").Text);
                    Assert.StartsWith("RPT_", OnUi(screen, () => Descendants(screen).OfType<TextBox>().First(t => t.Name == "ProcedimientoTextBox").Text));
                });

                var saved = bal.GetReport("Ventas por zona");
                Assert.NotNull(saved);
                // The new report is kept as procedure "RPT_" plus its id, while the existing
                // "Ventas" keeps SP_Ventas.
                Assert.Equal("RPT_" + saved.Id, saved.StoredProcedure);
                Assert.Equal(reports + 1, bal.GetReports().Rows.Count);
                Assert.Equal("SP_Ventas", bal.GetReport("Ventas").StoredProcedure);
            }
        }

        [Fact]
        public void VerificacionDeTablas_MuestraSuAvanceYCreaLosBooks()
        {
            using (new TestDatabase())
            {
                Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, System.IO.Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath)));
                int rows = 0, percent = 0;
                // "CHK 0" runs the table check on its own STA thread while this thread watches the
                // progress window.
                var ui = new Thread(() => new CLS_MenuOptions("CHK 0").PerformOption());
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                // The verification runs on the program's thread; its progress window shows each book as it is done.
                for (int i = 0; i < 3000 && ui.IsAlive; i++)
                {
                    Form progress = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "xFrmProgress" && form.IsHandleCreated);
                    if (progress != null)
                        try
                        {
                            // Asked without waiting for long: the window may close meanwhile.
                            IAsyncResult asked = progress.BeginInvoke(new Action(() =>
                            {
                                // Keeps the highest row count and percentage ever seen, since the
                                // window changes and then closes.
                                rows = Math.Max(rows, Descendants(progress).OfType<DataGridView>().First().Rows.Count);
                                percent = Math.Max(percent, Descendants(progress).OfType<ProgressBar>().First().Value);
                            }));
                            // Waits at most 1 s for the read, then polls again.
                            asked.AsyncWaitHandle.WaitOne(1000);
                        }
                        catch (Exception) { }
                    Thread.Sleep(20);
                }
                // The check must end within 120 s, show progress, close its window and leave a
                // default configuration stored.
                Assert.True(ui.Join(120000));
                Assert.True(rows > 0);
                Assert.True(percent > 0);
                Assert.False(Application.OpenForms.Cast<Form>().Any(form => form.GetType().Name == "xFrmProgress"));
                Assert.NotNull(new CLS_ConfiguracionBAL().GetDefaultEntityObject());
            }
        }
    }
}
