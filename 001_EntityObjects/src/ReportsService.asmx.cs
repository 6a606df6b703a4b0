/*
 * Exposes report, book, menu, user, notification, alert, variable and user-setting operations as
 * ASMX SOAP web methods, each backed by a business-layer class. The constructor configures the
 * data connection first. Each call then compares the incoming SOAP authentication header with two
 * encrypted credential strings held by the instance. If they match, it creates a fresh
 * business-layer object and makes one call on it. Most methods wrap the outcome in
 * CLS_AppResponseInfo and return it as a JSON string, turning any exception, including a failed
 * credential check, into OK=false with the method name prefixed to the message; HelloWorld and
 * ProcessNotificationByRequest do not follow that pattern.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;
using Newtonsoft.Json;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.EntityObjects;
using EntityObjects;
using static TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo;
using System.Security.Cryptography;

/// <summary>
/// These attributes shape the generated WSDL. Claiming Basic Profile 1.1 conformance means every
/// web method must keep a distinct operation name, so a new method cannot overload an existing one.
/// </summary>
[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ReportsService : System.Web.Services.WebService
{
    /// <summary>
    /// The ASMX runtime fills this field from the incoming SOAP header for each method marked with
    /// the matching SoapHeader attribute. When a request carries no such header, the field stays
    /// null and the first credential comparison throws NullReferenceException.
    /// </summary>
    public AuthSoapHd spAuthenticationHeader;
    /// <summary>
    /// Both credential fields are produced by CLS_Encryption.Encrypt in field initializers, so they
    /// are rebuilt for every service instance, and ASP.NET creates one instance per request.
    /// Callers must send exactly these encrypted strings in the header, because every check
    /// compares them with ordinal string equality.
    /// </summary>
    private readonly string EncryptedUser = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt("SERVICE_USER_PLACEHOLDER");
    private readonly string EncryptedPass = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt("SERVICE_PASSWORD_PLACEHOLDER");

    /// <summary>
    /// Runs before any web method body, so a connection-setup failure aborts the request outside
    /// the methods' try blocks. It then reaches the client as a SOAP fault rather than as a JSON
    /// error response.
    /// </summary>
    public ReportsService()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Rethrows a setup failure as a new Exception whose message is prefixed with
    /// "InitializeComponent: ". Only the message text carries over; the original exception is not
    /// attached as the inner exception, so its type and stack trace do not travel with it.
    /// </summary>
    private void InitializeComponent()
    {
        try
        {
            CLS_GeneralManager.ConfigureConnection();
        }
        catch(Exception ex)
        {
            throw new Exception(String.Format("InitializeComponent: {0}", ex.Message));
        }
    }

    /// <summary>
    /// Works as a plain credential probe: a matching header yields the fixed greeting and a
    /// mismatch yields an empty string, with no JSON wrapper. There is no try block here, so a
    /// missing header throws out of the method and the caller receives a SOAP fault.
    /// </summary>
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string HelloWorld()
    {
        if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
        {
            return "Hello World";
        }
        else
        {
            // An empty string is the only failure signal, so callers test the result for emptiness
            // rather than parsing it.
            return "";
        }
    }

    /// <summary>
    /// Sets the pattern most methods below repeat. Credentials are checked inside the try, so an
    /// auth failure and a business-layer failure leave through the same catch. The client then sees
    /// OK=false with a Description such as "GetBookFields: " followed by the message.
    /// </summary>
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetBookFields(int BookID)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The list of CLS_BookFieldInfo for BookID is placed in Data as is. Json.NET
                // serializes it in place as a JSON array inside the response object, not as a
                // separately encoded string.
                List<CLS_BookFieldInfo> data = new BussinesLayer.CLS_Ebook_BAL().GetBookFields(BookID);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Campos del Book retornados correctamente.", Data = data });
            }
            else
            {
                // Throwing instead of returning keeps a single error path: the catch below
                // serializes every failure with Data explicitly null.
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetBookFields: {0}", ex.Message), Data= null });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string InsertDocument(int BookId, string User, string Data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data carries the int that InsertDocumentInBook returns. The Data string
                // parameter is passed straight to CLS_Ebook_BAL, so its format is whatever that
                // class expects.
                int data = new BussinesLayer.CLS_Ebook_BAL().InsertDocumentInBook(BookId, User, Data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "El documento se insertó correctamente.", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("InsertDocument: {0}", ex.Message), Data = null });

        }
    }

    /// <summary>
    /// A single-exit variant of the pattern: Result is assigned on every path and returned once at
    /// the end. The checks run in order: credentials, then Id, then type. An unauthenticated call
    /// with Id 0 therefore reports the authentication error, not the missing-id error.
    /// </summary>
    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetDocument(int type, int Id, string Parameters)
    {
        string Result;

        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Id must be strictly positive. With Id = 0 or a negative value, no business call
                // is made and the response is OK=false with "GetDocument: " and the missing-id
                // message.
                if (Id > 0)
                {

                    String data = String.Empty;

                    // The type code picks the CLS_Reports_BAL call. Type 3 runs getReportById with
                    // Parameters, 7 runs getFileById and ignores Parameters, and 28 runs
                    // GetDashboardById with Parameters. For example, type 7 with Id 15 calls
                    // getFileById(15) whatever Parameters holds, while type 4 falls to the default
                    // and returns the unsupported-element error.
                    switch (type)
                    {
                        case 3:
                            data = new BussinesLayer.CLS_Reports_BAL().getReportById(Id, Parameters);
                            break;
                        case 7:
                            data = new BussinesLayer.CLS_Reports_BAL().getFileById(Id);
                            break;
                        case 28:
                            data = new BussinesLayer.CLS_Reports_BAL().GetDashboardById(Id, Parameters);
                            break;
                        default:
                            throw new Exception("Elemento no soportado para visualizar.");
                    }

                    // Whatever string the chosen call returns becomes Data unchanged. The success
                    // Description is the same for all three type codes.
                    Result = JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Reporte generado correctamente.", Data = data });
                }
                else
                {
                    throw new Exception("Error al cargar el reporte, id no especificado.");
                }
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {
            Result = JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetDocument: {0}", ex.Message), Data = null });
        }

        return Result;
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetMenus(string user)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Menu items come from CLS_Menu_BAL for the given user name. An empty list still
                // gives OK=true with an empty JSON array in Data.
                List<CLS_MenuItem> data = new BussinesLayer.CLS_Menu_BAL().getMenus(user);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Menus retornados correctamente.", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetMenus: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetParameters()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Takes no arguments, so the credential header is the only input. The whole
                // CLS_ParametrosInfo list goes into Data.
                List<CLS_ParametrosInfo> data = new BussinesLayer.CLS_Parametros_BAL().getParameters();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Paramentros retornados correctamente.", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetParameters: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetHelp(int id, string indicio)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data is the string array from CLS_Ayuda_BAL.getHelp, serialized as a JSON array
                // of strings. The id and indicio values are passed through without checks here.
                string[] data = new BussinesLayer.CLS_Ayuda_BAL().getHelp(id, indicio);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Ayuda retornada de manera correcta", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetHelp: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string IsValidUser(string user, string pass)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // In this method OK carries the business answer itself, so an invalid user and an
                // exception both produce OK=false. Clients tell them apart by Description, which
                // on failure starts with "isValidUser: " in lower camel case. Data is not assigned
                // on the success path.
                Boolean data = new BussinesLayer.CLS_Usuario_BAL().isValidUser(user, pass);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = data,
                    Description = (data)
                    ? "Usuario valido"
                    : "Usuario invalido"
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("isValidUser: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string AuthByEmail(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data is the string authByEmail returns for the given input. OK is true whenever
                // that call returns without throwing, whatever the string contains.
                string User = new BussinesLayer.CLS_Usuario_BAL().authByEmail(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Retorno de datos de autenticación completada.", Data = User });
            }
            else
            {
                // This message is spelled without the accent the other methods use, so clients
                // that compare Description text must allow for both spellings.
                throw new Exception("Error de autenticacion");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("AuthByEmail: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string ValideCode(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Same shape as AuthByEmail, except that the input goes to valideCode and its
                // returned string is placed in Data as is.
                string User = new BussinesLayer.CLS_Usuario_BAL().valideCode(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Validación de codigo completada.", Data = User });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ValideCode: {0}", ex.Message), Data = null });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetServerRole(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data is the int role from CLS_Usuario_BAL.GetServerRole. It is serialized as a
                // JSON number, so any value the business layer returns, including 0, arrives with
                // OK=true.
                int role = new BussinesLayer.CLS_Usuario_BAL().GetServerRole(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Rol de usuario encontrado", Data = role });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetServerRole: {0}", ex.Message), Data = null });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string LastUpdateMonitor()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // This call has no parameters. The string from
                // CLS_ConfiguracionBAL.LastUpdateMonitor is passed back unchanged in Data.
                string data = new BussinesLayer.CLS_ConfiguracionBAL().LastUpdateMonitor();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Retorno de ultima actualización completada", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("LastUpdateMonitor: {0}", ex.Message), Data = null });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetLastMonitorCheck()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The business call is typed as object, so Json.NET serializes whatever runtime
                // type it actually returns. Changing that type in the business layer changes the
                // JSON shape clients receive.
                object data = new BussinesLayer.CLS_Notificacion_BAL().GetLastMonitorCheck();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Ultima revisión de monitoreo completada", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetLastMonitorCheck: {0}", ex.Message), Data =null });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetVersions()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The CLS_Version result is a single string that goes into Data unchanged. No
                // parsing or splitting happens here.
                string versiones = new BussinesLayer.CLS_Version().GetVersions();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Retorno de datos de versiones completada", Data = versiones });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetVersions: {0}", ex.Message),Data = null });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Notifications for the given user come from the CLS_Notificacion_BAL in
                // BussinesLayer as a list of CLS_NotificacionInfo.
                List<CLS_NotificacionInfo> data = new BussinesLayer.CLS_Notificacion_BAL().GetNotificaciones(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Notificaciones de usuario retornadas correctamente", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {
            // From this method on, error responses do not set Data. It keeps whatever default
            // CLS_AppResponseInfo gives it instead of an explicit null.
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetNotifications: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetLogsByGroupNotify(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Id is a group identifier passed to GetLogsByGroupNotify. The resulting
                // CLS_NotifBitacoraInfo list is returned in Data.
                List<CLS_NotifBitacoraInfo> data = new BussinesLayer.CLS_Notificacion_BAL().GetLogsByGroupNotify(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Registros de bitácora retornados correctamente", Data = data });

            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetLogsByGroupNotify: {0}", ex.Message) });

        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetNotificationLogsByIdNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Reads escalation log entries from CLS_BitacoraEscalacion_BAL by IdEscalation,
                // using the notification id as that key. AddComment stores its entries under the
                // same IdEscalation, so comments saved with id N are keyed by the id this method
                // queries for N.
                List<TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo> data = new TellMeCore.BusinessLayer.CLS_BitacoraEscalacion_BAL().GetEntityObjectsByIdEscalation(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Registros de bitácora retornados correctamente.", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetNotificationLogsByIdNotification: {0}", ex.Message) });
        }
    }



    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string AddComment(int IdNotificacion,string user,string Comentario)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Builds an escalation log entry rather than calling a comment API. Date is the
                // server's local time from DateTime.Now. For user "u1" and Comentario "ok",
                // Description becomes "u1 comento: ok".
                TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo LogInfo = new TellMeCore.EntityObjects.CLS_BitacoraEscalacionInfo()
                {
                    IdEscalation = IdNotificacion,
                    Action = Actions.Comment,
                    Date = DateTime.Now,
                    Description = String.Format("{0} comento: {1}", user, Comentario)
                };

                // Save's result is not inspected. Success is reported whenever it returns without
                // throwing, with the literal "OK" as Data.
                new TellMeCore.BusinessLayer.CLS_BitacoraEscalacion_BAL().Save(LogInfo);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Comentario agregado correctamente", Data = "OK" });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("AddComment: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string UpdateMasiveNotifications(string accion, string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // OK mirrors the Boolean from UpdateMasiveNotifications, so a false result gives
                // OK=false with the could-not-update message and no exception text. Both accion
                // and data are passed through without interpretation here.
                Boolean res = new BussinesLayer.CLS_Notificacion_BAL().UpdateMasiveNotifications(accion, data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = res,
                    Description = (res)
                    ? "Notificaciones actualizadas correctamente"
                    : "No se pudo actualizar el estatus de las notificaciones"
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("UpdateMasiveNotifications: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetCountNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data is the int count returned for User. A count of 0 is still a successful
                // response.
                int data = new BussinesLayer.CLS_Notificacion_BAL().getCountNotifications(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Cantidad de notificaciones, retornada correctamente.", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetCountNotifications: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetArchivedNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Same shape as GetNotifications, but the list comes from
                // GetArchivedNotifications.
                List<CLS_NotificacionInfo> data = new BussinesLayer.CLS_Notificacion_BAL().GetArchivedNotifications(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Retorno de notificaciones archivadas correctamente ", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetArchivedNotifications: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string DiscardNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Uses the other namespace's CLS_Notificacion_BAL, not the BussinesLayer one. OK
                // is true even when DescatarNotificacion returns false, because that Boolean goes
                // only into Data. Clients must read Data to learn the outcome, unlike
                // ExtractNotification, where OK carries it.
                Boolean data = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL().DescatarNotificacion(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Notificación descartada correctamente.", Data = data});
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("DiscardNotification: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string ReadNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Any value ReadNotification returns is discarded. A call that does not throw
                // always reports Data = true.
                new BussinesLayer.CLS_Notificacion_BAL().ReadNotification(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Notificación marcada como leída", Data = true });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ReadNotification: {0}", ex.Message) });

        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string ArchiveNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Same arrangement as DiscardNotification: ArchivarNotification's Boolean goes
                // into Data while OK stays true on any non-throwing call.
                Boolean data = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL().ArchivarNotificacion(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Notificación archivada correctamente ", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ArchiveNotification: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string ConfirmReceivedNotification(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The data string goes to ConfirmReceivedNotification, and the string it returns
                // is passed back in Data unchanged.
                string ids = new BussinesLayer.CLS_Notificacion_BAL().ConfirmReceivedNotification(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Confirmación de notificaciones recibidas correctamente", Data = ids });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ConfirmReceivedNotification: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string ExtractNotification(int IdNotificacion,int IdBitacora)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // As in IsValidUser, the Boolean result becomes OK and picks between the extracted
                // and not-extracted messages, with Data left unset. Both ids are passed through in
                // the order IdNotificacion, IdBitacora.
                Boolean data = new BussinesLayer.CLS_Notificacion_BAL().ExtractNotification(IdNotificacion,IdBitacora);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = data,
                    Description = (data)
                    ? "Notificación extraida"
                    : "Notificación no extraida"
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ExtractNotification: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetAlerts(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The CLS_AlertasInfo list for User from CLS_Alertas_BAL is returned in Data.
                List<CLS_AlertasInfo> data = new BussinesLayer.CLS_Alertas_BAL().GetAlerts(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Alertas obtenidas correctamente", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetAlerts: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string ModifyAlert(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The serialized alert is passed as a single data string, and the int from
                // ModifyAlert is returned in Data.
                int id = new BussinesLayer.CLS_Alertas_BAL().ModifyAlert(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Alerta actualizada correctamente", Data = id });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("ModifyAlert: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetVariables(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The CLS_VariablesInfo list for User is returned in Data. An empty list is still
                // OK=true.
                List<CLS_VariablesInfo> data = new BussinesLayer.CLS_Variables_BAL().GetVariables(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Variables retornadas correctamente", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetVariables: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetStatusRegister(int id, string parametros, int idNotificacion)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // All three arguments go to GetStatusRegister in order, and the resulting string
                // array is serialized as a JSON array in Data.
                string[] data = new BussinesLayer.CLS_Variables_BAL().GetStatusRegister(id, parametros, idNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Estatus de registro recuperada", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetStatusRegister: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetParametersNotification(int IdNotificacion)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Parameter rows for one notification come from CLS_Parametros_BAL as
                // CLS_NotifParametroInfo items.
                List<CLS_NotifParametroInfo> data = new BussinesLayer.CLS_Parametros_BAL().GetParametersNotification(IdNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Parametros recuperados correctamente", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetParametersNotification: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetAttachmentsNotification(int IdNotificacion)
    {
        try
        {
            if(spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The BussinesLayer CLS_Notificacion_BAL returns attachment rows typed as the
                // other namespace's CLS_NotificacionTemplateDETInfo. Data therefore takes that
                // type's JSON shape.
                List<TellMeCore.EntityObjects.CLS_NotificacionTemplateDETInfo> data = new BussinesLayer.CLS_Notificacion_BAL().GetAttachmentsNotification(IdNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Adjuntos recuperados correctamente", Data = data});
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception ex) {
            // This error prefix starts with a space, so Description here begins "
            // GetAttachmentsNotification: " and differs from the other methods' prefixes.
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format(" GetAttachmentsNotification: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetLogsVariable(int IdVariable)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // History comes from the other namespace's CLS_Bitacora_BAL, looked up by variable
                // id, and is returned as a CLS_BitacoraInfo list.
                List<TellMeCore.EntityObjects.CLS_BitacoraInfo> data = new TellMeCore.BusinessLayer.CLS_Bitacora_BAL().GetEntityObjectsByIdVariable(IdVariable);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Historial de la variable retornada correctamente", Data = data});
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetLogsVariable: {0}", ex.Message) });
        }
    }

    [WebMethod]
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    public string GetLastValueVariable(int id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Data is the string GetLastValueVariable returns for the variable id, passed
                // through unchanged.
                string data = new BussinesLayer.CLS_Variables_BAL().GetLastValueVariable(id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Ultimo valor de la variable recuperada" , Data = data});
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetLastValueVariable: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetLastValueVariableMultiple(int IdBitacora)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The key here is a log id (IdBitacora), not a variable id. Its result string goes
                // into Data.
                string data = new BussinesLayer.CLS_Variables_BAL().GetLastValueVariableMultiple(IdBitacora);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Ultimo valor de la variable recuperada", Data = data });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetLastValueVariableMultiple: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string GetUserSettings(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // The single CLS_PreferenciasUsuarioInfo object is serialized as a nested JSON
                // object in Data.
                CLS_PreferenciasUsuarioInfo setting = new BussinesLayer.CLS_Usuario_BAL().GetUserSettings(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Configuraciones del usuario obtenidas correctamente", Data = setting });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("GetUserSettings: {0}", ex.Message) });
        }
    }

    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public string SaveUserConfiguration(string user, string ordenamiento, string favoritos, string alarmas)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                 // The four strings are passed in the order user, ordenamiento, favoritos,
                 // alarmas. The returned message goes into Data, and OK is true whenever the call
                 // does not throw.
                 string message = new BussinesLayer.CLS_Usuario_BAL().SaveUserConfiguration(user, ordenamiento, favoritos, alarmas);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = true, Description = "Configuración de usuario almacenada", Data = message });

            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex) {

            return JsonConvert.SerializeObject(new CLS_AppResponseInfo { OK = false, Description = String.Format("SaveUserConfiguration: {0}", ex.Message) });
        }
    }

    /// <summary>
    /// Unlike the rest, this returns the CLS_ResponseInfo object from the business layer directly.
    /// The SOAP runtime serializes it as XML with no JSON step. On failure it builds a
    /// CLS_ResponseInfo holding the bare exception message, with no method-name prefix. The
    /// authentication message is spelled differently from the others here.
    /// </summary>
    [System.Web.Services.Protocols.SoapHeader("spAuthenticationHeader")]
    [WebMethod]
    public CLS_ResponseInfo ProcessNotificationByRequest(string Request)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                
                return new BussinesLayer.CLS_Notificacion_BAL().ProcessNotificationByRequest(Request);
            }
            else
            {
                throw new Exception("Error de autentificación");
            }
        }
        catch (Exception ex)
        {
            return new CLS_ResponseInfo { OK = false, Description = ex.Message };
        }
    }

    /// <summary>
    /// Nested SOAP header type that callers fill and send with each request. The runtime maps its
    /// public fields to header elements and binds them to spAuthenticationHeader.
    /// </summary>
    public class AuthSoapHd : System.Web.Services.Protocols.SoapHeader
    {
        /// <summary>
        /// Both fields must hold the encrypted strings built in EncryptedUser and EncryptedPass. A
        /// null field simply fails the equality check rather than throwing.
        /// </summary>
        public string UserName;
        public string Password;
    }
}
