/*
 * Runs option "1" of CLS_Execute with a space-separated argument string and checks the OK and
 * Description of the Response it returns. The arguments start with ADMIN and a user name, followed
 * by a command: TMH with a variable id updates that variable, and TMJ reports whether the
 * configured web service answers.
 */
using System.IO;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    public class ExecuteTests
    {
        private static CLS_ServerZeroClient.Response Execute(string Arguments)
        {
            // The config file's folder is passed in, and the result is cast to Response, so any
            // other return type throws InvalidCastException.
            return (CLS_ServerZeroClient.Response)new CLS_Execute().ExecuteOption("1", Arguments, Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
        }

        [Fact]
        public void TMH_ActualizaLaVariableYRechazaUnUsuarioQueNoExiste()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                int idVariable = MonitorTests.Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    MonitorTests.Preferencia(Email: false, Movil: false, SMS: false));

                CLS_ServerZeroClient.Response response = Execute("ADMIN admin TMH " + idVariable);

                // One log entry and one notification show that TMH processed the variable and
                // fired the rule once, as Monto 7 is greater than 5.
                Assert.True(response.OK, response.Description);
                Assert.Single(new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(idVariable));
                Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());

                // Same command with a user who does not exist in the installation; it fails with
                // the message checked.
                response = Execute("ADMIN otra TMH " + idVariable);
                Assert.False(response.OK);
                Assert.Contains("El usuario especificado no existe", response.Description);
            }
        }

        [Fact]
        public void TMJ_IndicaSiElWebServiceDeTellMeResponde()
        {
            using (var ws = new HttpRecorder())
            using (new TestDatabase())
            {
                new ChkTellMe().ExecuteAssemblyBookStructure();
                var configuracion = new CLS_ConfiguracionBAL();
                CLS_ConfiguracionInfo info = configuracion.GetDefaultEntityObject();
                // Points the web service URL at the recorder, which answers 200 on any path.
                info.URLws = ws.Url + "ReportsService.asmx";
                configuracion.Save(info);

                Assert.True(Execute("ADMIN admin TMJ").OK);

                // Disposing closes the recorder's listener, so the second TMJ cannot connect and
                // reports the failure.
                ws.Dispose();
                CLS_ServerZeroClient.Response response = Execute("ADMIN admin TMJ");
                Assert.False(response.OK);
                Assert.Contains("No se logro establecer conexión con el Web Service.", response.Description);
            }
        }
    }
}
