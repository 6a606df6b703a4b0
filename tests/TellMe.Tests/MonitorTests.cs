/*
 * Tests the monitoring process on a variable fed by a stored procedure. Install points SMTP at a
 * test listener and creates SP_Ventas from the SQL a test passes. It saves the variable "Ventas"
 * and, through ReglaDeUsuario, a one-condition rule plus preferences for a user. Each test then
 * runs the monitor, either in process through CLS_MonitorProcess_BAL or as TellMeService.exe under
 * mono. It then checks the stored notifications, captured mail, recorded HTTP requests, credit
 * counts and the schedule file. Preferencia builds the single alarm each rule here uses, and
 * MailboxTests reuses it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    public class MonitorTests
    {
        /// <summary>
        /// A TellMe installed by CHK with one user (e-mail), one variable (a stored procedure) and one rule on it.
        /// </summary>
        public static int Install(SmtpListener Smtp, string Procedure, string Campo, CLS_AlertaDETInfo.Operadores Operador, string Valor, CLS_UserPreferencesDETInfo Preferencia)
        {
            new ChkTellMe().ExecuteAssemblyBookStructure();
            SqlHelper.ExecuteNonQuery("UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = '127.0.0.1', SMTP_PORT = @Port, SMTP_LOGIN = 'tellme@local.test', SMTP_SSL = 0", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Port", Smtp.Port } });
            SqlHelper.ExecuteNonQuery("UPDATE dbTABPASS SET EMAIL = 'admin@local.test' WHERE LOGIN = 'ADMIN'", GLOBAL.CONFIG.PassConnectionString);
            // The test's own CREATE PROCEDURE text, so each test decides the rows SP_Ventas
            // returns.
            SqlHelper.ExecuteNonQuery(Procedure, GLOBAL.CONFIG.SystemConnectionString);
            int idVariable = new CLS_Variable_BAL().Save(new CLS_VariableInfo
            {
                Name = "Ventas", Description = "Ventas del dia", Clave = "VTA", StoreProcedure = "SP_Ventas",
                Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = ""
            });
            // ADMIN's phone 5512345678 is what the SMS test later expects in the Twilio request as
            // %2B525512345678, i.e. "+52" in front with the "+" URL-encoded.
            ReglaDeUsuario("ADMIN", "5512345678", idVariable, Campo, Operador, Valor, Preferencia);
            return idVariable;
        }

        /// <summary>
        /// A user's rule on the variable ("Ventas altas", one condition) and the user's preferences with that one alarm.
        /// </summary>
        private static void ReglaDeUsuario(string Usuario, string Telefono, int IdVariable, string Campo, CLS_AlertaDETInfo.Operadores Operador, string Valor, CLS_UserPreferencesDETInfo Preferencia)
        {
            new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
            {
                Name = "Ventas altas", Description = "Ventas por encima de la meta", User = Usuario, IdVariable = IdVariable,
                Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Active = true,
                Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = Campo, Operador = Operador, Valor = Valor } }
            });
            new CLS_UserPreferences_BAL().Save(new CLS_UserPreferencesInfo
            {
                Usuario = Usuario, TelfNumber = Telefono, SecondNumber = "", Ordenamiento = "", Favoritos = "",
                Alarmas = new List<CLS_UserPreferencesDETInfo>
                {
                    Preferencia
                }
            });
        }

        /// <summary>
        /// Priority Rojo and level Alto, the same pair the rules here are saved with. Every resend
        /// interval is 5 and DelayEmail defaults to 0, so only the e-mail-delay test changes
        /// timing.
        /// </summary>
        public static CLS_UserPreferencesDETInfo Preferencia(bool Email, bool Movil, bool SMS, int DelayEmail = 0)
        {
            return new CLS_UserPreferencesDETInfo
            {
                Prioridad = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Email = Email, Movil = Movil, SMS = SMS, DelayEmail = DelayEmail,
                ResendIntervalCall = 5, ResendIntervalEmail = 5, ResendIntervalMovil = 5, ResendIntervalSMS = 5, ResendIntervalWhatsapp = 5
            };
        }

        private static CLS_MonitorProcess_BAL Monitor()
        {
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(System.IO.Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        private static List<CLS_NotificacionInfo> Notificaciones()
        {
            // Turns a null result into an empty list, so Count and Single work when nothing was
            // stored.
            return new CLS_Notificacion_BAL().GetEntityObjects() ?? new List<CLS_NotificacionInfo>();
        }

        [Fact]
        public void VariableVencida_TellMeServiceNotificaAlUsuarioPorCorreoYPush()
        {
            using (var smtp = new SmtpListener())
            using (var push = new HttpRecorder())
            using (var installation = new TestDatabase("OneSignalUrl", push.Url + "api/v1/notifications", "OneSignalAppId", "app", "OneSignalApiKey", "key", "InternetCheckUrl", push.Url))
            {
                // SP_Ventas returns Monto 7, which is greater than 5, so the rule fires.
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto, 'Norte' AS Zona", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    Preferencia(Email: true, Movil: true, SMS: false));
                // A next update a minute ago makes the variable due on the service's first cycle.
                CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, DateTime.Now.AddMinutes(-1));
                // One installation folder: TellMeService.exe and what it loads, beside the test's Lorvavex.xml and schedule.
                string bin = AppDomain.CurrentDomain.BaseDirectory, schedule = Path.Combine(installation.Folder, "TMData.xml");
                // Copies every DLL, the executable with its companion files (TellMeService.exe*)
                // and the schedule TMData.xml into the installation folder the service runs from.
                foreach (string file in Directory.GetFiles(bin, "*.dll").Concat(Directory.GetFiles(bin, "TellMeService.exe*")).Concat(Directory.GetFiles(bin, "TMData.xml")))
                    File.Copy(file, Path.Combine(installation.Folder, Path.GetFileName(file)));

                // Started as a user starts it; stopped once its first cycle has computed the variable.
                using (Process service = Process.Start(new ProcessStartInfo("mono", "TellMeService.exe") { WorkingDirectory = installation.Folder, UseShellExecute = false }))
                {
                    // Polls up to 600 × 100 ms, one minute, until there is mail, a push request
                    // has been recorded and the schedule reads "Actualizado correctamente".
                    for (int i = 0; i < 600 && !(smtp.Messages.Count > 0 && push.Requests.Any(r => r.Contains("/api/v1/notifications")) && File.ReadAllText(schedule).Contains("Actualizado correctamente")); i++) Thread.Sleep(100);
                    if (!service.HasExited) service.Kill();
                }

                string mail = Assert.Single(smtp.Messages);
                Assert.Contains("admin@local.test", mail);
                Assert.Contains(push.Requests, r => r.Contains("/api/v1/notifications") && r.Contains("ADMIN"));
                // The schedule the service wrote replaces the one in the test's base folder before
                // the next update time is read.
                File.Copy(schedule, Path.Combine(bin, "TMData.xml"), true);
                Assert.True(CLS_XMLConfigVariables.LoadXmlVariables().Single(x => x.Item1 == idVariable).Item2 > DateTime.Now);
            }
        }
    

        [Fact]
        public void Preferencias_SoloAvisanPorLosMediosSinRetraso()
        {
            using (var smtp = new SmtpListener())
            using (var push = new HttpRecorder())
            using (new TestDatabase("OneSignalUrl", push.Url, "InternetCheckUrl", push.Url))
            {
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    Preferencia(Email: true, Movil: false, SMS: false, DelayEmail: 10));

                // The notification is stored with EmailNotification and MovilNotification both
                // false, nothing reaches SMTP and no POST reaches the recorder.
                Monitor().ProcessVariable(idVariable, true);

                CLS_NotificacionInfo notificacion = Assert.Single(Notificaciones());
                Assert.False(notificacion.EmailNotification);
                Assert.False(notificacion.MovilNotification);
                Assert.Empty(smtp.Messages);
                Assert.DoesNotContain(push.Requests, r => r.StartsWith("POST"));
            }
        }

        [Fact]
        public void SMS_SinCreditosNoSeEnviaYAlHaberCreditosSeEnviaYSeConsume()
        {
            using (var smtp = new SmtpListener())
            using (var twilio = new HttpRecorder())
            using (var host = new WebHost())
            using (new TestDatabase("TellMeServicesUrl", host.Url + "TellMeServices/TellMeServices.asmx", "TwilioUrl", twilio.Url.TrimEnd('/'),
                "TwilioAccountSid", "AC00000000000000000000000000000000", "TwilioAuthToken", "token", "TwilioFrom", "+15550000000"))
            {
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    Preferencia(Email: false, Movil: false, SMS: true));

                // With no SMS credits yet the notification is stored unsent and Twilio gets no
                // request.
                Monitor().ProcessVariable(idVariable, true);
                Assert.False(Assert.Single(Notificaciones()).SMSNotification);
                Assert.Empty(twilio.Requests);

                // Two SMS credits bought through the local web host.
                host.TellMeServices("SetCredits", "licencia=1&proyecto=1&sms=2&whatsapps=0&llamadas=0");
                // The check of pending notifications now sends the SMS: the flag turns true, a
                // Messages.json request carries the number, and 2 bought − 1 sent leaves 1.
                Monitor().RunCheckNotifications();

                Assert.True(Assert.Single(Notificaciones()).SMSNotification);
                Assert.Contains(twilio.Requests, r => r.Contains("/Messages.json") && r.Contains("%2B525512345678"));
                Assert.Equal(1, CLS_Utils.GetSMSRemaining(1, 1, 0));
            }
        }

        [Fact]
        public void PlantillaAgrupada_UnaSolaNotificacionConTodosLosRegistrosQueCumplen()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                // SP_Ventas returns 7, 9 and 1, so two rows pass "Monto > 5".
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto UNION ALL SELECT 9 UNION ALL SELECT 1", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    Preferencia(Email: true, Movil: false, SMS: false));
                CLS_AlertaInfo regla = new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0];
                // A template with GroupNotification is attached to the rule, and the rule is saved
                // again to store IdTemplate.
                regla.IdTemplate = new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo { IdVariable = idVariable, GroupNotification = true });
                new CLS_Alerta_BAL().Save(regla);

                // Each run logs all three rows: ids 1, 2, 3 then 4, 5, 6. Each grouped
                // notification lists only the passing rows (7 and 9), giving "1,2" and "4,5".
                Monitor().ProcessVariable(idVariable, true);
                Monitor().ProcessVariable(idVariable, true);

                Assert.Equal(new[] { "1,2", "4,5" }, Notificaciones().ConvertAll(n => n.IdsBitacora).ToArray());
            }
        }

        [Fact]
        public void PlantillaAgrupada_UnaNotificacionConIdsBitacoraNuloNoHaceAvisarOtraVez()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto UNION ALL SELECT 9", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    Preferencia(Email: true, Movil: false, SMS: false));
                CLS_VariableInfo variable = new CLS_Variable_BAL().GetEntityObject(idVariable);
                // Monto becomes the identifying field, so the second run sees the same two records
                // as the first.
                variable.CampoIdentificador = "Monto";
                new CLS_Variable_BAL().Save(variable);
                CLS_AlertaInfo regla = new CLS_Alerta_BAL().GetEntityObjectsByIdVariable(idVariable)[0];
                regla.IdTemplate = new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo { IdVariable = idVariable, GroupNotification = true });
                new CLS_Alerta_BAL().Save(regla);
                // The first run stores one grouped notification and sends one mail.
                Monitor().ProcessVariable(idVariable, true);
                // An older notification of the rule, stored with a NULL IdsBitacora.
                new CLS_Notificacion_BAL().Save(new CLS_NotificacionInfo { IdAlerta = regla.Id, Titulo = "Ventas: Ventas altas", FechaAlta = DateTime.Now });
                // Rows with an empty IdsBitacora get NULL, which gives the notification just saved
                // a NULL list.
                SqlHelper.ExecuteNonQuery(string.Format("UPDATE {0} SET IdsBitacora = NULL WHERE IdsBitacora = ''", new CLS_MAESTRA().GetHeaderTableName("TMNotificaciones")), GLOBAL.CONFIG.SystemConnectionString);

                Monitor().ProcessVariable(idVariable, true);

                // The first grouped notification plus the inserted one: the last run adds nothing
                // and sends no second mail.
                Assert.Equal(2, Notificaciones().Count);
                Assert.Single(smtp.Messages);
            }
        }

        [Fact]
        public void Llamadas_EnUnaPasadaSeLlamaACadaUsuario()
        {
            using (var smtp = new SmtpListener())
            using (var host = new WebHost())
            using (new TestDatabase("TellMeServicesUrl", host.Url + "TellMeServices/TellMeServices.asmx"))
            {
                CLS_UserPreferencesDETInfo llamada = Preferencia(Email: false, Movil: false, SMS: false);
                // Calls only; all other channels off.
                llamada.Call = true;
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5", llamada);
                // A second user, JUAN, with his own copy of the rule and the same call preference.
                ReglaDeUsuario("JUAN", "5587654321", idVariable, "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5", llamada);
                Monitor().ProcessVariable(idVariable, true);
                // Both calls wait: no call credits yet.
                Assert.Equal(2, Notificaciones().Count(x => !x.CallNotification));

                // Two calls bought and one check of notifications calls both users, so 2 − 2
                // leaves 0.
                host.TellMeServices("SetCredits", "licencia=1&proyecto=1&sms=0&whatsapps=0&llamadas=2");
                Monitor().RunCheckNotifications();

                Assert.All(Notificaciones(), x => Assert.True(x.CallNotification));
                Assert.Equal(0, CLS_Utils.GetCallsRemaining(1, 1, 0));
            }
        }
    }
}
