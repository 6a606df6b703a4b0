/*
 * Converts a user's notification preferences between entity objects and a header/detail "book"
 * store. Insert and Update flatten one CLS_UserPreferencesInfo into header field values plus one
 * field list per alarm, then pass them to Functions.InsertinBook or Functions.UpdateinBook. The
 * read methods query the header and detail tables through SqlHelper and rebuild the entities row
 * by row. The constructor looks up both table names from BookName through CLS_MAESTRA once, and
 * every read checks them first. Reading a header row also loads its alarms through
 * GetEntityObjectDetail(int), and every method except the constructor rethrows failures with a
 * method tag prefixed to the message.
 */
namespace TellMeCore.DataLayer
{
    using System;
    using System.Collections.Generic;
    using LORVAVEX.EVRERA.DataAccess;
    using System.Xml.Serialization;
    using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
    using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
    using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
    using System.Data;
    using Newtonsoft.Json.Linq;
    using Newtonsoft.Json;

    /// <summary>
    /// One instance holds the resolved table names and connection string, and all its methods reuse
    /// them, so build it after the global system connection string has been set.
    /// </summary>
    public class CLS_UserPreferences_DAL
    {
        #region BD Variables
        /// <summary>
        /// Used only in the constructor, where it turns BookName into the physical header and
        /// detail table names.
        /// </summary>
        private CLS_MAESTRA MaestraDal;
        /// <summary>
        /// Book key passed both to CLS_MAESTRA for the table name lookup and to
        /// Functions.InsertinBook and UpdateinBook as the book to write.
        /// </summary>
        public const string BookName = "TMUserPreferences";
        /// <summary>
        /// Resolved once in the constructor and never refreshed, so changing ConnectionString later
        /// does not change which tables the reads query.
        /// </summary>
        private string HeaderTableName;
        private string DetailTableName;
        /// <summary>
        /// Public and settable, but the table names were already resolved with the value it held at
        /// construction time.
        /// </summary>
        public string ConnectionString { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Establece los datos iniciales para iniciar la clase
        /// </summary>
        public CLS_UserPreferences_DAL()
        {
            // When the global connection string is null or empty, nothing is assigned: the table
            // names stay null, every read method throws its "No encotré la tabla" message, and
            // Insert and Update pass a null connection string on.
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                MaestraDal = new CLS_MAESTRA { ConnectionString = ConnectionString };
                // Both names come from the same CLS_MAESTRA lookup for one book, so the header and
                // detail tables are paired by BookName.
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                DetailTableName = MaestraDal.GetDetailTableName(BookName);
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Inserta la configuración del usuario
        /// </summary>
        /// <param name="Configuracion">Configuración a registrar</param>
        /// <returns>Número de documento afectado</returns>
        public int Insert(TellMeCore.EntityObjects.CLS_UserPreferencesInfo Configuracion)
        {
            // Any failure inside, including the null-argument exception below, is rethrown as a
            // new Exception whose message is "Insert:" followed by the original message.
            try
            {
                if (Configuracion != null)
                {
                    #region Campos cabecera
                    // Header values go in as text: Usuario, Ordenamiento and Favoritos are trimmed
                    // before they are sent, while TelfNumber and SecondNumber are sent through
                    // ToString only.
                    List<CLS_FieldValues> cab = new List<CLS_FieldValues>(); //Campos Cabecera
                    // A null Usuario, Ordenamiento or Favoritos makes ToString throw here, and the
                    // exception surfaces as "Insert:" plus the runtime message.
                    cab.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    #endregion

                    #region Campos detalle

                    // Holds one field list per alarm, so each element becomes one detail row of
                    // the new document.
                    List<List<CLS_FieldValues>> det = new List<List<CLS_FieldValues>>();
                    // With no alarms, det is replaced by null below rather than kept as an empty
                    // list, so the book call gets a header-only document.
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        foreach (TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo item in Configuracion.Alarmas)
                        {
                            List<CLS_FieldValues> comp = new List<CLS_FieldValues>();
                            // Prioridad and Nivel are cast to their integer values, so an enum
                            // member whose value is 2 is stored as "2", not as its name, and
                            // reading it back depends on Enum.Parse accepting that number.
                            comp.Add(new CLS_FieldValues("Prioridad", ((Int32)item.Prioridad).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("Nivel", ((Int32)item.Nivel).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            // Ringtone, Vibration, Email and Call are sent as their ToString text
                            // tagged _Bit, whereas the Resend flags below are first mapped to 1 or
                            // 0 and tagged _INT.
                            comp.Add(new CLS_FieldValues("Ringtone", item.Ringtone.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("Vibration", item.Vibration.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("Email", item.Email.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("DelayEmail", item.DelayEmail.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("Call", item.Call.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("DelayCall", item.DelayCall.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("OtherUser", item.OtherUser.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                            comp.Add(new CLS_FieldValues("DelayMovil", item.DelayMovil.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            // A true ResendMovil is sent as "1" and a false one as "0", so the
                            // column holds integers that GetEntityObjectDetail(DataRow) turns back
                            // into booleans with Convert.ToBoolean.
                            comp.Add(new CLS_FieldValues("ResendMovil", (item.ResendMovil ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("ResendEmail", (item.ResendEmail ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("ResendCall", (item.ResendCall ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            det.Add(comp);
                        }
                    }
                    else
                    {
                        det = null;
                    }
                    #endregion
                    // The returned integer is whatever InsertinBook reports for the new document,
                    // and it is returned unchanged.
                    return Functions.InsertinBook(BookName, cab, det, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Insert:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza la cabecera y detalle de la configuración del usuario
        /// </summary>
        /// <param name="Configuracion">Configuración a actualizar</param>
        /// <returns>Número de documento actualizado</returns>
        public int Update(TellMeCore.EntityObjects.CLS_UserPreferencesInfo Configuracion)
        {
            // Errors are rewrapped with the "Update:" prefix, so a null argument surfaces as
            // "Update:No se recibio parametro para agregar.".
            try
            {
                if (Configuracion != null)
                {
                    #region Campos cabecera
                    // The update header carries the same fields as Insert.
                    List<CLS_FieldValues> cab = new List<CLS_FieldValues>(); //Campos Cabecera
                    // Same header fields as Insert, except that TelfNumber and SecondNumber are
                    // also trimmed here.
                    cab.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    cab.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString().Trim(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));
                    #endregion

                    #region Campos detalle
                    //Mandamos array en caso de que exista si no null
                    List<List<CLS_FieldValues>> det = new List<List<CLS_FieldValues>>();
                    // As in Insert, an absent or empty alarm list sends null as the detail.
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        foreach (TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo item in Configuracion.Alarmas)
                        {
                            List<CLS_FieldValues> comp = new List<CLS_FieldValues>();
                            comp.Add(new CLS_FieldValues("Prioridad", ((Int32)item.Prioridad).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("Nivel", ((Int32)item.Nivel).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("Ringtone", item.Ringtone.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("Vibration", item.Vibration.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("Email", item.Email.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("DelayEmail", item.DelayEmail.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("Call", item.Call.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Bit));
                            comp.Add(new CLS_FieldValues("DelayCall", item.DelayCall.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            // A null OtherUser is left out of this alarm's field list instead of
                            // having ToString called on it, so that row carries one field fewer.
                            if (item.OtherUser != null)
                                comp.Add(new CLS_FieldValues("OtherUser", item.OtherUser.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._Text));

                            comp.Add(new CLS_FieldValues("DelayMovil", item.DelayMovil.ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("ResendMovil", (item.ResendMovil ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("ResendEmail", (item.ResendEmail ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            comp.Add(new CLS_FieldValues("ResendCall", (item.ResendCall ? 1 : 0).ToString(), LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums.FieldType._INT));
                            det.Add(comp);
                        }
                    }
                    else
                    {
                        det = null;
                    }
                    #endregion
                    // Configuracion.Id selects the document to overwrite, so the entity must carry
                    // the number it got from Insert or from a read; the header and the detail
                    // lists are both passed in the same call.
                    return Functions.UpdateinBook(BookName, cab, det, Configuracion.Id, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("Update:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene la configuración del usuario por el nombre especificado
        /// </summary>
        /// <param name="NameUser">Nombre del usuario</param>
        /// <returns>Entidad de configuración encontrada con el nombre especificado</returns>
        public TellMeCore.EntityObjects.CLS_UserPreferencesInfo GetEntityObjectByName(string NameUser)
        {
            // The catch below tags failures as "GetEntityObject:", so a detail mapping error
            // during this lookup comes out with several stacked prefixes.
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // The detail table is not used by this query, but it is checked because
                    // mapping the header row loads its alarms from that table.
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // The name is placed inside a quoted SQL literal with every single quote
                        // doubled, so an input like a'b becomes a''b. NUM_DOC>0 skips rows whose
                        // document number is not positive.
                        string Query = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND [User] = '{1}';", HeaderTableName, NameUser == null ? null : NameUser.Replace("'", "''"));
                        DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                        // Only the first matching row is used when several header rows share the
                        // same user, and no match returns null rather than throwing.
                        if (result != null && result.Rows.Count > 0)
                        {
                            // This overload takes a DataRow and also runs the detail query for the
                            // row's document number.
                            return GetEntityObject(result.Rows[0]);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene todas las configuraciones de usuario
        /// </summary>
        /// <returns>Colección de entidades de configuraciones de usuario</returns>
        public List<TellMeCore.EntityObjects.CLS_UserPreferencesInfo> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // Reads every header row with a positive document number, and no filter
                        // limits the result.
                        string Query = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);
                        DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                        // Left null when the table has no rows, so callers get null rather than an
                        // empty list.
                        List<TellMeCore.EntityObjects.CLS_UserPreferencesInfo> listpref = null;
                        if (result != null && result.Rows.Count > 0)
                        {
                            listpref = new List<TellMeCore.EntityObjects.CLS_UserPreferencesInfo>();
                            foreach (DataRow row in result.Rows)
                            {
                                // Each header row issues its own detail query through
                                // GetEntityObject(DataRow), so n preferences cost n+1 queries.
                                listpref.Add(GetEntityObject(row));
                            }
                        }

                        return listpref;
                    }
                    else
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Consulta la configuración del usuario por el identificador especificado
        /// </summary>
        /// <param name="Id">Número de documento de la configuración</param>
        /// <returns>Entidad de configuración encontrada con el número de documento especificado</returns>
        public TellMeCore.EntityObjects.CLS_UserPreferencesInfo GetEntityObject(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // The integer Id is formatted into a quoted literal, so Id 7 produces
                        // Num_doc = '7', next to the same NUM_DOC>0 filter as the other header
                        // reads.
                        string Query = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND Num_doc = '{1}';", HeaderTableName, Id);
                        DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                        if (result != null && result.Rows.Count > 0)
                        {
                            // Only the first row is mapped, with its alarms loaded.
                            return GetEntityObject(result.Rows[0]);
                        }
                        else
                        {
                            return null;
                        }
                    }
                    else
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene la configuracion de usuario especificado
        /// </summary>
        /// <param name="Iniciales">Iniciales del usuario</param>
        /// <returns>Entidad de configuracion de detalle</returns>
        public TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo GetEntityObjectDetail(string Iniciales)
        {
            try
            {
                // Only the detail table is needed here, because detail rows are mapped without
                // touching the header.
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Filters the detail table on its USUARIO column with quotes doubled as in the
                    // header lookup, and idDet > 0 skips rows whose detail id is not positive.
                    string Query = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}';", DetailTableName, Iniciales == null ? null : Iniciales.Replace("'", "''"));
                    DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                    // Only the first matching alarm is returned even when the user has several
                    // priority and level combinations, and no match gives null.
                    if (result != null && result.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(result.Rows[0]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene el detalle del usuario, prioridad y nivel especificado
        /// </summary>
        /// <param name="user">Iniciales de usuario</param>
        /// <param name="priority">prioridad</param>
        /// <param name="level">Nivel</param>
        /// <returns>Entidad de configuracion de detalle</returns>
        public TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo GetEntityObjectDetail(string user, int priority, int level)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // The string filter is quote-doubled, while priority and level are formatted
                    // directly as numbers, e.g. "ab", 2, 1 gives USUARIO = 'ab' AND Prioridad = 2
                    // AND Nivel = 1.
                    string Query = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}' AND Prioridad = {2} AND Nivel = {3};", DetailTableName, user == null ? null : user.Replace("'", "''"), priority, level);
                    DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                    // Returns the first match or null, so callers must handle a missing alarm
                    // setting for that combination.
                    if (result != null && result.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(result.Rows[0]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene el detalle de configuración de un usuario
        /// </summary>
        /// <param name="Id">Número de configuración</param>
        /// <returns>Entidad de detalle de configuración</returns>
        public List<TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Loads every alarm row that belongs to one header document, and it is the
                    // overload GetEntityObject(DataRow) uses to fill Alarmas.
                    string Query = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);
                    DataTable result = SqlHelper.ExecuteDatatable(Query, ConnectionString);
                    // No matching rows give null rather than an empty list, so a loaded preference
                    // can have a null Alarmas.
                    if (result != null && result.Rows.Count > 0)
                    {
                        List<TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo> listpref = new List<TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo>();
                        foreach (DataRow row in result.Rows)
                        {
                            // Rows are mapped in the order the query returns them, and no ordering
                            // is requested.
                            listpref.Add(GetEntityObjectDetail(row));
                        }
                        return listpref;
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene una entidad de configuración con el valor especificado
        /// </summary>
        /// <param name="row">Registro de consulta</param>
        /// <returns>Entidad de configuración</returns>
        private TellMeCore.EntityObjects.CLS_UserPreferencesInfo GetEntityObject(DataRow row)
        {
            // Called by all three header reads, so its "GetEntityObject:" prefix is added on top
            // of theirs and any detail errors beneath it.
            try
            {
                if (row != null)
                {
                    #region Variables
                    TellMeCore.EntityObjects.CLS_UserPreferencesInfo obj = new TellMeCore.EntityObjects.CLS_UserPreferencesInfo();
                    // Each column is copied only when it is not DBNull, so a null column leaves
                    // the property at whatever the new entity starts with.
                    if (row["NUM_DOC"] != DBNull.Value) obj.Id = Convert.ToInt32(row["NUM_DOC"]);
                    // Column names are looked up by name, so a header table without any of these
                    // columns makes the indexer throw and the read fail.
                    if (row["User"] != DBNull.Value) obj.Usuario = row["User"].ToString();
                    if (row["Ordenamiento"] != DBNull.Value) obj.Ordenamiento = row["Ordenamiento"].ToString();
                    if (row["Favoritos"] != DBNull.Value) obj.Favoritos = row["Favoritos"].ToString();
                    if (row["SecondNumber"] != DBNull.Value)
                    {
                        obj.SecondNumber = row["SecondNumber"].ToString();
                    }
                    if (row["TelfNumber"] != DBNull.Value)
                    {
                        obj.TelfNumber = row["TelfNumber"].ToString();
                    }

                    // Alarms are fetched only for a positive Id; a null NUM_DOC leaves Id unset,
                    // so no detail query runs and Alarmas keeps its initial value.
                    if (obj.Id > 0)
                    {
                        // This call also wraps its own errors, so a bad detail row surfaces as
                        // "GetEntityObject:GetEntityObjectDetail:GetEntityObjects: ..." from this
                        // method.
                        obj.Alarmas = GetEntityObjectDetail(obj.Id);
                    }
                    return obj;
                    #endregion
                }
                else
                {
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene una entidad de configuración con el valor especificado
        /// </summary>
        /// <param name="Row">Registro de consulta</param>
        /// <returns>Entidad de configuración</returns>
        public TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo GetEntityObjectDetail(DataRow Row)
        {
            // The catch tags errors "GetEntityObjects: " with a trailing space, so failures from
            // this mapper carry that label and not the method's own name.
            try
            {
                if (Row != null)
                {
                    #region Variables
                    TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo obj = new TellMeCore.EntityObjects.CLS_UserPreferencesDETInfo();
                    // Each detail column is copied only when it is not DBNull, and every column
                    // read here must exist in the detail table.
                    if (Row["Prioridad"] != DBNull.Value)
                    {
                        // Enum.Parse accepts either a member name or its numeric text, so the "2"
                        // written by Insert turns back into the member with value 2, and text that
                        // matches neither throws.
                        obj.Prioridad = (TellMeCore.EntityObjects.CLS_AlertaInfo.Estatus)Enum.Parse(typeof(TellMeCore.EntityObjects.CLS_AlertaInfo.Estatus), Row["Prioridad"].ToString());
                    }

                    if (Row["Nivel"] != DBNull.Value)
                    {
                        obj.Nivel = (TellMeCore.EntityObjects.CLS_AlertaInfo.Niveles)Enum.Parse(typeof(TellMeCore.EntityObjects.CLS_AlertaInfo.Estatus), Row["Nivel"].ToString());
                    }

                    if (Row["Ringtone"] != DBNull.Value)
                    {
                        // Convert.ToBoolean on a boxed number treats any non-zero as true and zero
                        // as false, and on text it expects "True" or "False".
                        obj.Ringtone = Convert.ToBoolean(Row["Ringtone"]);
                    }

                    if (Row["Vibration"] != DBNull.Value)
                    {
                        obj.Vibration = Convert.ToBoolean(Row["Vibration"]);
                    }

                    if (Row["Email"] != DBNull.Value)
                    {
                        obj.Email = Convert.ToBoolean(Row["Email"]);
                    }

                    if (Row["DelayEmail"] != DBNull.Value)
                    {
                        // The value goes through its string form before conversion, so text that
                        // is not an integer throws a FormatException and stops the whole read.
                        obj.DelayEmail = Convert.ToInt32(Row["DelayEmail"].ToString());
                    }

                    if (Row["Call"] != DBNull.Value)
                    {
                        obj.Call = Convert.ToBoolean(Row["Call"]);
                    }

                    if (Row["DelayCall"] != DBNull.Value)
                    {
                        obj.DelayCall = Convert.ToInt32(Row["DelayCall"].ToString());
                    }

                    if (Row["OtherUser"] != DBNull.Value)
                    {
                        // OtherUser keeps its initial value when the column is null, which matches
                        // Update leaving out a null OtherUser.
                        obj.OtherUser = Row["OtherUser"].ToString();
                    }

                    if (Row["DelayMovil"] != DBNull.Value)
                    {
                        // Uses Int32.Parse on the string form, which fails the same way as
                        // Convert.ToInt32 on non-numeric text.
                        obj.DelayMovil = Int32.Parse(Row["DelayMovil"].ToString());
                    }

                    if (Row["ResendMovil"] != DBNull.Value)
                    {
                        // The Resend columns hold the 1 or 0 written by Insert and Update, so 1
                        // becomes true and 0 becomes false here.
                        obj.ResendMovil = Convert.ToBoolean(Row["ResendMovil"]);
                    }

                    if (Row["ResendEmail"] != DBNull.Value)
                    {
                        obj.ResendEmail = Convert.ToBoolean(Row["ResendEmail"]);
                    }

                    if (Row["ResendCall"] != DBNull.Value)
                    {
                        obj.ResendCall = Convert.ToBoolean(Row["ResendCall"]);
                    }

                    return obj;
                    #endregion
                }
                else
                {
                    // Reached only when a null row is passed in, because the query methods hand
                    // over rows from non-empty tables.
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        #endregion
    }
}
