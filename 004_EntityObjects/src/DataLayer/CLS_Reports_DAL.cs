using System;
using System.Collections;
using System.IO;
using System.Xml.Linq;
using System.Web.Hosting;
using static LORVAVEX.EVRERA.GLOBAL;

using ConsoftDAL = LORVAVEX.MINETRA.DataAccessLayer;
using DevExpress.Pdf;
using DevExpress.DashboardWin;
using DevExpress.DashboardCommon;
using DevExpress.DataAccess.ConnectionParameters;
using ConsoftEObjects = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using ConsoftBAL = LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks;

namespace DataLayer
{
    /// <summary>
    /// Builds one PDF from a stored dashboard, with a page per chart, after filling its query
    /// parameters. All files are written under ~/TMP of the hosting site.
    /// </summary>
    public class CLS_Reports_DAL
    {
        #region Spaths
        // obtenemos los valores de los path configurados para almacenar los temporales de cada reporte
        private static string savePath = HostingEnvironment.MapPath("~/TMP/Reports");
        private static string tempPath = HostingEnvironment.MapPath("~/TMP");
        /// <summary>
        /// The physical site root is cut from the result path, so the caller gets a site-relative
        /// path.
        /// </summary>
        private static string rootPath = HostingEnvironment.MapPath("~");
        #endregion
        public CLS_Reports_DAL() { }

        /// <summary>
        /// Parameters arrive as "NAME=value|NAME2=value". The result is the PDF path relative to
        /// the site root with forward slashes, such as "TMP/Reports/DashBoard7....PDF". Any error
        /// is rethrown with only its message, prefixed with this method's name.
        /// </summary>
        public static string getDashboardById(int idDashBoard, string parameters)
        {
            try
            {
                if (idDashBoard <= 0)
                    throw new Exception("El id del dashBoard debe ser mayor a 0");

                // consultamos el dashBoard de la base de datos
                ConsoftBAL.CLS_DashboardBAL objBalDashBoard = new ConsoftBAL.CLS_DashboardBAL();
                ConsoftEObjects.CLS_DashboardInfo objeInfo = objBalDashBoard.GetEntityObject(idDashBoard);

                if (objeInfo == null)
                    throw new Exception("No se ha encontrado el DashBoard.");

                if (!Directory.Exists(savePath))
                    Directory.CreateDirectory(savePath);

                // definimos un nombre aleatorio para generar el pdf
                string filename = $"DashBoard{idDashBoard}{DateTime.Now.ToString("yyMMddmmss")}.PDF";
                string FilePath = Path.Combine(savePath, filename);

                // obtenemos los parametros configurados
                Hashtable parametros = getParameters(parameters);

                // cargamos el xml en el xDocument para realizar modificaciones al mismo
                XDocument xdoc = XDocument.Parse(objeInfo.XMLContent);
                XElement xeSmall = xdoc.Element("Dashboard");

                // antes de mostrar el dashBoard debemos de configurar los parametros invocados
                XElement xeDataSources = xeSmall.Element("DataSources");
                if (xeDataSources != null)
                {
                    foreach (XElement xeElement in xeDataSources.Elements("SqlDataSource"))
                    {
                        foreach (XElement xeElement2 in xeElement.Elements("Query"))
                        {
                            foreach (XElement xeElement3 in xeElement2.Elements("Parameter"))
                            {
                                // Names are upper-cased before the lookup, so keys in the
                                // parameter string must arrive in upper case to match. Every
                                // Parameter of every query needs a value, or the whole export
                                // stops.
                                string paramName = xeElement3.Attribute("Name").Value.ToUpper();

                                // validamos que todos los parametros requeridos se esten recibiendo
                                if (!parametros.ContainsKey(paramName))
                                    throw new Exception($"No se recibieron todos los parámetros esperados. [{paramName}]");

                                string paramValue = parametros[paramName].ToString();

                                // si es un doble se debe de convertir a base64
                                if (xeElement3.Attribute("Type").Value == "System.Double")
                                {
                                    paramValue = Convert.ToBase64String(BitConverter.GetBytes(Convert.ToDouble(paramValue)));
                                }

                                // si es una fecha se debe de convertir a ticks
                                if (xeElement3.Attribute("Type").Value == "System.DateTime")
                                {
                                    // Subtracting DateTime.MinValue leaves the value's own Ticks,
                                    // which is the number written to the XML.
                                    paramValue = (Convert.ToDateTime(paramValue) - DateTime.MinValue).Ticks.ToString();
                                }

                                // This overwrites the element's text, so the default stored in the
                                // dashboard is replaced.
                                xeElement3.Value = paramValue;
                            }
                        }

                        XElement xeConnectionOptions = xeElement.Element("ConnectionOptions");
                        // Each SqlDataSource gets a CommandTimeout of 900 seconds.
                        XAttribute xaVila = new XAttribute("CommandTimeout", 900);
                        xeConnectionOptions.Add(xaVila);
                    }
                }

                // cargamos a memoria al dashBoard para presentarlo en el reporte
                string tempXMLFolderPath = Path.Combine(tempPath, "TempDashboard");

                if (!Directory.Exists(tempXMLFolderPath))
                    Directory.CreateDirectory(tempXMLFolderPath);

                // LoadDashboard reads this file, so the edited XML must be saved here before the
                // viewer loads it.
                string dashboardPath = Path.Combine(tempXMLFolderPath, $"{Guid.NewGuid():N}_{objeInfo.XMLName}");
                xdoc.Save(dashboardPath);

                // The Windows Forms viewer is never shown. It is only used to export items, so its
                // location and size only describe the control.
                DashboardViewer dViewer = new DashboardViewer();
                dViewer.AllowPrintDashboardItems = true;
                dViewer.Location = new System.Drawing.Point(12, 12);
                dViewer.Name = "StandartDashboardViewer";
                dViewer.Size = new System.Drawing.Size(754, 397);
                dViewer.TabIndex = 4;
                dViewer.ConnectionError += StandartDashboardViewer_ConnectionError1;
                dViewer.ConfigureDataConnection += StandartDashboardViewer_ConfigureDataConnection1;

                MemoryStream s = new MemoryStream();
                try
                {
                    xdoc.Save(s);
                    s.Seek(0, SeekOrigin.Begin);
                    dViewer.LoadDashboard(dashboardPath);
                    s.Flush();

                    // definimos las opciones para generar al reporte mostrando una pagina por grafica
                    DashboardPdfExportOptions pdfOptions = new DashboardPdfExportOptions();
                    // With automatic layout off and PerItem layout, each exported item gets its
                    // own page.
                    pdfOptions.DashboardAutomaticPageLayout = false;
                    pdfOptions.PageLayout = DashboardExportPageLayout.PerItem;

                    // obtenemos todas las gráficas configuradas en el dashBoard para generar un pdf temporal
                    XElement xeItems = xeSmall.Element("Items");
                    string tmpDashBoard = string.Empty;

                    // The target file is created empty first. Each item's pages are then appended
                    // in the order the items appear under Items.
                    PdfDocumentProcessor myPDF = new PdfDocumentProcessor();
                    myPDF.CreateEmptyDocument(FilePath);

                    foreach (XElement xeItem in xeItems.Elements())
                    {
                        // The temporary name is the component name plus a timestamp. The file is
                        // deleted once its pages have been appended.
                        tmpDashBoard = Path.Combine(savePath, $"{xeItem.Attribute("ComponentName").Value}{DateTime.Now.ToString("yyMMddmmss")}.PDF");
                        dViewer.ExportDashboardItemToPdf(xeItem.Attribute("ComponentName").Value, tmpDashBoard, pdfOptions);
                        myPDF.AppendDocument(tmpDashBoard);

                        // eliminamos el reporte temporal generado de la gráfica seleccionada
                        if (File.Exists(tmpDashBoard))
                            File.Delete(tmpDashBoard);
                    }

                    myPDF.Export(s, PdfFormDataFormat.Xfdf);
                    myPDF.CloseDocument();
                }
                finally
                {
                    if (s != null)
                        s.Dispose();

                    if (File.Exists(dashboardPath))
                        File.Delete(dashboardPath);
                }

                // The file on disk is the only check that the PDF was produced.
                if (!File.Exists(FilePath))
                    throw new Exception("No se genero el Dashboard");

                // reemplazamos el root del path para solo mostrar lo demas del path y que sea entendible por el cliente
                string fileResult = FilePath.Replace(rootPath, "").Replace(@"\", "/");
                return fileResult;
            }
            catch (Exception ex)
            {
                throw new Exception($"getDashboardById: {ex.Message}");
            }
        }

        // le asignamos agregamos el usuario y la contraseña para que pueda acceder a la base de datos
        private static void StandartDashboardViewer_ConfigureDataConnection1(object sender, DashboardConfigureDataConnectionEventArgs e)
        {
            // User name and password are set from CONFIG whenever a connection is configured,
            // replacing whatever the dashboard holds.
            MsSqlConnectionParameters conn = e.ConnectionParameters as MsSqlConnectionParameters;
            conn.UserName = CONFIG.Username;
            conn.Password = CONFIG.Password;
        }

        // manejamos el error de la conexión si se llega a presentar
        private static void StandartDashboardViewer_ConnectionError1(object sender, DevExpress.DashboardCommon.DashboardConnectionErrorEventArgs e)
        {
            // A connection error stops the export: the PDF is created empty first, so the check
            // after the export would not catch it.
            e.Handled = true;
            throw new Exception(e.Exception != null ? e.Exception.Message : "Error de conexión del Dashboard");
        }

        // obtenemos los parametros que si reciben a través de un string separado por cadena
        private static Hashtable getParameters(string Parameters)
        {
            try
            {
                Hashtable objParams = new Hashtable();

                // si es diferente de vacio separamos los pipes del string
                if (!string.IsNullOrEmpty(Parameters))
                {
                    foreach (string param in Parameters.Split('|'))
                    {
                        // obtenemos el parametro seleccionado e identificamos su layer y nombre
                        string WhereParameter = param.ToString().Trim();

                        if (!string.IsNullOrEmpty(WhereParameter))
                        {
                            string Variable = WhereParameter.Substring(0, WhereParameter.IndexOf('='));
                            string ValorVariable = WhereParameter.Replace($"{Variable}=", "");
                            objParams.Add(Variable, ValorVariable);
                        }
                    }
                }

                return objParams;
            }
            catch (Exception ex)
            {
                throw new Exception($"getParameters: {ex.Message}");
            }
        }
    }
}
