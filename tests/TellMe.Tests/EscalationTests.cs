/*
 * Drives escalation end to end against a test database. Instalar sets up a variable, three e-mail
 * users, an INCIDENCIAS table and an escalation config on the single rule, and Monitor builds one
 * monitor process. Each test then processes the variable, calls RunEscalationNotifications and
 * checks the mails SmtpListener captured, along with the escalation control and its log. Atrasar
 * shifts the stored control dates into the past, so a step's Retraso counts as elapsed without
 * waiting. Control, Bitacora and IdNotificacion read state back through the business classes, and
 * every reading through Control asserts there is exactly one control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;
using static TellMeCore.EntityObjects.CLS_RuleEscalationDETInfo;
using static TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo;

namespace TellMe.Tests
{
    /// <summary>
    /// Escalation: a rule with an escalation config re-sends its unanswered notification to the next users step by step,
    /// and stops once the notification is read or the config's SQLEstatus says the incident is resolved.
    /// </summary>
    public class EscalationTests
    {
        /// <summary>
        /// TellMe installed as in MonitorTests (variable "Ventas" = 7, rule "Ventas altas" when Monto > 5), the users JUAN,
        /// PEDRO and LUIS (e-mail at level Alto / Rojo), the table INCIDENCIAS that SQLEstatus may read, and an escalation
        /// config on the rule with the given steps. Returns the variable's id.
        /// </summary>
        static int Instalar(SmtpListener Smtp, string SQLEstatus, params CLS_RuleEscalationDETInfo[] Pasos)
        {
            // The rule's own preference turns e-mail, mobile and SMS off, so the mails checked
            // below come from the escalation steps, whose users get e-mail at level Alto / Rojo.
            int idVariable = MonitorTests.Install(Smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                MonitorTests.Preferencia(Email: false, Movil: false, SMS: false));
            foreach (string login in new[] { "JUAN", "PEDRO", "LUIS" })
            {
                SqlHelper.ExecuteNonQuery("INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL) VALUES (@Login, @Login, @Login, @Email)",
                    GLOBAL.CONFIG.PassConnectionString, new Dictionary<string, object> { { "@Login", login }, { "@Email", login.ToLower() + "@local.test" } });
                new CLS_UserPreferences_BAL().Save(new CLS_UserPreferencesInfo
                {
                    Usuario = login, TelfNumber = "", SecondNumber = "", Ordenamiento = "", Favoritos = "",
                    Alarmas = new List<CLS_UserPreferencesDETInfo> { MonitorTests.Preferencia(Email: true, Movil: false, SMS: false) }
                });
            }
            // One unresolved row whose MONTO is 7, the same value the procedure returns;
            // Resolucion filters on @MONTO, and a test later sets RESUELTA and USUARIO to mark it
            // resolved.
            SqlHelper.ExecuteNonQuery("CREATE TABLE INCIDENCIAS (MONTO INT, RESUELTA INT, USUARIO NVARCHAR(50)); INSERT INTO INCIDENCIAS VALUES (7, 0, '')",
                GLOBAL.CONFIG.SystemConnectionString);
            // Single() fails the setup unless the install made exactly one rule; the steps are
            // passed in the order given.
            new CLS_RuleEscalation_BAL().Save(new CLS_RuleEscalation
            {
                IdRegla = new CLS_Alerta_BAL().GetEntityObjects().Single().Id, SQLEstatus = SQLEstatus, Escalaciones = Pasos.ToList()
            });
            return idVariable;
        }

        /// <summary>
        /// SQLEstatus query used by most tests; after RESUELTA = 1 and USUARIO = 'PEDRO' the tests
        /// expect the control to be resolved by PEDRO.
        /// </summary>
        const string Resolucion = "SELECT RESUELTA, USUARIO FROM INCIDENCIAS WHERE MONTO = @MONTO";

        /// <summary>
        /// Builds one step: Retraso is waited out before the step applies (the tests move dates
        /// back 11 minutes to pass a Retraso of 10), and Criterio chooses whether the step waits on
        /// the notification being unread or the incident unresolved.
        /// </summary>
        static CLS_RuleEscalationDETInfo Paso(string Usuario, int Retraso, CriterioStatus Criterio)
        {
            return new CLS_RuleEscalationDETInfo { Usuario = Usuario, Retraso = Retraso, Criterio = Criterio, Nivel = CLS_AlertaInfo.Niveles.Alto, Estatus = CLS_AlertaInfo.Estatus.Rojo };
        }

        /// <summary>The monitor as TellMeService holds it: one instance, its lists loaded once.</summary>
        static CLS_MonitorProcess_BAL Monitor()
        {
            // Connections are loaded from the folder holding the config file before InitObjects,
            // and each test reuses this one instance for all its runs.
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(System.IO.Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        /// <summary>The one escalation control of the installation, read back through the program's classes.</summary>
        static CLS_EscalationControlInfo Control()
        {
            // Only rows with NUM_DOC above zero count; Assert.Single fails if there is no such
            // control or more than one, and the row's NUM_DOC is the id passed to GetEntityObject.
            var dt = SqlHelper.ExecuteDatatable("SELECT NUM_DOC FROM TMEscalationControl WHERE NUM_DOC > 0", GLOBAL.CONFIG.SystemConnectionString);
            return new CLS_EscalationControl_BAL().GetEntityObject(Convert.ToInt32(Assert.Single(dt.Rows.Cast<System.Data.DataRow>())[0]));
        }

        /// <summary>Moves the escalation's dates back by the given minutes, stored through the program's own classes.</summary>
        static void Atrasar(int Minutos)
        {
            var control = Control();
            // Moving the creation date back, e.g. by 11 minutes, makes a step with Retraso 10 due
            // on the next RunEscalationNotifications.
            control.FechaAlta = control.FechaAlta.AddMinutes(-Minutos);
            // FechaEnterada holds DateTime.MinValue until someone reads the notification, and
            // subtracting minutes from MinValue throws, so it is shifted only when set.
            if (control.FechaEnterada != DateTime.MinValue) control.FechaEnterada = control.FechaEnterada.AddMinutes(-Minutos);
            new CLS_EscalationControl_BAL().Save(control);
        }

        static List<CLS_BitacoraEscalacionInfo> Bitacora()
        {
            // A null result from the log query becomes an empty list so the assertions can
            // enumerate it.
            return new CLS_BitacoraEscalacion_BAL().GetEntityObjectsByIdEscalation(Control().Id) ?? new List<CLS_BitacoraEscalacionInfo>();
        }

        /// <summary>The messages received, once there are at least the given number (or after 5 seconds).</summary>
        static List<string> Correos(SmtpListener Smtp, int Cuantos)
        {
            // Polls every 100 ms, 50 times at most (five seconds), until Cuantos messages have
            // arrived; some tests ask for more than they expect, so the full wait passes before
            // they check that no extra mail came.
            for (int i = 0; i < 50 && Smtp.Messages.Count < Cuantos; i++) Thread.Sleep(100);
            // A further 300 ms lets a message still in transit land before the copy is taken.
            Thread.Sleep(300);
            // The listener thread adds messages while holding a lock on this list, so the copy is
            // taken under the same lock.
            lock (Smtp.Messages) return Smtp.Messages.ToList();
        }

        static string Para(string Correo) { return Correo.Split('\n').First(l => l.StartsWith("RCPT TO:")).Trim(); }

        static int IdNotificacion(string Usuario)
        {
            // Single fails the test unless exactly one notification belongs to the user.
            return new CLS_Notificacion_BAL().GetEntityObjects().Single(x => x.AssociadedUser == Usuario).Id;
        }

        /// <summary>
        /// Step one (JUAN, no delay) mails on the first pass; once the dates are 11 minutes older,
        /// step two (PEDRO, 10) is due, so PEDRO is notified and JUAN, the previous user, gets a
        /// notice with the subject checked below.
        /// </summary>
        [Fact]
        public void NoLeida_SeEscalaAlSiguienteUsuarioTrasSuRetrasoYSeAvisaAlAnterior()
        {
            using (var smtp = new SmtpListener())
            using (var web = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", web.Url))
            {
                int idVariable = Instalar(smtp, Resolucion, Paso("JUAN", 0, CriterioStatus.No_Enterada), Paso("PEDRO", 10, CriterioStatus.No_Enterada));
                // A next-update date one minute in the past makes RunUpdateVariables process this
                // variable now.
                CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, DateTime.Now.AddMinutes(-1));
                var monitor = Monitor();

                monitor.RunUpdateVariables();
                monitor.RunEscalationNotifications();
                Assert.Equal(new[] { "RCPT TO:<juan@local.test>" }, Correos(smtp, 2).Select(Para));

                Atrasar(11);
                // The variable is processed again before escalation runs; Control() later asserts
                // that this did not create a second control.
                monitor.ProcessVariable(idVariable, true);
                monitor.RunEscalationNotifications();

                var correos = Correos(smtp, 3);
                // Order matters: JUAN's first mail, PEDRO's escalated one, then the notice sent to
                // JUAN.
                Assert.Equal(new[] { "RCPT TO:<juan@local.test>", "RCPT TO:<pedro@local.test>", "RCPT TO:<juan@local.test>" }, correos.Select(Para));
                Assert.Contains("Subject: PEDRO ha pasado a ser notificado por concepto de: Ventas: Ventas altas, al no tener aun un usuario enterado", correos[2]);
                var bitacora = Bitacora();
                Assert.Equal(Actions.Generacion_De_Notificacion, bitacora[0].Action);
                // Only the user-notification log entries are compared, in order: JUAN first, then
                // PEDRO.
                Assert.Equal(new[] { "JUAN", "PEDRO" }, bitacora.Where(x => x.Action == Actions.Notificacion_De_Usuario).Select(x => x.User));
                Assert.Contains(bitacora, x => x.Description == "PEDRO ha pasado a ser notificado por concepto de \"Ventas: Ventas altas\", al no tener aun un usuario enterado.");
                // Nobody has read it, so the control remains open.
                Assert.False(Control().Finalizada);
            }
        }

        /// <summary>
        /// With DesdeElServicio the test also calls NotificationAware, as the web service does, so
        /// the control records JUAN as reader and no Notificacion_Leida entry is expected;
        /// otherwise the reader stays null and that entry must appear in the log.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Leida_NoSeEscalaMasYSeFinaliza(bool DesdeElServicio)
        {
            using (var smtp = new SmtpListener())
            using (var web = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", web.Url))
            {
                int idVariable = Instalar(smtp, Resolucion, Paso("JUAN", 0, CriterioStatus.No_Enterada), Paso("PEDRO", 10, CriterioStatus.No_Enterada));
                var monitor = Monitor();
                monitor.ProcessVariable(idVariable, true);

                // The desktop program (xTMR100010) marks it read with ReadNotification; the web service (ReportsService.ReadNotification,
                // through 001's CLS_Notificacion_BAL.ReadNotification) then also tells the escalation control, whose id ReadNotification
                // returns, who read it.
                int idControl = new CLS_Notificacion_BAL().ReadNotification(IdNotificacion("JUAN"));
                Assert.Equal(Control().Id, idControl);
                if (DesdeElServicio)
                    Assert.Equal("JUAN", new CLS_EscalationControl_BAL().NotificationAware(idControl, IdNotificacion("JUAN")));

                // The 11-minute shift would make PEDRO's step due, so his absence shows that
                // reading stops the escalation.
                Atrasar(11);
                monitor.RunEscalationNotifications();

                Assert.Equal(new[] { "RCPT TO:<juan@local.test>" }, Correos(smtp, 2).Select(Para));
                var control = Control();
                Assert.True(control.Enterada);
                Assert.True(control.Finalizada);
                Assert.Equal(DesdeElServicio ? "JUAN" : null, control.UsuarioEnterado);
                Assert.Equal(!DesdeElServicio, Bitacora().Any(x => x.Action == Actions.Notificacion_Leida));
                Assert.DoesNotContain(Bitacora(), x => x.User == "PEDRO");
            }
        }

        /// <summary>
        /// JUAN's step waits on reading; after he reads, the No_Resuelta steps apply, PEDRO at once
        /// and LUIS after 10 minutes. Once SQLEstatus reports PEDRO resolved it, the control is
        /// finalized and LUIS is never notified.
        /// </summary>
        [Fact]
        public void NoResuelta_SeEscalaHastaQueSQLEstatusDiceQuienLaResolvio()
        {
            using (var smtp = new SmtpListener())
            using (var web = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", web.Url))
            {
                int idVariable = Instalar(smtp, Resolucion, Paso("JUAN", 0, CriterioStatus.No_Enterada),
                    Paso("PEDRO", 0, CriterioStatus.No_Resuelta), Paso("LUIS", 10, CriterioStatus.No_Resuelta));
                var monitor = Monitor();
                monitor.ProcessVariable(idVariable, true);
                new CLS_Notificacion_BAL().ReadNotification(IdNotificacion("JUAN"));

                // After JUAN has read, the first run leaves mails to JUAN and then PEDRO.
                monitor.RunEscalationNotifications();
                Assert.Equal(new[] { "RCPT TO:<juan@local.test>", "RCPT TO:<pedro@local.test>" }, Correos(smtp, 2).Select(Para));

                SqlHelper.ExecuteNonQuery("UPDATE INCIDENCIAS SET RESUELTA = 1, USUARIO = 'PEDRO'", GLOBAL.CONFIG.SystemConnectionString);
                Atrasar(11);
                // Two passes run after the shift that would make LUIS's step due; the mail count
                // stays at two after both.
                monitor.RunEscalationNotifications();
                monitor.RunEscalationNotifications();

                // Waiting for three mails and finding only two shows LUIS was not mailed.
                Assert.Equal(2, Correos(smtp, 3).Count);
                var control = Control();
                Assert.True(control.Resuelta);
                Assert.True(control.Finalizada);
                Assert.Equal("PEDRO", control.UsuarioResolvio);
                var bitacora = Bitacora();
                // The resolution entry's text starts with the user and the control id, e.g. PEDRO
                // ha resuelto la notificación No.1.
                Assert.Contains(bitacora, x => x.Action == Actions.Notificacion_Resuelta && x.Description.StartsWith("PEDRO ha resuelto la notificación No." + control.Id));
                // Finalizing must be the last entry in the log.
                Assert.Equal(Actions.FinalizarNotificacion, bitacora.Last().Action);
                Assert.DoesNotContain(bitacora, x => x.User == "LUIS");
            }
        }

        /// <summary>
        /// With an empty SQLEstatus, a No_Resuelta step has nothing to query: the run logs an Error
        /// with the message below, sends no mail and leaves the control open. No HTTP recorder or
        /// InternetCheckUrl is set up here.
        /// </summary>
        [Fact]
        public void NoResuelta_SinSQLEstatus_RegistraElErrorYSigueAbierta()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                int idVariable = Instalar(smtp, "", Paso("PEDRO", 0, CriterioStatus.No_Resuelta));
                var monitor = Monitor();
                monitor.ProcessVariable(idVariable, true);

                monitor.RunEscalationNotifications();

                // Correos waits the full five seconds for one mail, so an empty list means none
                // was sent.
                Assert.Empty(Correos(smtp, 1));
                Assert.Contains(Bitacora(), x => x.Action == Actions.Error && x.Description == "No se tiene configurado el criterio de resolución.");
                Assert.False(Control().Finalizada);
            }
        }
    }
}
