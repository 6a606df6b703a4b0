/*
 * Tests the links in a notification e-mail. It installs a variable whose procedure returns 7
 * against a greater-than-5 alert, sent by e-mail only, and points the configuration's web service
 * URL at a test site. It then runs the monitor once and polls the SMTP listener for the message.
 * The read, archive and discard links are opened in that order, checking each page's text and the
 * notification's flag, and an invalid id is tried last.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using LORVAVEX.EVRERA;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// EmailService.svc as the links of a notification e-mail open it (HTTP GET).
    /// </summary>
    public class EmailServiceTests
    {
        private static string Abrir(string Liga)
        {
            // A plain GET, as a link in a mail opens it; WebClient throws on an error status.
            using (var cliente = new WebClient())
                return cliente.DownloadString(Liga);
        }

        [Fact]
        public void LigasDelCorreoDeNotificacion_MarcanLeidaArchivanYDescartan()
        {
            using (var smtp = new SmtpListener())
            using (var internet = new HttpRecorder())
            using (var sitio = new ReportsServiceTests.Sitio("InternetCheckUrl", internet.Url))
            {
                int idVariable = MonitorTests.Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    MonitorTests.Preferencia(Email: true, Movil: false, SMS: false));
                var configuracion = new CLS_ConfiguracionBAL();
                CLS_ConfiguracionInfo info = configuracion.GetDefaultEntityObject();
                info.URLws = sitio.Host.Url + "ReportsService/ReportsService.asmx";
                configuracion.Save(info);
                // Cleared here and again after the test, so the links follow the configuration
                // saved above and no value is carried over to other tests.
                TellMeCore.BusinessLayer.Notification.CLS_Email.URLws = string.Empty;
                var monitor = new CLS_MonitorProcess_BAL(false, false);
                monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
                monitor.InitObjects();
                monitor.ProcessVariable(idVariable, true);
                // Polls up to 50 times at 100 ms, five seconds in all, for the mail to arrive.
                for (int i = 0; i < 50 && smtp.Messages.Count == 0; i++) Thread.Sleep(100);

                int id = Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects()).Id;
                string[] ligas = Regex.Matches(ReportsServiceTests.CuerpoDelCorreo(Assert.Single(smtp.Messages)), "href=\"([^\"]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
                // The links are compared in lower case, so the expected base is lowered too.
                string baseLigas = (sitio.Host.Url + "ReportsService/EmailService.svc/").ToLower();
                Assert.Equal(new[] { baseLigas + "ReadNotification/" + id, baseLigas + "ArchiveNotification/" + id, baseLigas + "DiscardNotification/" + id }, ligas);

                Assert.Contains("marcó como leída", WebUtility.HtmlDecode(Abrir(ligas[0])));
                Assert.True(new CLS_Notificacion_BAL().GetEntityObject(id).Leido);
                Assert.Contains("se archivó correctamente", WebUtility.HtmlDecode(Abrir(ligas[1])));
                Assert.True(new CLS_Notificacion_BAL().GetEntityObject(id).Archivado);
                Assert.Contains("se descartó correctamente", WebUtility.HtmlDecode(Abrir(ligas[2])));
                Assert.True(new CLS_Notificacion_BAL().GetEntityObject(id).Descartado);

                // A non-numeric id must still answer with a page, since Abrir would throw on an
                // error status.
                Assert.Contains("Id de notificación no valido: uno", WebUtility.HtmlDecode(Abrir(baseLigas + "ArchiveNotification/uno")));
            }
            TellMeCore.BusinessLayer.Notification.CLS_Email.URLws = string.Empty;
        }
    }
}
