using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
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
        public static int Install(SmtpListener Smtp, string Procedure, string Campo, CLS_AlertaDETInfo.Operadores Operador, string Valor)
        {
            new ChkTellMe().ExecuteAssemblyBookStructure();
            SqlHelper.ExecuteNonQuery(string.Format("UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = '127.0.0.1', SMTP_PORT = {0}, SMTP_LOGIN = 'tellme@local.test', SMTP_SSL = 0", Smtp.Port), GLOBAL.CONFIG.EstuderConnectionString);
            SqlHelper.ExecuteNonQuery("UPDATE dbTABPASS SET EMAIL = 'admin@local.test' WHERE LOGIN = 'ADMIN'", GLOBAL.CONFIG.PassConnectionString);
            SqlHelper.ExecuteNonQuery(Procedure, GLOBAL.CONFIG.SystemConnectionString);
            int idVariable = new CLS_Variable_BAL().Save(new CLS_VariableInfo
            {
                Name = "Ventas", Description = "Ventas del dia", Clave = "VTA", StoreProcedure = "SP_Ventas",
                Frecuency = CLS_VariableInfo.Frecuencia.CadaHora, RelatedBook = ""
            });
            new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
            {
                Name = "Ventas altas", Description = "Ventas por encima de la meta", User = "ADMIN", IdVariable = idVariable,
                Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Active = true,
                Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = Campo, Operador = Operador, Valor = Valor } }
            });
            new CLS_UserPreferences_BAL().Save(new CLS_UserPreferencesInfo
            {
                Usuario = "ADMIN", TelfNumber = "5512345678", SecondNumber = "", Ordenamiento = "", Favoritos = "",
                Alarmas = new List<CLS_UserPreferencesDETInfo>
                {
                    new CLS_UserPreferencesDETInfo
                    {
                        Prioridad = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Email = true, Movil = true,
                        ResendIntervalCall = 5, ResendIntervalEmail = 5, ResendIntervalMovil = 5, ResendIntervalSMS = 5, ResendIntervalWhatsapp = 5
                    }
                }
            });
            return idVariable;
        }

        [Fact]
        public void VariableVencida_NotificaAlUsuarioPorCorreoYPush()
        {
            using (var smtp = new SmtpListener())
            using (var push = new HttpRecorder())
            using (new TestDatabase("OneSignalUrl", push.Url + "api/v1/notifications", "OneSignalAppId", "app", "OneSignalApiKey", "key", "InternetCheckUrl", push.Url))
            {
                int idVariable = Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto, 'Norte' AS Zona", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5");
                CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, DateTime.Now.AddMinutes(-1));

                var monitor = new CLS_MonitorProcess_BAL(false, false);
                monitor.LoadConnections(GLOBAL.CONFIG.ConfigPath.Replace("Lorvavex.xml", ""));
                monitor.InitObjects();
                monitor.RunUpdateVariables();

                for (int i = 0; i < 50 && smtp.Messages.Count == 0; i++) Thread.Sleep(100);
                string mail = Assert.Single(smtp.Messages);
                Assert.Contains("admin@local.test", mail);
                Assert.Contains(push.Requests, r => r.Contains("/api/v1/notifications") && r.Contains("ADMIN"));
                Assert.True(CLS_XMLConfigVariables.LoadXmlVariables().Single(x => x.Item1 == idVariable).Item2 > DateTime.Now);
            }
        }
    }
}
