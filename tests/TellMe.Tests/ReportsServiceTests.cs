/*
 * End-to-end tests of the site's SOAP reports service. Each test builds a fresh database and web
 * host through Sitio and seeds data with SQL or the business-layer classes. It then calls service
 * methods through ReportsServiceClient and checks both the answers and the rows they leave behind.
 * ReportsServiceClient builds the envelope with its authentication header, posts it and unwraps
 * the Result element; Json and Data add the JSON parse and the OK check that most methods need.
 * Many tests first run Notificar, which installs a monitored variable with a rule and lets the
 * monitor process it once, so that a log entry and a notification exist.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.DataAccess;
using Newtonsoft.Json.Linq;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;

namespace TellMe.Tests
{
    /// <summary>
    /// ReportsService.asmx as TellMe's mobile app calls it: SOAP 1.1 over HTTP with the AuthSoapHd header, whose
    /// user and password are the service's placeholders encrypted with CLS_Encryption (the site compares them so).
    /// </summary>
    public sealed class ReportsServiceClient
    {
        /// <summary>
        /// Envelope namespace of SOAP 1.1; the method, parameter, header and Result elements all
        /// live in Tempuri instead.
        /// </summary>
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";
        /// <summary>
        /// Computed once per process; the header sends these encrypted forms, and tests that swap
        /// the credentials restore them from these two fields.
        /// </summary>
        public static readonly string User = CLS_Encryption.Encrypt("<service-user>");
        public static readonly string Password = CLS_Encryption.Encrypt("<service-password>");

        /// <summary>
        /// Endpoint address, fixed by the constructor from the host's base URL.
        /// </summary>
        private readonly string Url;
        /// <summary>The header's values; HeaderUser null sends no header at all.</summary>
        public string HeaderUser = User, HeaderPassword = Password;

        public ReportsServiceClient(WebHost Host)
        {
            // Host.Url is concatenated as is, so it must end with a slash for the service path to
            // join correctly.
            Url = Host.Url + "ReportsService/ReportsService.asmx";
        }

        /// <summary>
        /// Calls the method with its parameters (name, value, ...) and returns its Result element; a SOAP fault
        /// throws an exception with the fault's text.
        /// </summary>
        public XElement Call(string Method, params object[] Parameters)
        {
            // Parameters alternate name and value: Call("GetNotifications", "User", "ADMIN")
            // yields <GetNotifications><User>ADMIN</User></GetNotifications>, all in the Tempuri
            // namespace.
            var body = new XElement(Tempuri + Method);
            // The loop steps by two and stops before an unpaired last item, so an odd trailing
            // argument is dropped; non-string values such as ints are written as their XML text.
            for (int i = 0; i + 1 < Parameters.Length; i += 2)
                body.Add(new XElement(Tempuri + Parameters[i].ToString(), Parameters[i + 1]));
            // Declaring the soap prefix keeps the envelope elements prefixed in the serialized
            // text.
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName));
            // With a null user the Header element is left out entirely rather than sent empty,
            // which the header test relies on to reach the service's no-header branch.
            if (HeaderUser != null)
                envelope.Add(new XElement(Soap + "Header", new XElement(Tempuri + "AuthSoapHd",
                    new XElement(Tempuri + "UserName", HeaderUser), new XElement(Tempuri + "Password", HeaderPassword))));
            // Body is added after Header because SOAP requires the header to come first inside the
            // envelope.
            envelope.Add(new XElement(Soap + "Body", body));

            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            // The service dispatches on this quoted action, which has to name the same method as
            // the body element.
            request.Headers["SOAPAction"] = "\"http://tempuri.org/" + Method + "\"";
            // Five minutes, expressed in milliseconds.
            request.Timeout = 300000;
            // The envelope is serialized and encoded as UTF-8, matching the charset declared in
            // ContentType.
            byte[] data = Encoding.UTF8.GetBytes(new XDocument(new XDeclaration("1.0", "utf-8", null), envelope).ToString());
            // The request body is written in full before GetResponse sends it.
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);
            string answer;
            try
            {
                // A success status lands here, and the whole body is read as text for parsing at
                // the end.
                using (var response = (HttpWebResponse)request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    answer = reader.ReadToEnd();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                // An error status that carries a body, as a SOAP fault does, lands here; its
                // faultstring element (unqualified in SOAP 1.1, so no namespace) becomes the
                // exception message. Errors with no response, such as a refused connection, are
                // not caught and propagate unchanged.
                using (var reader = new StreamReader(ex.Response.GetResponseStream()))
                    answer = reader.ReadToEnd();
                throw new Exception("SOAP fault: " + XDocument.Parse(answer).Descendants("faultstring").First().Value);
            }
            // Single throws unless exactly one <Method>Result element is present, so an unexpected
            // answer shape fails the test at this point.
            return XDocument.Parse(answer).Descendants(Tempuri + Method + "Result").Single();
        }

        /// <summary>The JSON answer ({OK, Description, Data}) of a method that returns one.</summary>
        public JObject Json(string Method, params object[] Parameters)
        {
            // Value is the element's text, the JSON string the method returned; malformed JSON
            // makes the parse throw.
            return JObject.Parse(Call(Method, Parameters).Value);
        }

        /// <summary>The Data of a successful JSON answer.</summary>
        public JToken Data(string Method, params object[] Parameters)
        {
            JObject answer = Json(Method, Parameters);
            // The whole answer serves as the assertion message, so a failure shows the Description
            // the service gave.
            Assert.True((bool)answer["OK"], answer.ToString());
            return answer["Data"];
        }
    }

    /// <summary>
    /// Each test creates and disposes its own Sitio, so every call runs against a newly installed
    /// database.
    /// </summary>
    public class ReportsServiceTests
    {
        /// <summary>
        /// A TellMe installed by CHK in a new TestDatabase, with the platform user the site runs as (LORVAVEX,
        /// CLS_GeneralManager), and the web host serving it.
        /// </summary>
        public sealed class Sitio : IDisposable
        {
            /// <summary>
            /// Created in this order by the constructor and released in the opposite order by
            /// Dispose.
            /// </summary>
            public readonly TestDatabase Db;
            public readonly WebHost Host;
            public readonly ReportsServiceClient Cliente;

            /// <summary>
            /// Settings go straight to TestDatabase; the escalation test passes name and value
            /// pairs there for the push endpoint.
            /// </summary>
            public Sitio(params string[] Settings)
            {
                // Created before the try: if this step throws, nothing has been built yet and
                // there is nothing to release.
                Db = new TestDatabase(Settings);
                try
                {
                    // Installs the book structure first, before the user row and the host are
                    // added.
                    new ChkTellMe().ExecuteAssemblyBookStructure();
                    // Adds the LORVAVEX login to the password database's users; it gets no menu,
                    // variable or settings rows here, which several tests use to obtain null
                    // answers.
                    Sql("INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL, PASSPW) VALUES ('LORVAVEX', 'Servicio', 'LVX', '', '')", GLOBAL.CONFIG.PassConnectionString);
                    // The host serves the site from the database's folder, which is also the
                    // folder Ruta resolves generated files against.
                    Host = new WebHost(Db.Folder);
                    Cliente = new ReportsServiceClient(Host);
                }
                catch
                {
                    // A partial setup is torn down before the exception is rethrown, since a using
                    // block never disposes an object whose constructor threw.
                    Dispose();
                    throw;
                }
            }

            /// <summary>
            /// The file of a path the site returns (relative to the site's folder; under Mono it starts with '/', as
            /// HostingEnvironment.MapPath("~") gives the folder without a final separator).
            /// </summary>
            public string Ruta(string RutaDelSitio)
            {
                // The leading slash is trimmed because Path.Combine discards the first path when
                // the second is rooted; "/TMP/Reports/X.pdf" becomes Folder/TMP/Reports/X.pdf.
                return Path.Combine(Db.Folder, RutaDelSitio.TrimStart('/'));
            }

            public void Dispose()
            {
                // Host is null when the constructor failed before creating it; the host is stopped
                // before the database is removed.
                Host?.Dispose();
                Db.Dispose();
            }
        }

        /// <summary>A private permission on the variable (TMVariablePermisos) for a user (IdUser) or a group (IdGroup).</summary>
        private static void Permiso(int IdVariable, string Campo, int Id)
        {
            // Writes one row through the book layer with IsPublic 0 and the named column (IdUser
            // or IdGroup) set to Id, all as numeric fields, on the system connection.
            LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Functions.InsertinBook("TMVariablePermisos", new List<LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues>
            {
                new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IdVariable", IdVariable.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType.Numerico),
                new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues("IsPublic", "0", LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType.Numerico),
                new LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer.CLS_FieldValues(Campo, Id.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType.Numerico)
            }, null, GLOBAL.CONFIG.SystemConnectionString);
        }

        private static void Sql(string Query, string ConnectionString = null, IDictionary<string, object> Valores = null)
        {
            SqlHelper.ExecuteNonQuery(Query, ConnectionString ?? GLOBAL.CONFIG.SystemConnectionString, Valores);
        }

        /// <summary>
        /// Same defaulting as Sql, but returns the single value the query yields.
        /// </summary>
        private static object Scalar(string Query, string ConnectionString = null, IDictionary<string, object> Valores = null)
        {
            return SqlHelper.ExecuteScalar(Query, ConnectionString ?? GLOBAL.CONFIG.SystemConnectionString, Valores);
        }

        /// <summary>
        /// The body of a message kept by SmtpListener (System.Net.Mail sends it in base64).
        /// </summary>
        public static string CuerpoDelCorreo(string Correo)
        {
            // Lines are trimmed so that CRLF endings compare equal to "", which lets IndexOf find
            // the blank line that ends the headers.
            string[] renglones = Correo.Split('\n').Select(r => r.Trim()).ToArray();
            // Every line after that first blank one is joined and base64-decoded as UTF-8: with
            // header lines H1 and H2, a blank line, then B1 and B2, the result is the decoded text
            // of B1+B2.
            return Encoding.UTF8.GetString(Convert.FromBase64String(string.Concat(renglones.Skip(Array.IndexOf(renglones, "") + 1))));
        }

        private static int BookId(string Book)
        {
            // Looks up a book's numeric key by its description in dbCONF_BLOQ; GetBookFields,
            // SaveDocument and GetBookDocument take this key.
            return Convert.ToInt32(Scalar("SELECT CVE_BLOQ FROM dbCONF_BLOQ WHERE DES_BLOQ = @Book", null, new Dictionary<string, object> { { "@Book", Book } }));
        }

        /// <summary>
        /// Covers the three header states (right credentials, wrong password, no header), then
        /// input validation with the right header.
        /// </summary>
        [Fact]
        public void Encabezado_SinElOEquivocado_YDatosInvalidos()
        {
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                // With the encrypted service credentials, the trivial method answers normally.
                Assert.Equal("Hello World", cliente.Call("HelloWorld").Value);

                // Only the password changes; the user stays correct.
                cliente.HeaderPassword = CLS_Encryption.Encrypt("otro");
                // A wrong password makes HelloWorld return empty text rather than a fault.
                Assert.Equal("", cliente.Call("HelloWorld").Value);
                // JSON methods report the rejection inside the answer, with OK false and a
                // Description prefixed by the method name.
                JObject rechazo = cliente.Json("GetNotifications", "User", "ADMIN");
                Assert.False((bool)rechazo["OK"]);
                Assert.Equal("GetNotifications: Error de autenticación", (string)rechazo["Description"]);
                // This method returns a structured result with OK and Description elements instead
                // of a JSON string, hence the separate helper.
                CLS_ResponseInfoAssert(cliente.Call("ProcessNotificationByRequest", "Request", "{}"), false, "Error de autentificación");

                // A null user drops the header: HelloWorld now faults, while GetMenus still
                // answers with an error JSON.
                cliente.HeaderUser = null;
                Assert.StartsWith("SOAP fault:", Assert.Throws<Exception>(() => cliente.Call("HelloWorld")).Message);
                JObject sinEncabezado = cliente.Json("GetMenus", "user", "ADMIN");
                Assert.False((bool)sinEncabezado["OK"]);
                Assert.StartsWith("GetMenus: ", (string)sinEncabezado["Description"]);

                // Restores the right credentials so the remaining calls reach each method's own
                // validation.
                cliente.HeaderUser = ReportsServiceClient.User;
                cliente.HeaderPassword = ReportsServiceClient.Password;
                // Report type 3 with Id 0 is rejected before any lookup, and an unknown type such
                // as 99 is rejected even with a nonzero Id.
                Assert.Equal("GetDocument: Error al cargar el reporte, id no especificado.", (string)cliente.Json("GetDocument", "type", 3, "Id", 0, "Parameters", "")["Description"]);
                Assert.Equal("GetDocument: Elemento no soportado para visualizar.", (string)cliente.Json("GetDocument", "type", 99, "Id", 1, "Parameters", "")["Description"]);
                // An action with extra SQL text after a valid one is refused as an invalid action.
                Assert.Contains("Accion no valida", (string)cliente.Json("UpdateMasiveNotifications", "accion", "Leido=1;--", "data", "1")["Description"]);
                // Empty rule data is refused before any rule is touched.
                Assert.Contains("Datos recibidos de regla vacios", (string)cliente.Json("ModifyAlert", "data", "")["Description"]);
                // A non-numeric IdVariable cannot be read as the method's parameter, so the call
                // fails as a SOAP fault rather than as an error JSON.
                Assert.StartsWith("SOAP fault:", Assert.Throws<Exception>(() => cliente.Call("GetLogsVariable", "IdVariable", "uno")).Message);
            }
        }

        /// <summary>
        /// Checks a result whose OK and Description are child elements in the tempuri namespace;
        /// the bool cast throws if OK is missing.
        /// </summary>
        private static void CLS_ResponseInfoAssert(XElement Result, bool OK, string Description)
        {
            XNamespace ns = "http://tempuri.org/";
            Assert.Equal(OK, (bool)Result.Element(ns + "OK"));
            Assert.Equal(Description, (string)Result.Element(ns + "Description"));
        }

        /// <summary>
        /// Saves, updates and reads documents of the configuration book, then reads the version and
        /// monitor answers derived from them.
        /// </summary>
        [Fact]
        public void Book_CamposGuardarYLeerDocumento_YVersionesYUltimaRevisionDelMonitor()
        {
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                int book = BookId("TMConfiguracion");
                // Empties the configuration book's header table so that the version and monitor
                // answers below reflect only the documents saved here.
                Sql(string.Format("DELETE FROM {0}", new LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.CLS_MAESTRA().GetHeaderTableName("TMConfiguracion")));

                JArray campos = (JArray)cliente.Data("GetBookFields", "BookID", book);
                // Both the field order and the type names are fixed by the book's definition.
                Assert.Equal(new[] { "URLws", "Port", "IP", "IsMonitored", "LastMonitorCheck", "ProductVersion" }, campos.Select(c => (string)c["Name"]));
                Assert.Equal(new[] { "TEXTO", "NUMERICO", "TEXTO", "NUMERICO", "FECHA", "TEXTO" }, campos.Select(c => (string)c["Type"]));

                // Num_Doc 0 creates a document; Data holds name=value pairs separated by '|'.
                int numDoc = (int)cliente.Data("SaveDocument", "BookId", book, "Num_Doc", 0, "User", "ADMIN",
                    "Data", "URLws=http://tellme/ReportsService.asmx|Port=8088|IP=127.0.0.1|IsMonitored=1|LastMonitorCheck=2026-01-02 03:04:05|ProductVersion=2.0.0");
                Assert.True(numDoc > 0);
                // Saving with an existing number updates that document in place and returns the
                // same number; only ProductVersion is sent.
                Assert.Equal(numDoc, (int)cliente.Data("SaveDocument", "BookId", book, "Num_Doc", numDoc, "User", "ADMIN", "Data", "ProductVersion=2.0.1"));

                JObject documento = (JObject)cliente.Data("GetBookDocument", "BookId", book, "Num_Doc", numDoc);
                Assert.Equal(numDoc, (int)documento["NUM_DOC"]);
                // IP and Port still hold the first save's values, so an update changes only the
                // fields it names.
                Assert.Equal("127.0.0.1", (string)documento["IP"]);
                Assert.Equal(8088, (int)documento["Port"]);
                // LastMonitorCheck is read back as a date without its time, while
                // GetLastMonitorCheck below keeps the time.
                Assert.Equal("2026-01-02", (string)documento["LastMonitorCheck"]);
                Assert.Equal("2.0.1", (string)documento["ProductVersion"]);

                // GetVersions puts a JSON string inside Data, so it is parsed a second time;
                // productVersion follows the latest saved ProductVersion.
                JObject versiones = JObject.Parse((string)cliente.Data("GetVersions"));
                Assert.Equal("1.1.1.4", (string)versiones["versionWS"]);
                Assert.Equal("2.0.1", (string)versiones["productVersion"]);

                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), (DateTime)cliente.Data("GetLastMonitorCheck"));
                // LastUpdateMonitor answers "now|last check"; the first part is only checked to be
                // within five minutes of the test's clock.
                string[] fechas = ((string)cliente.Data("LastUpdateMonitor")).Split('|');
                Assert.True(Math.Abs((DateTime.Parse(fechas[0]) - DateTime.Now).TotalMinutes) < 5, fechas[0]);
                Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), DateTime.Parse(fechas[1]));

                // A name that is not a field of the book makes the whole save fail.
                Assert.False((bool)cliente.Json("SaveDocument", "BookId", book, "Num_Doc", 0, "User", "ADMIN", "Data", "NoEsCampo=1")["OK"]);

                // Each pair is split at its first '=', so a URL containing its own '=' stays
                // whole; the trailing '|' leaves an empty segment that is accepted, and fields not
                // sent read back as null.
                int incompleto = (int)cliente.Data("SaveDocument", "BookId", book, "Num_Doc", 0, "User", "ADMIN", "Data", "URLws=http://tellme/ReportsService.asmx?modo=movil|IP=127.0.0.2|");
                documento = (JObject)cliente.Data("GetBookDocument", "BookId", book, "Num_Doc", incompleto);
                Assert.Equal("http://tellme/ReportsService.asmx?modo=movil", (string)documento["URLws"]);
                Assert.Equal(JTokenType.Null, documento["Port"].Type);
                Assert.Equal(JTokenType.Null, documento["LastMonitorCheck"].Type);
            }
        }

        [Fact]
        public void LastUpdateMonitor_SinRevisionDelMonitorDaLaFechaDeSqlServerParaVacio()
        {
            using (var sitio = new Sitio())
            {
                // A new installation: its configuration saved, the monitor never run.
                new CLS_ConfiguracionBAL().Save(new CLS_ConfiguracionInfo { URLws = "http://127.0.0.1:8088/ReportsService/ReportsService.asmx", IP = "127.0.0.1", Port = 8088 });
                // With no check time stored, the second part is SQL Server's base date, the value
                // an empty string converts to.
                string[] fechas = ((string)sitio.Cliente.Data("LastUpdateMonitor")).Split('|');
                Assert.Equal(new DateTime(1900, 1, 1), DateTime.Parse(fechas[1]));
            }
        }

        [Fact]
        public void Usuarios_ValidarAccesoCodigoPorCorreoYRol()
        {
            // The SMTP listener records what the site sends, so the emailed code can be read back.
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                // Points the mail settings at the local listener's port with SSL off.
                Sql("UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = '127.0.0.1', SMTP_PORT = @Port, SMTP_LOGIN = 'tellme@local.test', SMTP_SSL = 0", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Port", smtp.Port } });
                // The stored password is the encrypted form of the plain text that IsValidUser is
                // then called with.
                Sql("INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL, PASSPW) VALUES ('JDOE', 'Juan Doe', 'JD', 'jdoe@local.test', @Pass)", GLOBAL.CONFIG.PassConnectionString, new Dictionary<string, object> { { "@Pass", CLS_Encryption.Encrypt("secreto") } });
                // Two groups at levels 2 and 1.
                Sql("INSERT INTO dbGROUPS (GROUP_NAME, NIVEL) VALUES ('SUPERVISORES', 2); INSERT INTO dbGROUPS (GROUP_NAME, NIVEL) VALUES ('OPERADORES', 1)", GLOBAL.CONFIG.PassConnectionString);
                // The cross join, filtered by login, links the new user to every group, here both.
                Sql("INSERT INTO dbREL_GROUP_USER (USER_ID, GROUP_ID) SELECT U.ID, G.ID FROM dbTABPASS U, dbGROUPS G WHERE U.LOGIN = 'JDOE'", GLOBAL.CONFIG.PassConnectionString);

                JObject valido = cliente.Json("IsValidUser", "user", "JDOE", "pass", "secreto");
                Assert.True((bool)valido["OK"]);
                Assert.Equal("Usuario valido", (string)valido["Description"]);
                Assert.Equal("Usuario invalido", (string)cliente.Json("IsValidUser", "user", "JDOE", "pass", "otro")["Description"]);

                // In groups at levels 2 and 1 the user's role is 2; ADMIN gets 0, and an unknown
                // login fails.
                Assert.Equal(2, (int)cliente.Data("GetServerRole", "data", "JDOE"));
                Assert.Equal(0, (int)cliente.Data("GetServerRole", "data", "ADMIN"));
                Assert.False((bool)cliente.Json("GetServerRole", "data", "NADIE")["OK"]);

                // Data echoes the address the code was sent to.
                Assert.Contains("jdoe@local.test", (string)cliente.Data("AuthByEmail", "data", "jdoe@local.test"));
                // Exactly one message must have been sent, addressed to the user.
                string correo = Assert.Single(smtp.Messages);
                Assert.Contains("RCPT TO:<jdoe@local.test>", correo);
                string cuerpo = CuerpoDelCorreo(correo);
                // The code is the six digits set in bold in the HTML body.
                string codigo = System.Text.RegularExpressions.Regex.Match(cuerpo, @"<b>(\d{6})</b>").Groups[1].Value;
                Assert.True(codigo.Length == 6, cuerpo);
                // A wrong code fails; the right one returns the login once and then fails on
                // reuse.
                Assert.False((bool)cliente.Json("ValideCode", "data", "{\"Email\":\"jdoe@local.test\",\"Code\":\"000000x\"}")["OK"]);
                Assert.Equal("JDOE", (string)cliente.Data("ValideCode", "data", "{\"Email\":\"jdoe@local.test\",\"Code\":\"" + codigo + "\"}"));
                Assert.False((bool)cliente.Json("ValideCode", "data", "{\"Email\":\"jdoe@local.test\",\"Code\":\"" + codigo + "\"}")["OK"]);
                Assert.False((bool)cliente.Json("AuthByEmail", "data", "nadie@local.test")["OK"]);
            }
        }

        /// <summary>
        /// Builds a report, a dashboard and a stored file behind menu options, then checks menus,
        /// parameters, generated documents and help lookups.
        /// </summary>
        [Fact]
        public void Menus_ParametrosDocumentosYAyuda()
        {
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                // A query report whose SQL returns one row per zone, filtered by the required
                // @ZONA parameter; Save returns its id.
                int reporte = new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.CLS_ReportBAL().Save(
                    new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportInfo
                    {
                        Name = "Ventas por zona", Description = "Ventas por zona",
                        ReportType = LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportInfo.eReportType.Query,
                        SQLStatement = "SELECT Zona, Monto FROM (SELECT 'Norte' AS Zona, 7 AS Monto UNION ALL SELECT 'Sur', 3) V WHERE Zona = @ZONA"
                    },
                    new List<LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportQuestionInfo>
                    {
                        new LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.CLS_ReportQuestionInfo { FilterName = "@ZONA", FilterPrompt = "Zona", FieldType = "TEXTO", Obligatorio = true }
                    });
                new LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks.CLS_DashboardBAL().GetEntityObject(0);
                // A dashboard with a title, a stored-procedure data source taking Zona, a grid and
                // a chart, inserted directly as XML.
                Sql("INSERT INTO dbCONF_DASHBOARD (XMLNAME, XMLCONTENT) VALUES ('Ventas.xml', '<Dashboard><Title Text=\"Tablero de ventas\" /><DataSources>"
                    + "<SqlDataSource Name=\"Ventas\" ComponentName=\"ds1\"><Query Type=\"StoredProcQuery\" Name=\"SP_Ventas\"><Parameter Name=\"Zona\" Type=\"System.String\">Todas</Parameter></Query>"
                    + "<ConnectionOptions CloseConnection=\"true\" /></SqlDataSource></DataSources><Items><Grid ComponentName=\"gridVentas\" Name=\"Ventas por zona\" />"
                    + "<Chart ComponentName=\"chartVentas\" Name=\"Grafica\" /></Items></Dashboard>')");
                // MAX(ID) picks the row just inserted, since the database is new.
                int tablero = Convert.ToInt32(Scalar("SELECT MAX(ID) FROM dbCONF_DASHBOARD"));
                // Declares the dashboard's ZONA parameter with help entry 1, the same TAB_ID that
                // GetHelp uses at the end.
                Sql("INSERT INTO dbCONF_VARIABLESDash (ID_CONF, VARIABLE, DESCRIPCION, TIPO_DATO, HELPID) VALUES (@Tablero, 'ZONA', 'Zona', 'TEXTO', 1)", null, new Dictionary<string, object> { { "@Tablero", tablero } });

                var menu = new LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer.CLS_MENU();
                int raiz = menu.CreateMenuItem(0, "Tell Me", "Consultas de Tell Me", "TELLME");
                int nodoReporte = menu.CreateMenuOption(raiz, "Ventas", "Reporte de ventas", "REPORT", reporte, null, null, "TELLME");
                int nodoTablero = menu.CreateMenuOption(raiz, "Tablero", "Tablero de ventas", "DASHBOARD", tablero, null, null, "TELLME");
                // The file option takes a file name; its content lives in a dbDBFILE01 row whose
                // IDPADRE01 is this node, filled in below.
                int nodoArchivo = menu.CreateMenuOption(raiz, "Manual", "Manual de uso", "FILE", "Manual.TXT", null, null, null, "TELLME");
                // Created without a permission row, so GetMenus must leave it out.
                int nodoOculto = menu.CreateMenuItem(raiz, "Oculto", "Sin permiso", "TELLME");
                // Grants ADMIN the four visible nodes in the settings database.
                foreach (int nodo in new[] { raiz, nodoReporte, nodoTablero, nodoArchivo })
                    Sql("INSERT INTO dbPERMITMENU (ID_ITEM, INICPW, PERMISO) VALUES (@Nodo, 'ADMIN', 1)", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Nodo", nodo } });
                int archivo = Convert.ToInt32(Scalar("SELECT ID FROM dbDBFILE01 WHERE IDPADRE01 = @Nodo", GLOBAL.CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Nodo", nodoArchivo } }));
                Sql("UPDATE dbDBFILE01 SET FILE01 = @Datos WHERE ID = @Id", GLOBAL.CONFIG.EstuderConnectionString,
                    new Dictionary<string, object> { { "@Datos", Encoding.UTF8.GetBytes("Manual de Tell Me") }, { "@Id", archivo } });

                JArray menus = (JArray)cliente.Data("GetMenus", "user", "ADMIN");
                // Only the four permitted nodes come back, in creation order.
                Assert.Equal(new[] { raiz, nodoReporte, nodoTablero, nodoArchivo }, menus.Select(m => (int)m["Id"]));
                JToken opcionReporte = menus.Single(m => (int)m["Id"] == nodoReporte);
                Assert.Equal(raiz, (int)opcionReporte["IdFather"]);
                // TypeElement 3 marks a report, the same code that GetDocument takes as its type.
                Assert.Equal(3, (int)opcionReporte["TypeElement"]);
                Assert.Equal(reporte, (int)opcionReporte["IdElement"]);
                Assert.Equal(tablero, (int)menus.Single(m => (int)m["Id"] == nodoTablero)["IdElement"]);
                // For a file option, IdElement is the dbDBFILE01 row id rather than the node id.
                Assert.Equal(archivo, (int)menus.Single(m => (int)m["Id"] == nodoArchivo)["IdElement"]);
                // A login without permission rows gets null Data instead of an empty array.
                Assert.Equal(JTokenType.Null, cliente.Data("GetMenus", "user", "LORVAVEX").Type);

                JArray parametros = (JArray)cliente.Data("GetParameters");
                // Each entry reads "element type:id:name"; the dashboard's name has no '@' while
                // the report's keeps it, and sorting removes any reliance on answer order.
                Assert.Equal(new[] { "28:" + tablero + ":ZONA", "3:" + reporte + ":@ZONA" },
                    parametros.Select(p => (string)p["MinetraElement"] + ":" + (string)p["IdReport"] + ":" + (string)p["Name"]).OrderBy(x => x));

                // Parameters use name=value; the returned path is relative to the site, and Ruta
                // maps it to a file.
                string pdfReporte = (string)cliente.Data("GetDocument", "type", 3, "Id", reporte, "Parameters", "@ZONA=Norte");
                Assert.StartsWith("/TMP/Reports/Reporte" + reporte, pdfReporte);
                // The file begins with the PDF signature.
                Assert.StartsWith("%PDF", File.ReadAllText(sitio.Ruta(pdfReporte)));
                // Leaving out the required parameter makes the report call fail.
                Assert.Contains("No se retornaron todos los parametros", (string)cliente.Json("GetDocument", "type", 3, "Id", reporte, "Parameters", "")["Description"]);

                // Type 7 serves the stored file under a new name of 32 hex digits with a lowercase
                // .txt extension; a second call gives a different name.
                string documento = (string)cliente.Data("GetDocument", "type", 7, "Id", archivo, "Parameters", "");
                Assert.Matches("^/TMP/Reports/Documento[0-9a-f]{32}\\.txt$", documento);
                Assert.Equal("Manual de Tell Me", File.ReadAllText(sitio.Ruta(documento)));
                Assert.NotEqual(documento, (string)cliente.Data("GetDocument", "type", 7, "Id", archivo, "Parameters", ""));

                // Type 28 renders the dashboard; its parameter is written without '@'.
                string pdfTablero = (string)cliente.Data("GetDocument", "type", 28, "Id", tablero, "Parameters", "ZONA=Norte");
                Assert.StartsWith("/TMP/Reports/DashBoard" + tablero, pdfTablero);
                // The generated file's text contains the dashboard title and the parameter line,
                // so it is read as text.
                string contenido = File.ReadAllText(sitio.Ruta(pdfTablero));
                Assert.Contains("Tablero de ventas", contenido);
                Assert.Contains("Zona = Norte", contenido);
                Assert.Contains("No se recibieron todos los par", (string)cliente.Json("GetDocument", "type", 28, "Id", tablero, "Parameters", "")["Description"]);

                // A help table whose rows pair a zone name with its code.
                Sql("CREATE TABLE ZONAS (Nombre NVARCHAR(50), Clave NVARCHAR(5)); INSERT INTO ZONAS VALUES ('Norte', 'N'); INSERT INTO ZONAS VALUES ('Noreste', 'NE'); INSERT INTO ZONAS VALUES ('Sur', 'S')");
                // Help entry 1 names the table and its two columns.
                Sql("INSERT INTO dbtab_est (TAB_ID, TABNOM, Campo1, Campo2) VALUES (1, 'ZONAS', 'Nombre', 'Clave')");
                // The hint "nor" matches Norte and Noreste by name despite the case; "NE" matches
                // only Noreste, through its Clave, so both columns are searched; no match gives
                // null.
                Assert.Equal(new[] { "Noreste|NE", "Norte|N" }, ((JArray)cliente.Data("GetHelp", "id", 1, "indicio", "nor")).Select(x => (string)x).OrderBy(x => x));
                Assert.Equal(new[] { "Noreste|NE" }, ((JArray)cliente.Data("GetHelp", "id", 1, "indicio", "NE")).Select(x => (string)x));
                Assert.Equal(JTokenType.Null, cliente.Data("GetHelp", "id", 1, "indicio", "Oeste").Type);
            }
        }

        /// <summary>
        /// MonitorTests' installation (variable "Ventas" by a procedure, rule "Ventas altas" of ADMIN on Monto &gt; 5)
        /// and one run of the variable by the monitor: one log entry (Monto 7, Zona Norte) and one notification for
        /// ADMIN. Returns the variable's Id.
        /// </summary>
        private static int Notificar(SmtpListener Smtp)
        {
            // The procedure returns one row, Monto 7 and Zona Norte, and the rule fires when Monto
            // > 5; email, mobile and SMS preferences are all off.
            int idVariable = MonitorTests.Install(Smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto, 'Norte' AS Zona", "Monto",
                CLS_AlertaDETInfo.Operadores.MayorQue, "5", MonitorTests.Preferencia(Email: false, Movil: false, SMS: false));
            // Built with both flags false; connections are loaded from the config file's folder
            // and the objects are initialized before the variable is processed, the order this
            // helper follows.
            var monitor = new CLS_MonitorProcess_BAL(false, false);
            monitor.LoadConnections(Path.GetDirectoryName(GLOBAL.CONFIG.ConfigPath));
            monitor.InitObjects();
            // One run produces the log entry and the notification that the callers assert on.
            monitor.ProcessVariable(idVariable, true);
            return idVariable;
        }

        /// <summary>
        /// Reads a notification, its log and its template data, then confirms, marks and extracts
        /// it.
        /// </summary>
        [Fact]
        public void Notificaciones_ListarContarBitacoraParametrosAdjuntosYEstatus()
        {
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                int idVariable = Notificar(smtp);
                // Exactly one notification exists after the single monitor run.
                CLS_NotificacionInfo notificacion = Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());

                JToken lista = Assert.Single((JArray)cliente.Data("GetNotifications", "User", "ADMIN"));
                Assert.Equal(notificacion.Id, (int)lista["Id"]);
                Assert.Equal(idVariable, (int)lista["IdVariable"]);
                Assert.Equal("Ventas", (string)lista["VariableName"]);
                Assert.Equal("Ventas altas", (string)lista["ReglaName"]);
                // Status carries the rule's Rojo status.
                Assert.Equal((int)CLS_AlertaInfo.Estatus.Rojo, (int)lista["Status"]);
                Assert.Equal(notificacion.IdBitacora, (int)lista["IdBitacora"]);
                // A login with no notifications gets null Data rather than an empty array.
                Assert.Equal(JTokenType.Null, cliente.Data("GetNotifications", "User", "JDOE").Type);
                Assert.Equal(1, (int)cliente.Data("GetCountNotifications", "User", "ADMIN"));

                // One log entry backs the notification, with the procedure's two columns as
                // parameters.
                JToken registro = Assert.Single((JArray)cliente.Data("GetLogsByGroupNotify", "Id", notificacion.Id));
                Assert.Equal(notificacion.IdBitacora, (int)registro["Id"]);
                Assert.Equal(new[] { "Monto=7", "Zona=Norte" }, registro["Parametros"].Select(p => (string)p["Nombre"] + "=" + (string)p["Valor"]).OrderBy(x => x));

                var regla = new CLS_Alerta_BAL().GetEntityObject(notificacion.IdAlerta);
                // Gives the rule a template whose ExtraData1 names the parameter to show, with one
                // report attachment sent to mobile.
                regla.IdTemplate = new CLS_NotificacionTemplate_BAL().Save(new CLS_NotificacionTemplateInfo
                {
                    IdVariable = idVariable, TitlePushNotification = "Ventas", ExtraData1 = "Zona", Emails = "",
                    Adjuntos = new List<CLS_NotificacionTemplateDETInfo>
                    {
                        new CLS_NotificacionTemplateDETInfo { RecursoTipo = CLS_NotificacionTemplateDETInfo.TipoRecurso.Reporte, RecursoId = 4, TituloMovil = "Ventas por zona", EnvioMovil = true }
                    }
                });
                new CLS_Alerta_BAL().Save(regla);
                // Only Zona, the parameter the template names, is marked to be shown.
                Assert.Equal(new[] { "Monto=7:False", "Zona=Norte:True" }, ((JArray)cliente.Data("GetParametersNotification", "IdNotificacion", notificacion.Id))
                    .Select(p => (string)p["Nombre"] + "=" + (string)p["Valor"] + ":" + (string)p["Mostrar"]).OrderBy(x => x));
                JToken adjunto = Assert.Single((JArray)cliente.Data("GetAttachmentsNotification", "IdNotificacion", notificacion.Id));
                Assert.Equal(4, (int)adjunto["RecursoId"]);
                Assert.Equal("Ventas por zona", (string)adjunto["TituloMovil"]);

                // A second variable over the same procedure with the Error frequency, declaring
                // Zona at position 2 as additional info.
                int idError = new CLS_Variable_BAL().Save(new CLS_VariableInfo
                {
                    Name = "Errores", Description = "Errores de ventas", Clave = "ERR", StoreProcedure = "SP_Ventas", RelatedBook = "",
                    Frecuency = CLS_VariableInfo.Frecuencia.Error,
                    Campos = new List<CLS_VariableDETInfo> { new CLS_VariableDETInfo { Posicion = 2, Nombre = "Zona", InfoAdicional = true } }
                });
                // With the error variable the answer is "value|name" for Zona; the rule's own
                // variable declares no such field and gives an empty array.
                Assert.Equal(new[] { "Norte|Zona" }, ((JArray)cliente.Data("GetStatusRegister", "id", idError, "parametros", "*", "idNotificacion", notificacion.Id)).Select(x => (string)x));
                Assert.Empty((JArray)cliente.Data("GetStatusRegister", "id", idVariable, "parametros", "*", "idNotificacion", notificacion.Id));

                // Confirming delivery sets Entregado on the notification.
                Assert.Equal("Confirmación recibida exitosamente", (string)cliente.Data("ConfirmReceivedNotification", "data", notificacion.Id.ToString()));
                Assert.True(new CLS_Notificacion_BAL().GetEntityObject(notificacion.Id).Entregado);
                // A non-numeric id still answers OK, with an error text prefixed by the method
                // name inside Data.
                Assert.StartsWith("ConfirmReceivedNotification: ", (string)cliente.Data("ConfirmReceivedNotification", "data", "uno"));
                // The "Leido" action marks the listed notification as read.
                Assert.True((bool)cliente.Json("UpdateMasiveNotifications", "accion", "Leido", "data", notificacion.Id.ToString())["OK"]);
                Assert.True(new CLS_Notificacion_BAL().GetEntityObject(notificacion.Id).Leido);

                // Extracting creates another notification from the same log entry, bringing both
                // the total and ADMIN's count to 2.
                Assert.True((bool)cliente.Json("ExtractNotification", "IdNotificacion", notificacion.Id, "IdBitacora", notificacion.IdBitacora)["OK"]);
                Assert.Equal(2, new CLS_Notificacion_BAL().GetEntityObjects().Count);
                Assert.Equal(2, (int)cliente.Data("GetCountNotifications", "User", "ADMIN"));
            }
        }

        /// <summary>
        /// Archives, discards and reads escalated copies of a notification, checking the
        /// acknowledgment push and the comment log.
        /// </summary>
        [Fact]
        public void Notificaciones_ArchivarDescartarLeerConEscalacionYComentar()
        {
            // The site's settings point the push endpoint at the HTTP recorder, so any push the
            // site sends is captured.
            using (var smtp = new SmtpListener())
            using (var push = new HttpRecorder())
            using (var sitio = new Sitio("OneSignalUrl", push.Url + "api/v1/notifications", "OneSignalAppId", "app", "OneSignalApiKey", "key"))
            {
                var cliente = sitio.Cliente;
                Notificar(smtp);
                var notificaciones = new CLS_Notificacion_BAL();
                CLS_NotificacionInfo original = Assert.Single(notificaciones.GetEntityObjects());
                // An escalation control on the original's log entry, which the copies below refer
                // to.
                int escalacion = new CLS_EscalationControl_BAL().Save(new CLS_EscalationControlInfo
                    { IdEscalation = 1, IdBitacora = original.IdBitacora, Titulo = "Ventas altas", FechaAlta = DateTime.Now });
                // Creates a notification for the given login on the same rule and log entry, tied
                // to the escalation control.
                Func<string, int> escalar = usuario => notificaciones.Save(new CLS_NotificacionInfo
                    { IdAlerta = original.IdAlerta, IdBitacora = original.IdBitacora, AssociadedUser = usuario, IdEscalacionControl = escalacion, Titulo = "Ventas altas" });
                int paraAdmin = escalar("ADMIN"), paraJdoe = escalar("JDOE");
                // ADMIN sees the original and its own escalated copy, but not the other user's.
                Assert.Equal(new[] { original.Id, paraAdmin }, ((JArray)cliente.Data("GetNotifications", "User", "ADMIN")).Select(n => (int)n["Id"]).OrderBy(x => x));

                // Archiving moves the notification to the archived list with its variable name.
                Assert.True((bool)cliente.Data("ArchiveNotification", "Id", original.Id));
                JToken archivada = Assert.Single((JArray)cliente.Data("GetArchivedNotifications", "User", "ADMIN"));
                Assert.Equal(original.Id, (int)archivada["Id"]);
                Assert.Equal("Ventas", (string)archivada["VariableName"]);
                Assert.True((bool)cliente.Data("DiscardNotification", "Id", paraAdmin));
                Assert.True(notificaciones.GetEntityObject(paraAdmin).Descartado);
                // Neither the archived nor the discarded notification counts any longer: the list
                // is null and the count is 0.
                Assert.Equal(JTokenType.Null, cliente.Data("GetNotifications", "User", "ADMIN").Type);
                Assert.Equal(0, (int)cliente.Data("GetCountNotifications", "User", "ADMIN"));

                // Reading by the second recipient marks the copy read and acknowledges the
                // escalation control in that user's name.
                Assert.True((bool)cliente.Data("ReadNotification", "Id", paraJdoe));
                Assert.True(notificaciones.GetEntityObject(paraJdoe).Leido);
                CLS_EscalationControlInfo control = new CLS_EscalationControl_BAL().GetEntityObject(escalacion);
                Assert.True(control.Enterada);
                Assert.Equal("JDOE", control.UsuarioEnterado);
                // Exactly one push is sent; its body holds the acknowledgment text and names
                // ADMIN, the other recipient.
                string aviso = Assert.Single(push.Requests);
                Assert.Contains("Usuario [JDOE] se a enterado", aviso);
                Assert.Contains("\"value\":\"ADMIN\"", aviso);

                // AddComment receives the escalation control id; the log under that id holds both
                // the acknowledgment and the comment.
                Assert.Equal("OK", (string)cliente.Data("AddComment", "IdNotificacion", escalacion, "user", "ADMIN", "Comentario", "Lo reviso"));
                JArray bitacora = (JArray)cliente.Data("GetNotificationLogsByIdNotification", "Id", escalacion);
                Assert.Contains(bitacora, b => ((string)b["Description"]).StartsWith("Usuario [JDOE] se a enterado") && (string)b["User"] == "JDOE");
                Assert.Contains(bitacora, b => (string)b["Description"] == "ADMIN comento: Lo reviso");
            }
        }

        /// <summary>
        /// Lists, creates, updates, deactivates and deletes rules, both a user's own and those
        /// reaching it by escalation.
        /// </summary>
        [Fact]
        public void Reglas_PropiasYDeEscalacion_CrearModificarActivarYEliminar()
        {
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                int idVariable = Notificar(smtp);
                var reglas = new CLS_Alerta_BAL();
                int propia = Assert.Single(reglas.GetEntityObjects()).Id;
                // A rule owned by another login, with no conditions.
                int ajena = reglas.Save(new CLS_AlertaInfo
                {
                    Name = "Ventas del norte", Description = "Regla de otro usuario", User = "JDOE", IdVariable = idVariable, Active = true,
                    Status = CLS_AlertaInfo.Estatus.Amarillo, Nivel = CLS_AlertaInfo.Niveles.Medio, Condiciones = new List<CLS_AlertaDETInfo>()
                });
                // An escalation of that rule to ADMIN at level Medio, which makes it visible to
                // ADMIN.
                int escalacion = new CLS_RuleEscalation_BAL().Save(new CLS_RuleEscalation
                {
                    IdRegla = ajena, SQLEstatus = "", Activo = true,
                    Escalaciones = new List<CLS_RuleEscalationDETInfo> { new CLS_RuleEscalationDETInfo { Usuario = "ADMIN", Nivel = CLS_AlertaInfo.Niveles.Medio, Estatus = CLS_AlertaInfo.Estatus.Amarillo, Retraso = 5 } }
                });

                JArray alertas = (JArray)cliente.Data("GetAlerts", "User", "ADMIN");
                // ADMIN gets its own rule and then, through the escalation, the other user's.
                Assert.Equal(new[] { propia, ajena }, alertas.Select(a => (int)a["Id"]));
                Assert.Equal("Ventas altas", (string)alertas[0]["Name"]);
                Assert.Equal(1, (int)alertas[0]["Active"]);
                Assert.Equal((int)CLS_AlertaInfo.Estatus.Rojo, (int)alertas[0]["Status"]);
                Assert.Equal("Monto", (string)Assert.Single(alertas[0]["Condiciones"])["Campo"]);
                Assert.Equal("JDOE", (string)alertas[1]["User"]);

                // Id 0 creates a rule; Operador 1 maps to MenorQue.
                int nueva = (int)cliente.Data("ModifyAlert", "data", "{\"Id\":0,\"Name\":\"Ventas bajas\",\"Description\":\"Menos de 3\",\"Nivel\":1,\"Status\":2,\"User\":\"ADMIN\",\"IdVariable\":" + idVariable
                    + ",\"Active\":1,\"Condiciones\":[{\"Orden\":1,\"Campo\":\"Monto\",\"Operador\":1,\"Valor\":\"3\"}]}");
                CLS_AlertaInfo creada = reglas.GetEntityObject(nueva);
                Assert.Equal("Ventas bajas", creada.Name);
                Assert.Equal(CLS_AlertaDETInfo.Operadores.MenorQue, Assert.Single(creada.Condiciones).Operador);

                // An existing own id updates the rule and returns the same id.
                Assert.Equal(propia, (int)cliente.Data("ModifyAlert", "data", "{\"Id\":" + propia + ",\"Name\":\"Ventas muy altas\",\"Description\":\"Mas de 6\",\"Nivel\":3,\"Status\":3,\"User\":\"ADMIN\",\"IdVariable\":" + idVariable
                    + ",\"Active\":1,\"Condiciones\":[{\"Orden\":1,\"Campo\":\"Monto\",\"Operador\":5,\"Valor\":\"6\"}]}"));
                Assert.Equal("6", Assert.Single(reglas.GetEntityObject(propia).Condiciones).Valor);

                // For a rule owned by someone else, the escalation recipient's change only toggles
                // the escalation: the answer is the escalation id, the escalation goes inactive,
                // the owner stays, and GetAlerts shows Active 0.
                Assert.Equal(escalacion, (int)cliente.Data("ModifyAlert", "data", "{\"Id\":" + ajena + ",\"User\":\"ADMIN\",\"Active\":0}"));
                Assert.False(new CLS_RuleEscalation_BAL().GetEntityObjects().Single().Activo);
                Assert.Equal("JDOE", reglas.GetEntityObject(ajena).User);
                Assert.Equal(0, (int)((JArray)cliente.Data("GetAlerts", "User", "ADMIN")).Single(a => (int)a["Id"] == ajena)["Active"]);
                // A login that is neither owner nor recipient is refused.
                Assert.Contains("no es del usuario", (string)cliente.Json("ModifyAlert", "data", "{\"Id\":" + ajena + ",\"User\":\"NADIE\",\"Active\":1}")["Description"]);
                // A negative id asks for deletion; a recipient cannot delete another user's rule,
                // and the owner is left unchanged.
                Assert.Contains("La regla no pertenece al usuario", (string)cliente.Json("ModifyAlert", "data", "{\"Id\":-" + ajena + ",\"User\":\"ADMIN\"}")["Description"]);
                Assert.Equal("JDOE", reglas.GetEntityObject(ajena).User);

                // Deleting an own rule answers 1 and removes it.
                Assert.Equal(1, (int)cliente.Data("ModifyAlert", "data", "{\"Id\":-" + nueva + ",\"User\":\"ADMIN\"}"));
                Assert.Null(reglas.GetEntityObject(nueva));
                Assert.Equal(new[] { propia, ajena }, ((JArray)cliente.Data("GetAlerts", "User", "ADMIN")).Select(a => (int)a["Id"]));
                Assert.Equal(JTokenType.Null, cliente.Data("GetAlerts", "User", "NADIE").Type);
            }
        }

        /// <summary>
        /// Checks which users see a variable through user and group permissions, then its history
        /// and last values.
        /// </summary>
        [Fact]
        public void Variables_PermitidasHistorialYUltimoValor()
        {
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                int idVariable = Notificar(smtp);
                int idAdmin = LORVAVEX.EVRERA.Classes.CLS_USUARIO.GetUsuaurioByLogin_("ADMIN").ID;
                // A private permission for ADMIN's user id, without which the variable is not
                // listed.
                Permiso(idVariable, "IdUser", idAdmin);
                CLS_BitacoraInfo registro = Assert.Single(new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(idVariable));

                JToken variable = Assert.Single((JArray)cliente.Data("GetVariables", "User", "ADMIN"));
                Assert.Equal(idVariable, (int)variable["Id"]);
                Assert.Equal("Ventas", (string)variable["Name"]);
                // Frecuency comes back as the enum name.
                Assert.Equal("CadaHora", (string)variable["Frecuency"]);
                Assert.Equal("Valor", (string)variable["LabelValue"]);
                Assert.Equal(JTokenType.Null, cliente.Data("GetVariables", "User", "LORVAVEX").Type);
                // The second user gets the variable only through the permission on its group,
                // added below.
                Sql("INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, EMAIL, PASSPW) VALUES ('JDOE', 'Juan Doe', 'JD', 'jdoe@local.test', '')", GLOBAL.CONFIG.PassConnectionString);
                Sql("INSERT INTO dbGROUPS (GROUP_NAME, NIVEL) VALUES ('VENTAS', 1); INSERT INTO dbREL_GROUP_USER (USER_ID, GROUP_ID) SELECT U.ID, G.ID FROM dbTABPASS U, dbGROUPS G WHERE U.LOGIN = 'JDOE'", GLOBAL.CONFIG.PassConnectionString);
                int idGrupo = Convert.ToInt32(Scalar("SELECT ID FROM dbGROUPS WHERE GROUP_NAME = 'VENTAS'", GLOBAL.CONFIG.PassConnectionString));
                Permiso(idVariable, "IdGroup", idGrupo);
                Assert.Equal(idVariable, (int)Assert.Single((JArray)cliente.Data("GetVariables", "User", "JDOE"))["Id"]);

                JToken historial = Assert.Single((JArray)cliente.Data("GetLogsVariable", "IdVariable", idVariable));
                Assert.Equal(registro.Id, (int)historial["Id"]);
                Assert.Contains(historial["Parametros"], p => (string)p["Nombre"] == "Monto" && (string)p["Valor"] == "7");
                // The last value is the text after '|', equal to the log entry's Value.
                Assert.EndsWith("|" + registro.Value, (string)cliente.Data("GetLastValueVariable", "id", idVariable));
                // Answers "date|value" for the given log entry; the date is the run just made.
                string[] ultimo = ((string)cliente.Data("GetLastValueVariableMultiple", "IdBitacora", registro.Id)).Split('|');
                Assert.Equal(registro.Value.ToString(), ultimo[1]);
                Assert.True(Math.Abs((DateTime.Parse(ultimo[0]) - DateTime.Now).TotalMinutes) < 5, ultimo[0]);
                // An unknown id still answers OK, with a message inside Data.
                Assert.Equal("No se pudo recuperar los datos", (string)cliente.Data("GetLastValueVariable", "id", idVariable + 100));
            }
        }

        /// <summary>
        /// Reads and saves per-user settings, both updating existing ones and adding new ones.
        /// </summary>
        [Fact]
        public void ConfiguracionDeUsuario_LeerYGuardar()
        {
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                Notificar(smtp);

                // The settings created for ADMIN by the install have an empty ordering and a
                // single alarm at the Rojo priority.
                JObject configuracion = (JObject)cliente.Data("GetUserSettings", "data", "ADMIN");
                Assert.Equal("", (string)configuracion["Ordenamiento"]);
                JToken alarma = Assert.Single(configuracion["Alarmas"]);
                Assert.Equal((int)CLS_AlertaInfo.Estatus.Rojo, (int)alarma["Prioridad"]);
                Assert.Equal(JTokenType.Null, cliente.Data("GetUserSettings", "data", "JDOE").Type);

                // Updating existing settings answers "actualizada"; favoritos is passed as JSON
                // text and read back as the same string.
                Assert.Equal("Configuracion de usuario actualizada", (string)cliente.Data("SaveUserConfiguration", "user", "ADMIN", "ordenamiento", "fecha", "favoritos", "[1,2]",
                    "alarmas", "[{\"Prioridad\":3,\"Nivel\":3,\"Ringtone\":2,\"Vibration\":1},{\"Prioridad\":1,\"Nivel\":1,\"Ringtone\":4,\"Vibration\":0}]"));
                configuracion = (JObject)cliente.Data("GetUserSettings", "data", "ADMIN");
                Assert.Equal("fecha", (string)configuracion["Ordenamiento"]);
                Assert.Equal("[1,2]", (string)configuracion["Favoritos"]);
                // Alarms come back in ascending order, not in the order they were sent.
                Assert.Equal(new[] { "1-1:4/0", "3-3:2/1" }, configuracion["Alarmas"].Select(a => string.Format("{0}-{1}:{2}/{3}", a["Prioridad"], a["Nivel"], a["Ringtone"], a["Vibration"])));
                // Values the call does not carry, the SMS flag and the phone number, are kept.
                Assert.True(new CLS_UserPreferences_BAL().GetEntityObjectByName("ADMIN").Alarmas.Single(a => a.Prioridad == CLS_AlertaInfo.Estatus.Rojo).SMS == false);
                Assert.Equal("5512345678", new CLS_UserPreferences_BAL().GetEntityObjectByName("ADMIN").TelfNumber);

                // A user without settings gets them added, answered with "agregada".
                Assert.Equal("Configuracion de usuario agregada", (string)cliente.Data("SaveUserConfiguration", "user", "JDOE", "ordenamiento", "nombre", "favoritos", "",
                    "alarmas", "[{\"Prioridad\":2,\"Nivel\":2,\"Ringtone\":1,\"Vibration\":1}]"));
                configuracion = (JObject)cliente.Data("GetUserSettings", "data", "JDOE");
                Assert.Equal("nombre", (string)configuracion["Ordenamiento"]);
                Assert.Equal(2, (int)Assert.Single(configuracion["Alarmas"])["Nivel"]);
                // Malformed alarm JSON makes the save fail.
                Assert.False((bool)cliente.Json("SaveUserConfiguration", "user", "JDOE", "ordenamiento", "", "favoritos", "", "alarmas", "no es json")["OK"]);
            }
        }

        /// <summary>
        /// Feeds a variable's data through the request method instead of the monitor and checks the
        /// resulting log entry and notification.
        /// </summary>
        [Fact]
        public void ProcessNotificationByRequest_ProcesaLosDatosDeLaVariablePorSolicitud()
        {
            using (var smtp = new SmtpListener())
            using (var sitio = new Sitio())
            {
                var cliente = sitio.Cliente;
                // Installs the variable and its rule without running the monitor.
                MonitorTests.Install(smtp, "CREATE PROCEDURE SP_Ventas AS SELECT 7 AS Monto", "Monto", CLS_AlertaDETInfo.Operadores.MayorQue, "5",
                    MonitorTests.Preferencia(Email: false, Movil: false, SMS: false));
                var variables = new CLS_Variable_BAL();
                CLS_VariableInfo variable = variables.GetEntityObjects().Single();
                // The on-request frequency lets the service take this variable's data from a
                // request.
                variable.Frecuency = CLS_VariableInfo.Frecuencia.PorSolicitud;
                variables.Save(variable);

                // The request is JSON whose Data holds a DataSet XML row naming the variable and
                // its Monto.
                XElement respuesta = cliente.Call("ProcessNotificationByRequest", "Request", Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    Description = "",
                    Data = "<NewDataSet><Datos><IdVariable>" + variable.Id + "</IdVariable><Monto>9</Monto></Datos></NewDataSet>"
                }));
                XNamespace ns = "http://tempuri.org/";
                Assert.True((bool)respuesta.Element(ns + "OK"), respuesta.ToString());
                Assert.Contains("-Variable [" + variable.Id + "] Resultado: Variable actualizada correctamente", (string)respuesta.Element(ns + "Description"));
                // The log stores the sent Monto of 9, not the procedure's 7, and since 9 > 5 one
                // notification is raised.
                Assert.Contains(Assert.Single(new CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(variable.Id)).Parametros, p => p.Nombre == "Monto" && p.Valor == "9");
                Assert.Single(new CLS_Notificacion_BAL().GetEntityObjects());

                // A request that is not JSON fails with a Description prefixed by the method name.
                XElement error = cliente.Call("ProcessNotificationByRequest", "Request", "no es json");
                Assert.False((bool)error.Element(ns + "OK"));
                Assert.StartsWith("ProcessNotificationByRequest: ", (string)error.Element(ns + "Description"));
            }
        }
    }
}
