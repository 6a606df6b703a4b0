/*
 * Exercises three paths of the TellMe monitor against a fresh TestDatabase and a local
 * SmtpListener. Install puts in one variable, a rule Monto > 5 and an ADMIN user who wants e-mail.
 * Readings then reach the log in one of three ways: copied as the SQL trigger would write them,
 * produced by a real trigger on the Ventas book, or sent as a request table. RunUpdateTriggers or
 * ProcessNotificationByRequest turns each reading into a notification and a mail when the rule
 * holds. A separate test checks that CleanLogs moves old readings and notifications to the backup
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Common;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// Variables fed by a database trigger, variables processed on request (the web service's call) and the purge of the logs.
    /// </summary>
    public class TriggerTests
    {
        /// <summary>
        /// A TellMe installed by CHK with one user (e-mail), one variable of the given frequency with the fields Folio and
        /// Monto, and one rule on it (Monto > 5).
        /// </summary>
        private static CLS_VariableInfo Install(SmtpListener Smtp, CLS_VariableInfo.Frecuencia Frecuencia)
        {
            // The TellMe tables must exist before the SMTP settings, the variable, the rule and
            // the preferences are written into them.
            new ChkTellMe().ExecuteAssemblyBookStructure();
            // Points outgoing mail at the local listener's port with no SSL, so every notification
            // mail lands in Smtp.Messages.
            SqlHelper.ExecuteNonQuery("UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = '127.0.0.1', SMTP_PORT = @Port, SMTP_LOGIN = 'tellme@local.test', SMTP_SSL = 0", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Port", Smtp.Port } });
            // ADMIN's address is what the mail checks in Correo look for.
            SqlHelper.ExecuteNonQuery("UPDATE dbTABPASS SET EMAIL = 'admin@local.test' WHERE LOGIN = 'ADMIN'", GLOBAL.CONFIG.PassConnectionString);
            // Only an immediate variable gets EventoInsert, which is the event its trigger listens
            // for. The other frequencies are fed by request or schedule.
            var variable = new CLS_VariableInfo
            {
                Name = "Pedidos", Description = "Pedidos nuevos", Clave = "PED", StoreProcedure = "", Frecuency = Frecuencia, RelatedBook = "",
                EventoInsert = Frecuencia == CLS_VariableInfo.Frecuencia.Inmediata,
                Campos = new List<CLS_VariableDETInfo>
                {
                    new CLS_VariableDETInfo { Posicion = 1, Nombre = "Folio", Tipo = "NUMERO" },
                    new CLS_VariableDETInfo { Posicion = 2, Nombre = "Monto", Tipo = "NUMERO" }
                }
            };
            // The saved Id is written back so the rule and the trigger refer to the stored
            // variable.
            variable.Id = new CLS_Variable_BAL().Save(variable);
            new CLS_Alerta_BAL().Save(new CLS_AlertaInfo
            {
                Name = "Pedido grande", Description = "Pedido por encima de 5", User = "ADMIN", IdVariable = variable.Id,
                Status = CLS_AlertaInfo.Estatus.Rojo, Nivel = CLS_AlertaInfo.Niveles.Alto, Active = true,
                Condiciones = new List<CLS_AlertaDETInfo> { new CLS_AlertaDETInfo { Orden = 1, Campo = "Monto", Operador = CLS_AlertaDETInfo.Operadores.MayorQue, Valor = "5" } }
            });
            // ADMIN is notified by e-mail only, so the listener is the sole place a notification
            // can be seen.
            new CLS_UserPreferences_BAL().Save(new CLS_UserPreferencesInfo
            {
                Usuario = "ADMIN", TelfNumber = "5512345678", SecondNumber = "", Ordenamiento = "", Favoritos = "",
                Alarmas = new List<CLS_UserPreferencesDETInfo> { MonitorTests.Preferencia(Email: true, Movil: false, SMS: false) }
            });
            return variable;
        }

        /// <summary>The book "Ventas" (header fields Folio and Monto) that the trigger variables watch.</summary>
        private static void CrearLibroVentas()
        {
            var campos = new CLS_Template_Field_Collection();
            foreach (string campo in new[] { "Folio", "Monto" })
                campos.Add(new CLS_Template_Fields { SectionType = 'E', FieldType = "NUMERO", FieldName = campo, Description = campo, Length = 20 });
            // Creates the Ventas book with Folio and Monto as header fields. Its header table is
            // the table the triggers in these tests are placed on.
            CLS_BookTables.VerifyBook(new CLS_BookStructure("Ventas", new CLS_BookInfo { Name = "Ventas", Status = CLS_BookInfo.eStatus.Activo }, "Book",
                new CLS_Template { Fields = campos }), GLOBAL.CONFIG.SystemConnectionString);
        }

        /// <summary>A log entry's parameters as "Nombre=Valor", sorted by name.</summary>
        private static string Valores(CLS_BitacoraInfo Lectura)
        {
            // Sorting by name makes the text independent of the order of the detail rows. For
            // example, a reading gives "Folio=101 Monto=9".
            return string.Join(" ", Lectura.Parametros.OrderBy(p => p.Nombre).Select(p => p.Nombre + "=" + p.Valor));
        }

        /// <summary>
        /// The monitor as its callers build it: no configuration in the constructor, then LoadConnections and InitObjects.
        /// </summary>
        private static CLS_MonitorProcess_BAL Monitor()
        {
            // The constructor is given no configuration, so the connections must be loaded from
            // the configuration file's folder before InitObjects.
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        private static string Tabla(string Book, bool Detalle = false)
        {
            // Book names map to physical tables through CLS_MAESTRA: the header table by default,
            // the detail table when Detalle is set.
            var maestra = new CLS_MAESTRA() { ConnectionString = GLOBAL.CONFIG.SystemConnectionString };
            return Detalle ? maestra.GetDetailTableName(Book) : maestra.GetHeaderTableName(Book);
        }

        private static long Contar(string Sql)
        {
            return Convert.ToInt64(SqlHelper.ExecuteScalar(Sql, GLOBAL.CONFIG.SystemConnectionString));
        }

        private static string Correo(SmtpListener Smtp)
        {
            // Polls for up to 5 seconds (50 × 100 ms) for a mail to arrive, then requires exactly
            // one.
            for (int i = 0; i < 50 && Smtp.Messages.Count == 0; i++) Thread.Sleep(100);
            return Assert.Single(Smtp.Messages);
        }

        /// <summary>
        /// What the variable's trigger (Resources/TellMeTrigger.sql) writes for one inserted row: a log with the next folio,
        /// the date and the row count, one detail row per field of the variable, and the folio in TMLogsTrigger.
        /// </summary>
        private static int RegistrarComoTrigger(int IdVariable, params (string Nombre, string Valor)[] Valores)
        {
            string bitacora = Tabla("TMBitacora"), detalle = Tabla("TMBitacora", true);
            // The next folio is the largest absolute NUM_DOC plus one. An empty log gives 1, and
            // existing folios 3 and -5 give 6.
            int folio = (int)Contar(string.Format("SELECT ISNULL(MAX(ABS(NUM_DOC)), 0) + 1 FROM {0}", bitacora));
            // Value 1 is the row count of this single inserted row.
            SqlHelper.ExecuteNonQuery(string.Format("INSERT INTO {0}(NUM_DOC,FHA_ALTA,IdVariable,DateUpdate,Value) VALUES (@Folio,GETDATE(),@IdVariable,GETDATE(),1)", bitacora),
                GLOBAL.CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@Folio", folio }, { "@IdVariable", IdVariable } });
            foreach (var valor in Valores)
                SqlHelper.ExecuteNonQuery(string.Format("INSERT INTO {0}(NUM_DOC,Nombre,Valor) VALUES (@Folio,@Nombre,@Valor)", detalle),
                    GLOBAL.CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@Folio", folio }, { "@Nombre", valor.Nombre }, { "@Valor", valor.Valor } });
            // The TMLogsTrigger row marks the reading as pending. RunUpdateTriggers is expected to
            // consume it.
            SqlHelper.ExecuteNonQuery("INSERT INTO TMLogsTrigger (idBitacora) VALUES (@Folio)", GLOBAL.CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@Folio", folio } });
            return folio;
        }

        #region Trigger variables

        [Fact]
        public void Trigger_LasLecturasQueDejaSeNotificanYSaleDeTMLogsTrigger()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.Inmediata);
                // Monto 9 exceeds the rule's 5, so this reading should notify.
                int folio = RegistrarComoTrigger(variable.Id, ("Folio", "101"), ("Monto", "9"));

                // Processes every pending folio in TMLogsTrigger.
                Monitor().RunUpdateTriggers();

                Assert.Contains("admin@local.test", Correo(smtp));
                CLS_NotificacionInfo notificacion = Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());
                // The notification points at the reading written above.
                Assert.Equal(folio, notificacion.IdBitacora);
                // A processed folio leaves TMLogsTrigger.
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM TMLogsTrigger"));
                // Processing stamps the reading with its day of update.
                Assert.False(string.IsNullOrEmpty(new CLS_Bitacora_BAL().GetEntityObject(folio).DayUpdate));
            }
        }

        [Fact]
        public void Trigger_UnaLecturaDeUnaVariableQueNoExisteNoNotificaPeroSaleDeTMLogsTrigger()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.Inmediata);
                // Uses an id past the one variable Install saved, so the reading belongs to no
                // variable.
                RegistrarComoTrigger(variable.Id + 1, ("Folio", "102"), ("Monto", "9"));

                Monitor().RunUpdateTriggers();

                // With no notifications, GetEntityObjects is expected to return null rather than
                // an empty list.
                Assert.Null(new CLS_Notificacion_BAL().GetEntityObjects());
                // The orphan folio is still removed from TMLogsTrigger, so it cannot be retried
                // for ever.
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM TMLogsTrigger"));
                Assert.Empty(smtp.Messages);
            }
        }

        [Fact]
        public void Trigger_CadaAltaEnElBookSeRegistraYNotificaHastaQueSeQuitaElTrigger()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.Inmediata);
                CrearLibroVentas();
                var variableBAL = new CLS_Variable_BAL();
                // Creates the INSERT trigger on Ventas for this variable. Its name, TGR_Pedidos,
                // comes from the variable's name.
                variableBAL.SaveTrigger(variable, "CREATE", "Ventas", "INSERT");
                Action<int, int> alta = (folio, monto) => SqlHelper.ExecuteNonQuery(string.Format("INSERT INTO Ventas (NUM_DOC, FHA_ALTA, Folio, Monto) VALUES ({0}, GETDATE(), {0}, {1})", folio, monto),
                    GLOBAL.CONFIG.SystemConnectionString);
                // The first row is inserted with plain SQL; folio doubles as NUM_DOC.
                alta(101, 9);
                // The second row goes through the book API, so both ways of inserting must fire
                // the trigger.
                Functions.InsertinBook("Ventas", new List<CLS_FieldValues> { new CLS_FieldValues("Folio", "102", ModEnums.FieldType.Numerico),
                    new CLS_FieldValues("Monto", "2", ModEnums.FieldType.Numerico) }, null, GLOBAL.CONFIG.SystemConnectionString);

                Monitor().RunUpdateTriggers();

                Assert.True(variableBAL.CheckIfATriggerExist("TGR_Pedidos"));
                List<CLS_BitacoraInfo> lecturas = new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(variable.Id);
                // Readings are expected newest first: 102 (Monto 2) before 101 (Monto 9).
                Assert.Equal(new[] { "Folio=102 Monto=2", "Folio=101 Monto=9" },
                    lecturas.Select(Valores));
                // Only the 101 reading, lecturas[1], passes Monto > 5, so it alone is notified.
                Assert.Equal(lecturas[1].Id, Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects()).IdBitacora);
                Assert.Contains("admin@local.test", Correo(smtp));
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM TMLogsTrigger"));

                // After the trigger is dropped, a new row must leave no reading and nothing
                // pending.
                variableBAL.DeleteTrigger("TGR_Pedidos");
                alta(103, 9);

                Assert.False(variableBAL.CheckIfATriggerExist("TGR_Pedidos"));
                // Still only the two readings from before the trigger was removed.
                Assert.Equal(2, new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(variable.Id).Count);
                Assert.Equal(0, Contar("SELECT COUNT(*) FROM TMLogsTrigger"));
            }
        }

        [Fact]
        public void Trigger_DeAltasCambiosYBajasRegistraEnCadaEventoLosDatosDelRegistro()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.Inmediata);
                CrearLibroVentas();
                // The event flags are set before SaveTrigger, so the created trigger covers all
                // three events.
                variable.EventoInsert = variable.EventoUpdate = variable.EventoDelete = true;
                new CLS_Variable_BAL().SaveTrigger(variable, "CREATE", "Ventas", "INSERT, UPDATE, DELETE");

                foreach (string sql in new[] { "INSERT INTO Ventas (NUM_DOC, FHA_ALTA, Folio, Monto) VALUES (101, GETDATE(), 101, 9)",
                    "UPDATE Ventas SET Monto = 4 WHERE Folio = 101", "DELETE FROM Ventas WHERE Folio = 101" })
                    SqlHelper.ExecuteNonQuery(sql, GLOBAL.CONFIG.SystemConnectionString);

                List<CLS_BitacoraInfo> lecturas = new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(variable.Id);
                // The insert records Monto 9 and the update records the new value 4. The delete
                // records the deleted row, still at 4. Ordering by Id gives the event order.
                Assert.Equal(new[] { "Folio=101 Monto=9", "Folio=101 Monto=4", "Folio=101 Monto=4" },
                    lecturas.OrderBy(l => l.Id).Select(Valores));
            }
        }

        #endregion

        #region Notification on request

        /// <summary>
        /// The table the web service builds from the request (CLS_Notificacion_DAL.ProcessNotificationByRequest): the
        /// request's XML read into a DataSet, every column text.
        /// </summary>
        private static DataTable TablaDeSolicitud(string Xml)
        {
            var ds = new DataSet();
            // DTDs are prohibited and no resolver is set, so the XML cannot pull in outside
            // content.
            ds.ReadXml(XmlReader.Create(new StringReader(Xml), new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
            // The first element table, or null when the XML holds no rows.
            return ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        [Fact]
        public void PorSolicitud_LaTablaRecibidaSeRegistraYSeNotifica()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.PorSolicitud);
                // Two rows for the same variable. Only folio 201 (Monto 8) passes Monto > 5, so
                // two readings but one notification are expected.
                DataTable datos = TablaDeSolicitud(string.Format(
                    "<NewDataSet><Datos><IdVariable>{0}</IdVariable><Folio>201</Folio><Monto>8</Monto></Datos>" +
                    "<Datos><IdVariable>{0}</IdVariable><Folio>202</Folio><Monto>2</Monto></Datos></NewDataSet>", variable.Id));

                bool ok = Monitor().ProcessNotificationByRequest(datos, out string mensaje, false);

                Assert.True(ok, mensaje);
                // The message carries one result line per variable id.
                Assert.Contains(string.Format("-Variable [{0}] Resultado: Variable actualizada correctamente", variable.Id), mensaje);
                Assert.Equal(2, new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(variable.Id).Count);
                CLS_NotificacionInfo notificacion = Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());
                Assert.True(notificacion.EmailNotification);
                Assert.Contains("admin@local.test", Correo(smtp));
            }
        }

        [Fact]
        public void PorSolicitud_UnaTablaSinIdDeVariableNumericoRegresaFalsoYElError()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                Install(smtp, CLS_VariableInfo.Frecuencia.PorSolicitud);
                // A non-numeric IdVariable makes the call return false with an error message, and
                // nothing is logged.
                DataTable datos = TablaDeSolicitud("<NewDataSet><Datos><IdVariable>Pedidos</IdVariable><Monto>8</Monto></Datos></NewDataSet>");

                bool ok = Monitor().ProcessNotificationByRequest(datos, out string mensaje, false);

                Assert.False(ok);
                Assert.False(string.IsNullOrEmpty(mensaje));
                // A null result means no reading was saved for variable 1.
                Assert.Null(new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(1));
            }
        }

        [Fact]
        public void PorSolicitud_UnaVariableQueNoEsPorSolicitudSoloDejaSuErrorEnElMensaje()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                // An hourly variable sent by request is refused for that variable only. The call
                // still returns true, and the refusal appears in the message.
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.CadaHora);
                DataTable datos = TablaDeSolicitud(string.Format("<NewDataSet><Datos><IdVariable>{0}</IdVariable><Monto>8</Monto></Datos></NewDataSet>", variable.Id));

                bool ok = Monitor().ProcessNotificationByRequest(datos, out string mensaje, false);

                Assert.True(ok);
                Assert.Contains("no está configurada para procesarse por solicitud", mensaje);
                Assert.Null(new CLS_Notificacion_BAL().GetEntityObjects());
            }
        }

        #endregion

        #region Clean logs

        [Fact]
        public void CleanLogs_PasaLoAntiguoALosRespaldosYConservaLoReciente()
        {
            using (var smtp = new SmtpListener())
            using (new TestDatabase())
            {
                CLS_VariableInfo variable = Install(smtp, CLS_VariableInfo.Frecuencia.PorSolicitud);
                var bitacoraBAL = new CLS_Bitacora_BAL();
                // Saves one reading with a chosen date. DayUpdate is the weekday name and
                // HourUpdate a 12-hour time, both taken from that date.
                Func<DateTime, string, int> lectura = (fecha, monto) => bitacoraBAL.Save(new CLS_BitacoraInfo
                {
                    IdVariable = variable.Id, DateUpdate = fecha, DayUpdate = fecha.ToString("dddd"), HourUpdate = fecha.ToString("hh:mm tt"),
                    Parametros = new List<CLS_BitacoraParametroInfo> { new CLS_BitacoraParametroInfo { Nombre = "Monto", Valor = monto } }
                });
                // Two readings dated 40 days back, one of them later notified, and one dated now.
                int antigua = lectura(DateTime.Now.AddDays(-40), "1");
                int antiguaNotificada = lectura(DateTime.Now.AddDays(-40), "9");
                int reciente = lectura(DateTime.Now, "8");
                var notificacionBAL = new CLS_Notificacion_BAL();
                // One notification for the old notified reading and one for the recent reading.
                int notificacionAntigua = notificacionBAL.Save(new CLS_NotificacionInfo { IdAlerta = 1, IdBitacora = antiguaNotificada, Titulo = "Antigua" });
                int notificacionReciente = notificacionBAL.Save(new CLS_NotificacionInfo { IdAlerta = 1, IdBitacora = reciente, Titulo = "Reciente" });
                // Only the old notification is moved 40 days back, so notifications are split by
                // their own date.
                SqlHelper.ExecuteNonQuery(string.Format("UPDATE {0} SET FHA_ALTA = DATEADD(DAY, -40, GETDATE()) WHERE NUM_DOC = @Id", Tabla("TMNotificaciones")),
                    GLOBAL.CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@Id", notificacionAntigua } });

                // Moves old readings and notifications, with their details, into the backup
                // tables.
                new CLS_ConfiguracionBAL().CleanLogs();

                string bitacora = Tabla("TMBitacora"), respaldo = Tabla("TMBitacora_Backup");
                // The recent reading stays, and both 40-day-old readings move to the backup.
                Assert.Equal(new long[] { reciente }, Ids(bitacora));
                Assert.Equal(new long[] { antigua, antiguaNotificada }, Ids(respaldo));
                // One detail row is left, the recent reading's Monto. Two Monto detail rows follow
                // the old readings into the backup.
                Assert.Equal(1, Contar(string.Format("SELECT COUNT(*) FROM {0}", Tabla("TMBitacora", true))));
                Assert.Equal(2, Contar(string.Format("SELECT COUNT(*) FROM {0} WHERE Nombre = 'Monto'", Tabla("TMBitacora_Backup", true))));
                // Notifications are split the same way as the readings.
                Assert.Equal(new long[] { notificacionReciente }, Ids(Tabla("TMNotificaciones")));
                Assert.Equal(new long[] { notificacionAntigua }, Ids(Tabla("TMNotificaciones_Backup")));
            }
        }

        private static long[] Ids(string Tabla)
        {
            // NUM_DOC values in ascending order, so the comparisons above do not depend on the
            // table's row order.
            DataTable dt = SqlHelper.ExecuteDatatable(string.Format("SELECT NUM_DOC FROM {0} ORDER BY NUM_DOC", Tabla), GLOBAL.CONFIG.SystemConnectionString);
            return dt.AsEnumerable().Select(r => Convert.ToInt64(r[0])).ToArray();
        }

        #endregion
    }
}
