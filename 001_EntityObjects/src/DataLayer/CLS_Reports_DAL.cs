/*
 * Turns stored reports, stored files and dashboards into files under the site's TMP/Reports folder
 * and returns each as a site-relative path with forward slashes. getReportById looks up a report,
 * checks the pipe-separated parameter string parsed by getParameters against the report's
 * variables, and then renders it in one of three ways: with Crystal Reports through LoadRPT, from
 * a DevExpress XtraReport layout, or as a plain iTextSharp table through createPDF. getFileById
 * writes a stored binary column to disk. getDashboardById fills a dashboard's XML parameters,
 * loads it in a viewer and joins one PDF per item. All of them read connection strings or
 * credentials from the shared CONFIG, so it must be set first.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.EVRERA.DataAccess;
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Web.Hosting;
using DevExpress.DashboardCommon;
using DevExpress.DashboardWin;
using DevExpress.DataAccess.ConnectionParameters;
using DevExpress.DataAccess.Sql;
using DevExpress.Pdf;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Xml.Linq;
using static LORVAVEX.EVRERA.GLOBAL;
namespace DataLayer
{
    public class CLS_Reports_DAL
    {
        /// <summary>
        /// These folders are resolved from the application root once, when the class is first used,
        /// and are shared by every call. savePath holds the output files, tempPath holds report
        /// sources and temporary dashboards, and rootPath is removed from output paths to make them
        /// relative.
        /// </summary>
        private static string savePath = HostingEnvironment.MapPath("~/TMP/Reports");
        private static string tempPath = HostingEnvironment.MapPath("~/TMP");
        private static string rootPath = HostingEnvironment.MapPath("~");

        public CLS_Reports_DAL() { }

        /// <summary>
        /// parameters has the form "NAME=value|NAME2=value2". Only the names that match the
        /// report's variables are used, and every variable must be present.
        /// </summary>
        public static string getReportById(int idReport, string parameters)
        {

            try
            {
                if (idReport <= 0)
                    throw new Exception("IdReporte debe ser mayor a 0");

                var reportBal = new CLS_ReportBAL() { ConnectionString = CONFIG.SystemConnectionString };
                var report = reportBal.GetReport(idReport);
                if (report == null)
                    throw new Exception("No se ha encontrado el reporte.");

                // The name is "Reporte", the id, and then two-digit year, month, day, minutes and
                // seconds. The hour is not part of it.
                string ReportName = string.Format("Reporte{0}{1}.PDF", idReport, DateTime.Now.ToString("yyMMddmmss"));
                string ReportPath = Path.Combine(savePath, ReportName);
                Directory.CreateDirectory(savePath);

                // This stays null when the report has no variables. The null is passed on to
                // LoadRPT and the stored-procedure calls in that case.
                Hashtable htReportParameters = null;
                var variables = reportBal.GetReportVariables(idReport);

                if (variables.Count > 0)
                {
                    var parameterss = getParameters(parameters);

                    htReportParameters = new Hashtable();
                    foreach (var variable in variables)
                    {
                        // Matching is case-sensitive on FilterName. Extra parameters are ignored,
                        // and one missing variable stops the whole report.
                        if (parameterss.ContainsKey(variable.FilterName))
                        {
                            htReportParameters.Add(variable.FilterName, parameterss[variable.FilterName]);
                        }
                        else
                        {
                            throw new Exception("No se retornaron todos los parametros necesarios.");

                        }
                    }
                }

                // Crystal is tested first and DevExpress second. Any other report falls back to
                // running its stored procedure and drawing the rows as a table.
                if (reportBal.IsCrystalReport(idReport))
                {
                    string RptPath = reportBal.GetRPTFilePath(tempPath, report.Id);
                    if (string.IsNullOrEmpty(RptPath))
                        throw new Exception("No se ha encontrado el RPT del reporte.");


                    CrystalDecisions.CrystalReports.Engine.ReportDocument RDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    RDoc = LoadRPT(RptPath, htReportParameters, CONFIG.SystemConnectionString);

                    // The document is closed and disposed even when the export fails, which
                    // releases the temporary copy that LoadRPT opened.
                    try
                    {
                        RDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, ReportPath);
                    }
                    finally
                    {
                        RDoc.Close();
                        RDoc.Dispose();
                    }
                }
                else if (reportBal.IsDxReport(idReport))
                {
                    var xtraReportPath = reportBal.GetPublishedDxReportFilePath(report.Id, tempPath);
                    var xtraReport = new XtraReport();
                    xtraReport.LoadLayout(xtraReportPath);
                    //parameters
                    foreach (var variable in variables)
                    {
                        // Variable names carry an "@" that the layout's parameter names lack, so
                        // "@FECHA" is looked up as "FECHA". The value still comes from the
                        // hashtable under the original "@FECHA" key.
                        Parameter p = xtraReport.Parameters[variable.FilterName.Replace("@", "")];
                        p.Value = htReportParameters[variable.FilterName];
                    }
                    //set dataset
                    DataSet ds = new DataSet("ReportDataset");
                    DataTable dt = SqlHelper.GetTableFromStoredProcedure(report.StoredProcedure, htReportParameters, CONFIG.SystemConnectionString);
                    // The table is named after the stored procedure, and DataMember is set to the
                    // same name, so the report binds to this table inside the dataset.
                    dt.TableName = report.StoredProcedure;
                    ds.Tables.Add(dt);
                    xtraReport.DataMember = dt.TableName;
                    xtraReport.DataSource = ds;



                    xtraReport.ExportToPdf(ReportPath);
                }
                else
                {
                    DataTable data = SqlHelper.GetTableFromStoredProcedure(report.StoredProcedure, htReportParameters, CONFIG.SystemConnectionString);
                    // The report's Description becomes the centered title above the table.
                    createPDF(data, report.Description, ReportPath);
                }

                // A render that returns without writing the file is still treated as a failure.
                if (!File.Exists(ReportPath))
                    throw new Exception("No se genero el documento");

                // The root folder prefix is removed and backslashes become slashes. A file at
                // rootPath + "TMP\Reports\Reporte7.PDF" comes back as "TMP/Reports/Reporte7.PDF".
                var cleanPath = ReportPath.Replace(rootPath, "").Replace("\\", "/");
                return cleanPath;
            }
            catch (Exception ex)
            {
                // Each layer adds its own prefix, so a Crystal connection error reaches the caller
                // as "getReportById:LoadRPT: <message>".
                throw new Exception(string.Format("getReportById:{0}", ex.Message));
            }

        }

        /// <summary>
        /// Opens an RPT from a temporary copy, points every table of the report and its subreports
        /// at the database taken from p_connectionString, and then sets the parameters. It returns
        /// null when FilePath is null or blank.
        /// </summary>
        public static CrystalDecisions.CrystalReports.Engine.ReportDocument LoadRPT(string FilePath, System.Collections.Hashtable ReportParameters, string p_connectionString)
        {
            try
            {
                if (!(FilePath == null) && !(FilePath.Trim() == ""))
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument RDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                    RDoc.Load(FilePath, CrystalDecisions.Shared.OpenReportMethod.OpenReportByTempCopy);


                    CrystalDecisions.Shared.ConnectionInfo ConInfo = new CrystalDecisions.Shared.ConnectionInfo();
                    string ServerName = "";
                    string DatabaseName = "";
                    string UserID = "";
                    string Password = "";
                    bool IntegratedSecurity = false;


                    // The connection string is read by position, not by key: part 0 is the server,
                    // 1 the user, 2 the password and 3 the database. Parts after the fourth are
                    // ignored, and integrated security stays false.
                    if (!(p_connectionString.ToString().Trim() == ""))
                    {
                        string[] partes = p_connectionString.Split(';');

                        for (int i = 0; i <= (partes.Length - 1); i++)
                        {
                            string parte = partes[i].ToString().Trim();

                            switch (i)
                            {
                                case 0:
                                    // Only the text after the first "=" is kept, so "Password=a=b"
                                    // gives "a=b". A part with no "=" is kept whole, because
                                    // IndexOf returns -1 and the substring starts at 0.
                                    parte = parte.Substring(parte.IndexOf("=") + 1);
                                    ServerName = parte.ToString().Trim();
                                    break;

                                case 1:
                                    parte = parte.Substring(parte.IndexOf("=") + 1);
                                    UserID = parte.ToString().Trim();
                                    break;

                                case 2:
                                    parte = parte.Substring(parte.IndexOf("=") + 1);
                                    Password = parte.ToString().Trim();
                                    break;

                                case 3:
                                    parte = parte.Substring(parte.IndexOf("=") + 1);
                                    DatabaseName = parte.ToString().Trim();
                                    break;
                            }
                        }
                    }


                    ConInfo.ServerName = ServerName;
                    ConInfo.DatabaseName = DatabaseName;
                    ConInfo.UserID = UserID;
                    ConInfo.Password = Password;
                    ConInfo.IntegratedSecurity = IntegratedSecurity;

                    var database = RDoc.Database;
                    var tables = database.Tables;

                    foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo logonInfo = table.LogOnInfo;
                        logonInfo.ConnectionInfo = ConInfo;
                        table.ApplyLogOnInfo(logonInfo);
                        // Only the last dotted segment of the stored location is kept, and the
                        // configured database name is put in front of it. "OldDb.dbo.Orders"
                        // becomes "<DatabaseName>.dbo.Orders".
                        table.Location = ConInfo.DatabaseName + ".dbo." + table.Location.Substring(table.Location.LastIndexOf(".") + 1);
                        table.LogOnInfo.ConnectionInfo.ServerName = ConInfo.ServerName;

                    }

                    if (RDoc.Subreports.Count > 0)
                    {
                        // Subreport tables get the same logon details and location rewrite as the
                        // main report's tables.
                        for (int subReportCounter = 0; subReportCounter <= RDoc.Subreports.Count - 1; subReportCounter++)
                        {
                            foreach (CrystalDecisions.CrystalReports.Engine.Table ReportTable in
                                RDoc.Subreports[subReportCounter].Database.Tables)
                            {
                                CrystalDecisions.Shared.TableLogOnInfo SubReportTableLogonInfo = ReportTable.LogOnInfo;
                                SubReportTableLogonInfo.ConnectionInfo = ConInfo;
                                ReportTable.ApplyLogOnInfo(SubReportTableLogonInfo);
                                ReportTable.Location = ConInfo.DatabaseName + ".dbo." + ReportTable.Location.Substring(ReportTable.Location.LastIndexOf(".") + 1);
                                ReportTable.LogOnInfo.ConnectionInfo.ServerName = ConInfo.ServerName;
                            }
                        }
                    }

                    //parameters
                    if (ReportParameters != null && ReportParameters.Count > 0)
                    {
                        object Value;
                        // The parameters are set after the logon details are applied. Each key
                        // must match a parameter name defined in the RPT.
                        foreach (string Key in ReportParameters.Keys)
                        {
                            Value = ReportParameters[Key];
                            RDoc.SetParameterValue(Key, Value);
                        }
                    }
                    return RDoc;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("LoadRPT: {0}", ex.Message));
            }
            return null;
        }
        /// <summary>
        /// Splits "A=1|B=2" into the keys A and B with the values "1" and "2". Blank segments are
        /// skipped. A segment without "=" makes Substring throw, and a repeated key makes
        /// Hashtable.Add throw, and both errors come back prefixed with "getParameters:".
        /// </summary>
        private static Hashtable getParameters(string Parameters)
        {
            try
            {
                Hashtable ht = new Hashtable();
                if (!string.IsNullOrEmpty(Parameters))
                {
                    foreach (string parameter in Parameters.Split('|'))
                    {
                        var variable = parameter.ToString().Trim();
                        if (!string.IsNullOrEmpty(variable))
                        {
                            var key = variable.Substring(0, variable.IndexOf('='));
                            // The value is what is left after the "key=" text is removed. For
                            // "A=1" this gives "1".
                            var value = variable.Replace($"{key}=", "");
                            ht.Add(key, value);
                        }
                    }
                }
                return ht;
            }
            catch (Exception ex)
            {

                throw new Exception(String.Format("getParameters: {0}", ex.Message));
            }

        }

        /// <summary>
        /// Writes a PDF at destinationPath containing the title and one table with a column for
        /// each DataTable column. The header row is added first and then every row in order.
        /// </summary>
        public static void createPDF(DataTable dataTable, string Title, string destinationPath)
        {
            try
            {
                Document doc = new Document();
                PdfWriter.GetInstance(doc, new FileStream(destinationPath, FileMode.Create));

                doc.Open();

                // PdfPTable wraps its cells to a new row after each group of Columns.Count cells.
                // Adding them in column order therefore lays out the header and data rows
                // correctly.
                PdfPTable table = new PdfPTable(dataTable.Columns.Count);
                table.WidthPercentage = 100;

                Paragraph p = new Paragraph();
                p.Font = FontFactory.GetFont("Times", 18, BaseColor.Black);
                p.Alignment = Element.ALIGN_CENTER;
                p.Add(new Chunk(Title));
                doc.Add(p);

                doc.Add(Chunk.Newline);

                //Adding Header row
                for (int i = 0; i < dataTable.Columns.Count; i++)
                {
                    PdfPCell cell = new PdfPCell(new Phrase(dataTable.Columns[i].ColumnName));
                    cell.HorizontalAlignment = Element.ALIGN_CENTER;
                    cell.VerticalAlignment = Element.ALIGN_CENTER;
                    cell.BackgroundColor = new BaseColor(51, 102, 102);
                    table.AddCell(cell);
                }

                //Adding DataRow
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    for (int j = 0; j < dataTable.Columns.Count; j++)
                    {
                        // Each value is written with ToString(), so DBNull appears as an empty
                        // cell.
                        PdfPCell cell = new PdfPCell(new Phrase(dataTable.Rows[i][j].ToString()));
                        cell.HorizontalAlignment = Element.ALIGN_CENTER;
                        cell.VerticalAlignment = Element.ALIGN_CENTER;
                        table.AddCell(cell);
                    }
                }

                doc.Add(table);

                // Closing the document finishes the PDF output written through the PdfWriter.
                doc.Close();
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("createPDF: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Writes a stored file to TMP/Reports as "Documento&lt;guid&gt;.&lt;ext&gt;" and returns its
        /// site-relative path. Every call uses a new unique name, so concurrent requests do not
        /// overwrite one another.
        /// </summary>
        public static string getFileById(int idFile)
        {
            try
            {
                if (idFile <= 0)
                    throw new Exception("Error el ID archivo debe ser mayor a 0.");

                StringBuilder sql = new StringBuilder();
                Directory.CreateDirectory(savePath);

                // idFile is an int that has already been checked to be positive, so only a number
                // is put into the query text.
                sql.AppendFormat("select Archivo01, File01 from [dbDBFILE01] where id={0}", idFile);
                DataTable dt = SqlHelper.ExecuteDatatable(sql.ToString(), CONFIG.EstuderConnectionString);

                if (dt != null && dt.Rows.Count > 0)
                {
                    string fileName = dt.Rows[0]["Archivo01"].ToString();
                    // Only the lower-cased extension of the stored name is kept, so "Acta.PDF"
                    // gives "pdf". A name with no dot is used whole as the extension.
                    fileName = fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower();
                    var docName = $"Documento{Guid.NewGuid():N}.{fileName}";
                    var docPath = Path.Combine(savePath, docName);
                    byte[] input = (byte[])dt.Rows[0]["File01"];
                    if (File.Exists(docPath))
                        File.Delete(docPath);
                    File.WriteAllBytes(docPath, input);
                    // The path is returned only when the written file exists and is not empty. A
                    // zero-length result falls through to the "Error al cargar el archivo."
                    // exception below.
                    if (File.Exists(docPath) && new FileInfo(docPath).Length > 0)
                    {
                        var docCleanName = docPath.Replace(rootPath, "").Replace("\\", "/");
                        return docCleanName;
                    }
                }
                else
                {
                    throw new Exception("Archivo no encontrado.");
                }
                throw new Exception("Error al cargar el archivo.");
            }
            catch (Exception ex)
            {
                
                throw new Exception($"getFileById: {ex.Message}");
            }
        }


        /// <summary>
        /// The parameter names declared in the dashboard XML are upper-cased before lookup, so the
        /// keys in the parameters string must be upper case: "FECHA=..." matches a declared
        /// "Fecha", but "Fecha=..." does not.
        /// </summary>
        public static string getDashboardById(int idDashBoard, string parameters)
        {
            try
            {
                if (idDashBoard <= 0)
                    throw new Exception("El id del dashBoard debe ser mayor a 0");

                var dashboardBal = new CLS_DashboardBAL();
                var dashboard = dashboardBal.GetEntityObject(idDashBoard);

                if (dashboard == null)
                    throw new Exception("No se ha encontrado el DashBoard.");

                if (!Directory.Exists(savePath))
                    Directory.CreateDirectory(savePath);


                // The PDF name is built from the id and a timestamp in the same way as in
                // getReportById.
                string DashboardName = string.Format("DashBoard{0}{1}.PDF", idDashBoard, DateTime.Now.ToString("yyMMddmmss"));
                string DashboardPath = Path.Combine(savePath, DashboardName);

                var hashtable = getParameters(parameters);


                XDocument xd = XDocument.Parse(dashboard.XMLContent);
                XElement dash = xd.Element("Dashboard");


                XElement datasources = dash.Element("DataSources");
                if (datasources != null)
                {

                    foreach (var elem in datasources.Elements("SqlDataSource"))
                    {
                        foreach (XElement element in elem.Elements("Query"))
                        {
                            foreach (XElement parameter in element.Elements("Parameter"))
                            {
                                var pName = parameter.Attribute("Name").Value.ToUpper();
                                if (!hashtable.ContainsKey(pName))
                                {
                                    throw new Exception($"No se recibieron todos los parámetros esperados. [{pName}]");
                                }
                                var pValue = hashtable[pName].ToString();
                                // Double parameter values are written as Base64 of the eight bytes
                                // that BitConverter produces for the number, which is the form
                                // used in the dashboard XML.
                                if (parameter.Attribute("Type").Value == "System.Double")
                                {
                                    pValue = Convert.ToBase64String(BitConverter.GetBytes(Convert.ToDouble(pValue)));
                                }
                                if (parameter.Attribute("Type").Value == "System.DateTime")
                                {
                                    // A DateTime value is written as a tick count from
                                    // DateTime.MinValue, which is the same as the date's own Ticks
                                    // value.
                                    pValue = (Convert.ToDateTime(pValue) - DateTime.MinValue).Ticks.ToString();
                                }

                                parameter.Value = pValue;
                            }


                        }
                        // A CommandTimeout of 900 seconds is added to each SQL data source's
                        // ConnectionOptions, so every data source is expected to have that
                        // element.
                        XElement conns = elem.Element("ConnectionOptions");
                        XAttribute timeout = new XAttribute("CommandTimeout", 900);
                        conns.Add(timeout);
                    }
                }

                var nameTemp = Path.Combine(tempPath, "TempDashboard");
                if (!Directory.Exists(nameTemp))
                    Directory.CreateDirectory(nameTemp);

                // The GUID prefix keeps concurrent calls with the same dashboard from sharing a
                // temporary file.
                var tempNameDash = Path.Combine(nameTemp, $"{Guid.NewGuid():N}_{dashboard.XMLName}");
                // The viewer loads from this saved file, so the parameter edits above must be
                // saved first. Each call saves its own file, deleted once loaded.
                xd.Save(tempNameDash);
                var dashBoard = new DashboardViewer
                {
                    AllowPrintDashboardItems = true,
                    Location = new System.Drawing.Point(12, 12),
                    Name = "StandartDashboardViewer",
                    Size = new System.Drawing.Size(754, 397),
                    TabIndex = 4
                };
                // A connection error is thrown as an exception, so a failed connection stops the
                // export here (the PDF is created empty first, so the check after the export would
                // not catch it).
                dashBoard.ConnectionError += StandartDashboardViewer_ConnectionError1;
                // The handler replaces the user name and password of each data connection with the
                // ones from CONFIG as the dashboard connects.
                dashBoard.ConfigureDataConnection += StandartDashboardViewer_ConfigureDataConnection1;
                using (MemoryStream stream = new MemoryStream())
                {
                    xd.Save(stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    try { dashBoard.LoadDashboard(tempNameDash); }
                    finally { File.Delete(tempNameDash); }
                    stream.Flush();
                    var opt = new DashboardPdfExportOptions();
                    opt.DashboardAutomaticPageLayout = false;
                    opt.PageLayout = DashboardExportPageLayout.Landscape;

                    // There is one export per child of the dashboard's Items element. The exports
                    // are appended to the empty PDF at DashboardPath in XML order, so the page
                    // order follows the layout's item order.
                    var items = dash.Element("Items");
                    var tempItemsPath = string.Empty;
                    var docProcessor = new PdfDocumentProcessor();
                    docProcessor.CreateEmptyDocument(DashboardPath);
                    foreach (XElement item in items.Elements())
                    {
                        // Each item's PDF is named after its ComponentName plus a timestamp in
                        // savePath, and it is deleted as soon as it has been appended.
                        tempItemsPath = Path.Combine(savePath, item.Attribute("ComponentName").Value + DateTime.Now.ToString("yyMMddmmss") + ".PDF");
                        dashBoard.ExportDashboardItemToPdf(item.Attribute("ComponentName").Value, tempItemsPath, opt);
                        docProcessor.AppendDocument(tempItemsPath);
                        if (File.Exists(tempItemsPath))
                        {
                            File.Delete(tempItemsPath);
                        }
                    }
                    docProcessor.Export(stream, PdfFormDataFormat.Xfdf);
                    docProcessor.CloseDocument();

                }
                // The combined file has to exist at DashboardPath before the relative path is
                // returned.
                if (!File.Exists(DashboardPath))
                    throw new Exception("No se genero el Dashboard");

                var cleanPath = DashboardPath.Replace(rootPath, "").Replace("\\", "/");
                return cleanPath;
            }
            catch (Exception ex)
            {
                throw new Exception($"getDashboardById: {ex.Message}");
            }
        }


        /// <summary>
        /// This assumes that every dashboard connection uses SQL Server parameters, because the
        /// cast result is used without a null check.
        /// </summary>
        private static void StandartDashboardViewer_ConfigureDataConnection1(object sender, DashboardConfigureDataConnectionEventArgs e)
        {
            var mySqlParameters = e.ConnectionParameters as MsSqlConnectionParameters;
            mySqlParameters.UserName = CONFIG.Username;
            mySqlParameters.Password = CONFIG.Password;
        }

        /// <summary>
        /// Handled is set so the viewer does not deal with the error itself. The exception message,
        /// or a fixed text when there is none, is then thrown out of the export call.
        /// </summary>
        private static void StandartDashboardViewer_ConnectionError1(object sender, DashboardConnectionErrorEventArgs e)
        {
            e.Handled = true;
            throw new Exception(e.Exception != null ? e.Exception.Message : "Error de conexión del Dashboard");
        }

    }
}
