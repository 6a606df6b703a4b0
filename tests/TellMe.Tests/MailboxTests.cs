/*
 * Tests the mailbox-fed variable against a real dovecot IMAP server that ImapServer builds in a
 * temporary folder and stops on Dispose. The constructor first picks a free port and has openssl
 * make a one-day CA and server certificate. It then adds the CA to the user's Mono trust store,
 * writes the maildir tree, passwd file and dovecot.conf, starts dovecot and polls the port until
 * it accepts. Each test then drops messages straight into maildir folders with Deliver, saves a
 * variable pointing at the server through Install and runs the monitor. Finally it checks the log
 * records, notifications, SMTP traffic and, through Mensajes, where the message files ended up.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// A local IMAP server: Debian's dovecot, started as root with its own configuration in a temporary folder. It
    /// serves IMAP over SSL only (the code connects with SSL on connect) on 127.0.0.1, one user from a passwd file,
    /// and a maildir under the folder (owned by nobody), whose folder "Spam" (if made) is the junk folder. Its certificate, for "localhost", is signed by a test CA
    /// made here, which the user's Mono trust store (new-certs/Trust, the store Mono's TLS reads) trusts while the
    /// server runs.
    /// </summary>
    public sealed class ImapServer : IDisposable
    {
        /// <summary>
        /// The name the variable connects to; it matches the DNS:localhost subjectAltName written
        /// into the server certificate, while dovecot itself listens on 127.0.0.1.
        /// </summary>
        public const string Host = "localhost";
        /// <summary>
        /// Written into the passwd file with the {PLAIN} scheme; the user name also picks the
        /// maildir home (mail/buzon) and the To address of every delivered message.
        /// </summary>
        public const string User = "buzon";
        public const string Pass = "secreto";
        /// <summary>
        /// A fresh GUID per instance, so two servers never share certificates, config or mail.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "tellme-imap-" + Guid.NewGuid().ToString("N"));
        public int Port { get; }
        /// <summary>
        /// Stays null until the config file is written; Dispose uses that to decide whether dovecot
        /// may need stopping.
        /// </summary>
        private readonly string Config;
        /// <summary>
        /// Set only after the CA file has been copied into the trust store, so Dispose deletes
        /// nothing when the copy never happened.
        /// </summary>
        private readonly string TrustedCa;
        /// <summary>
        /// Bumped by each Deliver, keeping maildir names unique when several messages are written
        /// in the same second.
        /// </summary>
        private int Sequence;

        /// <param name="Carpetas">Folders of the mailbox besides INBOX.</param>
        public ImapServer(params string[] Carpetas)
        {
            // Created before the try so that a failure anywhere below still has a folder for
            // Dispose to remove.
            Directory.CreateDirectory(Folder);
            try
            {
                // Binding port 0 lets the OS choose a free port; the listener is stopped at once
                // so dovecot can bind that port for imaps.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();

                string ca = Path.Combine(Folder, "ca.pem"), cert = Path.Combine(Folder, "server.pem"), key = Path.Combine(Folder, "server.key");
                File.WriteAllText(Path.Combine(Folder, "server.ext"), "subjectAltName=DNS:localhost\nbasicConstraints=CA:FALSE\nextendedKeyUsage=serverAuth\n");
                Run("openssl", string.Format("req -x509 -newkey rsa:2048 -nodes -days 1 -subj \"/CN=TellMe Test CA {0}\" -keyout \"{1}/ca.key\" -out \"{2}\"", Guid.NewGuid().ToString("N"), Folder, ca));
                Run("openssl", string.Format("req -newkey rsa:2048 -nodes -subj /CN=localhost -keyout \"{0}\" -out \"{1}/server.csr\"", key, Folder));
                // Signs the localhost request with the CA key, applying server.ext, giving
                // server.pem for dovecot's ssl_cert.
                Run("openssl", string.Format("x509 -req -days 1 -in \"{0}/server.csr\" -CA \"{1}\" -CAkey \"{0}/ca.key\" -set_serial 1 -extfile \"{0}/server.ext\" -out \"{2}\"", Folder, ca, cert));

                string trust = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust");
                Directory.CreateDirectory(trust);
                // The trust-store file is named after the CA's OpenSSL subject hash plus ".0", the
                // lookup form for hashed certificate folders; Trim drops the newline openssl
                // prints.
                string trusted = Path.Combine(trust, Run("openssl", string.Format("x509 -hash -noout -in \"{0}\"", ca)).Trim() + ".0");
                File.Copy(ca, trusted);
                TrustedCa = trusted;

                // One line of the form user:{PLAIN}password; the doubled braces are string.Format
                // escapes for the literal {PLAIN}.
                File.WriteAllText(Path.Combine(Folder, "passwd"), string.Format("{0}:{{PLAIN}}{1}\n", User, Pass));
                // INBOX plus each requested folder gets the three maildir subfolders; a folder
                // created here is the only way a test gets one, e.g. "Spam" for the junk test.
                foreach (string carpeta in new[] { "INBOX" }.Concat(Carpetas))
                    foreach (string sub in new[] { "cur", "new", "tmp" })
                        Directory.CreateDirectory(Path.Combine(Maildir(carpeta), sub));
                // Hands the whole mail tree to uid/gid 65534, the same ids the userdb line gives
                // the user, so dovecot can read, move and flag the files; this needs root.
                Run("chown", string.Format("-R 65534:65534 \"{0}/mail\"", Folder));

                Config = Path.Combine(Folder, "dovecot.conf");
                // Runtime, state and log paths all stay under Folder. The plain imap listener gets
                // port 0 and only imaps on Port is used, with SSL required. The inbox namespace
                // marks the mailbox "Spam" as the \Junk special-use folder.
                File.WriteAllText(Config, string.Join("\n",
                    "base_dir = " + Folder + "/run",
                    "state_dir = " + Folder + "/state",
                    "log_path = " + Folder + "/dovecot.log",
                    "protocols = imap",
                    "listen = 127.0.0.1",
                    "ssl = required",
                    "ssl_cert = <" + cert,
                    "ssl_key = <" + key,
                    "auth_mechanisms = plain login",
                    "auth_failure_delay = 0",
                    "passdb {", "  driver = passwd-file", "  args = " + Folder + "/passwd", "}",
                    "userdb {", "  driver = static", "  args = uid=65534 gid=65534 home=" + Folder + "/mail/%u", "}",
                    "mail_location = maildir:~/Maildir",
                    "namespace inbox {", "  inbox = yes", "  mailbox Spam {", "    special_use = \\Junk", "  }", "}",
                    "service imap-login {",
                    "  inet_listener imap {", "    port = 0", "  }",
                    "  inet_listener imaps {", "    port = " + Port, "    ssl = yes", "  }",
                    "}", ""));
                // Run throws if this command exits non-zero, which sends the constructor to the
                // cleanup in the catch.
                Run("dovecot", string.Format("-c \"{0}\"", Config));
                // Up to 101 connection attempts 100 ms apart, about ten seconds; the last
                // SocketException is rethrown and reaches the catch below.
                for (int i = 0; ; i++)
                {
                    // The using closes the probe connection at once; break is reached only when
                    // the connect succeeded.
                    try { using (new TcpClient("127.0.0.1", Port)) break; }
                    catch (SocketException) { if (i == 100) throw; Thread.Sleep(100); }
                }
            }
            catch (Exception)
            {
                // Undoes whatever was already set up (daemon, trusted CA, folder) before the
                // original exception propagates.
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// Maildir++ layout: INBOX is the Maildir root itself and any other folder is a
        /// dot-prefixed subfolder, e.g. "Procesados" becomes Maildir/.Procesados.
        /// </summary>
        private string Maildir(string Carpeta)
        {
            string maildir = Path.Combine(Folder, "mail", User, "Maildir");
            return Carpeta == "INBOX" ? maildir : Path.Combine(maildir, "." + Carpeta);
        }

        /// <summary>
        /// Puts a message into a folder of the mailbox, unread (new/) or read (cur/, flag S).
        /// </summary>
        public void Deliver(string Carpeta, string Emisor, string Asunto, string Cuerpo, bool Leido = false)
        {
            // Name shaped <unix seconds>.M<sequence>P<process id>.tellme, e.g. the first message
            // of a run is "<seconds>.M1P<pid>.tellme".
            string name = string.Format("{0}.M{1}P{2}.tellme", DateTimeOffset.Now.ToUnixTimeSeconds(), ++Sequence, Process.GetCurrentProcess().Id);
            // Unread messages go to new/ with no info suffix; read ones go to cur/ with ":2,S",
            // the maildir Seen flag.
            string file = Path.Combine(Maildir(Carpeta), Leido ? "cur" : "new", Leido ? name + ":2,S" : name);
            // CRLF headers; the fixed To and Cc addresses are what the first test expects back as
            // EmailReceptor and CC, and the Message-ID reuses the unique file name.
            File.WriteAllText(file, string.Format("From: {0}\r\nTo: {1}@local.test\r\nCc: compras@local.test\r\nSubject: {2}\r\nDate: {3}\r\nMessage-ID: <{4}@local.test>\r\n\r\n{5}\r\n",
                Emisor, User, Asunto, DateTimeOffset.Now.ToString("r"), name, Cuerpo));
            // Each new file must also belong to 65534, or dovecot could not move or flag it.
            Run("chown", string.Format("65534:65534 \"{0}\"", file));
        }

        /// <summary>
        /// The messages of a folder as maildir file names (the flags follow ":2,").
        /// </summary>
        public List<string> Mensajes(string Carpeta)
        {
            // Lists new/ then cur/; the tests count names ending in ":2,S" to see which messages
            // were marked seen.
            return new[] { "new", "cur" }.SelectMany(x => Directory.GetFiles(Path.Combine(Maildir(Carpeta), x))).Select(Path.GetFileName).ToList();
        }

        /// <summary>
        /// Runs a command, returns its standard output and throws with the command line and its
        /// standard error on a non-zero exit code.
        /// </summary>
        private static string Run(string File, string Arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(File, Arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
            {
                // Standard error is drained asynchronously while standard output is read, so the
                // child cannot stall on a full error pipe before WaitForExit.
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new Exception(string.Format("{0} {1}: {2}", File, Arguments, error.Result));
                return output;
            }
        }

        /// <summary>
        /// Works on a partly built instance: stops dovecot only if the config exists and ignores a
        /// failing stop, deletes the CA only if it was copied, and ignores IOException when
        /// removing the folder.
        /// </summary>
        public void Dispose()
        {
            if (Config != null && File.Exists(Config))
                try { Run("dovecot", string.Format("-c \"{0}\" stop", Config)); } catch (Exception) { }
            if (TrustedCa != null)
                File.Delete(TrustedCa);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    public class MailboxTests
    {
        /// <summary>
        /// A TellMe installed by CHK with one user (e-mail), one variable fed by the mailbox of the IMAP server and one
        /// rule on the subject of its messages.
        /// </summary>
        private static int Install(SmtpListener Smtp, ImapServer Imap, string Carpeta, string Carpeta2, CLS_VariableInfo.EstatusCorreo Estatus, string Pass)
        {
            new ChkTellMe().ExecuteAssemblyBookStructure();
            // SMTP points at the test listener without SSL, so notification mail lands in
            // smtp.Messages.
            SqlHelper.ExecuteNonQuery("UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = '127.0.0.1', SMTP_PORT = @Port, SMTP_LOGIN = 'tellme@local.test', SMTP_SSL = 0", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Port", Smtp.Port } });
            // ADMIN's address is the recipient later expected in the RCPT TO line.
            SqlHelper.ExecuteNonQuery("UPDATE dbTABPASS SET EMAIL = 'admin@local.test' WHERE LOGIN = 'ADMIN'", GLOBAL.CONFIG.PassConnectionString);
            int idVariable = new CLS_Variable_BAL().Save(new CLS_VariableInfo
            {
                Name = "Facturas", Description = "Correos de proveedores", Clave = "FAC", StoreProcedure = "",
                Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = "", TipoConfiguracion = CLS_VariableInfo.TypeConfiguration.Email,
                HostCorreo = ImapServer.Host, PuertoCorreo = Imap.Port, UsuarioCorreo = ImapServer.User, PassCorreo = Pass,
                CarpetaCorreo = Carpeta, CarpetaCorreo2 = Carpeta2, StatusCorreo = Estatus
            });
            // One condition: Asunto similar to "vencida"; of the first test's two messages only
            // "Factura 123 vencida" matches.
            new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
            {
                Name = "Factura vencida", Description = "Un proveedor avisa de una factura vencida", User = "ADMIN", IdVariable = idVariable,
                Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Active = true,
                Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = "Asunto", Operador = CLS_AlertaDETInfo.Operadores.Similar, Valor = "vencida" } }
            });
            // ADMIN's single alarm is e-mail only, with no e-mail delay.
            new CLS_UserPreferences_BAL().Save(new CLS_UserPreferencesInfo
            {
                Usuario = "ADMIN", TelfNumber = "5512345678", SecondNumber = "", Ordenamiento = "", Favoritos = "",
                Alarmas = new List<CLS_UserPreferencesDETInfo> { MonitorTests.Preferencia(Email: true, Movil: false, SMS: false) }
            });
            return idVariable;
        }

        private static CLS_MonitorProcess_BAL Monitor()
        {
            // Each call builds a new monitor, loads connections from the config file's folder and
            // initialises it, in that order, before any test uses it.
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        private static string Parametro(CLS_BitacoraInfo Bitacora, string Nombre)
        {
            // Single throws when a parameter is missing or repeated, so either case fails the
            // test.
            return Bitacora.Parametros.Single(x => x.Nombre == Nombre).Valor;
        }

        [Fact]
        public void VariableDeCorreo_RegistraCadaCorreoNotificaLaReglaYLosPasaAProcesados()
        {
            using (var imap = new ImapServer("Procesados"))
            using (var smtp = new SmtpListener())
            using (var web = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", web.Url))
            {
                imap.Deliver("INBOX", "proveedor@local.test", "Factura 123 vencida", "El pago de la factura 123 esta vencido.");
                imap.Deliver("INBOX", "ventas@local.test", "Pedido 77 recibido", "Gracias por su pedido.");
                int idVariable = Install(smtp, imap, "INBOX", "", CLS_VariableInfo.EstatusCorreo.Todos, ImapServer.Pass);
                // Putting the next update a minute in the past makes the variable due for
                // RunUpdateVariables.
                CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, DateTime.Now.AddMinutes(-1));

                Monitor().RunUpdateVariables();

                var bitacoras = new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(idVariable);
                // Both messages are logged, not only the one the rule matches.
                Assert.Equal(new[] { "Factura 123 vencida", "Pedido 77 recibido" }, bitacoras.Select(x => Parametro(x, "Asunto")).OrderBy(x => x));
                var factura = bitacoras.Single(x => Parametro(x, "Asunto") == "Factura 123 vencida");
                Assert.Equal("proveedor@local.test", Parametro(factura, "EmailEmisor"));
                Assert.Equal("buzon@local.test", Parametro(factura, "EmailReceptor"));
                Assert.Equal("compras@local.test", Parametro(factura, "CC"));
                Assert.Contains("factura 123 esta vencido", Parametro(factura, "Body"));

                // One notification only, tied to the factura's record.
                CLS_NotificacionInfo notificacion = Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());
                Assert.Equal(factura.Id, notificacion.IdBitacora);
                // Polls up to 50 × 100 ms for the notification mail.
                for (int i = 0; i < 50 && smtp.Messages.Count == 0; i++) Thread.Sleep(100);
                string mail = Assert.Single(smtp.Messages);
                Assert.Contains("RCPT TO:<admin@local.test>", mail);
                Assert.Contains("Subject: Facturas: Factura vencida", mail);

                // INBOX ends empty and both messages sit in Procesados with the Seen flag.
                Assert.Empty(imap.Mensajes("INBOX"));
                Assert.Equal(2, imap.Mensajes("Procesados").Count(x => x.EndsWith(":2,S")));
                // After the run the schedule holds a next update later than now.
                Assert.True(CLS_XMLConfigVariables.LoadXmlVariables().Single(x => x.Item1 == idVariable).Item2 > DateTime.Now);
            }
        }

        [Fact]
        public void NoLeidos_LeeSoloLosNoLeidosDeUnaCarpetaPropiaYDeSpam()
        {
            using (var imap = new ImapServer("Procesados", "Proveedores", "Spam"))
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                imap.Deliver("Proveedores", "proveedor@local.test", "Factura 1 vencida", "Ya leido.", Leido: true);
                imap.Deliver("Proveedores", "proveedor@local.test", "Factura 2 vencida", "Sin leer.");
                imap.Deliver("Spam", "otro@local.test", "Factura 3 vencida", "Sin leer.");
                // The second folder is given as "SPAM" though the maildir folder is "Spam"; the
                // assertions show its unread message is still read.
                int idVariable = Install(smtp, imap, "Proveedores", "SPAM", CLS_VariableInfo.EstatusCorreo.NoLeido, ImapServer.Pass);

                // ProcessVariable is called directly, with no schedule involved.
                Monitor().ProcessVariable(idVariable, true);

                var bitacoras = new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(idVariable);
                // "Factura 1" was already read and is skipped; the unread one in Proveedores and
                // the one in Spam are logged.
                Assert.Equal(new[] { "Factura 2 vencida", "Factura 3 vencida" }, bitacoras.Select(x => Parametro(x, "Asunto")).OrderBy(x => x));
                Assert.Equal(2, new CLS_Notificacion_BAL().GetEntityObjects().Count);
                // The read message stays behind; the two unread ones both move to Procesados.
                Assert.Single(imap.Mensajes("Proveedores"));
                Assert.Empty(imap.Mensajes("Spam"));
                Assert.Equal(2, imap.Mensajes("Procesados").Count);
            }
        }

        [Fact]
        public void ContrasenaIncorrecta_FallaSinRegistrarYDejaLosCorreos()
        {
            using (var imap = new ImapServer("Procesados"))
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                imap.Deliver("INBOX", "proveedor@local.test", "Factura 123 vencida", "El pago esta vencido.");
                int idVariable = Install(smtp, imap, "INBOX", "", CLS_VariableInfo.EstatusCorreo.Todos, "otra");

                // The authentication failure comes out of ProcessVariable as an exception whose
                // message starts with the method name.
                var error = Assert.Throws<Exception>(() => Monitor().ProcessVariable(idVariable, true));

                Assert.Contains("ExtractEmails: Authentication failed", error.Message);
                // GetEntityObjectsByIdVariable gives null, not an empty list, when nothing was
                // logged.
                Assert.Null(new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(idVariable));
                Assert.Single(imap.Mensajes("INBOX"));
            }
        }
    }
}
