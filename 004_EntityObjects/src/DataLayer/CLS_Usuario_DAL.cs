/*
 * Serves the mobile app's user operations: password check, sign-in by an emailed code, role and
 * initials, and the per-user app configuration kept in the preferences book. The constructor
 * resolves that book's header and detail table names once, and the configuration methods call
 * ValidateTables before using them. Emailed codes live in a static dictionary shared by all
 * instances; authByEmail writes it and valideCode consumes it, both under the same lock. register
 * creates the configuration through InserUserConfiguration when it is missing and returns it as
 * JSON, and unregister negates NUM_DOC so that every NUM_DOC > 0 query skips the row. Errors are
 * rethrown with the method name prefixed.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using EntityObjects;

namespace DataLayer
{
    /// <summary>
    /// Usuarios de la aplicacion movil: validacion de acceso (dbTABPASS), acceso por codigo enviado
    /// al correo, rol y configuracion de la aplicacion (book TMUserPreferences: Ordenamiento,
    /// Favoritos y, por prioridad y nivel, Ringtone y Vibration).
    /// </summary>
    public class CLS_Usuario_DAL
    {
        #region Attributes & Properties
        public const string BookName = "TMUserPreferences";
        private CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// The header holds the user's row (User, Ordenamiento, Favoritos). The detail holds alarm
        /// rows keyed by the header's NUM_DOC plus Prioridad and Nivel.
        /// </summary>
        private string HeaderTableName;
        private string DetailTableName;

        /// <summary>
        /// Codigos de acceso enviados por correo y aun no validados, por correo (en minusculas).
        /// </summary>
        private static readonly Dictionary<string, string> CodigosEnviados = new Dictionary<string, string>();
        /// <summary>
        /// Random is not thread-safe, so it is used only inside the lock on CodigosEnviados.
        /// </summary>
        private static readonly Random Aleatorio = new Random();
        #endregion

        #region Constructors
        public CLS_Usuario_DAL()
        {
            this.MaestraDAL = new CLS_MAESTRA();
            this.HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            this.DetailTableName = MaestraDAL.GetDetailTableName(BookName);
        }
        #endregion

        #region Acceso
        /// <summary>
        /// true si el login y el password (sin cifrar) son de un usuario de la plataforma.
        /// </summary>
        public bool isValidUser(string user, string pass)
        {
            try
            {
                // Only a null password is rejected; an empty one is passed on. The user is
                // trimmed, but the password is not.
                if (string.IsNullOrEmpty(user) || pass == null)
                {
                    throw new Exception("No se recibieron el usuario y el password");
                }
                return CLS_USUARIO.ExistUsuario_(user.Trim(), pass);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("isValidUser: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Envia al correo del usuario un codigo de acceso de 6 digitos; valideCode lo comprueba.
        /// Regresa el mensaje de envio.
        /// </summary>
        public string authByEmail(string data)
        {
            try
            {
                string email = (data ?? string.Empty).Trim();
                if (string.IsNullOrEmpty(email))
                {
                    throw new Exception("No se recibio el correo electronico");
                }
                // The user must exist before a code is issued, so no code is stored for an unknown
                // address.
                DataRow usuario = GetUsuarioByEmail(email);
                if (usuario == null)
                {
                    throw new Exception(string.Format("No existe un usuario con el correo {0}", email));
                }

                string codigo;
                // One lock guards both the Random and the dictionary. The email is sent after the
                // lock is released, so a slow send doesn't hold it.
                lock (CodigosEnviados)
                {
                    // The upper bound of Next is exclusive, so codes run from 100000 to 999999:
                    // always six digits, with no leading zero.
                    codigo = Aleatorio.Next(100000, 1000000).ToString();
                    // Codes are keyed by the lower-cased address. A new request for the same
                    // address replaces the pending code, so only the latest works. A code stays
                    // until valideCode consumes it or the process restarts.
                    CodigosEnviados[email.ToLowerInvariant()] = codigo;
                }

                // If sending fails, the code stays stored and the catch reports the send error.
                TellMeCore.BusinessLayer.Notification.CLS_Email.SendEmail(email, new CLS_EmailTemplateInfo()
                {
                    Subject = "Tell Me: codigo de acceso",
                    Body = string.Format("<p>Hola {0},</p><p>Tu codigo de acceso a Tell Me es: <b>{1}</b></p>", usuario["NOMBREPW"], codigo)
                });
                return string.Format("Se envio el codigo de acceso al correo {0}", email);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("authByEmail: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Comprueba el codigo enviado por authByEmail; data es {"Email":"...","Code":"..."}. Con el
        /// codigo correcto regresa el login del usuario (el codigo ya no se puede volver a usar).
        /// </summary>
        public string valideCode(string data)
        {
            try
            {
                if (string.IsNullOrEmpty(data))
                {
                    throw new Exception("No se recibieron el correo y el codigo");
                }
                // The anonymous object only gives the expected shape. Missing or null values
                // become empty strings through the ?? on the next lines.
                var solicitud = JsonConvert.DeserializeAnonymousType(data, new { Email = "", Code = "" });
                string email = (solicitud?.Email ?? string.Empty).Trim().ToLowerInvariant();
                string codigo = (solicitud?.Code ?? string.Empty).Trim();

                lock (CodigosEnviados)
                {
                    // An empty code is always refused. A wrong code leaves the pending one in
                    // place for another try.
                    if (string.IsNullOrEmpty(codigo) || !CodigosEnviados.TryGetValue(email, out string enviado) || enviado != codigo)
                    {
                        throw new Exception("El codigo no es valido");
                    }
                    // The code is removed inside the same lock as the check, so two concurrent
                    // requests can't both consume it.
                    CodigosEnviados.Remove(email);
                }

                // The user is looked up again after the code is consumed. If no user has this
                // address any more, this throws and the code is already gone.
                DataRow usuario = GetUsuarioByEmail(email);
                if (usuario == null)
                {
                    throw new Exception(string.Format("No existe un usuario con el correo {0}", email));
                }
                // The login is returned because it is the user value the other methods here take.
                return usuario["LOGIN"].ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("valideCode: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Rol del usuario: el mayor nivel de sus grupos (dbGROUPS.NIVEL); 0 si no tiene grupos.
        /// </summary>
        public int GetServerRole(string user)
        {
            try
            {
                // An unknown login throws instead of returning role 0.
                if (CLS_USUARIO.GetUsuaurioByLogin_((user ?? string.Empty).Trim()) == null)
                {
                    throw new Exception(string.Format("No existe el usuario {0}", user));
                }
                StringBuilder sb = new StringBuilder();
                // This takes the highest NIVEL among the user's groups: groups at 1 and 3 give 3.
                // With no groups, MAX is NULL, and isnull turns it into 0.
                sb.AppendLine("SELECT isnull(MAX(g.NIVEL),0) FROM dbTABPASS as u ");
                sb.AppendLine("inner join dbREL_GROUP_USER as r on r.USER_ID = u.ID ");
                sb.AppendLine("inner join dbGROUPS as g on g.ID = r.GROUP_ID ");
                sb.Append("WHERE u.LOGIN = @Login");
                object rol = SqlHelper.ExecuteScalar(sb.ToString(), CONFIG.PassConnectionString, new Dictionary<string, object> { { "@Login", user.Trim() } });
                return rol == null || rol == DBNull.Value ? 0 : Convert.ToInt32(rol);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetServerRole: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Iniciales del usuario (dbTABPASS.INICPW).
        /// </summary>
        public string GetUserIniciales(string user)
        {
            try
            {
                CLS_USUARIO usuario = CLS_USUARIO.GetUsuaurioByLogin_((user ?? string.Empty).Trim());
                if (usuario == null)
                {
                    throw new Exception(string.Format("No existe el usuario {0}", user));
                }
                // This may be null or empty when the stored user has no initials; nothing here
                // checks for that.
                return usuario.Iniciales;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetUserIniciales: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registra en el servidor al usuario del dispositivo (data: su login): le crea la
        /// configuracion de la aplicacion si no la tiene y la regresa como JSON.
        /// </summary>
        public string register(string data)
        {
            try
            {
                string user = (data ?? string.Empty).Trim();
                if (CLS_USUARIO.GetUsuaurioByLogin_(user) == null)
                {
                    throw new Exception(string.Format("No existe el usuario {0}", user));
                }
                // When no configuration exists, an empty one is created with no ordering,
                // favorites or alarms. It is then read again, so the JSON comes from the stored
                // row.
                if (GetConfiguracionUsuario(user) == null)
                {
                    InserUserConfiguration(user, string.Empty, string.Empty, null);
                }
                return JsonConvert.SerializeObject(GetConfiguracionUsuario(user));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("register: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Da de baja en el servidor al usuario del dispositivo (data: su login): su configuracion de
        /// la aplicacion se elimina (baja logica). Regresa "true" si tenia una.
        /// </summary>
        public string unregister(string data)
        {
            try
            {
                ValidateTables();
                // Negating NUM_DOC keeps the header rows but hides them from every NUM_DOC > 0
                // query, so a later register creates a new configuration. Every live row for the
                // user is changed, and @@ROWCOUNT returns how many. Detail rows keep the old
                // positive NUM_DOC.
                string sql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC > 0 AND [User] = @User; SELECT @@ROWCOUNT", HeaderTableName);
                // A count of 1 or more gives "true" and 0 gives "false"; ToLower turns bool's
                // "True"/"False" into lower case.
                return (Convert.ToInt32(SqlHelper.ExecuteScalar(sql, CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@User", (data ?? string.Empty).Trim() } })) > 0).ToString().ToLower();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("unregister: {0}", ex.Message));
            }
        }
        #endregion

        #region Configuracion de la aplicacion
        /// <summary>
        /// Configuracion de la aplicacion del usuario; null si no tiene.
        /// </summary>
        public CLS_PreferenciasUsuarioInfo GetConfiguracionUsuario(string user)
        {
            try
            {
                ValidateTables();
                // This reads the oldest live row for the user. LastUpdate falls back to FHA_ALTA
                // when FHA_CAMBIO is NULL.
                string sql = string.Format("SELECT TOP 1 NUM_DOC, Ordenamiento, Favoritos, isnull(FHA_CAMBIO, FHA_ALTA) as LastUpdate FROM {0} WHERE NUM_DOC > 0 AND [User] = @User ORDER BY NUM_DOC",
                    HeaderTableName);
                DataTable dt = SqlHelper.ExecuteDatatable(sql, CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@User", (user ?? string.Empty).Trim() } });
                if (dt == null || dt.Rows.Count == 0)
                {
                    return null;
                }

                DataRow row = dt.Rows[0];
                CLS_PreferenciasUsuarioInfo obj = new CLS_PreferenciasUsuarioInfo();
                if (row["Ordenamiento"] != DBNull.Value)
                {
                    obj.Ordenamiento = row["Ordenamiento"].ToString();
                }
                if (row["Favoritos"] != DBNull.Value)
                {
                    obj.Favoritos = row["Favoritos"].ToString();
                }
                if (row["LastUpdate"] != DBNull.Value)
                {
                    obj.LastUpdate = Convert.ToDateTime(row["LastUpdate"]);
                }

                // Alarms are read by the header's NUM_DOC with no sign filter, ordered by priority
                // and then level.
                sql = string.Format("SELECT Prioridad, Nivel, Ringtone, Vibration FROM {0} WHERE NUM_DOC = @NumDoc ORDER BY Prioridad, Nivel", DetailTableName);
                DataTable dtAlarmas = SqlHelper.ExecuteDatatable(sql, CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@NumDoc", row["NUM_DOC"] } });
                // Alarmas is always a list, even with no alarm rows, so the JSON carries [] rather
                // than null.
                obj.Alarmas = new List<CLS_AlarmasInfo>();
                if (dtAlarmas != null)
                {
                    foreach (DataRow alarma in dtAlarmas.Rows)
                    {
                        obj.Alarmas.Add(new CLS_AlarmasInfo()
                        {
                            Prioridad = ToInt32(alarma["Prioridad"]),
                            Nivel = ToInt32(alarma["Nivel"]),
                            Ringtone = ToInt32(alarma["Ringtone"]),
                            Vibration = ToInt32(alarma["Vibration"])
                        });
                    }
                }
                return obj;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetConfiguracionUsuario: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza Ordenamiento y Favoritos y, por cada alarma (JSON [{Prioridad, Nivel, Ringtone,
        /// Vibration}]), el Ringtone y Vibration del renglon de esa prioridad y nivel (lo agrega si
        /// no existe); las demas preferencias de notificacion del renglon se conservan.
        /// </summary>
        public string UpdateUserConfiguration(string user, string ordenamiento, string favoritos, string alarmas)
        {
            try
            {
                ValidateTables();
                // The user must already have a configuration; unlike register, this does not
                // create one.
                object numDoc = SqlHelper.ExecuteScalar(string.Format("SELECT TOP 1 NUM_DOC FROM {0} WHERE NUM_DOC > 0 AND [User] = @User ORDER BY NUM_DOC", HeaderTableName), CONFIG.SystemConnectionString,
                    new Dictionary<string, object> { { "@User", (user ?? string.Empty).Trim() } });
                if (numDoc == null || numDoc == DBNull.Value)
                {
                    throw new Exception(string.Format("El usuario {0} no tiene configuracion", user));
                }

                // Both header fields are overwritten, so passing null clears the stored value to
                // an empty string.
                Functions.UpdateinBook(BookName, new List<CLS_FieldValues>()
                {
                    new CLS_FieldValues("Ordenamiento", ordenamiento ?? string.Empty, ModEnums.FieldType.Texto),
                    new CLS_FieldValues("Favoritos", favoritos ?? string.Empty, ModEnums.FieldType.Texto)
                }, null, Convert.ToInt64(numDoc), CONFIG.SystemConnectionString);

                // Alarms absent from the JSON are left untouched. A blank or null list updates no
                // alarm rows.
                foreach (CLS_AlarmasInfo alarma in GetAlarmas(alarmas))
                {
                    string filtro = "NUM_DOC = @NumDoc AND Prioridad = @Prioridad AND Nivel = @Nivel";
                    Dictionary<string, object> valores = new Dictionary<string, object> { { "@NumDoc", numDoc }, { "@Prioridad", alarma.Prioridad }, { "@Nivel", alarma.Nivel },
                        { "@Ringtone", alarma.Ringtone }, { "@Vibration", alarma.Vibration } };
                    // The count decides between update and insert. If priority 2 level 1 is
                    // already stored it is updated; if priority 3 level 1 is missing it is
                    // inserted.
                    int existe = ToInt32(SqlHelper.ExecuteScalar(string.Format("SELECT COUNT(1) FROM {0} WHERE {1}", DetailTableName, filtro), CONFIG.SystemConnectionString, valores));
                    if (existe > 0)
                    {
                        // Only Ringtone and Vibration change; the other columns of the row keep
                        // their values.
                        SqlHelper.ExecuteNonQuery(string.Format("UPDATE {0} SET Ringtone = @Ringtone, Vibration = @Vibration WHERE {1}", DetailTableName, filtro), CONFIG.SystemConnectionString, valores);
                    }
                    else
                    {
                        // The insert uses plain SQL on the detail table, not the book Functions
                        // used for the header.
                        SqlHelper.ExecuteNonQuery(string.Format("INSERT INTO {0} (NUM_DOC, Prioridad, Nivel, Ringtone, Vibration) VALUES (@NumDoc, @Prioridad, @Nivel, @Ringtone, @Vibration)",
                            DetailTableName), CONFIG.SystemConnectionString, valores);
                    }
                }
                return "Configuracion de usuario actualizada";
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("UpdateUserConfiguration: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Agrega la configuracion del usuario con sus alarmas (JSON [{Prioridad, Nivel, Ringtone,
        /// Vibration}]).
        /// </summary>
        public string InserUserConfiguration(string user, string ordenamiento, string favoritos, string alarmas)
        {
            try
            {
                ValidateTables();
                // This runs after ValidateTables, so a missing book is reported before a missing
                // user.
                if (string.IsNullOrWhiteSpace(user))
                {
                    throw new Exception("No se recibio el usuario");
                }
                // Each alarm becomes one detail row of four numeric fields, passed as text.
                List<List<CLS_FieldValues>> detalle = GetAlarmas(alarmas).Select(alarma => new List<CLS_FieldValues>()
                {
                    new CLS_FieldValues("Prioridad", alarma.Prioridad.ToString(), ModEnums.FieldType.Numerico),
                    new CLS_FieldValues("Nivel", alarma.Nivel.ToString(), ModEnums.FieldType.Numerico),
                    new CLS_FieldValues("Ringtone", alarma.Ringtone.ToString(), ModEnums.FieldType.Numerico),
                    new CLS_FieldValues("Vibration", alarma.Vibration.ToString(), ModEnums.FieldType.Numerico)
                }).ToList();

                // Nothing here checks for an existing configuration; register calls this only when
                // none is found.
                Functions.InsertinBook(BookName, new List<CLS_FieldValues>()
                {
                    new CLS_FieldValues("User", user.Trim(), ModEnums.FieldType.Texto),
                    new CLS_FieldValues("Ordenamiento", ordenamiento ?? string.Empty, ModEnums.FieldType.Texto),
                    new CLS_FieldValues("Favoritos", favoritos ?? string.Empty, ModEnums.FieldType.Texto)
                }, detalle, CONFIG.SystemConnectionString);
                return "Configuracion de usuario agregada";
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("InserUserConfiguration: {0}", ex.Message));
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// The names come from the constructor, so an empty name means the catalog lookup found
        /// nothing.
        /// </summary>
        private void ValidateTables()
        {
            if (string.IsNullOrEmpty(HeaderTableName) || string.IsNullOrEmpty(DetailTableName))
            {
                throw new Exception("No se encontro el book de preferencias de usuario");
            }
        }

        /// <summary>
        /// El usuario (LOGIN, NOMBREPW) con ese correo; null si no hay.
        /// </summary>
        private static DataRow GetUsuarioByEmail(string email)
        {
            // The email match ignores case. If several users share the address, the lowest ID
            // wins.
            DataTable dt = SqlHelper.ExecuteDatatable("SELECT TOP 1 LOGIN, NOMBREPW FROM dbTABPASS WHERE UPPER(EMAIL) = UPPER(@Email) ORDER BY ID", CONFIG.PassConnectionString, new Dictionary<string, object> { { "@Email", email ?? string.Empty } });
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private static List<CLS_AlarmasInfo> GetAlarmas(string alarmas)
        {
            // Blank input gives an empty list, and a JSON null (deserialized as null) also gives
            // an empty list. Malformed JSON throws from Json.NET.
            return string.IsNullOrWhiteSpace(alarmas) ? new List<CLS_AlarmasInfo>() : JsonConvert.DeserializeObject<List<CLS_AlarmasInfo>>(alarmas) ?? new List<CLS_AlarmasInfo>();
        }

        private static int ToInt32(object value)
        {
            // null and DBNull give 0. Other values go through Convert.ToInt32, which throws on
            // non-numeric text.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
        #endregion
    }
}
