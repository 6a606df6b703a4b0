/*
 * Produces PDF files for reports and registers some built-in report definitions.
 * ExportNotificationReportToPdf follows a notification to its log record (bitacora) and then to
 * its variable to find a report id. It turns the log's stored parameters into a name/value
 * Hashtable and hands them to ExportReportToPdf. That method picks one of three renderers: a
 * Crystal .rpt loaded by LoadRPT and pointed at the system database, a DevExpress layout filled
 * from the report's stored procedure, or a plain iTextSharp table built by createPDF. The
 * GetOrCreate methods look up a fixed report by name, overwrite its definition and filter
 * questions, save it when ActualizarPorChk is set, and return the report id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using static LORVAVEX.EVRERA.GLOBAL;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;
using System.IO;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DevExpress.XtraReports.UI;
using iTextSharp.text;
using System.Data.SqlClient;
using iTextSharp.text.pdf;
using TellMeCore.Properties; 


namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds no state. Every member builds its own business objects, and the export path reads
    /// CONFIG.SystemConnectionString on each call, so nothing carries over between calls.
    /// </summary>
    public class CLS_ReportsBAL
    {
        /// <summary>
        /// The notification's IdBitacora leads to a log record, whose IdVariable leads to a
        /// variable, whose IdResource is the report id. Returns the full path of the written PDF.
        /// FinalPath is the output folder and is also passed on for locating the report's layout
        /// file.
        /// </summary>
        public static string ExportNotificationReportToPdf(CLS_NotificacionInfo notificacionInfo, string FinalPath)
        {
            try
            {
                // A null notification skips this block and reaches the throw below, so callers see
                // "Se esperaba una entidad notificacion" with the method prefix added.
                if (notificacionInfo != null)
                {
                    var Bitacora = new CLS_Bitacora_BAL();
                    var bitacoraInfo = Bitacora.GetEntityObject(notificacionInfo.IdBitacora);
                    // A record with Id 0 is rejected the same way as a null one.
                    if (bitacoraInfo == null || bitacoraInfo.Id == 0)
                        throw new Exception("No se encontro el registro de bitacora asociado");

                    var Variable = new CLS_Variable_BAL();
                    var variableInfo = Variable.GetEntityObject(bitacoraInfo.IdVariable);
                    if (variableInfo == null || variableInfo.Id == 0)
                        throw new Exception("No se encontro la variable asociada");

                    // The check passes if either Resource or IdResource is non-zero. With Resource
                    // set but IdResource 0, the export still fails in ExportReportToPdf, because
                    // report ids must be greater than 0.
                    if ((int)variableInfo.Resource == 0 && variableInfo.IdResource == 0)
                        throw new Exception("No se tiene un reporte asociado.");


                    // Stays null when the log record has no parameters, and LoadRPT then sets no
                    // report parameters.
                    Hashtable Parametros = null;
                    if (bitacoraInfo.Parametros != null && bitacoraInfo.Parametros.Count > 0)
                    {
                        Parametros = new Hashtable();
                        foreach(CLS_BitacoraParametroInfo item in bitacoraInfo.Parametros)
                        {
                            // Hashtable.Add throws ArgumentException on a repeated key, so two log
                            // parameters with the same Nombre stop the export with that message.
                            Parametros.Add(item.Nombre, item.Valor);
                        }
                    }
                    // Only IdResource is passed on; Resource is used just in the check above.
                    return ExportReportToPdf(variableInfo.IdResource, Parametros, FinalPath);
                }
            throw new Exception("Se esperaba una entidad notificacion");
            }
            catch (Exception ex)
            {
                // Every failure, including those from ExportReportToPdf, comes out as a plain
                // Exception whose message starts with "ExportNotificationReport2Pdf: ". The
                // original exception type and stack are not kept as InnerException.
                throw new Exception(string.Format("ExportNotificationReport2Pdf: {0}", ex.Message));
            }
        }
        

        /// <summary>
        /// Renders report idReport to a new PDF in FinalPath and returns its path. The type checks
        /// run in order: Crystal first, then DevExpress; otherwise the stored procedure result is
        /// drawn as a simple table. After any branch the file must exist, or the call fails.
        /// </summary>
        private static string ExportReportToPdf(int idReport, Hashtable AnswersHT, string FinalPath)
        {
            try
            {
                // Zero and negative ids are rejected before any database lookup.
                if (idReport <= 0)
                {
                    throw new Exception("IdReporte debe ser mayor a 0");
                }

                //1. Get the report type and .rpt if it is a crystal report
                var reportBAL = new CLS_ReportBAL
                {
                    ConnectionString = CONFIG.SystemConnectionString
                };
                // reportBAL holds the system connection string set just above. GetReport,
                // IsCrystalReport, IsDxReport and the file-path helpers all run on this same
                // instance.
                var reportInfo = reportBAL.GetReport(idReport);
                if (reportInfo == null)
                {
                    throw new Exception("[ERROR]: No se ha encontrado el reporte.");
                }

                //2. Get the query result
                var pdfFileName = string.Format("Reporte_{0}.pdf", DateTime.Now.ToString("yyMMddhhmmss"));
                // The name is "Reporte_" plus twelve digits: two-digit year, month, day, hour on
                // the 12-hour clock, minutes and seconds. FileMode.Create in createPDF overwrites
                // any file that already has that name.
                var FinalFilePath = Path.Combine(FinalPath, pdfFileName);

                if (reportBAL.IsCrystalReport(idReport))
                {{
                        // The .rpt is found from FinalPath and the report's own Id. An empty
                        // result stops the export before Crystal is used.
                        var RPTFilePath = reportBAL.GetRPTFilePath(FinalPath, reportInfo.Id);
                        if (string.IsNullOrEmpty(RPTFilePath))
                        {
                            throw new Exception("[ERROR]: No se ha encontrado el RPT del reporte.");
                        }

                        //3. Export the Crystal report to PDF
                        var crystalReport = LoadRPT(RPTFilePath, AnswersHT, CONFIG.SystemConnectionString);
                        // The try/finally closes and disposes the loaded ReportDocument even when
                        // ExportToDisk throws.
                        try
                        {
                            crystalReport.ExportToDisk(ExportFormatType.PortableDocFormat, FinalFilePath);
                        }
                        finally
                        {
                            // LoadRPT returns null for a path made only of whitespace, so this
                            // null check keeps the finally block from adding an error of its own.
                            if (crystalReport != null)
                            {
                                crystalReport.Close();
                                crystalReport.Dispose();
                            }
                        }
                    }
                }
                else if (reportBAL.IsDxReport(idReport))
                {
                    //3.1 Export the Dx report PDF
                    string dxFilePath = reportBAL.GetPublishedDxReportFilePath(reportInfo.Id, FinalPath);
                    // DevExpress path: the layout comes from the published file and the data from
                    // the report's stored procedure, called with the same parameter table.
                    // ExportToPdf writes straight to FinalFilePath.
                    var dxReport = new XtraReport();
                    dxReport.LoadLayout(dxFilePath);
                    DataTable reportData = SqlHelper.GetTableFromStoredProcedure(reportInfo.StoredProcedure, AnswersHT, CONFIG.SystemConnectionString);
                    dxReport.DataSource = reportData;
                    dxReport.ExportToPdf(FinalFilePath);

                }
                else
                {
                    //3.2 Export from the QueryResult 
                    DataTable reportData = SqlHelper.GetTableFromStoredProcedure(reportInfo.StoredProcedure, AnswersHT, CONFIG.SystemConnectionString);
                    // Fallback for reports that are neither Crystal nor DevExpress: createPDF
                    // draws the stored procedure result, using the report description as the
                    // title.
                    createPDF(reportData, reportInfo.Description, FinalFilePath);
                }
                // This one check covers every branch, because each renderer writes to disk itself
                // and none returns a status.
                if (!File.Exists(FinalFilePath)) throw new Exception("No se genero el documento");
                return FinalFilePath;
            }
            catch (Exception ex)
            {

                // Only the message text is rethrown, so the caller's wrapper adds its prefix to
                // the inner message. For example, a Crystal load error reads
                // "ExportNotificationReport2Pdf: LoadRPT: ...".
                throw new Exception(string.Format("{0}", ex.Message));
            }

        }

        /// <summary>
        /// Loads a Crystal .rpt and points every table, in the main report and in each subreport,
        /// at the server and database taken from p_connectionString, then applies the parameters.
        /// Returns the open ReportDocument, which the caller closes and disposes. Returns null when
        /// FilePath is null or blank.
        /// </summary>
        private static ReportDocument LoadRPT(string FilePath, Hashtable ReportParameters, string p_connectionString)
        {
            try
            {
                if (FilePath != null && FilePath.Trim() != "")
                {
                    var report = new ReportDocument();
                    // OpenReportByTempCopy makes Crystal work on a temporary copy instead of
                    // opening the .rpt file itself.
                    report.Load(FilePath, OpenReportMethod.OpenReportByTempCopy);
                    var connInfo = new ConnectionInfo();
                    string sServer = "";
                    string sDatabase = "";
                    string sUser = "";
                    string sPassword = "";
                    bool bIS = false;
                    // A null connection string throws here and is reported as "LoadRPT: ...". An
                    // empty one leaves all four values empty.
                    if (p_connectionString.ToString().Trim() != "")
                    {
                        // Segments are read by position, not by key: the first is taken as server,
                        // the second as user, the third as password and the fourth as database,
                        // and any later segments are ignored. For "Data Source=S1;User
                        // ID=u;Password=p;Initial Catalog=D" this gives S1, u, p and D.
                        var aCad = p_connectionString.Split(';');
                        for (int i = 0; i <= (aCad.Length - 1); i++)
                        {
                            string cad = aCad[i].ToString().Trim();
                            switch (i)
                            {
                                case 0:
                                    // Keeps the text after the first "=". With no "=", IndexOf
                                    // gives -1, so the whole segment is kept.
                                    cad = cad.Substring(cad.IndexOf("=") + 1);
                                    sServer = cad.ToString().Trim();
                                    break;
                                case 1:
                                    cad = cad.Substring(cad.IndexOf("=") + 1);
                                    sUser = cad.ToString().Trim();
                                    break;
                                case 2:
                                    cad = cad.Substring(cad.IndexOf("=") + 1);
                                    sPassword = cad.ToString().Trim();
                                    break;
                                case 3:
                                    cad = cad.Substring(cad.IndexOf("=") + 1);
                                    sDatabase = cad.ToString().Trim();
                                    break;
                            }
                        }
                    }

                    connInfo.ServerName = sServer;
                    connInfo.DatabaseName = sDatabase;
                    connInfo.UserID = sUser;
                    connInfo.Password = sPassword;
                    // bIS is never changed, so logon always uses the user and password parsed
                    // above instead of integrated security.
                    connInfo.IntegratedSecurity = bIS;

                    //Obtiene el objeto Dabase  porque tiene objetos que representa una tabla.
                    Database crDB = (Database)report.Database;
                    //Obtiene la colección de tablas
                    Tables crTables = crDB.Tables;
                    //accede a cada tabla de la colección
                    foreach (CrystalDecisions.CrystalReports.Engine.Table item in crTables)
                    {
                        //Obtiene la información de la conexión, esta propiedad devuelve un objeto TableLogOnInfo en donde se especifica la conexión
                        TableLogOnInfo crTableLogonInfo = item.LogOnInfo;
                        //Especifica cuales son las propiedades que necesita cambiar en la conexión
                        crTableLogonInfo.ConnectionInfo = connInfo;
                        item.ApplyLogOnInfo(crTableLogonInfo);
                        // Location keeps only the part after the last dot and prefixes the target
                        // database and the dbo schema. With database Prod, "Old.dbo.Ventas"
                        // becomes "Prod.dbo.Ventas", and a bare "Ventas" becomes "Prod.dbo.Ventas"
                        // too.
                        item.Location = string.Format("{0}.dbo.{1}", connInfo.DatabaseName, item.Location.Substring(item.Location.LastIndexOf(".") + 1));
                        item.LogOnInfo.ConnectionInfo.ServerName = connInfo.ServerName;
                    }

                    //Modifica sub-reportes, si es que tiene
                    if (report.Subreports.Count > 0)
                    {
                        // Each subreport has its own table collection, so the same logon and
                        // location rewrite is repeated for each one.
                        for (int i = 0; i <= (report.Subreports.Count - 1); i++)
                        {
                            foreach (CrystalDecisions.CrystalReports.Engine.Table item in report.Subreports[i].Database.Tables)
                            {
                                //Obtiene la información de la conexión, esta propiedad devuelve un objeto TableLogOnInfo en donde se especifica la conexión
                                TableLogOnInfo crTableLogonInfo = item.LogOnInfo;
                                //Especifica cuales son las propiedades que necesita cambiar en la conexión
                                crTableLogonInfo.ConnectionInfo = connInfo;
                                item.ApplyLogOnInfo(crTableLogonInfo);
                                item.Location = string.Format("{0}.dbo.{1}", connInfo.DatabaseName, item.Location.Substring(item.Location.LastIndexOf(".") + 1));
                                item.LogOnInfo.ConnectionInfo.ServerName = connInfo.ServerName;
                            }
                        }
                    }

                    if (ReportParameters != null && ReportParameters.Count > 0)
                    {
                        foreach (var nameParam in ReportParameters.Keys)
                        {
                            object valueParam = ReportParameters[nameParam];
                            // Each Hashtable key gets an "@" prefix to form the Crystal parameter
                            // name; for example, key "Variable" sets "@Variable".
                            report.SetParameterValue(string.Format("{0}{1}", "@", nameParam) , valueParam);
                        }
                    }
                    return report;
                }
               
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("LoadRPT: {0}", ex.Message));
            }
                // Reached only when FilePath is null or whitespace, since every exception inside
                // the try is rethrown.
                return null;

        }
 
        /// <summary>
        /// Writes dataTable as one PDF: a centered 18-point Times title, a blank line, then a
        /// full-width grid with one column per DataTable column. The grid has a header row of
        /// column names and one row per data row. Any failure is rethrown as "createPDF: ...".
        /// </summary>
        private static void createPDF(DataTable dataTable, string Title, string destinationPath)
        {
            try
            {
                Document doc = new Document();
                // FileMode.Create creates the file or truncates an existing one. GetInstance ties
                // the writer to doc, so it comes before doc.Open.
                PdfWriter writer =PdfWriter.GetInstance(doc, new FileStream(destinationPath, FileMode.Create));
                doc.Open();

                // The column count fixes the grid width. AddCell fills cells left to right and
                // starts a new row after that many, so headers and values line up because every
                // row adds exactly Columns.Count cells.
                PdfPTable Grid = new PdfPTable(dataTable.Columns.Count);
                Grid.WidthPercentage = 100;

                 Paragraph p = new Paragraph();
                p.Font = FontFactory.GetFont("Times", 18, BaseColor.BLACK);
                p.Alignment =Element.ALIGN_CENTER;
                p.Add(Title);
                doc.Add(p);
                doc.Add(Chunk.NEWLINE);

                for (int item = 0; item < dataTable.Columns.Count; item++)
                {
                    PdfPCell cell = new PdfPCell(new Phrase(dataTable.Columns[item].ColumnName));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.VerticalAlignment = Element.ALIGN_CENTER;
                    // Header cells are shaded with RGB 51, 102, 102; data cells keep the default
                    // background.
                    cell.BackgroundColor = new BaseColor(51, 102, 102);
                    Grid.AddCell(cell);
                }

                // With 3 columns and 2 rows, the grid receives 3 header cells plus 6 value cells,
                // giving 3 rows of 3.
                for (int row = 0; row < dataTable.Rows.Count; row++)
                {
                    for (int col = 0; col < dataTable.Columns.Count; col++)
                    {
                        // Values go through ToString, so DBNull prints as an empty cell, and
                        // numbers and dates use the current culture's format.
                        PdfPCell cell = new PdfPCell(new Phrase(dataTable.Rows[row][col].ToString()));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.VerticalAlignment = Element.ALIGN_CENTER;
                        Grid.AddCell(cell);
                    }
                }

                doc.Add(Grid);
                // Closing the document finishes writing the PDF to the file stream.
                doc.Close();
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("createPDF: {0}", ex.Message));
            }

    
        }

        /// <summary>
        /// si no lo encuentra lo crea y todo
        /// </summary>
        /// <returns></returns>
        public int GetOrCreateHistoricoVariables()
        {
            // Finds the report named TellMe_HistoricoVariables, or starts a new definition. It
            // then overwrites the name, description, SQL type and statement from resources, with
            // one required numeric filter, @Variable. Saving and attaching the RPT file both
            // depend on ActualizarPorChk. The return value is the report Id when it is positive;
            // otherwise it is what Save returned, or 0 when nothing was saved.
            try{
                int result = 0;
                var bal = new CLS_ReportBAL();

                string reportName = "TellMe_HistoricoVariables";

                var reportInfo = bal.GetReport(reportName);
                // A missing report and one whose Id is 0 or less both start from a new
                // CLS_ReportInfo.
                if(reportInfo == null || reportInfo.Id<= 0)
                    reportInfo = new CLS_ReportInfo();

                reportInfo.Name = reportName;
                reportInfo.Description = "Reporte default para mostrar el historial de cambios de una variable.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.SQL;
                reportInfo.SQLStatement = Resources.Report_HistoricoVariable;

                List<CLS_ReportQuestionInfo> Preguntas = new List<CLS_ReportQuestionInfo>();
                CLS_ReportQuestionInfo Pregunta = new CLS_ReportQuestionInfo();
                Pregunta.FilterName = "@Variable";
                Pregunta.FilterPrompt = "Variable";
                Pregunta.FieldType = "NUMERO";
                Pregunta.CompareOperator = "=";
                Pregunta.Obligatorio = true;
                Preguntas.Add(Pregunta);

                // When ActualizarPorChk is false, an existing report keeps its stored definition
                // and the values set above are not saved.
                if (reportInfo.ActualizarPorChk)
                    result = bal.Save(reportInfo, Preguntas);
                // A positive Id takes precedence over the value Save returned.
                if (reportInfo.Id > 0)
                    result = reportInfo.Id;

                // The same flag decides whether the embedded RPT file is stored as an attachment,
                // keyed by program "dbCONF_REPORTES" and the report id.
                if (reportInfo.ActualizarPorChk)
                {
                    var res =Resources.RPT_TMHistorialVariables;
                    var fileBal = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_FileAttach();
                    // An existing attachment for this report is reused, so saving replaces its
                    // data; otherwise a new attachment record is built. The key fields are set
                    // again below in both cases.
                    var reportFile = fileBal.GetFileAttach("dbCONF_REPORTES", result, false);
                    if(reportFile == null || reportFile.Id<=0)
                        reportFile = new CLS_FileAttachInfo()
                        {
                            ProgramSec = "dbCONF_REPORTES",
                            IdSec = result
                        };
                    reportFile.ProgramSec = "dbCONF_REPORTES";
                    reportFile.IdSec = result;
                    // Date, file name and bytes are set on every save, so the stored .rpt is
                    // replaced by the one in the resources.
                    reportFile.AttachDate = DateTime.Now;
                    reportFile.FileName = "RPT_TMHistorialVariables.rpt";
                    reportFile.FileData = res;
                    fileBal.Save(reportFile);
                }
                return result;

            }
            catch (Exception ex)
            {

                // As in the export methods, a failure becomes a plain Exception carrying the
                // method name and the inner message.
                throw new Exception(string.Format("GetOrCreateHistoricoVariables: {0}", ex.Message));
            }

        }


        /// <summary>
        /// si no lo encuentra lo crea y todo
        /// </summary>
        /// <returns></returns>
        public int GetOrCreateDiferenciaEmpresaVsSAT()
        {
            // Same find-or-create flow as GetOrCreateHistoricoVariables, for the report named
            // "Diferencia Empresa vs SAT". It has three required filters, numeric @MESINT and
            // @ANIO and text @INICIALES, and attaches no file.
            try{
                int result = 0;
                var bal = new CLS_ReportBAL();

                string reportName = "Diferencia Empresa vs SAT";

                var reportInfo = bal.GetReport(reportName);
                if(reportInfo == null || reportInfo.Id<= 0)
                    reportInfo = new CLS_ReportInfo();

                reportInfo.Name = reportName;
                reportInfo.Description = "Indica que comprobantes estan solo en la empresa (Guardata) o solo en el SAT (AuditaNET).";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.SQL;
                reportInfo.SQLStatement = Resources.SP_DiferenciaEmpresaVsSAT_Report;

                List<CLS_ReportQuestionInfo> Preguntas = new List<CLS_ReportQuestionInfo>();
                // FilterName values include the "@" themselves. FieldType is one of the strings
                // used in this class: NUMERO, TEXTO or FECHA.
                CLS_ReportQuestionInfo Pregunta1 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@MESINT",
                    FilterPrompt = "MES",
                    FieldType = "NUMERO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                Preguntas.Add(Pregunta1);

                CLS_ReportQuestionInfo Pregunta2 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@ANIO",
                    FilterPrompt = "AÑO",
                    FieldType = "NUMERO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                Preguntas.Add(Pregunta2);

                CLS_ReportQuestionInfo Pregunta3 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@INICIALES",
                    FilterPrompt = "USUARIO INICIALES",
                    FieldType = "TEXTO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                Preguntas.Add(Pregunta3);


                // Save receives the questions in list order: month, year, then initials.
                if (reportInfo.ActualizarPorChk)
                    result = bal.Save(reportInfo, Preguntas);
                if (reportInfo.Id > 0)
                    result = reportInfo.Id;
               
                return result;

            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetOrCreateDiferenciaEmpresaVsSAT: {0}", ex.Message));
            }

        }


        /// <summary>
        /// si no lo encuentra lo crea y todo
        /// </summary>
        /// <returns></returns>
        public int GetOrCreatePagosERPInexistentes()
        {
            // Same flow for "PagosERPInexistentes", with two required FECHA filters, @INITIALDATE
            // and @FINALDATE, both using "=" as the compare operator.
            try{
                int result = 0;
                var bal = new CLS_ReportBAL();

                string reportName = "PagosERPInexistentes";

                var reportInfo = bal.GetReport(reportName);
                if(reportInfo == null || reportInfo.Id<= 0)
                    reportInfo = new CLS_ReportInfo();

                reportInfo.Name = reportName;
                reportInfo.Description = "Listado de complementos de  pagos erp que no se han recibido.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.SQL;
                reportInfo.SQLStatement = Resources.SP_PagosERPInexistentes_Report;

                List<CLS_ReportQuestionInfo> Preguntas = new List<CLS_ReportQuestionInfo>();
                CLS_ReportQuestionInfo Pregunta = new CLS_ReportQuestionInfo
                {
                    FilterName = "@INITIALDATE",
                    FilterPrompt = "Fecha Inicial",
                    FieldType = "FECHA",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                Preguntas.Add(Pregunta);

                CLS_ReportQuestionInfo Pregunta2 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@FINALDATE",
                    FilterPrompt = "Fecha Final",
                    FieldType = "FECHA",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                Preguntas.Add(Pregunta2);
                // As in the other methods, 0 is returned when no save happens and the definition
                // has no positive Id.
                if (reportInfo.ActualizarPorChk)
                    result = bal.Save(reportInfo, Preguntas);
                if (reportInfo.Id > 0)
                    result = reportInfo.Id;
                
                return result;

            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetOrCreatePagosERPInexistentes: {0}", ex.Message));
            }

        }


        /// <summary>
        /// si no lo encuentra lo crea y todo
        /// </summary>
        /// <returns></returns>
        public int GetOrCreateDescargadosVsMetadatosCantidades()
        {
            // Same flow for "DescargadosVsMetadatosCantidades", with required numeric filters @MES
            // and @ANIO. Its month filter is named @MES, not @MESINT as in the SAT comparison
            // report.
            try{
                int result = 0;
                var bal = new CLS_ReportBAL();

                string reportName = "DescargadosVsMetadatosCantidades";

                var reportInfo = bal.GetReport(reportName);
                if(reportInfo == null || reportInfo.Id<= 0)
                    reportInfo = new CLS_ReportInfo();

                reportInfo.Name = reportName;
                reportInfo.Description = "Comparación de cantidades.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.SQL;
                reportInfo.SQLStatement = Resources.SP_DescargadosVsMetadatos_Report;

                List<CLS_ReportQuestionInfo> Preguntas = new List<CLS_ReportQuestionInfo>();
                CLS_ReportQuestionInfo Pregunta1 = new CLS_ReportQuestionInfo();
                Pregunta1.FilterName = "@MES";
                Pregunta1.FilterPrompt = "MES";
                Pregunta1.FieldType = "NUMERO";
                Pregunta1.CompareOperator = "=";
                Pregunta1.Obligatorio = true;
                Preguntas.Add(Pregunta1);

                CLS_ReportQuestionInfo Pregunta2 = new CLS_ReportQuestionInfo();
                Pregunta2.FilterName = "@ANIO";
                Pregunta2.FilterPrompt = "AÑO";
                Pregunta2.FieldType = "NUMERO";
                Pregunta2.CompareOperator = "=";
                Pregunta2.Obligatorio = true;
                Preguntas.Add(Pregunta2);

                if (reportInfo.ActualizarPorChk)
                    result = bal.Save(reportInfo, Preguntas);
                if (reportInfo.Id > 0)
                    result = reportInfo.Id;
                
                return result;

            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetOrCreateDescargadosVsMetadatosCantidades: {0}", ex.Message));
            }

        }
          

    }
}
