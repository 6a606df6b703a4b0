/*
 * Turns stored reports, menu-file documents and dashboards into files in a caller-given folder and
 * returns the path written. ExportReportToPdf looks up the report and picks one of three
 * renderers: a Crystal .rpt prepared by LoadRPT, a published DevExpress layout filled from a
 * stored procedure, or a plain iTextSharp table built by GeneratePDFFromDataTable from the same
 * stored-procedure result. ExportDashboardToPDF writes answers into the dashboard XML, saves the
 * edited copy next to the output, then exports each item to a temporary PDF and appends them into
 * one document. GetParameters builds the name/value Hashtable the export methods take as answers
 * from a "Param=Value|..." string. Every public method rewraps failures in a new Exception that
 * carries only the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using CrystalDecisions.Shared;
using DevExpress.DashboardCommon;
using DevExpress.DashboardWin;
using DevExpress.Pdf;
using DevExpress.XtraReports.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Metodos estaticos para la exportacion de datos
    /// </summary>
    public class CLS_Exports
    {
        /// <summary>
        /// Exporta un reporte a PDF
        /// </summary>
        /// <param name="IdReport"></param>
        /// <param name="AnswersHT">Key = Nombre de la variable; Value = Respuesta de la variable</param>
        /// <param name="FileName"></param>
        /// <param name="FinalPath"></param>
        /// <returns>Direccion del reporte generado</returns>
        public static string ExportReportToPdf(int IdReport, Hashtable AnswersHT, string FileName, string FinalPath)
        {
            try
            {
                // Zero and negative ids are rejected before any database call is made.
                if (!(IdReport > 0))
                    throw new Exception("IdReporte debe ser mayor a 0");

                var businessLayer = new CLS_ReportBAL(){ConnectionString = CONFIG.SystemConnectionString};
                var eReport = businessLayer.GetReport(IdReport);

                if (eReport == null)
                    throw new Exception("[ERROR]: No se ha encontrado el reporte.");

                // A null or empty name becomes "Reporte_" plus a two-digit year, month, day, hour,
                // minute and second stamp. The extension test runs on a lower-cased copy, so
                // "Ventas.PDF" is kept as is and "Ventas" becomes "Ventas.pdf".
                FileName = string.IsNullOrEmpty(FileName) ? string.Format("Reporte_{0}.pdf", DateTime.Now.ToString("yyMMddhhmmss")): 
                                        (FileName.ToLower().EndsWith(".pdf") ? FileName : FileName + ".pdf");

                // FinalPath serves both as the output folder and as the base folder passed to the
                // .rpt and layout lookups below.
                string finalPath = Path.Combine(FinalPath,FileName);

                var eReportQuestions = businessLayer.GetReportVariables(IdReport);
                
                // When the report declares no variables, any answers the caller sent are dropped,
                // so neither the RPT nor the stored procedure receives parameters.
                if (eReportQuestions == null || eReportQuestions.Count == 0)
                {
                    AnswersHT = null;
                }

                // The Crystal test runs first, so a report that matches both kinds is rendered
                // through Crystal.
                if (businessLayer.IsCrystalReport(IdReport))
                {
                    string rptFilePath = businessLayer.GetRPTFilePath(FinalPath, eReport.Id);

                    if (string.IsNullOrEmpty(rptFilePath))
                        throw new Exception("[ERROR]: No se ha encontrado el RPT del reporte.");

                    var report = new ReportDocument();
                    report = LoadRPT(rptFilePath, AnswersHT, CONFIG.SystemConnectionString);
                    try
                    {
                        // PDF export goes straight to finalPath, and the finally block closes and
                        // disposes the document even when the export throws.
                        report.ExportToDisk(ExportFormatType.PortableDocFormat, finalPath);
                    }
                    finally
                    {
                        report.Close();
                        report.Dispose();
                    }
                }
                else if (businessLayer.IsDxReport(IdReport))
                {
                    // Unlike the .rpt path, this layout path is not checked for emptiness before
                    // loading.
                    var filePath = businessLayer.GetPublishedDxReportFilePath(eReport.Id, FinalPath);

                    var report = new XtraReport();
                    report.LoadLayout(filePath);

                    // The layout supplies only the design; rows come from the report's stored
                    // procedure run with the same answers and bound as the report's DataSource.
                    var data = SqlHelper.GetTableFromStoredProcedure(eReport.StoredProcedure, AnswersHT
                                                                , CONFIG.SystemConnectionString);

                    report.DataSource = data;
                    report.ExportToPdf(finalPath);

                }
                else
                {
                    // With no designed layout, the raw result grid is rendered, using the resolved
                    // file name (with its .pdf extension) as the title.
                    var data = SqlHelper.GetTableFromStoredProcedure(eReport.StoredProcedure, AnswersHT, CONFIG.SystemConnectionString);

                    GeneratePDFFromDataTable(data, FileName, finalPath);
                }

                // Catches a renderer that returned normally without writing the file.
                if (!File.Exists(finalPath))
                {
                    throw new Exception("No se genero el documento");
                }

                return finalPath;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception with the original message text; the caught
                // exception is not attached as inner exception.
                throw new Exception(string.Format("{0}", ex.Message));
            }
        }

        /// <summary>
        /// Genera un archivo PDF apartir de un DataTable y 
        /// lo exporta a la ruta destino dada
        /// </summary>
        /// <param name="Data">Tabla a exportar</param>
        /// <param name="Title">Titulo de la tabla</param>
        /// <param name="DestinationPath">Ruta de destino</param>
        private static void GeneratePDFFromDataTable(DataTable Data, string Title, string DestinationPath)
        {
            try
            {
                var document = new Document();
                // The writer binds the document to a new FileStream in Create mode, so an existing
                // file at DestinationPath is overwritten.
                var writer = PdfWriter.GetInstance(document, new FileStream(DestinationPath, FileMode.Create));

                document.Open();

                // One PDF column per DataTable column; cells fill the table row by row, so the
                // header loop must add exactly Columns.Count cells before the data for rows to
                // line up.
                var table = new PdfPTable(Data.Columns.Count);
                table.WidthPercentage = 100;

                var titleH1 = new Paragraph
                {
                    Font = FontFactory.GetFont("Times", 18, BaseColor.Black),
                    Alignment = Element.ALIGN_CENTER
                };

                titleH1.Add(new Chunk(Title));

                document.Add(titleH1);
                // Adds a blank line between the title and the table.
                document.Add(Chunk.Newline);

                // Adding Header row
                for (int i = 0; i < Data.Columns.Count; i++)
                {

                    PdfPCell cell = new PdfPCell(new Phrase(Data.Columns[i].ColumnName));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.VerticalAlignment = Element.ALIGN_MIDDLE;
                    // A fixed RGB background sets the header cells apart from the data cells.
                    cell.BackgroundColor = new BaseColor(51, 102, 102);
                    table.AddCell(cell);

                }


                // Adding DataRow
                for (int i = 0; i < Data.Rows.Count; i++)
                {
                    for (int j = 0; j < Data.Columns.Count; j++)
                    {
                        // Each value is written through ToString, so a DBNull cell prints as empty
                        // text.
                        PdfPCell cell = new PdfPCell(new Phrase(Data.Rows[i][j].ToString()));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.VerticalAlignment = Element.ALIGN_MIDDLE;

                        table.AddCell(cell);
                    }
                }

                document.Add(table);
                // Closing the document finishes the PDF; content added before this point is
                // written out only when it runs.
                document.Close();
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("createPDF: {0}", e.Message));
            }
        }

        /// <summary>
        /// Carga un archivo rpt y le asigna los parametros 
        /// </summary>
        /// <param name="FilePath">Direccion del archivo RPT</param>
        /// <param name="ReportParameters">Parametros del Stored Procedure</param>
        /// <param name="ConnectionString">Cadena de conexion para el reporte</param>
        /// <returns>ReportDocument</returns>
        private static ReportDocument LoadRPT(string FilePath, Hashtable ReportParameters, string ConnectionString)
        {
            try
            {
                // Aplicamos la conexion al Report e Subreports
                if (FilePath != null && FilePath.Trim() != "")
                {
                    var report = new ReportDocument();

                    // Recuperamos el reporte del disco
                    report.Load(FilePath, OpenReportMethod.OpenReportByTempCopy);

                    ConnectionInfo connectionInfo = new ConnectionInfo();

                    string serverName = "";
                    string DatabaseName = "";
                    string UserID = "";
                    string Password = "";
                    // Never set to true here, so the report always logs on with the parsed user
                    // and password.
                    Boolean integratedSecurity = false;

                    // Parsing is by position, not by key: segment 0 is the server, 1 the user, 2
                    // the password, 3 the database, and only the text after the first '=' is kept.
                    // For "Data Source=S;User ID=u;Password=p;Initial Catalog=D" this yields S, u,
                    // p and D; a segment without '=' is kept whole, since IndexOf gives -1 and
                    // Substring starts at 0, and segments after the fourth are ignored.
                    if (ConnectionString.ToString().Trim() != "")
                    {
                        string[] cnnstr = ConnectionString.Split(';');
                        for (int i = 0; i <= cnnstr.Length - 1; i++)
                        {
                            string iparam;
                            iparam = cnnstr[i].ToString().Trim();
                            switch (i)
                            {
                                case 0:
                                    iparam = iparam.Substring(iparam.IndexOf("=") + 1);
                                    serverName = iparam.ToString().Trim();
                                    break;
                                case 1:
                                    iparam = iparam.Substring(iparam.IndexOf("=") + 1);
                                    UserID = iparam.ToString().Trim();
                                    break;
                                case 2:
                                    iparam = iparam.Substring(iparam.IndexOf("=") + 1);
                                    Password = iparam.ToString().Trim();
                                    break;
                                case 3:
                                    iparam = iparam.Substring(iparam.IndexOf("=") + 1);
                                    DatabaseName = iparam.ToString().Trim();
                                    break;
                            }

                        }
                    }

                    connectionInfo.ServerName = serverName;
                    connectionInfo.DatabaseName = DatabaseName;
                    connectionInfo.UserID = UserID;
                    connectionInfo.Password = Password;
                    connectionInfo.IntegratedSecurity = integratedSecurity;

                    var database = report.Database;
                    var tables = database.Tables;

                    // Each main-report table gets the new logon and its Location rewritten to
                    // "<database>.dbo.<table>", keeping only the text after the last dot, e.g.
                    // "OldDb.dbo.Ventas" with database D becomes "D.dbo.Ventas".
                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        var tableLogonInfo = table.LogOnInfo;

                        tableLogonInfo.ConnectionInfo = connectionInfo;

                        table.ApplyLogOnInfo(tableLogonInfo);

                        table.Location = string.Format("{0}.dbo.{1}", connectionInfo.DatabaseName,
                            table.Location.Substring(table.Location.LastIndexOf(".") + 1));

                        table.LogOnInfo.ConnectionInfo.ServerName = connectionInfo.ServerName;
                    }

                    var ReportSubReports = report.Subreports;

                    // Si el reporte tiene subreportes
                    if (ReportSubReports.Count > 0)
                    {
                        for (int i = 0; i <= ReportSubReports.Count - 1; i++)
                        {
                            foreach (CrystalDecisions.CrystalReports.Engine.Table subreportTable in ReportSubReports[i].Database.Tables)
                            {
                                var tableLogonInfo = subreportTable.LogOnInfo;

                                tableLogonInfo.ConnectionInfo = connectionInfo;

                                subreportTable.ApplyLogOnInfo(tableLogonInfo);

                                subreportTable.Location = string.Format("{0}.dbo.{1}", connectionInfo.DatabaseName,
                                    subreportTable.Location.Substring(subreportTable.Location.LastIndexOf(".") + 1));

                                subreportTable.LogOnInfo.ConnectionInfo.ServerName = connectionInfo.ServerName;
                            }
                        }
                    }

                    // Aplicamos los filtros para para el reporte
                    if (ReportParameters != null && ReportParameters.Count > 0)
                    {
                        // Each key gets an "@" prefix to form the parameter name, e.g. key "FECHA"
                        // sets "@FECHA"; values are passed exactly as stored in the Hashtable.
                        foreach (var paramKey in ReportParameters.Keys)
                        {
                            var paramValue = ReportParameters[paramKey];

                            report.SetParameterValue(string.Format("{0}{1}", "@", paramKey), paramValue);
                        }
                    }

                    // The caller owns the returned document and must close and dispose it, as
                    // ExportReportToPdf does.
                    return report;
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("LoadRPT: {0}", e.Message));
            }
            // Reached only when the path was null or blank.
            return null;
        }

        /// <summary>
        /// Exporta un documento de menu file con un ID dado
        /// </summary>
        /// <param name="idFile"></param>
        /// <param name="FinalPath"></param> 
        /// <returns></returns>
        public static string ExportDocument(int idFile, string FinalPath)
        {
            try
            {
                // Documents are read through the Estuder connection, not the system connection the
                // other exports use.
                var businessLayer = new CLS_MENU_FILE(CONFIG.EstuderConnectionString);
                var file = businessLayer.GetEntityObject(idFile,true);

                byte[] arrayBytes = file.FileData;

                // The output name is the last backslash-separated segment of the stored path with
                // spaces turned to underscores, e.g. "C:\Docs\Plan anual.pdf" becomes
                // "Plan_anual.pdf"; a path without backslashes is used whole.
                string finalPath = Path.Combine(FinalPath,
                                           file.FileFullPath.Substring(file.FileFullPath.LastIndexOf("\\") + 1).Replace(" ", "_"));
                // An existing file with that name is removed before the bytes are written.
                if (File.Exists(finalPath))
                    File.Delete(finalPath);

                CLS_FileAccess.WriteFile(finalPath, arrayBytes);

                return finalPath;
            }
            catch (Exception ex)
            {
                throw new Exception("ExportDocument: " + ex.Message);
            }
        }

        /// <summary>
        /// Exporta un archivo de Dashboard a un PDF
        /// </summary>
        /// <param name="IdDashboard">ID del Dashboard</param>
        /// <param name="AnswersHT">Key: Nmbre del parámetro, Value: Respuesta por pregunta</param>
        /// <param name="FileName">Nombre del documento final</param>
        /// <param name="FinalPath">Ruta del documento final</param>
        /// <returns>Dirección del PDF generado</returns>
        public static string ExportDashboardToPDF(int IdDashboard, Hashtable AnswersHT, string FileName, string FinalPath)
        {
            try
            {
                var businessLayer = new CLS_DashboardBAL(){ConnectionString = CONFIG.SystemConnectionString};
                var Dashboard = businessLayer.GetEntityObject(IdDashboard);
                // The XML is edited in memory and saved to disk before the viewer loads it.
                var Document = XDocument.Parse(Dashboard.XMLContent);
                var Root = Document.Element("Dashboard");

                //Iterar los Datasource
                var Datasources = Root.Element("DataSources");
                if (Datasources != null)
                {
                    foreach (var Datasource in Datasources.Elements("SqlDataSource"))
                    {
                        #region Iterar queries

                        foreach (var Query in Datasource.Elements("Query"))
                        {
                            //Verificar que se tenga respuesta para cada uno de los parámetros
                            foreach (var Parameter in Query.Elements("Parameter"))
                            {
                                // Names are upper-cased for the lookup, so AnswersHT keys must
                                // already be upper-case; GetParameters keeps keys exactly as
                                // given.
                                var ParameterKey = Parameter.Attribute("Name").Value.ToUpper();

                                // A single missing answer aborts the whole export, naming the
                                // parameter.
                                if (!AnswersHT.ContainsKey(ParameterKey))
                                {
                                    throw new Exception(string.Format("No se recibieron todos los parámetros esperados. [{0}]", ParameterKey));
                                }
                                else
                                {
                                    #region Settear la respuesta

                                    var Answer = AnswersHT[ParameterKey].ToString();

                                    if (Parameter.Attribute("Type").Value == "System.Double")
                                    {
                                        // Double answers are stored as Base64 of the 8 bytes from
                                        // BitConverter, after parsing with the current culture; on
                                        // a little-endian machine 1.5 becomes "AAAAAAAA+D8=".
                                        Answer = Convert.ToBase64String(BitConverter.GetBytes(Convert.ToDouble(Answer)));
                                    }

                                    if (Parameter.Attribute("Type").Value == "System.DateTime")
                                    {
                                        // A DateTime answer becomes its tick count since
                                        // DateTime.MinValue, which equals the value's own Ticks,
                                        // written as text.
                                        Answer = (Convert.ToDateTime(Answer) - DateTime.MinValue).Ticks.ToString();
                                    }

                                    Parameter.Value = Answer;
                                    #endregion
                                }
                            }
                        }
                        #endregion

                        // Every SqlDataSource gets a CommandTimeout attribute of 900 added to its
                        // ConnectionOptions element.
                        var ConnectionOptions = Datasource.Element("ConnectionOptions");

                        var attribute = new XAttribute("CommandTimeout", 900);

                        ConnectionOptions.Add(attribute);
                    }
                }

                // The edited XML is written into the output folder under the dashboard's XMLName;
                // this saved copy is the one the viewer loads and it stays there after the export.
                var path = Path.Combine(FinalPath, Dashboard.XMLName);

                FileName = string.IsNullOrEmpty(FileName) ? "Dashboard_" + DateTime.Now.ToString("yyMMddhhmmss") + ".pdf" :
                                        (FileName.ToLower().EndsWith(".pdf") ? FileName : FileName + ".pdf");

                string finalPath = Path.Combine(FinalPath, FileName);

                // Must run before LoadDashboard, which reads the file from disk rather than from
                // the in-memory document.
                Document.Save(path);

                // A viewer that is never shown serves only as the export engine for the items.
                var AuxiliaryControl = new DashboardViewer()
                {
                    AllowPrintDashboardItems = true,
                    Location = new System.Drawing.Point(12, 12),
                    Name = "StandartDashboardViewer",
                    Size = new System.Drawing.Size(754, 397),
                    TabIndex = 4,
                    EnableWaitForm = false,
                    Visible = false
                };

                // The connection settings in the XML are replaced by the configured server,
                // database and SQL credentials; the cast assumes an MS SQL connection.
                AuxiliaryControl.ConfigureDataConnection +=  ( (s, e) => 
                {
                    MsSqlConnectionParameters msSqlParams = (MsSqlConnectionParameters)e.ConnectionParameters;

                    msSqlParams.ServerName = CONFIG.Server;
                    msSqlParams.DatabaseName = CONFIG.DbSystem;
                    msSqlParams.UserName = CONFIG.Username;
                    msSqlParams.Password = CONFIG.Password;
                    msSqlParams.AuthorizationType = MsSqlAuthorizationType.SqlServer;
                    
                });

                using (var stream = new MemoryStream())
                {
                    Document.Save(stream);

                    stream.Seek(0, SeekOrigin.Begin);

                    AuxiliaryControl.LoadDashboard(path);

                    stream.Flush();

                    DashboardPdfExportOptions pdfOptions = new DashboardPdfExportOptions()
                    {
                        DashboardAutomaticPageLayout = false,
                        PageLayout = DashboardExportPageLayout.Landscape,
                    };

                    // Items are read from the in-memory document, which matches the saved copy the
                    // viewer loaded.
                    var Items = Root.Element("Items");

                    string tempPath = string.Empty;
                    PdfDocumentProcessor pdfProcessor = new PdfDocumentProcessor();

                    // The merged output is created at finalPath; each item PDF appended below is
                    // added to it in turn.
                    pdfProcessor.CreateEmptyDocument(finalPath);

                    foreach (var item in Items.Elements())
                    {
                        // The temporary name is the item's ComponentName plus a stamp of year,
                        // month, day, minute and second; each item is exported, appended in XML
                        // order, then deleted.
                        tempPath = Path.Combine(FinalPath, item.Attribute("ComponentName").Value + DateTime.Now.ToString("yyMMddmmss") + ".PDF");

                        AuxiliaryControl.ExportDashboardItemToPdf(item.Attribute("ComponentName").Value, tempPath, pdfOptions);

                        pdfProcessor.AppendDocument(tempPath);

                        if (File.Exists(tempPath))
                        {
                            File.Delete(tempPath);
                        }
                    }

                    pdfProcessor.Export(stream, PdfFormDataFormat.Xfdf);
                    pdfProcessor.CloseDocument();
                }

                // Confirms the merged PDF reached disk before its path is returned.
                if (!File.Exists(finalPath))
                    throw new Exception("No se genero el Dashboard");

                return finalPath;
            }
            catch (Exception ex)
            {
                throw new Exception("ExportDashboardToPDF: " + ex.Message);
            }
        }

        /// <summary>
        /// Obtiene los parametros de un Stored Procedure a partir de una URL
        /// </summary>
        /// <param name="Parameters">[Param=Value|Param1=Value1..]</param>
        /// <returns></returns>
        public static Hashtable GetParameters(string Parameters)
        {
            try
            {
                var ht = new Hashtable();

                // A null or empty string returns an empty table.
                if (!string.IsNullOrEmpty(Parameters))
                {
                    // "Id=5|Tipo=A" yields Id = "5" and Tipo = "A"; values stay strings.
                    string[] ArrParameters = Parameters.Split('|');

                    for (int i = 0; i < ArrParameters.Length; i++)
                    {
                        var Parameter = ArrParameters[i].ToString().Trim();

                        // Empty segments, as from "||" or a trailing "|", are skipped.
                        if (!string.IsNullOrEmpty(Parameter))
                        {
                            // The key is the text before the first '='; a segment with no '='
                            // makes Substring throw, and the call fails through the catch below.
                            var ParameterKey = Parameter.Substring(0, Parameter.IndexOf('='));
                            // The value is taken by removing every occurrence of "Key=", not only
                            // the leading one, so "A=1A=2" gives "12".
                            var ParameterValue = Parameter.Replace(string.Format("{0}=", ParameterKey), "");

                            // Hashtable.Add throws on a repeated key, so a duplicate name fails
                            // the whole call.
                            ht.Add(ParameterKey, ParameterValue);
                        }
                    }
                }

                return ht;
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("getParameters: {0}", e.Message));
            }
        }
    }
}
