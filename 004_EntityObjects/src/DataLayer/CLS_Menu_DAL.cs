/*
 * Builds the menu a mobile user may open and keeps the user's favorites. getMenus resolves the
 * login to a platform user, then selects from the Estuder database the menu entries whose
 * permission row for the user's initials grants access, and maps each row through GetEntityObject.
 * getFavoritos and updateFavoritos work on the preferences book's header table on the system
 * connection, which GetHeaderTableName looks up on every call. updateFavoritos inserts or updates
 * through the book Functions and then reads the value back with getFavoritos. Failures are
 * rethrown with the method name prefixed to the message.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using EntityObjects;

namespace DataLayer
{
    /// <summary>
    /// Menu de la plataforma que el usuario tiene permitido (dbNIVMEN00, sus opciones dbDBFILE01 y
    /// los permisos dbPERMITMENU por iniciales, en la base Estuder) y sus favoritos (columna
    /// Favoritos del book TMUserPreferences).
    /// </summary>
    public class CLS_Menu_DAL
    {
        #region Attributes & Properties
        /// <summary>
        /// CLS_Usuario_DAL uses the same preferences book, so the Favoritos written here is what
        /// that class's configuration returns.
        /// </summary>
        public const string BookName = "TMUserPreferences";
        #endregion

        #region Constructors
        public CLS_Menu_DAL()
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Entradas del menu permitidas al usuario (login). TypeElement es el tipo de la opcion (3
        /// reporte, 7 archivo, 28 dashboard) e IdElement el Id con que se abre (GetDocument): el
        /// reporte o dashboard de la opcion, o la opcion misma para un archivo. Regresa null si no
        /// tiene ninguna.
        /// </summary>
        public List<CLS_MenuItem> getMenus(string user)
        {
            try
            {
                // An unknown login throws before any menu query runs. Permissions are keyed by the
                // user's initials, not by the login.
                CLS_USUARIO usuario = CLS_USUARIO.GetUsuaurioByLogin_((user ?? string.Empty).Trim());
                if (usuario == null)
                {
                    throw new Exception(string.Format("No existe el usuario {0}", user));
                }

                StringBuilder sb = new StringBuilder();
                // The aliases come from CLS_MenuItem.FieldNames, so GetEntityObject reads the same
                // names back.
                sb.AppendFormat("SELECT Menu.ID as [{0}], ", CLS_MenuItem.FieldNames.Id);
                sb.AppendFormat("isnull(Menu.IdPadre00, 0) as [{0}], ", CLS_MenuItem.FieldNames.IdFather);
                sb.AppendFormat("isnull(Opcion.tipo01, 0) as [{0}], ", CLS_MenuItem.FieldNames.TypeElement);
                // IdElement is the option's DESCLG01 text for reports (3) and dashboards (28), the
                // option's own ID for files (7), and 0 for any other type. GetEntityObject parses
                // it from its text form.
                sb.AppendFormat("CASE WHEN isnull(Opcion.tipo01, 0) IN (3, 28) THEN Opcion.DESCLG01 WHEN isnull(Opcion.tipo01, 0) = 7 THEN Opcion.ID ELSE 0 END as [{0}], ", CLS_MenuItem.FieldNames.IdElement);
                sb.AppendFormat("Menu.Opcion00 as [{0}], ", CLS_MenuItem.FieldNames.Name);
                sb.AppendFormat("Menu.DESCRI00 as [{0}] ", CLS_MenuItem.FieldNames.Description);
                sb.AppendLine("FROM [dbNIVMEN00] Menu ");
                // The LEFT JOIN keeps menu entries with no option; these get type 0 and IdElement
                // 0. An entry with several options appears once per option.
                sb.AppendLine("LEFT JOIN [dbDBFILE01] Opcion on Menu.ID = Opcion.IDPADRE01 ");
                // Only rows with PERMISO = 1 for the user's initials survive, so a menu entry
                // without such a row is hidden.
                sb.AppendLine("INNER JOIN [dbPERMITMENU] Permiso on Permiso.ID_ITEM = Menu.ID AND Permiso.PERMISO = 1 ");
                sb.Append("WHERE Permiso.INICPW = @Iniciales ORDER BY Menu.ID");

                // Null initials are sent as an empty string, which matches only permission rows
                // with an empty INICPW.
                DataTable dt = SqlHelper.ExecuteDatatable(sb.ToString(), CONFIG.EstuderConnectionString, new Dictionary<string, object> { { "@Iniciales", usuario.Iniciales ?? string.Empty } });

                // This stays null, not an empty list, when nothing is permitted.
                List<CLS_MenuItem> lista = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    lista = new List<CLS_MenuItem>();
                    foreach (DataRow drow in dt.Rows)
                    {
                        lista.Add(GetEntityObject(drow));
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getMenus: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Favoritos del usuario tal como se guardaron; cadena vacia si no tiene.
        /// </summary>
        public string getFavoritos(string user)
        {
            try
            {
                // If several live rows exist, the one with the lowest NUM_DOC wins. User is
                // compared as stored, so case rules come from the column's collation, unlike the
                // UPPER match in getMenus.
                object favoritos = SqlHelper.ExecuteScalar(string.Format("SELECT TOP 1 Favoritos FROM {0} WHERE NUM_DOC > 0 AND [User] = @User ORDER BY NUM_DOC",
                    GetHeaderTableName()), CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@User", (user ?? string.Empty).Trim() } });
                // NULL and "no row" both give an empty string, so callers can't tell a user with
                // no preferences from one with empty favorites.
                return favoritos == null || favoritos == DBNull.Value ? string.Empty : favoritos.ToString();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getFavoritos: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Guarda los favoritos del usuario (le crea su configuracion si no tiene) y los regresa.
        /// </summary>
        public string updateFavoritos(string user, string data)
        {
            try
            {
                string headerTableName = GetHeaderTableName();
                List<CLS_FieldValues> campos = new List<CLS_FieldValues>()
                {
                    new CLS_FieldValues("Favoritos", data ?? string.Empty, ModEnums.FieldType.Texto)
                };
                // This uses the same lookup as getFavoritos, so the row updated here is the row
                // getFavoritos reads.
                object numDoc = SqlHelper.ExecuteScalar(string.Format("SELECT TOP 1 NUM_DOC FROM {0} WHERE NUM_DOC > 0 AND [User] = @User ORDER BY NUM_DOC",
                    headerTableName), CONFIG.SystemConnectionString, new Dictionary<string, object> { { "@User", (user ?? string.Empty).Trim() } });
                if (numDoc == null || numDoc == DBNull.Value)
                {
                    // A new preferences row also needs the User column; the update path leaves
                    // User unchanged.
                    campos.Add(new CLS_FieldValues("User", (user ?? string.Empty).Trim(), ModEnums.FieldType.Texto));
                    // The detail list is null, so the new configuration has no alarm rows.
                    Functions.InsertinBook(BookName, campos, null, CONFIG.SystemConnectionString);
                }
                else
                {
                    Functions.UpdateinBook(BookName, campos, null, Convert.ToInt64(numDoc), CONFIG.SystemConnectionString);
                }
                // The result is read back from the database rather than echoed from data. This
                // costs one more query.
                return getFavoritos(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("updateFavoritos: {0}", ex.Message));
            }
        }
        #endregion

        #region Private Methods
        private CLS_MenuItem GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_MenuItem obj = new CLS_MenuItem();
                    if (Row[CLS_MenuItem.FieldNames.Id] != DBNull.Value)
                    {
                        obj.Id = Convert.ToInt32(Row[CLS_MenuItem.FieldNames.Id]);
                    }
                    if (Row[CLS_MenuItem.FieldNames.IdFather] != DBNull.Value)
                    {
                        obj.IdFather = Convert.ToInt32(Row[CLS_MenuItem.FieldNames.IdFather]);
                    }
                    if (Row[CLS_MenuItem.FieldNames.TypeElement] != DBNull.Value)
                    {
                        obj.TypeElement = Convert.ToInt32(Row[CLS_MenuItem.FieldNames.TypeElement]);
                    }
                    // IdElement is parsed from its text form, so " 15 " gives 15. A value that
                    // doesn't parse leaves IdElement at its default instead of throwing.
                    if (Row[CLS_MenuItem.FieldNames.IdElement] != DBNull.Value && int.TryParse(Row[CLS_MenuItem.FieldNames.IdElement].ToString().Trim(), out int idElement))
                    {
                        obj.IdElement = idElement;
                    }
                    if (Row[CLS_MenuItem.FieldNames.Name] != DBNull.Value)
                    {
                        obj.Name = Row[CLS_MenuItem.FieldNames.Name].ToString();
                    }
                    if (Row[CLS_MenuItem.FieldNames.Description] != DBNull.Value)
                    {
                        obj.Description = Row[CLS_MenuItem.FieldNames.Description].ToString();
                    }
                    return obj;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// The name is not cached: each call builds a CLS_MAESTRA and queries the catalog. An
        /// unknown book throws before any SQL runs.
        /// </summary>
        private static string GetHeaderTableName()
        {
            string headerTableName = new CLS_MAESTRA().GetHeaderTableName(BookName);
            if (string.IsNullOrEmpty(headerTableName))
            {
                throw new Exception("No se encontro el book de preferencias de usuario");
            }
            return headerTableName;
        }
        #endregion
    }
}
