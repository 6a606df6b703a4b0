/*
 * Tests the desktop program in two ways. The first logs in and installs the book structure
 * in-process, then runs Program.Main on its own STA thread. It waits for the main menu, clicks the
 * ribbon's notification-templates button and checks the child screen it opens, then closes the
 * menu and expects exit code 0. Forms are only touched through Invoke on the menu's thread. The
 * second starts TellMe.exe under mono with a wrong password and reads the reason from its error
 * output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using TellMe.Forms;
using TellMeCore.BusinessLayer;
using Xunit;
using static TellMe.Tests.Screens;

namespace TellMe.Tests
{
    /// <summary>
    /// The desktop program, started as the platform's menu starts it (TellMe.exe USER PASSWORD [OPTION]), under the
    /// test's display (xvfb-run). It reads the configuration beside it: the test's own Lorvavex.xml.
    /// </summary>
    public class DesktopTests
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void ElMenuPrincipalAbreYUnBotonDeLaCintaAbreSuPantalla()
        {
            Assert.True(File.Exists(Path.Combine(Folder, "Lorvavex.xml")));
            // TellMe's books, as CHK installs them.
            Assert.Equal("", Program.Login(new[] { "ADMIN", "admin" }, Folder));
            // Login returned an empty string, the success value asserted above, before the book
            // structure is installed.
            new ChkTellMe().ExecuteAssemblyBookStructure();

            int exitCode = -1;
            // Main blocks until the menu closes, so it runs on a separate thread, which WinForms
            // needs in STA mode.
            var ui = new Thread(() => exitCode = Program.Main(new[] { "ADMIN", "admin" }));
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            try
            {
                // Waits until the menu is created, visible and loaded, not merely constructed.
                var main = WaitFor(() => Application.OpenForms.OfType<xTMM100010>().FirstOrDefault(form => form.IsHandleCreated && form.Visible && Loaded(form)), "el menu principal");
                Assert.Equal("Tell Me", OnUi(main, () => main.Text));
                Assert.Equal("ADMIN", GLOBAL.gUsuario.Login);

                // The ribbon's button "Plantillas de notificación", as drawn on the screen.
                Button button = OnUi(main, () => Descendants(main.RibbonControl).OfType<Button>().FirstOrDefault(b => b.Name == "NotificacionTemplateButtonItem"));
                Assert.NotNull(button);
                Assert.Equal("Plantillas de notificación", OnUi(main, () => button.Text));
                // The click runs on the UI thread through Invoke, as a real click would.
                main.Invoke(new Action(button.PerformClick));

                var screen = WaitFor(() => OnUi(main, () => main.MdiChildren.OfType<xTMP300010>().FirstOrDefault(form => form.Visible && form.bEnableEvents)), "la pantalla de plantillas");
                Assert.Equal("Plantillas de notificación", OnUi(main, () => screen.Text));
                Assert.Equal("xTMP300010", OnUi(main, () => screen.FormNameBarStaticItem.Caption));

                main.Invoke(new Action(main.Close));
                Assert.True(ui.Join(30000));
                Assert.Equal(0, exitCode);
            }
            finally
            {
                // Whatever happened above, any forms still open are closed asynchronously so the
                // UI thread can end, and the globals are reset for later tests.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    form.BeginInvoke(new Action(form.Close));
                ui.Join(10000);
                GLOBAL.CONFIG = null;
                GLOBAL.gUsuario = null;
            }
        }

        [Fact]
        public void UnaContrasenaEquivocadaSeRechazaConElMensajeDelPrograma()
        {
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Folder, "TellMe.exe") + "\" ADMIN equivocada")
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                WorkingDirectory = Folder
            };
            using (Process program = Process.Start(start))
            {
                try
                {
                    // The program says why on its error output (after what Mono's WinForms may write there) and in a
                    // message box, which stays open.
                    var reading = System.Threading.Tasks.Task.Run(() =>
                    {
                        string line;
                        while ((line = program.StandardError.ReadLine()) != null)
                            if (!line.StartsWith("Could not set X locale modifiers"))
                                return line;
                        return null;
                    });
                    Assert.True(reading.Wait(60000));
                    Assert.Equal("El usuario especificado no existe, favor de verificar los datos.", reading.Result);
                }
                finally
                {
                    // The message box keeps the program running, so it is killed once the line has
                    // been read or the wait has failed.
                    if (!program.HasExited)
                        program.Kill();
                }
            }
        }

        /// <summary>
        /// Walks the control tree depth-first, yielding each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control Parent)
        {
            foreach (Control child in Parent.Controls)
            {
                yield return child;
                foreach (Control inner in Descendants(child))
                    yield return inner;
            }
        }
    }
}
