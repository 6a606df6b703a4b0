using System;
using System.Linq;
using System.Windows.Forms;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Classes;
using TellMe.Classes;
using TellMe.Forms;

namespace TellMe
{
    /// <summary>
    /// The start of the desktop program: TellMe.exe USER PASSWORD [OPTION [PARAMETERS]], as the platform's menu
    /// entries that ChkTellMe registers start it ("&amp;USR &amp;PASS &lt;CODE&gt;"). It reads the configuration beside
    /// the program (Lorvavex.xml), logs the user in, then runs the option through CLS_MenuOptions; with no
    /// option it opens the main window.
    /// </summary>
    public static class Program
    {
        #region Main

        [STAThread]
        public static int Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                string message = Login(args, AppDomain.CurrentDomain.BaseDirectory);
                if (!string.IsNullOrEmpty(message))
                {
                    Console.Error.WriteLine(message);
                    MessageBox.Show(message, "Tell Me", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return 1;
                }

                if (args.Length > 2)
                    new CLS_MenuOptions(string.Join(" ", args.Skip(2))).PerformOption();
                else
                    Application.Run(new xTMM100010());
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(String.Format("Main: {0}", ex.Message));
                MessageBox.Show(String.Format("Main: {0}", ex.Message), "Tell Me", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return 1;
            }
        }

        #endregion

        #region Login

        /// <summary>
        /// Reads the configuration of the folder given and logs the user of the first two arguments in
        /// (GLOBAL.CONFIG, GLOBAL.gUsuario). Returns an empty string, or the message that says why not.
        /// </summary>
        public static string Login(string[] args, string Folder)
        {
            try
            {
                GLOBAL.CONFIG = new CLS_Config99("Lorvavex", Folder);
                GLOBAL.CONFIG.Read();
                GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
                GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
                GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;
                GLOBAL.CONFIG.CLAVE_SISTEMA = "Tell Me";

                if (args == null || args.Length < 2)
                    return "No se establecieron los datos de usuario";

                if (!CLS_USUARIO.ExistUsuario_(args[0], args[1]))
                    return "El usuario especificado no existe, favor de verificar los datos.";

                GLOBAL.gUsuario = CLS_USUARIO.GetUsuaurioByLogin_(args[0]);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return String.Format("Login: {0}", ex.Message);
            }
        }

        #endregion
    }
}
