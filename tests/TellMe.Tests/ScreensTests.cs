/*
 * Drives the desktop program's menu options end to end against a test database. A test installs
 * data with Install, logs ADMIN in and runs the option on its own STA thread through Start. It
 * then waits for the screen with Screen<T>, reads grids and controls through reflection on their
 * fields, presses ribbon buttons with Press, and answers the message boxes in the order the
 * handler opens them with Answer. Results are checked both in what the screen shows and in the
 * database through Scalar. The screen tests close their windows in a finally through Stop, while
 * the command tests wait for the option's thread or process to end.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Pipes;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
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
    /// The existing screens of the desktop program, each opened through its option of CLS_MenuOptions (as
    /// TellMe.exe USER PASSWORD OPTION runs it after the log-in) under the test's display: its grid holds the
    /// rows of the database, and one of its buttons does its job in the database.
    /// </summary>
    public class ScreensTests
    {
        #region Ayudas

        /// <summary>
        /// A TellMe installed by CHK with the rule "Ventas altas" on the variable "Ventas" (one notification
        /// already sent), the administrator's alarm preferences, a notification template and an escalation.
        /// </summary>
        private static int Install(SmtpListener Smtp, bool Escalation = false)
        {
            // Builds the installation through MonitorTests.Install: a stored procedure that
            // returns Monto 7 against a rule "Monto greater than 5", so the condition holds, and
            // preferences that send e-mail only, with DelayEmail 10.
            // TME_EditarIndividualAbreLaAlarmaEnfocada later expects that 10 in the alarm's spin
            // edit.
            int idVariable = MonitorTests.Install(Smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                MonitorTests.Preferencia(Email: true, Movil: false, SMS: false, DelayEmail: 10));
            // Processing the variable produces the notification the summary calls already sent.
            // Several tests read its NUM_DOC with a query that takes the first row of
            // TMNotificaciones, so they rely on it being the only row there.
            Monitor().ProcessVariable(idVariable, true);
            // IdVariable ties the template to the variable just installed. Its title is what
            // TMN_MuestraLasPlantillasYEliminarLaBorra reads back from the templates grid.
            new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo { IdVariable = idVariable, TitlePushNotification = "Ventas del dia" });
            if (Escalation)
            {
                // Install created exactly one rule on the variable, so index 0 is that rule, and
                // the escalation is attached to its Id.
                int idRegla = new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0].Id;
                // A single escalation step, for ADMIN at high level and red status with Retraso 5.
                // SQLEstatus starts empty; the escalation edit test replaces it with a query in
                // the database before it opens the editor.
                new CLS_RuleEscalation_BAL().Save(new CLS_RuleEscalation
                {
                    IdRegla = idRegla, SQLEstatus = "",
                    Escalaciones = new List<CLS_RuleEscalationDETInfo> { new CLS_RuleEscalationDETInfo { Usuario = "ADMIN", Nivel = CLS_AlertaInfo.Niveles.Alto, Estatus = CLS_AlertaInfo.Estatus.Rojo, Retraso = 5 } }
                });
                // The variable is processed again now that the escalation exists. The escalation
                // report test reads its control from TMEscalationControl after this, so that row
                // comes from a processing that saw the escalation.
                Monitor().ProcessVariable(idVariable, true);
            }
            // Callers use the id to find the variable's rule, give the variable its fields, or log
            // readings against it.
            return idVariable;
        }

        /// <summary>
        /// Each call builds a new monitor. It loads its connections from the folder of the
        /// configuration file set up by the test's installation, then InitObjects runs, and only
        /// then is ProcessVariable called on it.
        /// </summary>
        private static CLS_MonitorProcess_BAL Monitor()
        {
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        /// <summary>
        /// Reads the first column of the first row of a query on the system database, or null when
        /// the query returns no rows. The value keeps whatever type the provider gives it, so
        /// callers pass it through Convert before comparing.
        /// </summary>
        private static object Scalar(string Sql, IDictionary<string, object> Valores = null)
        {
            DataTable table = SqlHelper.ExecuteDatatable(Sql, GLOBAL.CONFIG.SystemConnectionString, Valores);
            return table.Rows.Count == 0 ? null : table.Rows[0][0];
        }

        /// <summary>
        /// Logs ADMIN in with the configuration of the test's installation and runs the option on a thread
        /// of its own (the screen opens as a dialog, as TellMe.exe ADMIN admin OPTION opens it).
        /// </summary>
        private static Thread Start(TestDatabase Db, string Option)
        {
            // Login gives an empty string on success. A failed log-in therefore stops the test
            // here, with its message shown in the assertion, rather than later on a screen that
            // never opens.
            Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, Db.Folder));
            // The option runs on a thread of its own because its screen opens as a dialog, which
            // holds that thread until it closes. The test thread stays free to find the screen,
            // press its buttons and answer its message boxes.
            var ui = new Thread(() => new CLS_MenuOptions(Option).PerformOption());
            // Forms are shown from a single-threaded apartment. The thread is made a background
            // thread, so a screen left open does not keep the test process alive.
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            return ui;
        }

        /// <summary>
        /// A picture of the test's display (xwd and ImageMagick's convert), kept under the temporary
        /// folder's tellme-screens/ to look at what the screen showed.
        /// </summary>
        private static void Shot(string Name)
        {
            try
            {
                // CreateDirectory does nothing when the folder already exists, so every test can
                // call it.
                string folder = Path.Combine(Path.GetTempPath(), "tellme-screens");
                Directory.CreateDirectory(folder);
                // The root window is captured through a shell pipe into a PNG named after the
                // test. The single quotes around the path keep the shell from splitting it.
                var start = new ProcessStartInfo("sh", "-c \"xwd -root -silent | convert xwd:- '" + Path.Combine(folder, Name + ".png") + "'\"") { UseShellExecute = false };
                // The capture may take at most 20 seconds. A failure, such as missing tools or a
                // display that cannot be read, is caught below, so the picture has no effect on
                // whether the test passes.
                using (Process process = Process.Start(start))
                    process.WaitForExit(20000);
            }
            catch (Exception)
            {
            }
        }

        private static void Stop(Thread Ui, string Name)
        {
            // The picture is taken first, while the screen is still on the display.
            Shot(Name);
            // Up to five rounds: each round posts Close to every open form and gives the option's
            // thread 3 seconds to return. More than one round is needed when closing one form
            // leaves another open, such as a list screen under its wizard.
            for (int i = 0; i < 5 && Ui.IsAlive; i++)
            {
                // BeginInvoke posts the close without waiting for it. A form already disposed
                // meanwhile throws, and that is ignored so the other forms still get closed.
                foreach (Form form in OpenForms())
                    try { form.BeginInvoke(new Action(form.Close)); } catch (Exception) { }
                Ui.Join(3000);
            }
        }

        private static List<Form> OpenForms()
        {
            // Application.OpenForms throws InvalidOperationException when another thread opens or
            // closes a form while it is being enumerated. The copy is retried 20 times, 20 ms
            // apart, and a failure on the 21st attempt propagates.
            for (int i = 0; ; i++)
                try { return Application.OpenForms.Cast<Form>().ToList(); }
                catch (InvalidOperationException) when (i < 20) { Thread.Sleep(20); }
        }

        private static T Screen<T>() where T : LORVAVEX.MINETRA.WinForms.eBookGeneralRibbonForm
        {
            // Takes the first open form of that type that has a handle, is visible and is through
            // its load, as Screens.Loaded judges it, waiting up to 30 seconds. Requiring the load
            // keeps a test from reading a grid before its rows arrive or from clicking while the
            // screen ignores clicks.
            return WaitFor(() => OpenForms().OfType<T>().FirstOrDefault(form => form.IsHandleCreated && form.Visible && Loaded(form)), "la pantalla " + typeof(T).Name);
        }

        private static T Field<T>(object Owner, string Name)
        {
            // Reads an instance field, public or not, by its name, which is how the tests reach
            // the controls a screen keeps in its fields. A wrong name makes GetField return null,
            // and the GetValue call then throws NullReferenceException.
            return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Owner);
        }

        private static object Cell(Form Screen, string View, int Row, string FieldName)
        {
            // The view is taken off the UI thread, but its cell is read with Invoke on the
            // screen's thread. Row is a row handle, so 0 is the first row in the view's current
            // order.
            GridView view = Field<GridView>(Screen, View);
            return OnUi(Screen, () => view.GetRowCellValue(Row, FieldName));
        }

        /// <summary>
        /// Presses a ribbon button of the screen (its handler may open message boxes: it runs on the
        /// screen's thread while the test answers them).
        /// </summary>
        private static void Press(Form Screen, string Item)
        {
            // The ribbon item is found by its field name, and the click goes through
            // Screens.Click. That call waits for the screen's load and returns once the click has
            // begun, not when it ends, so a handler that opens a message box is still running when
            // the test moves on to Answer.
            BarItem item = Field<BarItem>(Screen, Item);
            Click(Screen, item.PerformClick);
        }

        /// <summary>
        /// Waits for the program's next message box, answers it with the button given and returns its text.
        /// </summary>
        private static string Answer(DialogResult Button = DialogResult.OK)
        {
            // The box is matched by its type name, and it must be visible with a handle, so a box
            // still being built is not answered too early.
            Form box = WaitFor(() => OpenForms().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible && form.IsHandleCreated), "un mensaje");
            // The text and the buttons are fields of the box form, read through reflection. The
            // buttons array may hold empty slots, which the search below skips.
            string text = Field<string>(box, "msgbox_text");
            Button[] buttons = Field<Button[]>(box, "buttons");
            // A button matches by its DialogResult, or by text equal to the enum's name, such as
            // "Yes" for DialogResult.Yes. First throws when no button matches, which fails the
            // test with the box still open for Stop to close.
            Button button = buttons.First(b => b != null && (b.DialogResult == Button || b.Text == Button.ToString()));
            // The click runs on the box's own thread. The wait below then keeps the next Answer
            // from finding this same box again before it leaves OpenForms.
            box.Invoke(new Action(button.PerformClick));
            WaitUntil(() => !OpenForms().Contains(box), "que se cerrara el mensaje");
            return text;
        }

        /// <summary>
        /// Checks a row of the sent notifications (again if a load still under way shows the rows anew).
        /// </summary>
        private static void CheckRow(Form Screen, int Row = 0)
        {
            // The check-mark selector marks the rows that the batch buttons act on, and a load
            // that rebuilds the rows can drop a mark set just before it. So the mark is set, given
            // 300 ms, and read back, up to 20 times (about 6 seconds) before the test fails.
            var selector = Field<LORVAVEX.MINETRA.WinForms.Common.GridCheckBoxRowSelector>(Screen, "TempGridCheckMarkSelection");
            for (int i = 0; i < 20; i++)
            {
                // A row is selected again only when it is not already marked, and the selection is
                // made on the screen's thread.
                Screen.Invoke(new Action(() => { if (!selector.IsRowSelected(Row)) selector.Select(Row, true); }));
                Thread.Sleep(300);
                if (OnUi(Screen, () => selector.IsRowSelected(Row)))
                    return;
            }
            throw new Exception("No se pudo marcar el renglon");
        }

        /// <summary>
        /// What the check box cell of a grid's column gives the WinForms grid to draw in a row (Mono draws a
        /// check only for true).
        /// </summary>
        private static object CheckBox(Form Screen, string Grid, int Row, string FieldName)
        {
            // Takes the WinForms DataGridView inside the grid control and, in the row, the cell
            // whose column Tag is the grid column with that field name. What the cell holds is
            // compared, not the field's value: in the check-box test, Leido is 1 in the data while
            // the cell must hold true.
            DataGridView grid = Field<Control>(Screen, Grid).Controls.OfType<DataGridView>().First();
            return OnUi(Screen, () => grid.Rows[Row].Cells.Cast<DataGridViewCell>().First(cell => (cell.OwningColumn.Tag as DevExpress.XtraGrid.Columns.GridColumn)?.FieldName == FieldName).Value);
        }

        /// <summary>
        /// After an export: the file is opened with the system's program; where there is none a message box
        /// says where the file is, and is answered.
        /// </summary>
        private static void AnswerOpenFileMessage(string File)
        {
            // Looks for a message box for about 3 seconds (30 checks, 100 ms apart). When none
            // shows up, nothing is asserted. When one does, its text must contain the full path of
            // the exported file.
            for (int i = 0; i < 30; i++)
            {
                if (OpenForms().Any(form => form.GetType().Name == "MessageBoxForm" && form.Visible && form.IsHandleCreated))
                {
                    Assert.Contains(File, Answer());
                    return;
                }
                Thread.Sleep(100);
            }
        }

        #endregion

        #region TMA: monitor de notificaciones

        /// <summary>
        /// The monitor screen lists the one variable with its last update message and its next run.
        /// Its Calcular button processes the variable again, adding one log entry and one
        /// notification, and its Notificaciones button opens the sent notifications.
        /// </summary>
        [Fact]
        public void TMA_MuestraLasVariablesYCalcularVariableLaRecalculaYNotifica()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                // An open notification of the rule holds back the next one: the one sent is archived.
                new CLS_Notificacion_BAL().ArchivarNotificacion(Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificaciones")));
                // The counts are taken before the button is pressed and cover only rows with a
                // positive NUM_DOC, since deleted rows keep a negated NUM_DOC. The assertion puts
                // both counts in one string, so a failure shows them together.
                long bitacoras = Convert.ToInt64(Scalar("SELECT count(*) FROM TMBitacora WHERE NUM_DOC > 0"));
                long notificaciones = Convert.ToInt64(Scalar("SELECT count(*) FROM TMNotificaciones WHERE NUM_DOC > 0"));
                Thread ui = Start(db, "TMA");
                try
                {
                    xTMP100010 screen = Screen<xTMP100010>();
                    // Rows waits until the grid shows at least one row and the screen is through
                    // its load, so 1 is the count after the load, not a partial one.
                    Assert.Equal(1, Rows(screen, "VariablesgridView"));
                    Assert.Equal("Ventas", Cell(screen, "VariablesgridView", 0, "Nombre"));
                    Assert.StartsWith("Actualizado correctamente", (string)Cell(screen, "VariablesgridView", 0, "Mensaje"));
                    Assert.False(string.IsNullOrEmpty((string)Cell(screen, "VariablesgridView", 0, "Siguiente")));

                    // The click returns as soon as it begins. Answer then waits for the box the
                    // handler opens once the recalculation is done, and only after that are the
                    // counts read.
                    Press(screen, "VariablebarButtonItem");
                    Assert.Equal("Variable Actualizada", Answer());
                    Assert.Equal("bitacoras " + (bitacoras + 1) + " notificaciones " + (notificaciones + 1),
                        "bitacoras " + Scalar("SELECT count(*) FROM TMBitacora WHERE NUM_DOC > 0") + " notificaciones " + Scalar("SELECT count(*) FROM TMNotificaciones WHERE NUM_DOC > 0"));

                    // "Notificaciones" opens the sent notifications (the active one: the new one).
                    Press(screen, "NotificacionesbarButtonItem");
                    // The notifications screen opens over the monitor from the same thread, as
                    // another dialog. It is closed here on its own thread, which leaves the
                    // monitor for Stop to close.
                    xTMR100010 notifications = Screen<xTMR100010>();
                    Assert.Equal(1, Rows(notifications, "NotificacionesgridView"));
                    notifications.Invoke(new Action(notifications.Close));
                }
                finally
                {
                    Stop(ui, "TMA");
                }
            }
        }

        #endregion

        #region TMB: variables

        /// <summary>
        /// Two variables are listed in the order the test expects, Ventas then Compras. Deleting
        /// Compras drops its stored procedure and negates its NUM_DOC while SP_Ventas stays;
        /// deleting Ventas, which has a rule, only shows a warning.
        /// </summary>
        [Fact]
        public void TMB_MuestraLasVariablesYEliminarBorraLaVariableConSuProcedimiento()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                // SP_Compras has to exist so the delete has a procedure to drop. Its count in
                // __tsql_procedures afterwards shows that it was dropped.
                SqlHelper.ExecuteNonQuery("CREATE PROCEDURE SP_Compras AS SELECT 3 AS Monto", GLOBAL.CONFIG.SystemConnectionString);
                int idCompras = new CLS_Variable_BAL().Save(new CLS_VariableInfo
                {
                    Name = "Compras", Description = "Compras del dia", Clave = "COM", StoreProcedure = "SP_Compras",
                    Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = ""
                });
                // The administrator may configure variable permissions (permission 0 of ETELLME): he sees every variable.
                SqlHelper.ExecuteNonQuery("INSERT INTO dbPERMISOS_ELEMENTO (ID_SISTEMA, INDICE, TIPO, ID_ELEMENTO, VALOR) VALUES ((SELECT ID FROM dbSISTEMAS WHERE CODE = 'ETELLME'), 0, 'U', (SELECT ID FROM dbTABPASS WHERE LOGIN = 'ADMIN'), 1)", GLOBAL.CONFIG.PassConnectionString);
                Thread ui = Start(db, "TMB");
                try
                {
                    xTMP130010 screen = Screen<xTMP130010>();
                    Assert.Equal(2, Rows(screen, "VariablesGridView"));
                    Assert.Equal(new object[] { "Ventas", "Compras" }, new[] { Cell(screen, "VariablesGridView", 0, "Name"), Cell(screen, "VariablesGridView", 1, "Name") });

                    GridView view = Field<GridView>(screen, "VariablesGridView");
                    // Row handle 1 is Compras, in the order asserted above. Focus is set on the
                    // screen's thread, and the delete acts on the focused row.
                    screen.Invoke(new Action(() => view.FocusedRowHandle = 1));
                    Press(screen, "eliminarBarButtonItem");
                    // The confirmation names the variable by its id. Yes confirms it, and the
                    // second box reports the result.
                    Assert.Equal("¿Desea eliminar la variable " + idCompras + "?", Answer(DialogResult.Yes));
                    Assert.Equal("Variable eliminada correctamente", Answer());
                    // The row stays in the table with its NUM_DOC negated, so the name still finds
                    // it.
                    Assert.Equal(-idCompras, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMVariables WHERE Name = 'Compras'")));
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT count(*) FROM __tsql_procedures WHERE name = 'SP_Compras'")));
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT count(*) FROM __tsql_procedures WHERE name = 'SP_Ventas'")));
                    // The list reloads by itself after the delete. The next press has to wait for
                    // that reload so it does not act on the old rows.
                    WaitUntil(() => OnUi(screen, () => view.RowCount) == 1, "la lista sin la variable");

                    // A variable with rules is not deleted.
                    screen.Invoke(new Action(() => view.FocusedRowHandle = 0));
                    // Ventas still has the rule from Install, so the delete is refused with a
                    // single message and no confirmation is asked.
                    Press(screen, "eliminarBarButtonItem");
                    Assert.Equal("Se necesita eliminar todas las reglas relacionadas a la variable para poder eliminarla", Answer());
                }
                finally
                {
                    Stop(ui, "TMB");
                }
            }
        }

        /// <summary>
        /// A variable of immediate frequency on inserts into TMPrioridadTecnica has its own
        /// trigger. Deleting the variable from the screen removes TGR_Prioridades and negates the
        /// variable's NUM_DOC, with an id above 32767, the largest 16-bit signed integer.
        /// </summary>
        [Fact]
        public void TMB_EliminarUnaVariableInmediataQuitaSuTrigger()
        {
            using (var db = new TestDatabase())
            {
                // Only the book structure is built here, with no Install, so the variable saved
                // below is the only one the screen lists and the delete acts on it without any
                // focusing.
                new ChkTellMe().ExecuteAssemblyBookStructure();
                // A deleted variable numbered 40000 before it: this one's id is above 32767.
                SqlHelper.ExecuteNonQuery("INSERT INTO TMVariables (NUM_DOC) VALUES (-40000)", GLOBAL.CONFIG.SystemConnectionString);
                var variableBAL = new CLS_Variable_BAL();
                var variable = new CLS_VariableInfo
                {
                    Name = "Prioridades", Description = "Prioridades nuevas", Clave = "", StoreProcedure = "", Frecuency = CLS_VariableInfo.Frecuencia.Inmediata,
                    RelatedBook = "TMPrioridadTecnica", EventoInsert = true, Campos = new List<CLS_VariableDETInfo> { new CLS_VariableDETInfo { Posicion = 1, Nombre = "Prioridad", Tipo = "TEXTO" } }
                };
                // Save returns the new id, which is kept on the object so it can be compared with
                // the confirmation text. SaveTrigger then creates the insert trigger on the
                // related book that the delete has to remove.
                variable.Id = variableBAL.Save(variable);
                variableBAL.SaveTrigger(variable, "CREATE", variable.RelatedBook, "INSERT");
                // The same grant of permission 0 to ADMIN as in the test above, so the screen
                // lists the variable.
                SqlHelper.ExecuteNonQuery("INSERT INTO dbPERMISOS_ELEMENTO (ID_SISTEMA, INDICE, TIPO, ID_ELEMENTO, VALOR) VALUES ((SELECT ID FROM dbSISTEMAS WHERE CODE = 'ETELLME'), 0, 'U', (SELECT ID FROM dbTABPASS WHERE LOGIN = 'ADMIN'), 1)", GLOBAL.CONFIG.PassConnectionString);
                Thread ui = Start(db, "TMB");
                try
                {
                    xTMP130010 screen = Screen<xTMP130010>();
                    Assert.Equal(1, Rows(screen, "VariablesGridView"));
                    Press(screen, "eliminarBarButtonItem");
                    Assert.Equal("¿Desea eliminar la variable " + variable.Id + "?", Answer(DialogResult.Yes));
                    Assert.Equal("Variable eliminada correctamente", Answer());
                    // The test expects the trigger to be named TGR_ followed by the variable's
                    // Name, and after the delete no trigger by that name is left.
                    Assert.False(variableBAL.CheckIfATriggerExist("TGR_Prioridades"));
                    Assert.Equal(-variable.Id, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMVariables WHERE Name = 'Prioridades'")));
                }
                finally
                {
                    Stop(ui, "TMB-inmediata");
                }
            }
        }

        #endregion

        #region TMC: reglas

        /// <summary>
        /// The rules screen lists the rule from Install with ADMIN as its user. Deleting it negates
        /// its NUM_DOC in TMAlertas, which is still found by its name afterwards.
        /// </summary>
        [Fact]
        public void TMC_MuestraLasReglasDelUsuarioYEliminarLaBorra()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                int idVariable = Install(smtp);
                // This is the only rule of the variable, and its id appears in the confirmation
                // text.
                int idRegla = new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0].Id;
                Thread ui = Start(db, "TMC");
                try
                {
                    xTMP110010 screen = Screen<xTMP110010>();
                    Assert.Equal(1, Rows(screen, "AlertasGridView"));
                    Assert.Equal("Ventas altas", Cell(screen, "AlertasGridView", 0, "Name"));
                    Assert.Equal("ADMIN", Cell(screen, "AlertasGridView", 0, "User"));

                    Press(screen, "eliminarBarButtonItem");
                    Assert.Equal("¿Desea eliminar la regla " + idRegla + "?", Answer(DialogResult.Yes));
                    Assert.Equal("Regla eliminada correctamente", Answer());
                    Assert.Equal(-idRegla, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMAlertas WHERE Name = 'Ventas altas'")));
                }
                finally
                {
                    Stop(ui, "TMC");
                }
            }
        }

        #endregion

        #region TME: preferencias de alarmas

        /// <summary>
        /// The alarm preferences screen shows one alarm row and the user's contact fields. Saving
        /// with a changed phone number stores that number, and the stored SecondNumber is read back
        /// unchanged.
        /// </summary>
        [Fact]
        public void TME_MuestraLasAlarmasDelUsuarioYGuardarLasGuarda()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                // A stored additional number, which the screen keeps when it saves.
                CLS_UserPreferencesInfo preferences = new CLS_UserPreferences_BAL().GetEntityObjectByName("ADMIN");
                preferences.SecondNumber = "5511112222";
                new CLS_UserPreferences_BAL().Save(preferences);
                Thread ui = Start(db, "TME");
                try
                {
                    xTMP160010 screen = Screen<xTMP160010>();
                    Assert.Equal(1, Rows(screen, "AlarmasgridView"));
                    // Prioridad holds the enum value, not its text. Email is true because
                    // Install's preferences send by e-mail.
                    Assert.Equal(CLS_AlertaInfo.Estatus.Rojo, Cell(screen, "AlarmasgridView", 0, "Prioridad"));
                    Assert.Equal(true, Cell(screen, "AlarmasgridView", 0, "Email"));
                    var phone = Field<DevExpress.XtraEditors.TextEdit>(screen, "TelfNumberTextEdit");
                    // Shows keeps reading the text until it matches or the wait runs out, because
                    // the text fields can fill after the grid.
                    Shows(screen, "5512345678", () => phone.Text);
                    Shows(screen, "admin@local.test", () => Field<DevExpress.XtraEditors.TextEdit>(screen, "EmailTextEdit").Text);

                    // The new number is typed on the screen's thread. Press then waits for the
                    // screen's load before it clicks Guardar.
                    screen.Invoke(new Action(() => phone.Text = "5587654321"));
                    Press(screen, "BtGuardar");
                    Assert.Equal("Configuracion guardada correctamente", Answer());
                    // The preferences are read again from the database, so the assertions see what
                    // the save wrote rather than the object loaded earlier.
                    preferences = new CLS_UserPreferences_BAL().GetEntityObjectByName("ADMIN");
                    Assert.Equal("5587654321", preferences.TelfNumber);
                    Assert.Equal("5511112222", preferences.SecondNumber);
                }
                finally
                {
                    Stop(ui, "TME");
                }
            }
        }

        #endregion

        #region TMF: notificaciones enviadas

        /// <summary>
        /// On the sent notifications screen: archiving with nothing checked changes nothing, while
        /// archiving with the row checked does. A search by today's date lists the row even though
        /// it is archived, exporting writes an .xls file to the temporary folder, and deleting the
        /// checked row negates its NUM_DOC.
        /// </summary>
        [Fact]
        public void TMF_MuestraLasActivasOLasDelDiaYArchivaExportaYEliminaLasMarcadas()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                int idNotificacion = Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificaciones"));
                Thread ui = Start(db, "TMF");
                try
                {
                    xTMR100010 screen = Screen<xTMR100010>();
                    Assert.Equal(1, Rows(screen, "NotificacionesgridView"));
                    Assert.Equal(idNotificacion, Convert.ToInt32(Cell(screen, "NotificacionesgridView", 0, "NUM_DOC")));
                    Assert.Equal("Ventas altas", Cell(screen, "NotificacionesgridView", 0, "ReglaName"));

                    // Nothing checked: nothing is archived.
                    Press(screen, "ArchivarBarButtonItem");
                    OnUi(screen, () => screen.bEnableEvents); // the screen's thread has handled the click
                    // With nothing checked, no box is expected, so there is no Answer to wait on,
                    // and Archivado stays 0.
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT Archivado FROM TMNotificaciones")));

                    // The batch buttons act only on marked rows, so the row is checked before
                    // Archivar.
                    CheckRow(screen);
                    Press(screen, "ArchivarBarButtonItem");
                    Assert.Equal("¿Desea marcar las notificaciones seleccionadas como Archivadas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones marcadas como archivadas satisfactoriamente.", Answer());
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Archivado FROM TMNotificaciones")));

                    // By date: the notifications of the day, archived or not.
                    screen.Invoke(new Action(() =>
                    {
                        // Index 1 of the radio group is the search by date. Both controls are set
                        // in one Invoke, before the search button is clicked.
                        Field<DevExpress.XtraEditors.RadioGroup>(screen, "OpcionesradioGroup").SelectedIndex = 1;
                        Field<DevExpress.XtraEditors.DateEdit>(screen, "FechadateEdit").DateTime = DateTime.Today;
                    }));
                    // Search goes through Click so the click waits for any load and has begun
                    // before Rows waits for the reloaded grid.
                    Click(screen, Field<DevExpress.XtraEditors.SimpleButton>(screen, "SearchsimpleButton").PerformClick);
                    Assert.Equal(1, Rows(screen, "NotificacionesgridView"));

                    // Only an Exportacion_ file written at or after this mark counts, so an export
                    // left in the temporary folder by an earlier test is not picked up.
                    DateTime before = DateTime.Now.AddSeconds(-1);
                    Press(screen, "ExportarExcelbarButtonItem");
                    string file = WaitFor(() => Directory.GetFiles(Path.GetTempPath(), "Exportacion_*.xls").FirstOrDefault(f => File.GetLastWriteTime(f) >= before), "el archivo exportado");
                    // The file can exist before it is completely written, so the test waits until
                    // its text includes the rule's name.
                    WaitUntil(() => File.ReadAllText(file).Contains("Ventas altas"), "la notificacion en el archivo");
                    AnswerOpenFileMessage(file);

                    // The search reloaded the grid and dropped the mark, so the row is checked
                    // again before Delete.
                    CheckRow(screen);
                    Press(screen, "DeletebarButtonItem");
                    Assert.Equal("¿Desea eliminar las notificaciones seleccionadas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones eliminadas correctamente ", Answer());
                    Assert.Equal(-idNotificacion, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificaciones")));
                }
                finally
                {
                    Stop(ui, "TMF");
                }
            }
        }

        /// <summary>
        /// The checked notification is sent again by e-mail, the SMS is refused for lack of
        /// credits, and the row is then marked read and discarded. Each step shows in its own
        /// column of TMNotificaciones.
        /// </summary>
        [Fact]
        public void TMF_ReenviaPorCorreoLasMarcadasLosSMSSoloConCreditosYLasMarcaLeidasYDescartadas()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                Thread ui = Start(db, "TMF");
                try
                {
                    xTMR100010 screen = Screen<xTMR100010>();
                    Assert.Equal(1, Rows(screen, "NotificacionesgridView"));
                    CheckRow(screen);

                    Press(screen, "EmailbarButtonItem");
                    Assert.Equal("¿Desea enviar las notificaciones seleccionadas?", Answer(DialogResult.Yes));
                    // The summary counts one sent and no errors. The mail listener then holds
                    // exactly one message, addressed to ADMIN's e-mail.
                    Assert.Equal("Notificaciones enviadas.\nEnviados Correctamente: 1\nError de envio: 0\nTotal:1", Answer());
                    Assert.Contains("admin@local.test", Assert.Single(smtp.Messages));
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT EmailNotification FROM TMNotificaciones")));

                    // The SMS credits of the licence (TellMe's services answer none): nothing is sent.
                    Press(screen, "barButtonItem1");
                    // barButtonItem1 is the SMS resend button, and its confirmation counts the
                    // checked notifications, 1 here.
                    Assert.Equal("¿Desea enviar las 1 notificaciones seleccionadas?", Answer(DialogResult.Yes));
                    // Only the start of the refusal is compared, and SMSNotification stays 0
                    // because nothing was sent.
                    Assert.StartsWith("No se puede enviar los 1 SMS seleccionadas,\nsolamente le resta 0 sms.", Answer());
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT SMSNotification FROM TMNotificaciones")));

                    Press(screen, "LeidoBarButtonItem");
                    Assert.Equal("¿Desea marcar las notificaciones seleccionadas como leidas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones marcadas como leidas satisfactoriamente.", Answer());
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Leido FROM TMNotificaciones")));
                    // Marking them read reloads the list, which drops the marks: it shows it read, and it is checked again.
                    WaitUntil(() => Loaded(screen) && OnUi(screen, () => Convert.ToInt32(Field<GridView>(screen, "NotificacionesgridView").GetRowCellValue(0, "Leido")) == 1), "la notificacion leida");
                    CheckRow(screen);
                    Press(screen, "DescartarBarButtonItem");
                    Assert.Equal("¿Desea marcar las notificaciones seleccionadas como Descartadas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones marcadas como descartadas satisfactoriamente.", Answer());
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Descartado FROM TMNotificaciones")));
                }
                finally
                {
                    Stop(ui, "TMF-reenvio");
                }
            }
        }

        /// <summary>
        /// A notification read before the screen opens has Leido 1 as a decimal in the grid's data.
        /// The check-box cell the grid draws must still hold true, and the Descartado cell false.
        /// </summary>
        [Fact]
        public void TMF_LasCasillasMuestranMarcadoElUnoDelLibro()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                // The only notification is marked read in the database before the screen loads it.
                new CLS_Notificacion_BAL().ReadNotification(Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificaciones")));
                Thread ui = Start(db, "TMF");
                try
                {
                    xTMR100010 screen = Screen<xTMR100010>();
                    Assert.Equal(1, Rows(screen, "NotificacionesgridView"));
                    Assert.Equal(1m, Convert.ToDecimal(Cell(screen, "NotificacionesgridView", 0, "Leido")));
                    Assert.Equal(true, CheckBox(screen, "NotificacionesgridControl", 0, "Leido"));
                    Assert.Equal(false, CheckBox(screen, "NotificacionesgridControl", 0, "Descartado"));
                }
                finally
                {
                    Stop(ui, "TMF-casillas");
                }
            }
        }

        /// <summary>
        /// With two notifications, marking one as read reloads the grid and clears every mark.
        /// Archiving afterwards therefore touches only the row checked after the reload, which is
        /// found by its NUM_DOC because the reload may put it at a different row.
        /// </summary>
        [Fact]
        public void TMF_AlRecargarSeQuitanLasMarcasYSoloSeArchivaLaMarcadaDespues()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                var bal = new CLS_Notificacion_BAL();
                // The sent notification is saved again with Id 0, which gives the grid a second
                // row.
                CLS_NotificacionInfo otra = bal.GetEntityObjects()[0];
                otra.Id = 0;
                bal.Save(otra);
                Thread ui = Start(db, "TMF");
                try
                {
                    xTMR100010 screen = Screen<xTMR100010>();
                    GridView view = Field<GridView>(screen, "NotificacionesgridView");
                    Assert.Equal(2, Rows(screen, "NotificacionesgridView"));
                    // The NUM_DOC values of rows 0 and 1 are taken before any change: row 0 will
                    // be marked read and must not be archived, and row 1 will be archived.
                    int leida = Convert.ToInt32(Cell(screen, "NotificacionesgridView", 0, "NUM_DOC"));
                    int archivada = Convert.ToInt32(Cell(screen, "NotificacionesgridView", 1, "NUM_DOC"));

                    CheckRow(screen, 0);
                    Press(screen, "LeidoBarButtonItem");
                    Assert.Equal("¿Desea marcar las notificaciones seleccionadas como leidas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones marcadas como leidas satisfactoriamente.", Answer());
                    // Events on and a row with Leido 1 are read in one Invoke, so they describe
                    // the same moment, after the reload has ended.
                    WaitUntil(() => OnUi(screen, () => screen.bEnableEvents && Enumerable.Range(0, view.RowCount).Any(row => Convert.ToInt32(view.GetRowCellValue(row, "Leido")) == 1)), "la notificacion leida");

                    // The row to archive is found at whatever position the reload gave it, by its
                    // NUM_DOC, and is checked there.
                    CheckRow(screen, OnUi(screen, () => Enumerable.Range(0, view.RowCount).First(row => Convert.ToInt32(view.GetRowCellValue(row, "NUM_DOC")) == archivada)));
                    Press(screen, "ArchivarBarButtonItem");
                    Assert.Equal("¿Desea marcar las notificaciones seleccionadas como Archivadas?", Answer(DialogResult.Yes));
                    Assert.Equal("Notificaciones marcadas como archivadas satisfactoriamente.", Answer());
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT Archivado FROM TMNotificaciones WHERE NUM_DOC = " + archivada)));
                    // The read row was marked before the reload, so its mark must not carry over
                    // into the archive.
                    Assert.Equal(0L, Convert.ToInt64(Scalar("SELECT Archivado FROM TMNotificaciones WHERE NUM_DOC = " + leida)));
                }
                finally
                {
                    Stop(ui, "TMF-recarga");
                }
            }
        }

        #endregion

        #region TML: escalaciones

        /// <summary>
        /// The escalations screen lists the escalation Install created, with its NUM_DOC as Id.
        /// Deleting it negates that NUM_DOC.
        /// </summary>
        [Fact]
        public void TML_MuestraLasEscalacionesYEliminarLaBorra()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp, Escalation: true);
                int idEscalacion = Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMRuleEscalation"));
                Thread ui = Start(db, "TML");
                try
                {
                    xTMP270010 screen = Screen<xTMP270010>();
                    Assert.Equal(1, Rows(screen, "EscalationsGridView"));
                    Assert.Equal(idEscalacion, Convert.ToInt32(Cell(screen, "EscalationsGridView", 0, "Id")));

                    Press(screen, "eliminarBarButtonItem");
                    Assert.Equal("¿Esta seguro que desea eliminar la configuracion de escalación " + idEscalacion + "?", Answer(DialogResult.Yes));
                    Assert.Equal("Escalación eliminada correctamente", Answer());
                    Assert.Equal(-idEscalacion, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMRuleEscalation")));
                }
                finally
                {
                    Stop(ui, "TML");
                }
            }
        }

        #endregion

        #region TMN: plantillas de notificacion

        /// <summary>
        /// The templates screen lists Install's template by its title. The delete is confirmed with
        /// OK, not Yes, so Answer is given DialogResult.OK.
        /// </summary>
        [Fact]
        public void TMN_MuestraLasPlantillasYEliminarLaBorra()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                int idTemplate = Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificacionTemplate"));
                Thread ui = Start(db, "TMN");
                try
                {
                    xTMP300010 screen = Screen<xTMP300010>();
                    Assert.Equal(1, Rows(screen, "templatesGridView"));
                    Assert.Equal("Ventas del dia", Cell(screen, "templatesGridView", 0, "TitlePushNotification"));

                    Press(screen, "eliminarBarButtonItem");
                    Assert.Equal("¿Eliminar plantilla de notificación?", Answer(DialogResult.OK));
                    Assert.Equal("Plantilla de notificación eliminada correctamente.", Answer());
                    Assert.Equal(-idTemplate, Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMNotificacionTemplate")));
                }
                finally
                {
                    Stop(ui, "TMN");
                }
            }
        }

        #endregion

        #region TMO: reporte de escalaciones

        /// <summary>
        /// The escalation report lists the unfinished escalation with its control's NUM_DOC as
        /// Folio and exports it with its log. A search by date finds none the day before and one
        /// today.
        /// </summary>
        [Fact]
        public void TMO_MuestraLasEscalacionesNoFinalizadasYExportarEscribeElArchivo()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp, Escalation: true);
                int idControl = Convert.ToInt32(Scalar("SELECT NUM_DOC FROM TMEscalationControl"));
                // The mark is taken before the screen opens, so the file exported later is written
                // at or after it.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Thread ui = Start(db, "TMO");
                try
                {
                    xTMR110010 screen = Screen<xTMR110010>();
                    Assert.Equal(1, Rows(screen, "EscalationGridView"));
                    // Both sides are turned into text, so the comparison holds whatever numeric
                    // type the cell carries.
                    Assert.Equal(idControl.ToString(), Convert.ToString(Cell(screen, "EscalationGridView", 0, "Folio")));

                    Press(screen, "ExportaraExcelBarButtonItem");
                    string file = WaitFor(() => Directory.GetFiles(Path.GetTempPath(), "Exportacion_*.xls").FirstOrDefault(f => File.GetLastWriteTime(f) >= before), "el archivo exportado");
                    // The escalations and, on a sheet of its own, their log.
                    string text = File.ReadAllText(file);
                    AnswerOpenFileMessage(file);
                    // The export is XML spreadsheet text, with a worksheet named after the grid
                    // view and the log's opening message in it.
                    Assert.Contains("<Worksheet ss:Name=\"EscalationGridView\">", text);
                    Assert.Contains("Se inicia proceso de escalación y seguimiento de notificación.", text);

                    // By date: none the day before, the one of today.
                    var option = Field<DevExpress.XtraEditors.RadioGroup>(screen, "OpcionesRadioGroup");
                    var date = Field<DevExpress.XtraEditors.DateEdit>(screen, "FechaDateEdit");
                    var search = Field<DevExpress.XtraEditors.SimpleButton>(screen, "BuscarSimpleButton");
                    GridView view = Field<GridView>(screen, "EscalationGridView");
                    // Index 1 with yesterday's date. The empty grid is awaited with WaitUntil,
                    // because Rows only waits for a count above zero and could not be used for 0.
                    screen.Invoke(new Action(() => { option.SelectedIndex = 1; date.DateTime = DateTime.Today.AddDays(-1); }));
                    Click(screen, search.PerformClick);
                    WaitUntil(() => OnUi(screen, () => view.RowCount) == 0, "ninguna escalacion el dia anterior");
                    // Back to today's date, so Rows can wait for the single row again.
                    screen.Invoke(new Action(() => date.DateTime = DateTime.Today));
                    Click(screen, search.PerformClick);
                    Assert.Equal(1, Rows(screen, "EscalationGridView"));
                }
                finally
                {
                    Stop(ui, "TMO");
                }
            }
        }

        #endregion

        #region Menu principal

        /// <summary>
        /// The main menu is run with Application.Run instead of through an option, and it opens the
        /// monitor as an MDI child inside it. Its Depurar button moves a log entry 40 days old into
        /// TMBitacora_Backup.
        /// </summary>
        [Fact]
        public void MenuPrincipal_ElMonitorAbreDentroYDepurarBitacorasPasaLoAntiguoAlRespaldo()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                int idVariable = Install(smtp);
                DateTime old = DateTime.Now.AddDays(-40);
                // DayUpdate gets the day's name and HourUpdate a 12-hour time, both from the same
                // date 40 days back. The returned id is used to find the entry in both tables.
                int antigua = new CLS_Bitacora_BAL().Save(new CLS_BitacoraInfo
                {
                    IdVariable = idVariable, DateUpdate = old, DayUpdate = old.ToString("dddd"), HourUpdate = old.ToString("hh:mm tt"),
                    Parametros = new List<CLS_BitacoraParametroInfo> { new CLS_BitacoraParametroInfo { Nombre = "Monto", Valor = "1" } }
                });
                // A newer reading: the last reading of the variable and the last folio are kept.
                Monitor().ProcessVariable(idVariable, true);
                Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, db.Folder));
                // The menu gets a message loop of its own with Application.Run, since it is not
                // opened as a dialog.
                var ui = new Thread(() => Application.Run(new xTMM100010()));
                ui.SetApartmentState(ApartmentState.STA);
                ui.IsBackground = true;
                ui.Start();
                try
                {
                    xTMM100010 main = WaitFor(() => OpenForms().OfType<xTMM100010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible && Loaded(form)), "el menu principal");
                    // The click is posted to the menu's thread, and the monitor is then looked for
                    // among the menu's MdiChildren on that same thread.
                    main.BeginInvoke(new Action(Field<BarItem>(main, "MonitorbarButtonItem").PerformClick));
                    xTMP100010 monitor = WaitFor(() => OnUi(main, () => main.MdiChildren.OfType<xTMP100010>().FirstOrDefault(form => form.Visible)), "el monitor en el menu");
                    Assert.Equal(1, Rows(monitor, "VariablesgridView"));

                    main.BeginInvoke(new Action(Field<BarItem>(main, "DepurarbarButtonItem").PerformClick));
                    Assert.Equal("Registros depurados correctamente", Answer());
                    // Both counts use the old entry's NUM_DOC: one copy is in the backup and none
                    // is left in the log.
                    Assert.Equal("respaldo 1 bitacora 0", "respaldo " + Scalar("SELECT count(*) FROM TMBitacora_Backup WHERE NUM_DOC = @Id", new Dictionary<string, object> { { "@Id", antigua } })
                        + " bitacora " + Scalar("SELECT count(*) FROM TMBitacora WHERE NUM_DOC = @Id", new Dictionary<string, object> { { "@Id", antigua } }));
                }
                finally
                {
                    Stop(ui, "Menu");
                }
            }
        }

        #endregion

        #region Comandos

        /// <summary>
        /// CHK asks for confirmation, builds the books on an empty database and ends the option's
        /// thread. Afterwards no variables exist (GetEntityObjects gives null) and TMNotificaciones
        /// is listed in sqlite_master.
        /// </summary>
        [Fact]
        public void CHK_PreguntaYCreaLosLibros()
        {
            using (var db = new TestDatabase())
            {
                Thread ui = Start(db, "CHK");
                try
                {
                    Assert.Equal("¿Confirma que desea ejecutar el proceso de Verificación de tablas?", Answer(DialogResult.Yes));
                    Assert.Equal("Proceso terminado correctamente.", Answer());
                    Assert.Null(new CLS_Variable_BAL().GetEntityObjects());
                    Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = 'TMNotificaciones'")));
                    // The option has no screen to keep open, so its thread must end within 10
                    // seconds of the last message.
                    Assert.True(ui.Join(10000));
                }
                finally
                {
                    Stop(ui, "CHK");
                }
            }
        }

        /// <summary>
        /// Runs the program as a separate process under mono with CHKAUTO and reads the progress it
        /// writes into the pipe served here. The text must start with [PROGRESS]0 and end with
        /// [PROGRESS]100, contain no [ERROR], and the process must exit with code 0.
        /// </summary>
        [Fact]
        public void CHKAUTO_CreaLosLibrosYAvisaSuAvancePorLaTuberia()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // The server is created before the process starts, under the name the program connects
            // to, so the pipe is already waiting when the program looks for it.
            using (var server = new NamedPipeServerStream(CLS_MenuOptions.Server))
            {
                // The path is quoted in case it contains spaces. The working folder is the test's
                // output folder, where TellMe.exe is found.
                var start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "TellMe.exe") + "\" ADMIN admin CHKAUTO") { UseShellExecute = false, WorkingDirectory = folder };
                using (Process program = Process.Start(start))
                {
                    try
                    {
                        // The pipe's name is the program's own: another program waiting on it at the same time would take
                        // the connection, so the waits have a limit.
                        Assert.True(server.WaitForConnectionAsync().Wait(60000), "TellMe.exe no se conecto a la tuberia");
                        var read = new StringBuilder();
                        // Reads on a task until Read returns 0, which happens once the program
                        // closes its end of the pipe. The bytes are decoded as ASCII one chunk at
                        // a time and added to the text.
                        var reading = System.Threading.Tasks.Task.Run(() =>
                        {
                            var buffer = new byte[4096];
                            int count;
                            while ((count = server.Read(buffer, 0, buffer.Length)) > 0)
                                read.Append(Encoding.ASCII.GetString(buffer, 0, count));
                        });
                        // The whole run may take up to 120 seconds. Only after that are the exit
                        // and the collected text checked.
                        Assert.True(reading.Wait(120000), "La tuberia no se cerro");
                        Assert.True(program.WaitForExit(60000));
                        Assert.Equal(0, program.ExitCode);
                        Assert.StartsWith("[PROGRESS]0", read.ToString());
                        Assert.EndsWith("[PROGRESS]100", read.ToString());
                        Assert.DoesNotContain("[ERROR]", read.ToString());
                    }
                    finally
                    {
                        // A program still running after a failed assertion is killed, so it does
                        // not keep hold of the pipe.
                        if (!program.HasExited)
                            program.Kill();
                    }
                }
            }
        }

        /// <summary>
        /// The options TMI, UNISTALL and INSTALL open no screen. Each shows one message, and its
        /// thread must end within 10 seconds, so no Stop is needed.
        /// </summary>
        [Fact]
        public void TMI_INSTALL_UNISTALL_RespondenConLosMensajesDelPrograma()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                var ui = Start(db, "TMI");
                // TMI's message says another product has to be installed first, and the option
                // ends after it.
                Assert.Equal("Se requiere que AuditaNet este instalado para ejecutar este proceso.", Answer());
                Assert.True(ui.Join(10000));

                // Where there is no Windows service manager the service is never installed.
                ui = Start(db, "UNISTALL");
                Assert.Equal("El servicio de tell me no esta instalado en su sistema.", Answer());
                Assert.True(ui.Join(10000));

                ui = Start(db, "INSTALL");
                // Only the prefix naming PerformOption and PerformInstallService is compared,
                // since the rest of the message comes from what failed underneath.
                Assert.StartsWith("PerformOption: PerformInstallService: ", Answer());
                Assert.True(ui.Join(10000));
            }
        }

        #endregion

        #region Pantallas de edicion

        /// <summary>
        /// Edit opens the rule wizard with the rule. The test adds a second condition joined by O
        /// and finishes, then checks the description and both conditions. It then reopens the rule,
        /// finishes without changes, and checks that the conditions are the same.
        /// </summary>
        [Fact]
        public void TMC_EditarAbreElAsistenteConLaReglaYAlTerminarLaGuarda()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                int idVariable = Install(smtp);
                // The fields the variable returns, as the variable screens store them.
                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObject(idVariable);
                // Monto and Cliente make up the field list the conditions page offers. Index 1 of
                // that list is Cliente, the item double-clicked below.
                variable.Campos = new List<CLS_VariableDETInfo>
                {
                    new CLS_VariableDETInfo { Posicion = 1, Nombre = "Monto", Tipo = "NUMERO" }, new CLS_VariableDETInfo { Posicion = 2, Nombre = "Cliente", Tipo = "TEXTO" }
                };
                new CLS_Variable_BAL().Save(variable);
                // Each condition is written as Orden:Campo:Valor:Operador:OperadorUnion, highest
                // Orden first, so one string covers them all. For example, the loaded condition
                // becomes 2:Monto:5:MayorQue:Or and the added one 1:Cliente:Acme:Igual:And.
                Func<string> condiciones = () => string.Join(", ", new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0].Condiciones.OrderByDescending(c => c.Orden)
                    .Select(c => string.Format("{0}:{1}:{2}:{3}:{4}", c.Orden, c.Campo, c.Valor, c.Operador, c.OperadorUnion)));
                Thread ui = Start(db, "TMC");
                try
                {
                    xTMP110010 screen = Screen<xTMP110010>();
                    Assert.Equal(1, Rows(screen, "AlertasGridView"));
                    GridView rules = Field<GridView>(screen, "AlertasGridView");
                    // The focused row object before the edit. After the save the list reloads and
                    // a different object is focused, which tells the test the reload has happened.
                    object listed = OnUi(screen, () => rules.GetFocusedRow());
                    Press(screen, "editarBarButtonItem");
                    xTMP240010 wizard = Screen<xTMP240010>();
                    var name = Field<DevExpress.XtraEditors.TextEdit>(wizard, "nombreReglaTextEdit");
                    // The name is awaited because the wizard fills its fields after it is shown.
                    WaitUntil(() => OnUi(wizard, () => name.Text) == "Ventas altas", "la regla en el asistente");
                    Shot("TMC-xTMP240010");

                    // "Monto > 5" O "Cliente = Acme": the union of the loaded condition, and Cliente double-clicked in
                    // the list of fields of the conditions page.
                    var description = Field<DevExpress.XtraEditors.TextEdit>(wizard, "descripcionReglaTextEdit");
                    var control = Field<DevExpress.XtraWizard.WizardControl>(wizard, "reglasAvanzadasWizardControl");
                    var page = Field<DevExpress.XtraWizard.WizardPage>(wizard, "configValoresWizardPage");
                    var fields = Field<LORVAVEX.MINETRA.WinForms.eBook.Controls.BookFieldsXtraUserControl>(wizard, "columnasBookFieldsXtraUserControl").lsvCampos;
                    var filters = Field<LORVAVEX.MINETRA.WinForms.eBook.Controls.BuildFiltersXtraUserControl>(wizard, "buildFiltersXtraUserControl1").FilterContainerXtraScrollableControl;
                    wizard.Invoke(new Action(() =>
                    {
                        description.Text = "Ventas sobre la meta del dia";
                        // At most three PerformNext calls reach the values page, stopping as soon
                        // as it is selected.
                        for (int i = 0; i < 3 && control.SelectedPage != page; i++)
                            control.PerformNext();
                        ((LORVAVEX.MINETRA.WinForms.eBook.Controls.BuildFilterXtraUserControl)filters.Controls[0]).FilterUnionComboBoxEdit.Text = "O";
                        // OnDoubleClick is protected, so it is invoked through reflection on the
                        // field list, with Cliente as the focused item. The double-click adds a
                        // second filter control, filters.Controls[1].
                        fields.FocusedItem = fields.Items[1];
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fields, new object[] { EventArgs.Empty });
                        var cliente = (LORVAVEX.MINETRA.WinForms.eBook.Controls.BuildFilterXtraUserControl)filters.Controls[1];
                        cliente.OperatorLookUpEdit.EditValue = "=";
                        cliente.FilterValueTextEdit.Text = "Acme";
                    }));
                    // PerformFinish is posted rather than invoked, because the save shows a
                    // message box that the test must answer while the handler is still running.
                    wizard.BeginInvoke(new Action(control.PerformFinish));
                    Assert.Equal("Datos almacenados correctamente", Answer());
                    Assert.Equal("Ventas sobre la meta del dia", new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0].Description);
                    Assert.Equal("2:Monto:5:MayorQue:Or, 1:Cliente:Acme:Igual:And", condiciones());

                    // Reopened from the list the screen loads anew, and saved unchanged, it keeps its conditions.
                    WaitUntil(() => OnUi(screen, () => rules.GetFocusedRow()) != listed, "la regla guardada en la lista");
                    // Screen<xTMP110010> waits again until the list is through its reload before
                    // Edit is pressed.
                    screen = Screen<xTMP110010>();
                    Press(screen, "editarBarButtonItem");
                    wizard = Screen<xTMP240010>();
                    control = Field<DevExpress.XtraWizard.WizardControl>(wizard, "reglasAvanzadasWizardControl");
                    WaitUntil(() => OnUi(wizard, () => Field<DevExpress.XtraEditors.TextEdit>(wizard, "nombreReglaTextEdit").Text) == "Ventas altas", "la regla en el asistente");
                    wizard.BeginInvoke(new Action(control.PerformFinish));
                    Assert.Equal("Datos almacenados correctamente", Answer());
                    Assert.Equal("2:Monto:5:MayorQue:Or, 1:Cliente:Acme:Igual:And", condiciones());
                }
                finally
                {
                    Stop(ui, "TMC-editar");
                }
            }
        }

        /// <summary>
        /// With the rule-administrator permission, the wizard's assigned-user box has a "..."
        /// button that opens a users help. Picking the second user there and finishing stores that
        /// login as the rule's User.
        /// </summary>
        [Fact]
        public void TMC_UnAdministradorAsignaLaReglaAOtroUsuario()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                int idVariable = Install(smtp);
                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObject(idVariable);
                variable.Campos = new List<CLS_VariableDETInfo> { new CLS_VariableDETInfo { Posicion = 1, Nombre = "Monto", Tipo = "NUMERO" } };
                new CLS_Variable_BAL().Save(variable);
                // TellMe's rule-administrator permission (index 3 of the system ETELLME) granted to ADMIN as the platform
                // grants it, and a second user.
                SqlHelper.ExecuteNonQuery("INSERT INTO dbPERMISOS (ID_SISTEMA, INDICE, DESCRIPCION, VALOR) SELECT ID, 3, 'Administrar reglas', 0 FROM dbSISTEMAS WHERE CODE = 'ETELLME'; "
                    + "INSERT INTO dbPERMISOS_ELEMENTO (ID_SISTEMA, INDICE, TIPO, ID_ELEMENTO, VALOR) SELECT S.ID, 3, 'U', U.ID, 1 FROM dbSISTEMAS S, dbTABPASS U WHERE S.CODE = 'ETELLME' AND U.LOGIN = 'ADMIN'; "
                    + "INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL) VALUES ('MARIA', 'Maria Lopez', 'ML', 'maria@local.test')", GLOBAL.CONFIG.PassConnectionString);
                // The permission row, its grant to ADMIN and the second user are written to the
                // password database before the option starts, so the wizard sees them when it
                // opens.
                Thread ui = Start(db, "TMC");
                try
                {
                    xTMP110010 screen = Screen<xTMP110010>();
                    Assert.Equal(1, Rows(screen, "AlertasGridView"));
                    Press(screen, "editarBarButtonItem");
                    xTMP240010 wizard = Screen<xTMP240010>();
                    var user = Field<DevExpress.XtraEditors.ButtonEdit>(wizard, "NombreOpcionButtonEdit");
                    // The box first shows the rule's current user, and the test waits for it
                    // before clicking.
                    WaitUntil(() => OnUi(wizard, () => user.Text) == "ADMIN", "la asignacion de la regla");

                    // The "..." of the assigned name is the control found where it is drawn, under no other.
                    var layout = Field<DevExpress.XtraLayout.LayoutControl>(wizard, "layoutControl5");
                    // The point is 4 pixels in from the box's right edge, at mid-height, where its
                    // button is drawn. GetChildAtPoint returning the box itself shows that no
                    // other control lies over it there.
                    Assert.Same(user, OnUi(wizard, () => layout.GetChildAtPoint(new System.Drawing.Point(user.Right - 4, user.Top + user.Height / 2))));
                    // The button click is posted because it opens the help as a modal form.
                    wizard.BeginInvoke(new Action(() => user.PerformClick(user.Properties.Buttons[0])));
                    Form help = WaitFor(() => OpenForms().FirstOrDefault(form => form.Text == "Usuarios" && form.Visible), "la ayuda de usuarios");
                    help.Invoke(new Action(() =>
                    {
                        var grid = (DataGridView)help.Controls["AyudaGrid"];
                        // The help grid's current cell moves to the row whose LOGIN is the second
                        // user, and the help's accept button then picks it.
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(row => Convert.ToString(row.Cells["LOGIN"].Value) == "MARIA").Cells[0];
                        help.AcceptButton.PerformClick();
                    }));
                    WaitUntil(() => OnUi(wizard, () => user.Text) == "MARIA", "el usuario elegido");

                    var control = Field<DevExpress.XtraWizard.WizardControl>(wizard, "reglasAvanzadasWizardControl");
                    wizard.BeginInvoke(new Action(control.PerformFinish));
                    Assert.Equal("Datos almacenados correctamente", Answer());
                    // User is bracketed because it is a keyword in SQL.
                    Assert.Equal("MARIA", Scalar("SELECT [User] FROM TMAlertas WHERE Name = 'Ventas altas'"));
                }
                finally
                {
                    Stop(ui, "TMC-asignar");
                }
            }
        }

        /// <summary>
        /// With a query in SQLEstatus, the escalation editor shows its user and has tracking on.
        /// Turning tracking off and saving stamps FHA_CAMBIO and clears SQLEstatus.
        /// </summary>
        [Fact]
        public void TML_EditarAbreLaEscalacionConSusUsuariosYGuardarLaGuarda()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                int idVariable = Install(smtp, Escalation: true);
                // The escalation tracks its resolution in INCIDENCIAS (a yes/no field and the user) by the variable's Monto.
                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObject(idVariable);
                variable.Campos = new List<CLS_VariableDETInfo> { new CLS_VariableDETInfo { Posicion = 1, Nombre = "Monto", Tipo = "NUMERO" } };
                new CLS_Variable_BAL().Save(variable);
                // INCIDENCIAS gives the tracking query a table to read, filtered by @Monto, the
                // variable's field.
                SqlHelper.ExecuteNonQuery("CREATE TABLE INCIDENCIAS (MONTO INT, RESUELTA bit, USUARIO NVARCHAR(50)); "
                    + "UPDATE TMRuleEscalation SET SQLEstatus = 'SELECT RESUELTA,USUARIO FROM INCIDENCIAS WHERE MONTO = @Monto'", GLOBAL.CONFIG.SystemConnectionString);
                Thread ui = Start(db, "TML");
                try
                {
                    xTMP270010 screen = Screen<xTMP270010>();
                    Assert.Equal(1, Rows(screen, "EscalationsGridView"));
                    Press(screen, "editarBarButtonItem");
                    xTMP120011 escalation = Screen<xTMP120011>();
                    // The editor's users grid holds the one escalation step Install saved.
                    Assert.Equal(1, Rows(escalation, "UsuariosgridView"));
                    Assert.Equal("ADMIN", Cell(escalation, "UsuariosgridView", 0, "Usuario"));
                    Shot("TML-xTMP120011");

                    // Tracking is shown on, and turned off it is saved off.
                    var track = Field<DevExpress.XtraEditors.CheckEdit>(escalation, "TrackFinishcheckEdit");
                    Shows(escalation, true, () => track.Checked);
                    escalation.Invoke(new Action(() => track.Checked = false));
                    Press(escalation, "guardarBarButtonItem");
                    Assert.Equal("Escalación almacenada correctamente", Answer());
                    Assert.NotNull(Scalar("SELECT FHA_CAMBIO FROM TMRuleEscalation"));
                    Assert.Equal("ADMIN", Scalar("SELECT User FROM TMRuleEscalationDET"));
                    // Convert.ToString turns null into an empty string, so the check accepts
                    // SQLEstatus either empty or null.
                    Assert.Equal("", Convert.ToString(Scalar("SELECT SQLEstatus FROM TMRuleEscalation")));
                }
                finally
                {
                    Stop(ui, "TML-editar");
                }
            }
        }

        /// <summary>
        /// Edit on the alarm list opens the focused alarm on its own screen, with e-mail checked
        /// and a wait of 10, the values Install stored.
        /// </summary>
        [Fact]
        public void TME_EditarIndividualAbreLaAlarmaEnfocada()
        {
            using (var smtp = new SmtpListener())
            using (var db = new TestDatabase())
            {
                Install(smtp);
                Thread ui = Start(db, "TME");
                try
                {
                    xTMP160010 screen = Screen<xTMP160010>();
                    Assert.Equal(1, Rows(screen, "AlarmasgridView"));
                    Press(screen, "EditarButtonItem");
                    xTMP320010 alarm = Screen<xTMP320010>();
                    Shows(alarm, true, () => Field<DevExpress.XtraEditors.CheckEdit>(alarm, "EmailCheckEdit").Checked);
                    // The value is converted to decimal and compared with 10m, so both sides have
                    // the same type in Assert.Equal.
                    Shows(alarm, 10m, () => Convert.ToDecimal(Field<DevExpress.XtraEditors.SpinEdit>(alarm, "TiempoEsperaEmailSpinEdit").Value));
                    Shot("TME-xTMP320010");
                }
                finally
                {
                    Stop(ui, "TME-editar");
                }
            }
        }

        #endregion
    }
}
