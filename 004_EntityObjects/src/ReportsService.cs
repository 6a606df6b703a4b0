/*
 * Exposes a SOAP web service whose methods check a credential header, call one business-layer
 * object and send its result back. Constructing the service computes the expected header values
 * and configures the data connection. The SOAP stack then places the request's header in
 * spAuthenticationHeader before a web method runs. Apart from HelloWorld and
 * ProcessNotificationByRequest, each method compares UserName and Password with the expected
 * values. On a match it creates a fresh business object, calls it once and serializes a
 * CLS_AppResponseInfo into a JSON string. Any exception, including the one thrown for a header
 * mismatch, is caught and serialized as OK=false with the method name prefixed to the message.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using BussinesLayer;
using EntityObjects;

using Newtonsoft.Json;
using System.Windows;
using Newtonsoft.Json.Linq;
using TellMeCore.EntityObjects;
using TellMeCore.BusinessLayer;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
public class ReportsService : System.Web.Services.WebService
{
    /// <summary>
    /// Holds the credential header of the current request. Every SoapHeader attribute below refers
    /// to this field by its name as a string, so renaming the field means changing each attribute
    /// too. If the field is null when a method runs, reading UserName throws. Inside the try blocks
    /// that becomes an OK=false reply; in HelloWorld it escapes as a fault.
    /// </summary>
    public AuthSoapHd spAuthenticationHeader;

    /// <summary>
    /// Expected header user name: the string returned by CLS_Encryption.Encrypt for a fixed input.
    /// It is a field initializer, so it is computed per service instance before the constructor
    /// body calls InitializeComponent. Callers must send exactly this returned text, because the
    /// checks use ordinal, case-sensitive string equality. The header values are only compared and
    /// are never passed through Encrypt or any other transform here.
    /// </summary>
    private readonly string EncryptedUser = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt("<service-user>");
    /// <summary>
    /// Expected header password, built the same way as EncryptedUser. A request passes only when
    /// both header fields equal these two values at once; a match on only one of them takes the
    /// rejection branch.
    /// </summary>
    private readonly string EncryptedPass = LORVAVEX.EVRERA.BusinessLayer.CLS_Encryption.Encrypt("<service-password>");

    public ReportsService()
    {
        // Sets up the connection before any web method can run on this instance.
        // InitializeComponent rethrows any failure as a new exception whose message is prefixed
        // with "InitializeComponent: ", carrying over only the original message. Because this
        // happens outside every web method's try block, such a failure never becomes the JSON
        // OK=false envelope.
        InitializeComponent();
    }

    /// <summary>
    /// Inicializar el servicio
    /// </summary>
    private void InitializeComponent()
    {
        try
        {
            CLS_GeneralManager.ConfigureConnection();
        }
        catch (Exception ex)
        {
            throw (new Exception(string.Format("InitializeComponent: {0}", ex.Message)));
        }
    }

    /// <summary>
    /// Connectivity check that answers with plain text instead of the JSON envelope used by the
    /// other methods. It is the only method here with no try/catch, so any exception, including one
    /// from a null header, propagates to the SOAP layer.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string HelloWorld()
    {
        if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
        {
            return "Hello World";
        }
        else
        {
            // A rejected header returns an empty string rather than throwing. The rejection
            // therefore shows up only as empty text, not as a fault or an OK=false envelope.
            return "";
        }
    }

    /// <summary>
    /// Returns, as Data, whatever CLS_Ebook_BAL.GetBookFields yields for the given book id. The
    /// serializer writes that object into the same string, so the client parses one JSON document
    /// with the field list nested under Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetBookFields(int BookID)
    {
        try
        {
            // The credential check shared by the methods below. A mismatch goes to the else
            // branch, whose throw is caught a few lines down. The rejection is therefore reported
            // as OK=false with a Description such as "GetBookFields: Error de autenticación".
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Ebook_BAL oBook = new CLS_Ebook_BAL();
                var list = oBook.GetBookFields(BookID);

                // Data takes the business result as an object, so Json.NET serializes its public
                // members inline. Changing the business method's return type changes the JSON that
                // clients receive.
                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Campos del Book retornados correctamente.",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception e)
        {
            // Every exception ends here, whether it comes from the business layer or from the
            // authentication throw. The method name is prefixed, so an exception with message
            // "timeout" comes back as Description "GetBookFields: timeout". Data is left unset in
            // this reply.
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetBookFields: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Passes BookId, Num_Doc, User and the Data string unchanged to SaveDocumentInBook and sends
    /// back the value it returns as Data. The Data parameter of this method is separate from the
    /// envelope's Data property.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string SaveDocument(int BookId, int Num_Doc, string User, string Data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Ebook_BAL oBook = new CLS_Ebook_BAL();
                var numReg = oBook.SaveDocumentInBook(BookId, Num_Doc, User, Data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "El documento se guardo correctamente.",
                    Data = numReg
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("SaveDocument: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// The business call returns a JObject. Json.NET writes it as a nested JSON object inside the
    /// envelope rather than as an escaped string, so the client reads the document's fields
    /// directly under Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetBookDocument(int BookId, int Num_Doc)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Ebook_BAL oBook = new CLS_Ebook_BAL();
                JObject data = oBook.GetBookDocument(BookId, Num_Doc);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Datos de documento retornados correctamente.",
                    Data = data
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetBookDocument: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Dispatches on the numeric type code to one of three CLS_Reports_BAL calls and returns the
    /// produced string as Data. Because Data is a string here, any structured text the report
    /// returns arrives escaped inside the envelope.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetDocument(int type, int Id, string Parameters)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Ids of zero or below are rejected before any business object is created. For
                // Id=0 the reply is OK=false with "GetDocument: Error al cargar el reporte, id no
                // especificado."
                if (Id > 0)
                {
                    CLS_Reports_BAL oReportBLO = new CLS_Reports_BAL();
                    string report = string.Empty;

                    // Only the codes 3, 7 and 28 are handled. For example, type=7 with Id=12 calls
                    // GetFileById(12) and ignores Parameters. Type=3 and type=28 forward
                    // Parameters unchanged.
                    switch (type)
                    {
                        case 3:
                            report = oReportBLO.GetReportById(Id, Parameters);
                            break;
                        case 7:
                            report = oReportBLO.GetFileById(Id);
                            break;

                        case 28:
                            report = oReportBLO.GetDashboardById(Id, Parameters);
                            break;

                        // Any other code throws, and the catch turns it into OK=false with the
                        // "GetDocument: " prefix. A new code therefore needs its own case here.
                        default:
                            throw new Exception("Elemento no soportado para visualizar.");
                    }

                    return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                    {
                        OK = true,
                        Description = "Reporte generado correctamente.",
                        Data = report
                    });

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
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetDocument: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the menus that getMenus produces for the user argument. That name comes from the
    /// method parameters, not from the header's UserName. The header only gates access and does not
    /// identify the caller, which holds for every method taking a user here.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetMenus(string user)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Menu_BAL oMenu_BAL = new CLS_Menu_BAL();
                var list = oMenu_BAL.getMenus(user);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Menus retornados correctamente.",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetMenus: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Takes no input besides the header and returns the whole result of getParameters as Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetParameters()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Parametros_BAL oPara = new CLS_Parametros_BAL();
                var list = oPara.getParameters();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Paramentros retornados correctamente.",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }

        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetParameters: {0}", e.Message)
            });
        }

    }

    /// <summary>
    /// Passes id and indicio to getHelp, in that order. The resulting string array is serialized as
    /// a JSON array of strings under Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetHelp(int id, string indicio)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                string[] help = new CLS_Ayuda_BAL().getHelp(id, indicio);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Ayuda retornada de manera correcta",
                    Data = help
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception ex)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetHelp: {0}", ex.Message)
            });
        }
    }

    /// <summary>
    /// Unlike most methods, OK carries the business answer itself, and no Data is set. A false OK
    /// can mean a rejected user, a rejected header or an exception; only Description tells them
    /// apart. The catch prefix is "isValidUser", with a lower-case first letter unlike the method
    /// name.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string IsValidUser(string user, string pass)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Usuario_BAL uBAL = new CLS_Usuario_BAL();
                // user and pass are the end user's credentials, checked by the business layer.
                // They are separate from the service credentials carried in the header.
                bool result = uBAL.isValidUser(user, pass);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = result,
                    Description = result ? "Usuario valido" : "Usuario invalido",
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("isValidUser: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Hands the raw data string to authByEmail without inspecting it here, and returns the result
    /// as Data. Any problem the business layer raises with the value shows up as an exception
    /// message in the OK=false reply.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string AuthByEmail(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Usuario_BAL uBAL = new CLS_Usuario_BAL();
                var list = uBAL.authByEmail(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Retorno de datos de autenticación completada.",
                    Data = list
                });
            }
            else
            {
                // This rejection message has no accent, unlike the other methods. Clients
                // comparing text will see "AuthByEmail: Error de autenticacion".
                throw new Exception("Error de autenticacion");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("AuthByEmail: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Same shape as AuthByEmail: data goes unchanged to valideCode and its result becomes Data
    /// with OK=true. A code the business layer rejects without throwing still comes back with
    /// OK=true, so the outcome has to be read from Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ValideCode(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Usuario_BAL uBAL = new CLS_Usuario_BAL();
                var list = uBAL.valideCode(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Validación de codigo completada.",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ValideCode: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Looks up a role through CLS_Usuario_BAL.GetServerRole from the data string and returns it as
    /// Data with OK=true.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetServerRole(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Usuario_BAL uBAL = new CLS_Usuario_BAL();
                var list = uBAL.GetServerRole(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Rol de usuario encontrado",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetServerRole: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// The explicit BussinesLayer prefix selects that namespace's CLS_ConfiguracionBAL, since the
    /// file imports more than one business-layer namespace. The result of LastUpdateMonitor is
    /// returned as Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string LastUpdateMonitor()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_ConfiguracionBAL cBAL = new BussinesLayer.CLS_ConfiguracionBAL();
                var list = cBAL.LastUpdateMonitor();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Retorno de ultima actualización completada",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("LastUpdateMonitor: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the value of GetLastMonitorCheck as Data. If that value is a DateTime, Json.NET
    /// writes it in its default ISO 8601 form unless serializer settings say otherwise.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetLastMonitorCheck()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL notifBAL = new BussinesLayer.CLS_Notificacion_BAL();
                var date = notifBAL.GetLastMonitorCheck();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Ultima revisión de monitoreo completada",
                    Data = date
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetLastMonitorCheck: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// CLS_Version.GetVersions takes no argument, so the reply depends only on what the business
    /// layer returns, not on the caller.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetVersions()
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Version vBAL = new CLS_Version();
                var versions = vBAL.GetVersions();

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Retorno de datos de versiones completada",
                    Data = versions
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetVersions: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the notifications that GetNotificaciones finds for User. The BussinesLayer prefix is
    /// required because two imported namespaces each declare a CLS_Notificacion_BAL, and the
    /// unqualified name would not compile.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL notifBAL = new BussinesLayer.CLS_Notificacion_BAL();
                var notifications = notifBAL.GetNotificaciones(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Notificaciones de usuario retornadas correctamente",
                    Data = notifications
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetNotifications: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the log entries that GetLogsByGroupNotify finds for the given group id, as Data with
    /// OK=true.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetLogsByGroupNotify(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL notifBAL = new BussinesLayer.CLS_Notificacion_BAL();
                var bitacora = notifBAL.GetLogsByGroupNotify(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Registros de bitácora retornados correctamente",
                    Data = bitacora
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetLogsByGroupNotify: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Reads entries through CLS_BitacoraEscalacion_BAL.GetEntityObjectsByIdEscalation, the same
    /// business class AddComment writes to. The Id here plays the role that AddComment gives
    /// IdNotificacion when it fills IdEscalation.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetNotificationLogsByIdNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_BitacoraEscalacion_BAL esBAL = new CLS_BitacoraEscalacion_BAL();
                var bitacora = esBAL.GetEntityObjectsByIdEscalation(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Registros de bitácora retornados correctamente.",
                    Data = bitacora
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetNotificationLogsByIdNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Builds one log entry here instead of passing the input on whole. IdNotificacion becomes
    /// IdEscalation and Action is fixed to Comment. The text joins user name and comment: user "u1"
    /// with Comentario "revisado" gives "u1 comento: revisado".
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string AddComment(int IdNotificacion, string user, string Comentario)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                // Date is taken from DateTime.Now, the server's local clock at the moment of the
                // call, not from anything the client sends.
                CLS_BitacoraEscalacionInfo log = new CLS_BitacoraEscalacionInfo()
                {
                    IdEscalation = IdNotificacion,
                    Action = CLS_BitacoraEscalacionInfo.Actions.Comment,
                    Date = DateTime.Now,
                    Description = user + " comento: " + Comentario
                };
                CLS_BitacoraEscalacion_BAL bitacoraBAL = new CLS_BitacoraEscalacion_BAL();
                // Save's return value is not checked. Reaching the next line without an exception
                // counts as success, so Data is always the literal "OK".
                bitacoraBAL.Save(log);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Comentario agregado correctamente",
                    Data = "OK"
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("AddComment: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Applies the action named by accion to the notifications described by data, passing both
    /// unchanged. OK mirrors the boolean returned, the description switches with it, and neither
    /// reply carries Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string UpdateMasiveNotifications(string accion, string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var cBAL = new BussinesLayer.CLS_Notificacion_BAL();

                bool read = cBAL.UpdateMasiveNotifications(accion, data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = read,
                    Description = read ? "Notificaciones actualizadas correctamente" : "No se pudo actualizar el estatus de las notificaciones",
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("UpdateMasiveNotifications: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the count that getCountNotifications computes for User as Data. An exception yields
    /// OK=false with no count.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetCountNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var notifBAL = new BussinesLayer.CLS_Notificacion_BAL();
                var count = notifBAL.getCountNotifications(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Cantidad de notificaciones, retornada correctamente.",
                    Data = count
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetCountNotifications: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the archived notifications for User as Data, read through the BussinesLayer
    /// notification class.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetArchivedNotifications(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var cBAL = new BussinesLayer.CLS_Notificacion_BAL();
                var notifiaciones = cBAL.GetArchivedNotifications(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Retorno de notificaciones archivadas correctamente ",
                    Data = notifiaciones
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetArchivedNotifications: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Uses the CLS_Notificacion_BAL from the other imported namespace, not BussinesLayer's, and
    /// calls DescatarNotificacion. OK is true whenever no exception occurs, even if that call
    /// returns false. The boolean is only in Data, so clients check Data to know whether anything
    /// was discarded.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string DiscardNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var notifBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
                bool disc = notifBAL.DescatarNotificacion(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Notificación descartada correctamente.",
                    Data = disc
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("DiscardNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Any return value of ReadNotification is discarded. Data is hard-coded to true, so it only
    /// signals that no exception was thrown.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ReadNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var cBAL = new BussinesLayer.CLS_Notificacion_BAL();
                cBAL.ReadNotification(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Notificación marcada como leída",
                    Data = true
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ReadNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Same pattern as DiscardNotification, using the same non-BussinesLayer class and calling
    /// ArchivarNotificacion. OK stays true even when the returned boolean in Data is false.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ArchiveNotification(int Id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var notifBAL = new TellMeCore.BusinessLayer.CLS_Notificacion_BAL();
                bool disc = notifBAL.ArchivarNotificacion(Id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Notificación archivada correctamente ",
                    Data = disc
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ArchiveNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Passes data unchanged to ConfirmReceivedNotification and returns its result as Data with
    /// OK=true.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ConfirmReceivedNotification(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var bAL = new BussinesLayer.CLS_Notificacion_BAL();
                var lista = bAL.ConfirmReceivedNotification(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Confirmación de notificaciones recibidas correctamente",
                    Data = lista
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ConfirmReceivedNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Takes both a notification id and a log id and forwards them in that order. OK carries the
    /// boolean from ExtractNotification, the description switches with it, and no Data is set.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ExtractNotification(int IdNotificacion, int IdBitacora)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL notificacionBAL = new BussinesLayer.CLS_Notificacion_BAL();

                bool result = notificacionBAL.ExtractNotification(IdNotificacion, IdBitacora);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = result,
                    Description = result ? "Notificación extraida" : "Notificación no extraida"
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ExtractNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the alerts that GetAlerts finds for User, as Data with OK=true.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetAlerts(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Alertas_BAL aBAL = new CLS_Alertas_BAL();
                var list = aBAL.GetAlerts(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Alertas obtenidas correctamente",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetAlerts: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// OK is true whenever ModifyAlert returns without throwing. Its result, whatever it reports,
    /// reaches the client only through Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string ModifyAlert(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Alertas_BAL aBAL = new CLS_Alertas_BAL();
                var result = aBAL.ModifyAlert(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Alerta actualizada correctamente",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("ModifyAlert: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the variables for User from CLS_Variables_BAL.GetVariables as Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetVariables(string User)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Variables_BAL vBAL = new CLS_Variables_BAL();
                var list = vBAL.GetVariables(User);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Variables retornadas correctamente",
                    Data = list
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetVariables: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Forwards id, parametros and idNotificacion in that order. The two ints sit on either side of
    /// the string, so swapping them would still compile.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetStatusRegister(int id, string parametros, int idNotificacion)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Variables_BAL vBAL = new CLS_Variables_BAL();
                var result = vBAL.GetStatusRegister(id, parametros, idNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Estatus de registro recuperada",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetStatusRegister: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Uses CLS_Parametros_BAL like GetParameters, but passes one notification id and returns that
    /// call's result as Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetParametersNotification(int IdNotificacion)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Parametros_BAL pBAL = new CLS_Parametros_BAL();
                var result = pBAL.GetParametersNotification(IdNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Parametros recuperados correctamente",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetParametersNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Reads attachments through the BussinesLayer notification class. On failure the Description
    /// begins with a space before the method name, " GetAttachmentsNotification: ...", unlike the
    /// other prefixes.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetAttachmentsNotification(int IdNotificacion)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL nBAL = new BussinesLayer.CLS_Notificacion_BAL();

                var result = nBAL.GetAttachmentsNotification(IdNotificacion);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Adjuntos recuperados correctamente",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format(" GetAttachmentsNotification: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Reads history through CLS_Bitacora_BAL.GetEntityObjectsByIdVariable. This is a different
    /// class from the CLS_BitacoraEscalacion_BAL used by AddComment and
    /// GetNotificationLogsByIdNotification.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetLogsVariable(int IdVariable)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                CLS_Bitacora_BAL bBAL = new CLS_Bitacora_BAL();
                var result = bBAL.GetEntityObjectsByIdVariable(IdVariable);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Historial de la variable retornada correctamente",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetLogsVariable: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Looks up the last value by variable id. The success Description is the same one
    /// GetLastValueVariableMultiple uses.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetLastValueVariable(int id)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var vBAL = new CLS_Variables_BAL();
                var result = vBAL.GetLastValueVariable(id);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Ultimo valor de la variable recuperada",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetLastValueVariable: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Takes a log id, IdBitacora, instead of a variable id. The success Description matches
    /// GetLastValueVariable, so the two replies differ only in the Data returned.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetLastValueVariableMultiple(int IdBitacora)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var vBAL = new CLS_Variables_BAL();
                var result = vBAL.GetLastValueVariableMultiple(IdBitacora);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Ultimo valor de la variable recuperada",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetLastValueVariableMultiple: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Passes the data string unchanged to GetUserSettings and returns the settings as Data.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string GetUserSettings(string data)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var uBAL = new CLS_Usuario_BAL();
                var result = uBAL.GetUserSettings(data);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Configuraciones del usuario obtenidas correctamente",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("GetUserSettings: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Passes the four strings unchanged in the order user, ordenamiento, favoritos, alarmas. That
    /// order must match SaveUserConfiguration's parameters, because all four are strings and a swap
    /// would still compile.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public string SaveUserConfiguration(string user, string ordenamiento, string favoritos, string alarmas)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                var uBAL = new CLS_Usuario_BAL();
                var result = uBAL.SaveUserConfiguration(user, ordenamiento, favoritos, alarmas);

                return JsonConvert.SerializeObject(new CLS_AppResponseInfo
                {
                    OK = true,
                    Description = "Configuración de usuario almacenada",
                    Data = result
                });
            }
            else
            {
                throw new Exception("Error de autenticación");
            }
        }
        catch (Exception e)
        {
            return JsonConvert.SerializeObject(new CLS_AppResponseInfo
            {
                OK = false,
                Description = string.Format("SaveUserConfiguration: {0}", e.Message)
            });
        }
    }

    /// <summary>
    /// Returns the business layer's CLS_ResponseInfo object directly instead of a JSON string. The
    /// SOAP layer serializes it as XML, and on success its OK and Description reach the client as
    /// the business layer set them.
    /// </summary>
    [WebMethod]
    [SoapHeader("spAuthenticationHeader")]
    public CLS_ResponseInfo ProcessNotificationByRequest(string Request)
    {
        try
        {
            if (spAuthenticationHeader.UserName == EncryptedUser && spAuthenticationHeader.Password == EncryptedPass)
            {
                BussinesLayer.CLS_Notificacion_BAL notificacionBAL = new BussinesLayer.CLS_Notificacion_BAL();
                return notificacionBAL.ProcessNotificationByRequest(Request);
            }
            else
            {
                // This rejection message reads "Error de autentificación", worded unlike the other
                // methods' "Error de autenticación".
                throw new Exception("Error de autentificación");
            }
        }
        catch (Exception e)
        {
            // Errors here keep the bare exception message with no method-name prefix. The object
            // is returned as is rather than serialized to JSON.
            return new CLS_ResponseInfo()
            {
                OK = false,
                Description = e.Message
            };
        }
    }

    /// <summary>
    /// Información de autenticación
    /// </summary>
    public class AuthSoapHd : SoapHeader
    {
        /// <summary>
        /// Usuario
        /// </summary>
        public string UserName;

        /// <summary>
        /// Contraseña
        /// </summary>
        public string Password;
    }
}
