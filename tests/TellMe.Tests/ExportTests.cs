/*
 * Tests CLS_Exports, which writes reports, dashboards and stored files into a folder, and the
 * monitor path that attaches those exports to notification e-mails. Instalar installs a variable
 * whose procedure returns Monto 7 and Zona Norte, with an e-mail rule. AsignarPlantilla saves a
 * template with attachment rows and links it to the single rule; after the monitor sends one mail,
 * Adjuntos pulls out its base64 attachments and Texto reads them as PDF page content. Reporte
 * registers a query report echoing @Zona, optionally with a layout file whose extension decides
 * how its PDF is built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using iTextSharp.text.pdf;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using TellMeCore.BusinessLayer;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// Reports, dashboards and stored files exported to PDF (CLS_Exports) and attached to the e-mails of a rule's
    /// notification template; the default variables of the AuditaNet module.
    /// </summary>
    public class ExportTests
    {
        private const string Ventas = "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto, 'Norte' AS Zona";

        /// <summary>
        /// The template attaches the built-in history report with Variable set to the variable id;
        /// the mail carries it as a PDF named from the title, with the space turned into an
        /// underscore.
        /// </summary>
        [Fact]
        public void ReglaConPlantilla_ElCorreoLlevaElReporteEnPdf()
        {
            using (var smtp = new SmtpListener())
            using (var http = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", http.Url))
            {
                int idVariable = Instalar(smtp);
                int idReporte = new CLS_ReportBAL().GetReport("TellMe_HistoricoVariables").Id;
                AsignarPlantilla(idVariable, Adjunto(CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte, idReporte, "Historial ventas", "Variable", idVariable.ToString()));
                // A next-update date in the past makes RunUpdateVariables process the variable on
                // this run.
                CLS_XMLConfigVariables.UpdateNextUpdateOnXML(idVariable, DateTime.Now.AddMinutes(-1));

                Monitor().RunUpdateVariables();

                var adjunto = Assert.Single(Adjuntos(Correo(smtp)));
                Assert.Equal("Historial_ventas.pdf", adjunto.Key);
                // The PDF content shows the answer as (@Variable = id), e.g. (@Variable = 3).
                Assert.Contains("(@Variable = " + idVariable + ")", Texto(adjunto.Value));
            }
        }

        [Fact]
        public void Adjuntos_SoloLosDeCorreo_ConValoresDeLaBitacora_YUnoQueFallaNoDetieneElEnvio()
        {
            using (var smtp = new SmtpListener())
            using (var http = new HttpRecorder())
            using (new TestDatabase("InternetCheckUrl", http.Url))
            {
                int idVariable = Instalar(smtp);
                int idReporte = Reporte("Ventas por zona", "ventas.repx");
                var soloMovil = Adjunto(CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte, idReporte, "Solo movil", "Zona", "Sur");
                // With EnvioEmail off, this attachment must not appear among the e-mail's
                // attachments.
                soloMovil.EnvioEmail = false;
                AsignarPlantilla(idVariable,
                    Adjunto(CLS_NotificacionTemplateDETInfo.TipoRecurso.Documento, 999, "No existe", "", ""),
                    Adjunto(CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte, idReporte, "Ventas zona", "Zona", "@Zona"),
                    soloMovil);

                Monitor().ProcessVariable(idVariable, true);

                var adjunto = Assert.Single(Adjuntos(Correo(smtp)));
                Assert.Equal("Ventas_zona.pdf", adjunto.Key);
                // (Norte | 7) is the report's row, with @Zona answered as Norte beside Monto 7.
                Assert.Contains("(Norte | 7)", Texto(adjunto.Value));
            }
        }

        /// <summary>
        /// Reports with no layout, a .repx layout and a .rpt layout each give a different PDF. The
        /// given name gets .pdf appended when it lacks one, Dx.PDF is kept as given, and an empty
        /// name yields a file starting with Reporte_.
        /// </summary>
        [Fact]
        public void ExportReportToPdf_ElDisenoDelReporteEligeElMotor()
        {
            using (new TestDatabase())
            {
                string carpeta = Carpeta();
                // The one answer, Zona = Norte, is shared by all three exports.
                var respuestas = new Hashtable { { "Zona", "Norte" } };

                string tabla = CLS_Exports.ExportReportToPdf(Reporte("Sin diseno", null), respuestas, "Tabla", carpeta);
                string dx = CLS_Exports.ExportReportToPdf(Reporte("Con repx", "ventas.repx"), respuestas, "Dx.PDF", carpeta);
                string crystal = CLS_Exports.ExportReportToPdf(Reporte("Con rpt", "ventas.rpt"), respuestas, "", carpeta);

                Assert.Equal(Path.Combine(carpeta, "Tabla.pdf"), tabla);
                // The table PDF's raw bytes contain iTextSharp, and its page content shows the
                // file name and the answer.
                Assert.Contains("iTextSharp", File.ReadAllText(tabla));
                Assert.Contains("(Tabla.pdf)", Texto(File.ReadAllBytes(tabla)));
                Assert.Contains("(Norte)", Texto(File.ReadAllBytes(tabla)));
                Assert.Equal(Path.Combine(carpeta, "Dx.PDF"), dx);
                Assert.Contains("(Norte | 7)", Texto(File.ReadAllBytes(dx)));
                Assert.StartsWith(Path.Combine(carpeta, "Reporte_"), crystal);
                Assert.Contains("(@Zona = Norte)", Texto(File.ReadAllBytes(crystal)));
            }
        }

        [Fact]
        public void ExportReportToPdf_IdCeroOReporteInexistente_Falla()
        {
            using (new TestDatabase())
            {
                // Id 0 fails with its own message; 42 matches no report in the fresh database and
                // fails with a different one.
                Assert.Equal("IdReporte debe ser mayor a 0", Assert.Throws<Exception>(() => CLS_Exports.ExportReportToPdf(0, null, "", Carpeta())).Message);
                Assert.Contains("No se ha encontrado el reporte", Assert.Throws<Exception>(() => CLS_Exports.ExportReportToPdf(42, null, "", Carpeta())).Message);
            }
        }

        [Fact]
        public void GetParameters_SeparaClaveYValor_YUnSegmentoSinIgualFalla()
        {
            // Segments are split on '|' and then on '=', and keys and values are trimmed, so '
            // Mes=03 ' gives Mes → 03; the empty segments from '||' are skipped, leaving two keys.
            // Null gives an empty table, and a segment without '=' throws with a message starting
            // getParameters:.
            Hashtable parametros = CLS_Exports.GetParameters("IdCliente=5| Mes=03 ||");

            Assert.Equal(2, parametros.Count);
            Assert.Equal("5", parametros["IdCliente"]);
            Assert.Equal("03", parametros["Mes"]);
            Assert.Empty(CLS_Exports.GetParameters(null));
            Assert.StartsWith("getParameters:", Assert.Throws<Exception>(() => CLS_Exports.GetParameters("IdCliente=5|Mes")).Message);
        }

        [Fact]
        public void ExportDocument_EscribeElArchivoGuardadoConSuNombre()
        {
            using (new TestDatabase())
            {
                new ChkTellMe().ExecuteAssemblyBookStructure();
                // ARCHIVO01 holds a full Windows path; the export keeps only its file name, with
                // spaces turned into underscores, and writes the stored bytes as the file's
                // content.
                SqlHelper.ExecuteNonQuery("INSERT INTO dbDBFILE01 (IDPADRE01, TIPO01, ARCHIVO01, FILE01) VALUES (0, 7, 'C:\\Docs\\Plan anual.txt', X'506C616E')",
                    GLOBAL.CONFIG.EstuderConnectionString);
                // The new row's id is taken as the highest ID in the table.
                int idArchivo = Convert.ToInt32(SqlHelper.ExecuteScalar("SELECT MAX(ID) FROM dbDBFILE01", GLOBAL.CONFIG.EstuderConnectionString));

                string ruta = CLS_Exports.ExportDocument(idArchivo, Carpeta());

                Assert.Equal("Plan_anual.txt", Path.GetFileName(ruta));
                Assert.Equal("Plan", File.ReadAllText(ruta));
            }
        }

        /// <summary>
        /// The dashboard has two items, a grid and a chart, so the PDF has one page per item. Its
        /// procedure parameter zona is filled from the answer keyed ZONA in upper case; a table
        /// keyed zona in lower case fails with a message containing [ZONA].
        /// </summary>
        [Fact]
        public void ExportDashboardToPDF_UnaPaginaPorElemento_YSinRespuestaFalla()
        {
            using (new TestDatabase())
            {
                new CLS_DashboardBAL().GetEntityObject(0); // the framework creates its dashboards' table on first use
                string xml = "<Dashboard><Title Text=\"Ventas\" /><DataSources><SqlDataSource Name=\"Datos\"><Query Type=\"StoredProcQuery\" Name=\"SP_Ventas\">"
                    + "<Parameter Name=\"zona\" Type=\"System.String\">x</Parameter></Query><ConnectionOptions CloseConnection=\"true\" /></SqlDataSource></DataSources>"
                    + "<Items><Grid ComponentName=\"gridDashboardItem1\" Name=\"Tabla\" /><Chart ComponentName=\"chartDashboardItem1\" Name=\"Grafica\" /></Items></Dashboard>";
                SqlHelper.ExecuteNonQuery("INSERT INTO dbCONF_DASHBOARD (XMLNAME, XMLCONTENT) VALUES ('ventas.xml', @Xml)", GLOBAL.CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@Xml", xml } });

                // Id 1 is the row just inserted into the newly created table.
                string ruta = CLS_Exports.ExportDashboardToPDF(1, new Hashtable { { "ZONA", "Norte" } }, "Tablero", Carpeta());

                var pdf = new PdfReader(ruta);
                Assert.Equal(2, pdf.NumberOfPages);
                // (  zona = Norte) is the parameter line as it appears in the page content.
                Assert.Contains("(  zona = Norte)", Texto(File.ReadAllBytes(ruta)));
                Assert.Contains("[ZONA]", Assert.Throws<Exception>(() => CLS_Exports.ExportDashboardToPDF(1, new Hashtable { { "zona", "Norte" } }, "Otro", Carpeta())).Message);
            }
        }

        /// <summary>
        /// Called twice; the second call must add nothing, so exactly three variables, their three
        /// procedures and three reports exist.
        /// </summary>
        [Fact]
        public void CreateVariablesDefaultAuditaNet_CreaVariablesProcedimientosYReportes_UnaSolaVez()
        {
            using (new TestDatabase())
            {
                new ChkTellMe().ExecuteAssemblyBookStructure();
                new CLS_NotificacionesModulos().CreateVariablesDefaultAuditaNet();
                new CLS_NotificacionesModulos().CreateVariablesDefaultAuditaNet();

                var procedimientos = new[] { "SP_DescargadosVsMetadatos_Notify", "SP_DiferenciaEmpresaVsSAT_Notify", "SP_PagosERPInexistentes_Notify" };
                // The procedure names are sorted, so the comparison does not depend on save order.
                Assert.Equal(procedimientos, new CLS_Variable_BAL().GetEntityObjects().Select(x => x.StoreProcedure).OrderBy(x => x));
                Assert.All(procedimientos, x => Assert.True(new CLS_Configuracion_DAL().ExistsProcedure(x)));
                // Assert.Equal with 3L requires the scalar to come back as a boxed long.
                Assert.Equal(3L, SqlHelper.ExecuteScalar("SELECT COUNT(*) FROM dbCONF_REPORTES WHERE NOMBRE IN ('Diferencia Empresa vs SAT', 'PagosERPInexistentes', 'DescargadosVsMetadatosCantidades')",
                    GLOBAL.CONFIG.SystemConnectionString));
            }
        }

        #region Ayudas

        private static int Instalar(SmtpListener Smtp)
        {
            // Unlike EscalationTests, the rule's preference has e-mail on, so processing the
            // variable sends the mail that carries the attachments.
            return MonitorTests.Install(Smtp, Ventas, "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5", MonitorTests.Preferencia(Email: true, Movil: false, SMS: false));
        }

        private static CLS_NotificacionTemplateDETInfo Adjunto(CLS_NotificacionTemplateDETInfo.TipoRecurso Tipo, int Id, string Titulo, string Parametro, string Valor)
        {
            // Each attachment starts with e-mail delivery on and one parameter/value pair; its
            // title becomes the attachment's file name.
            return new CLS_NotificacionTemplateDETInfo { RecursoTipo = Tipo, RecursoId = Id, TituloMovil = Titulo, EnvioEmail = true, Parametro1 = Parametro, Valor1 = Valor };
        }

        /// <summary>
        /// A notification template with these attachments, given to the installed rule.
        /// </summary>
        private static void AsignarPlantilla(int IdVariable, params CLS_NotificacionTemplateDETInfo[] Adjuntos)
        {
            // The template is saved first so its id can be set on the rule; Assert.Single requires
            // the install to have made exactly one rule.
            int idPlantilla = new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo { IdVariable = IdVariable, Adjuntos = Adjuntos.ToList() });
            CLS_AlertaInfo regla = Assert.Single(new CLS_Alerta_BAL().GetEntityObjects());
            regla.IdTemplate = idPlantilla;
            new CLS_Alerta_BAL().Save(regla);
        }

        /// <summary>
        /// A report registered with the framework: its query echoes the answer @Zona, with the layout file named (or none).
        /// </summary>
        private static int Reporte(string Nombre, string Diseno)
        {
            // A Query report whose SQL echoes the answer @Zona beside Monto 7, with one mandatory
            // text question.
            int id = new CLS_ReportBAL().Save(new CLS_ReportInfo { Name = Nombre, ReportType = CLS_ReportInfo.eReportType.Query, SQLStatement = "SELECT @Zona AS Zona, 7 AS Monto" },
                new List<CLS_ReportQuestionInfo> { new CLS_ReportQuestionInfo { FilterName = "@Zona", FilterPrompt = "Zona", FieldType = "TEXTO", CompareOperator = "=", Obligatorio = true } });
            // The layout file is attached to the report's row under dbCONF_REPORTES, holding a
            // minimal serializer element; a null name leaves the report without a layout.
            if (Diseno != null)
                new CLS_FileAttach().Save(new CLS_FileAttachInfo { ProgramSec = "dbCONF_REPORTES", IdSec = id, FileName = Diseno,
                    FileData = Encoding.UTF8.GetBytes("<XtraReportsLayoutSerializer Name=\"" + Nombre + "\" />") });
            return id;
        }

        private static CLS_MonitorProcess_BAL Monitor()
        {
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            return monitor;
        }

        private static string Carpeta()
        {
            // Exports go to an exports folder beside the config file; CreateDirectory does nothing
            // if the folder already exists.
            string carpeta = Path.Combine(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath), "exports");
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        private static string Correo(SmtpListener Smtp)
        {
            // Waits up to five seconds for the first mail, then Assert.Single fails if more than
            // one arrived.
            for (int i = 0; i < 50 && Smtp.Messages.Count == 0; i++) Thread.Sleep(100);
            return Assert.Single(Smtp.Messages);
        }

        /// <summary>
        /// The attachments of a MIME message: file name and bytes (base64 parts).
        /// </summary>
        private static Dictionary<string, byte[]> Adjuntos(string Mensaje)
        {
            var adjuntos = new Dictionary<string, byte[]>();
            // Carriage returns are dropped, so the blank lines that end MIME headers become empty
            // strings.
            string[] lineas = Mensaje.Replace("\r", "").Split('\n');
            for (int i = 0; i < lineas.Length; i++)
            {
                // A line containing attachment; filename= starts a part, and the name follows
                // those 21 characters.
                int nombre = lineas[i].IndexOf("attachment; filename=", StringComparison.OrdinalIgnoreCase);
                if (nombre < 0) continue;
                // Skips the rest of the part's header lines, up to the blank line.
                int j = i + 1;
                while (lineas[j].Length > 0) j++;
                var base64 = new StringBuilder();
                // Collects base64 lines until a blank line, a boundary line starting with --, or
                // the end of the message.
                for (j++; j < lineas.Length && lineas[j].Length > 0 && !lineas[j].StartsWith("--"); j++) base64.Append(lineas[j]);
                // e.g. attachment; filename="Ventas_zona.pdf" stores the decoded bytes under
                // Ventas_zona.pdf; a repeated name overwrites the earlier entry.
                adjuntos[lineas[i].Substring(nombre + 21).Trim('"')] = Convert.FromBase64String(base64.ToString());
            }
            return adjuntos;
        }

        /// <summary>
        /// The content streams of every page of a PDF, read as a PDF reader reads them.
        /// </summary>
        private static string Texto(byte[] Pdf)
        {
            // Each page's content stream is decoded as code page 1252, so text operators such as
            // (Norte | 7) can be matched as plain strings.
            var reader = new PdfReader(Pdf);
            var texto = new StringBuilder();
            for (int pagina = 1; pagina <= reader.NumberOfPages; pagina++)
                texto.AppendLine(Encoding.GetEncoding(1252).GetString(reader.GetPageContent(pagina)));
            return texto.ToString();
        }

        #endregion
    }
}
