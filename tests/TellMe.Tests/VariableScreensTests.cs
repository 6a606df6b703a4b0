/*
 * Drives the variable screens end to end over a fresh database that each test scopes with
 * TestDatabase. Install first logs in, builds the books, the Ventas table and one permitted
 * variable. WithVariablesScreen then opens the variables screen on its own STA thread while the
 * test thread scripts buttons, editors and grids. Controls are found by name through a recursive
 * walk of the control tree, and grid views through private fields read by reflection. Once the
 * steps end, every open form is closed and the thread joined, and the test checks what was stored
 * through the business layer and the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMe.Classes;
using TellMe.Forms;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;
using static TellMe.Tests.Screens;

namespace TellMe.Tests
{
    /// <summary>
    /// The variable screens reached from the variables screen (xTMP130010, option TMB): the new-variable dialog
    /// (xTMP280010), the stored-procedure wizard (xTMP250010), the query and logic editors (xTMP140010,
    /// xTMP290010) and the access control of a variable (xTMP180010). Each runs on an STA thread under the test's
    /// display, as the program runs them, over a new installation (TestDatabase, CHK).
    /// </summary>
    public class VariableScreensTests
    {
        #region Ayudas

        /// <summary>
        /// A new installation with TellMe's books, the table Ventas (two rows) and one variable over it that
        /// every user may see.
        /// </summary>
        private static int Install()
        {
            // Login runs before any book work, and this assertion stops the test at once if it
            // returns any text.
            Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, System.IO.Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath)));
            new ChkTellMe().ExecuteAssemblyBookStructure();
            // The two rows have Monto 7 and 9: the wizard test expects both in its preview, and
            // the query test's filter Monto > 8 keeps only the second.
            SqlHelper.ExecuteNonQuery("CREATE TABLE Ventas (Folio INT, Monto INT, Zona NVARCHAR(50)); INSERT INTO Ventas VALUES (1, 7, 'Norte'); INSERT INTO Ventas VALUES (2, 9, 'Sur');", GLOBAL.CONFIG.SystemConnectionString);
            // Creates the procedure that the seeded variable names in StoreProcedure, so the
            // screen's one row has a real procedure behind it.
            new CLS_Variable_BAL().SaveProcedure(true, "SP_Existente", "SELECT Monto FROM Ventas");
            // Save returns the new variable's Id, which gets a permission row and is handed back
            // to the caller.
            int idVariable = new CLS_Variable_BAL().Save(new CLS_VariableInfo
            {
                Name = "Existente", Description = "Variable existente", StoreProcedure = "SP_Existente", Clave = "",
                Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = ""
            });
            // Every test waits for the variables grid to show rows, and the logic test permits its
            // own variable before waiting for two rows, so each seeded variable gets a permission
            // row.
            Permit(idVariable);
            return idVariable;
        }

        private static void Permit(int IdVariable)
        {
            // Writes the permission straight into the TMVariablePermisos book as a public row; the
            // permissions test later finds exactly this one row and removes it.
            Functions.InsertinBook("TMVariablePermisos", new List<CLS_FieldValues>
            {
                new CLS_FieldValues("IdVariable", IdVariable.ToString(), ModEnums.FieldType.Numerico),
                new CLS_FieldValues("IsPublic", "1", ModEnums.FieldType.Numerico)
            }, null, GLOBAL.CONFIG.SystemConnectionString);
        }

        /// <summary>
        /// Runs option TMB (the variables screen, as a dialog) on its own STA thread, waits until it shows its
        /// rows, runs the test's steps and closes every window.
        /// </summary>
        private static void WithVariablesScreen(Action<xTMP130010> Steps)
        {
            // Each test runs its screens on a new thread: that thread gets the WinForms context, as the program's
            // only UI thread gets it, so that the screens' background loads report back to it.
            var ui = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // The thread stays inside this call while the screen is open, so it ends only
                // after the forms close, which is what the Join in the finally block waits for.
                new CLS_MenuOptions("TMB").PerformOption();
            });
            // SetApartmentState only takes effect before Start, hence this order.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            try
            {
                // The lambda yields null until the form has a handle, is visible, has its events
                // enabled and shows at least one row; bEnableEvents and the grid are read inside
                // OnUi because they belong to the UI thread.
                var screen = WaitFor(() => Application.OpenForms.OfType<xTMP130010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible
                    && OnUi(form, () => form.bEnableEvents && Grid(form, "VariablesGridView") > 0)), "la pantalla de variables");
                // The steps run on the test thread, so anything they do to controls goes through
                // OnUi or the helpers below.
                Steps(screen);
            }
            finally
            {
                // Up to five rounds, each posting Close to every open form in reverse collection
                // order so the last opened dialog closes before its owner; the half-second pause
                // lets the closes run, and later rounds catch windows still open.
                for (int i = 0; i < 5 && Application.OpenForms.Count > 0; i++)
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                        try { form.BeginInvoke(new Action(form.Close)); } catch (Exception) { }
                    Thread.Sleep(500);
                }
                // The join is capped at ten seconds so a stuck UI thread cannot hold the test
                // forever; its result is not checked.
                ui.Join(10000);
            }
        }

        /// <summary>
        /// The open form of type T, once shown and through its load.
        /// </summary>
        internal static T Shown<T>(string What) where T : Form
        {
            // Same handle and visibility checks as for the variables screen, plus Loaded; What
            // names the wait.
            return WaitFor(() => Application.OpenForms.OfType<T>().FirstOrDefault(form => form.IsHandleCreated && form.Visible && Loaded(form)), What);
        }

        /// <summary>
        /// Depth-first preorder: each child comes before its own children. The walk is lazy, so it
        /// must be enumerated on the UI thread, as Find does.
        /// </summary>
        internal static IEnumerable<Control> Descendants(Control Parent)
        {
            foreach (Control child in Parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }

        internal static T Find<T>(Form Form, string Name) where T : Control
        {
            // Names match exactly, the first control in preorder wins, and First throws when no
            // control of type T has the name.
            return OnUi(Form, () => Descendants(Form).OfType<T>().First(control => control.Name == Name));
        }

        /// <summary>
        /// Presses a button (a ribbon item's button or a wizard's) without waiting for what it opens.
        /// </summary>
        internal static void Press(Form Form, string Name)
        {
            Button button = Find<Button>(Form, Name);
            // The button is found on the UI thread and its PerformClick handed to Click; nothing
            // waits for the window the click may open.
            Click(Form, button.PerformClick);
        }

        /// <summary>
        /// The rows the named grid view shows.
        /// </summary>
        internal static int Grid(Form Form, string ViewName)
        {
            // GetField with NonPublic does not reach private fields of base classes, so ViewName
            // must be a field declared by the form's own class; otherwise GetField returns null
            // and GetValue throws.
            var view = (DevExpress.XtraGrid.Views.Base.ColumnView)Form.GetType().GetField(ViewName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Form);
            return view.RowCount;
        }

        /// <summary>
        /// Waits for a message box, closes it and gives its text.
        /// </summary>
        internal static string CloseMessage()
        {
            // Any visible open form whose type name contains MessageBox counts as the message.
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name.Contains("MessageBox") && form.Visible), "un mensaje");
            // Joins the text of every descendant control with the private message field, so
            // callers check with Contains rather than equality.
            string text = OnUi(box, () => string.Join(" ", Descendants(box).Select(c => c.Text).Concat(new[] { MessageText(box) })));
            // The close is posted to the box's own thread, and Closed is called with the box
            // before the text is returned.
            box.BeginInvoke(new Action(box.Close));
            Closed(box);
            return text;
        }

        private static string MessageText(Form Box)
        {
            // A box type without msgbox_text gives a null field; field?.GetValue then yields null
            // and Convert.ToString gives an empty string, so only the controls' text is used.
            var field = Box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            return Convert.ToString(field?.GetValue(Box));
        }

        /// <summary>
        /// A picture of the test's display, for looking at what a screen shows.
        /// </summary>
        internal static void Screenshot(string Name)
        {
            try
            {
                // xwd dumps the whole display and convert writes it as /tmp/tellme-Name.png; the
                // wait is capped at twenty seconds, and any failure to start the tools is
                // swallowed so a picture never fails a test.
                using (var shot = Process.Start(new ProcessStartInfo("sh", "-c \"xwd -root -silent | convert xwd:- /tmp/tellme-" + Name + ".png\"") { UseShellExecute = false }))
                    shot.WaitForExit(20000);
            }
            catch (Exception) { }
        }

        #endregion

        [Fact]
        public void Nuevo_ElAsistenteCreaLaVariableYSuProcedimiento()
        {
            // Disposing the TestDatabase at the end of the using block closes the test's database
            // scope.
            using (new TestDatabase())
            {
                Install();
                WithVariablesScreen(screen =>
                {
                    // Only the variable from Install is listed at first.
                    Shows(screen, 1, () => Grid(screen, "VariablesGridView"));
                    Press(screen, "newBarButtonItem");

                    // Accepting the type dialog without changing its choice opens the wizard; the
                    // query test picks index 1 to get the query editor instead.
                    var tipo = Shown<xTMP280010>("la eleccion del tipo de variable");
                    Screenshot("xTMP280010");
                    Press(tipo, "aceptarBarButtonItem");

                    var wizard = Shown<xTMP250010>("el asistente de variables");
                    Press(wizard, "NextButton");
                    OnUi(wizard, () =>
                    {
                        Find<Control>(wizard, "nombreTextEdit").Text = "Ventas del dia";
                        Find<Control>(wizard, "descripcionTextEdit").Text = "Ventas registradas";
                        ((DevExpress.XtraEditors.ComboBoxEdit)Find<Control>(wizard, "frecuenciaComboBoxEdit")).SelectedIndex = 1; // Diario
                        ((DevExpress.XtraEditors.TimeEdit)Find<Control>(wizard, "horaTimeEdit")).Time = DateTime.Today.AddHours(14).AddMinutes(30);
                        ((CheckBox)Find<Control>(wizard, "chkUseScript")).Checked = false;
                    });
                    Screenshot("xTMP250010-datos");
                    Press(wizard, "NextButton");
                    OnUi(wizard, () => Find<Control>(wizard, "sqlQueryMemoEdit").Text = "SELECT Folio, Monto, Zona FROM Ventas");
                    Press(wizard, "NextButton");
                    // The preview lists both Ventas rows before the wizard moves on.
                    Shows(wizard, 2, () => Grid(wizard, "PreviewGridView"));
                    Screenshot("xTMP250010-vista");
                    Press(wizard, "NextButton");
                    // The identifier is one of the columns of the query just previewed.
                    OnUi(wizard, () => Find<Control>(wizard, "cbxCampoIdentificador").Text = "Folio");
                    Press(wizard, "NextButton");
                    Press(wizard, "NextButton");
                    Assert.Contains("Datos almacenados correctamente", CloseMessage());

                    // The wizard and the type dialog close with OK and the variables screen reloads.
                    WaitFor(() => OnUi(screen, () => screen.bEnableEvents && Application.OpenForms.OfType<xTMP280010>().Count() == 0 ? screen : null), "el cierre del asistente");
                });

                // Single throws unless exactly one stored variable has this name.
                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObjects().Single(x => x.Name == "Ventas del dia");
                Assert.Equal(CLS_VariableInfo.TypeConfiguration.StoreProcedure, variable.TipoConfiguracion);
                Assert.Equal(CLS_VariableInfo.Frecuencia.Diario, variable.Frecuency);
                // The hour keeps its minutes as decimals, as the monitor reads it: 14:30 is 14.3.
                Assert.Equal(14.3, variable.Hour, 6);
                Assert.Equal("Folio", variable.CampoIdentificador);
                Assert.Equal(new[] { "Folio", "Monto", "Zona" }, variable.Campos.OrderBy(x => x.Posicion).Select(x => x.Nombre));
                // The procedure name comes from the variable's name: "Ventas del dia" upper-cased
                // without spaces is VENTASDELDIA, with SP_TM_ in front.
                Assert.Equal("SP_TM_VENTASDELDIA", variable.StoreProcedure);
                // Running the generated procedure returns the two Ventas rows.
                Assert.Equal(2, SqlHelper.GetTableFromStoredProcedure(variable.StoreProcedure, null, GLOBAL.CONFIG.SystemConnectionString).Rows.Count);
                // The new variable's Id also appears in the list LoadXmlVariables returns.
                Assert.Contains(CLS_XMLConfigVariables.LoadXmlVariables(), x => x.Item1 == variable.Id);
            }
        }
    

        [Fact]
        public void Permisos_ListaLosPermisosYAgregaElPublico()
        {
            using (new TestDatabase())
            {
                int idVariable = Install();
                // The permission "Permitir configurar permisos de variable" (ETELLME, 0), which enables Permisos.
                SqlHelper.ExecuteNonQuery("UPDATE dbPERMISOS SET VALOR = 1 WHERE INDICE = 0", GLOBAL.CONFIG.PassConnectionString);
                var permisos = new CLS_VariablePermisos_BAL();
                // Install left exactly one permission row, the public one, so Single finds it;
                // after it is removed, the only row is ADMIN's own.
                permisos.DeleteLogic(permisos.GetEntityObjectsByIdVariable(idVariable).Single().Id);
                permisos.Save(new CLS_VariablePermisosInfo { IdVariable = idVariable, IdUser = GLOBAL.gUsuario.ID });

                WithVariablesScreen(screen =>
                {
                    Press(screen, "PermisosbarButtonItem");
                    // Waits directly on the access screen's grid having rows instead of using
                    // Shown.
                    var acceso = WaitFor(() => Application.OpenForms.OfType<xTMP180010>().FirstOrDefault(form => form.Visible && OnUi(form, () => form.bEnableEvents && Grid(form, "permisosGridView") > 0)), "el control de acceso");
                    Shows(acceso, 1, () => Grid(acceso, "permisosGridView"));
                    // Reads the Nombre cell of the first row through the private grid view field.
                    Shows(acceso, "ADMIN", () => Convert.ToString(((DevExpress.XtraGrid.Views.Base.ColumnView)typeof(xTMP180010).GetField("permisosGridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(acceso)).GetRowCellValue(0, "Nombre")));
                    Screenshot("xTMP180010");

                    // "Público" is the type chosen at the start.
                    Press(acceso, "agregarBarButtonItem");
                    // The public row joins the user row, making two.
                    WaitFor(() => OnUi(acceso, () => acceso.bEnableEvents && Grid(acceso, "permisosGridView") == 2) ? acceso : null, "el permiso publico en la lista");
                });

                Assert.Contains(new CLS_VariablePermisos_BAL().GetEntityObjectsByIdVariable(idVariable), x => x.IsPublic);
                // Two rows are the user row and the new public one, so the row removed with
                // DeleteLogic is not among those returned.
                Assert.Equal(2, new CLS_VariablePermisos_BAL().GetEntityObjectsByIdVariable(idVariable).Count);
            }
        }
    

        [Fact]
        public void NuevaConsulta_PruebaLaConsultaYGuardaLaVariableConSuProcedimiento()
        {
            using (new TestDatabase())
            {
                Install();
                WithVariablesScreen(screen =>
                {
                    Press(screen, "newBarButtonItem");
                    var tipo = Shown<xTMP280010>("la eleccion del tipo de variable");
                    // Index 1 of the type choice opens the query editor.
                    OnUi(tipo, () => ((DevExpress.XtraEditors.RadioGroup)Find<Control>(tipo, "tipoRadioGroup")).SelectedIndex = 1);
                    Press(tipo, "aceptarBarButtonItem");

                    var consulta = Shown<xTMP140010>("el editor de la variable por consulta");
                    OnUi(consulta, () =>
                    {
                        Find<Control>(consulta, "nombreTextEdit").Text = "Montos";
                        Find<Control>(consulta, "descripcionTextEdit").Text = "Montos de venta";
                        Find<Control>(consulta, "consultaMemoEdit").Text = "SELECT Folio, Monto FROM Ventas WHERE Monto > 8";
                        ((DevExpress.XtraEditors.ComboBoxEdit)Find<Control>(consulta, "frecuenciaComboBoxEdit")).SelectedIndex = 2; // Semanal
                        Find<Control>(consulta, "diaComboBoxEdit").Text = "Viernes";
                        ((DevExpress.XtraEditors.TimeEdit)Find<Control>(consulta, "horaTimeEdit")).Time = DateTime.Today.AddHours(8).AddMinutes(5);
                    });
                    // Probar runs the query, and its two columns, Folio and Monto, become two rows
                    // of the fields grid.
                    Press(consulta, "probarBarButtonItem");
                    Shows(consulta, 2, () => Grid(consulta, "camposGridView"));
                    OnUi(consulta, () => Find<Control>(consulta, "campoIdentificadorComboBoxEdit").Text = "Folio");
                    Screenshot("xTMP140010");
                    Press(consulta, "guardarBarButtonItem");
                    Assert.Contains("Datos almacenados correctamente", CloseMessage());
                    // The editor is done once the type dialog has closed.
                    WaitFor(() => Application.OpenForms.OfType<xTMP280010>().Any() ? null : screen, "el cierre del editor");
                });

                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObjects().Single(x => x.Name == "Montos");
                // Query-built variables are stored with the Lambdas configuration.
                Assert.Equal(CLS_VariableInfo.TypeConfiguration.Lambdas, variable.TipoConfiguracion);
                Assert.Equal(CLS_VariableInfo.Frecuencia.Semanal, variable.Frecuency);
                Assert.Equal(CLS_VariableInfo.Dias.Viernes, variable.Day);
                // 08:05 follows the minutes-as-decimals rule: 8.05.
                Assert.Equal(8.05, variable.Hour, 6);
                Assert.Equal("Folio", variable.CampoIdentificador);
                Assert.Equal(new[] { "Folio", "Monto" }, variable.Campos.OrderBy(x => x.Posicion).Select(x => x.Nombre));
                DataTable datos = SqlHelper.GetTableFromStoredProcedure(variable.StoreProcedure, null, GLOBAL.CONFIG.SystemConnectionString);
                // Of Monto 7 and 9 only 9 passes Monto > 8, so the procedure returns one row;
                // Assert.Single gives it.
                Assert.Equal(9, Convert.ToInt32(Assert.Single(datos.Rows.Cast<DataRow>())["Monto"]));
            }
        }

        [Fact]
        public void EditarLogica_AgregaUnCampoYRechazaUnTipoQueNoEsDeBook()
        {
            using (new TestDatabase())
            {
                Install();
                // A logic variable with one TEXTO field, Cliente, and no procedure, so the editor
                // opens with one field row.
                int idLogica = new CLS_Variable_BAL().Save(new CLS_VariableInfo
                {
                    Name = "Pedidos", Description = "Pedidos recibidos", Clave = "", StoreProcedure = "", RelatedBook = "",
                    Frecuency = CLS_VariableInfo.Frecuencia.PorSolicitud, TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.Logic,
                    Campos = new List<CLS_VariableDETInfo> { new CLS_VariableDETInfo { Posicion = 1, Nombre = "Cliente", Tipo = "TEXTO" } }
                });
                Permit(idLogica);

                WithVariablesScreen(screen =>
                {
                    // The grid must list both permitted variables before one can be chosen.
                    WaitFor(() => OnUi(screen, () => Grid(screen, "VariablesGridView") == 2) ? screen : null, "las dos variables");
                    OnUi(screen, () =>
                    {
                        var view = (DevExpress.XtraGrid.Views.Base.ColumnView)typeof(xTMP130010).GetField("VariablesGridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(screen);
                        // Focuses the row whose Id matches the logic variable, so Editar opens
                        // that one.
                        for (int i = 0; i < view.RowCount; i++)
                            if (Convert.ToInt32(view.GetRowCellValue(i, "Id")) == idLogica)
                                view.FocusedRowHandle = i;
                    });
                    Press(screen, "editarBarButtonItem");

                    var logica = Shown<xTMP290010>("el editor de la variable por logica");
                    Shows(logica, 1, () => Grid(logica, "camposGridView"));
                    Shows(logica, "Pedidos", () => Find<Control>(logica, "nombreTextEdit").Text);
                    // The added field becomes row 1, after Cliente.
                    Press(logica, "agregarCampoBarButtonItem");
                    Shows(logica, 2, () => Grid(logica, "camposGridView"));
                    var campos = (DevExpress.XtraGrid.Views.Base.ColumnView)typeof(xTMP290010).GetField("camposGridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(logica);
                    // MONEDA is not one of the allowed types, so the save below must be refused.
                    OnUi(logica, () => { campos.SetRowCellValue(1, "Nombre", "Importe"); campos.SetRowCellValue(1, "Tipo", "MONEDA"); });
                    Screenshot("xTMP290010");

                    Press(logica, "guardarBarButtonItem");
                    Assert.Contains("El tipo de cada campo debe ser uno de: TEXTO, NUMERO, FECHA, SINO", CloseMessage());
                    // The refusal leaves the stored variable with its single field.
                    Assert.Single(new CLS_Variable_BAL().GetEntityObject(idLogica).Campos);

                    // The lowercase type is accepted and stored upper-cased, as the final check
                    // shows with Importe:NUMERO.
                    OnUi(logica, () => campos.SetRowCellValue(1, "Tipo", "numero"));
                    Press(logica, "guardarBarButtonItem");
                    Assert.Contains("Datos almacenados correctamente", CloseMessage());
                    WaitFor(() => Application.OpenForms.OfType<xTMP290010>().Any() ? null : screen, "el cierre del editor");
                });

                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObject(idLogica);
                Assert.Equal(CLS_VariableInfo.TypeConfiguration.Logic, variable.TipoConfiguracion);
                Assert.Equal(new[] { "Cliente:TEXTO", "Importe:NUMERO" }, variable.Campos.OrderBy(x => x.Posicion).Select(x => x.Nombre + ":" + x.Tipo));
            }
        }
    }
}
