/*
 * Stores and loads a user's notification preferences as a header-plus-detail record through a
 * generic book layer. Each user has one header row holding the user name, ordering, favorites and
 * two phone numbers, and one detail row per alert priority and level saying which channels fire,
 * with what delays and which resend intervals. The constructor resolves the book's header and
 * detail table names once from the system connection string, and the read methods refuse to run
 * unless the names they need were found. Writes flatten the entity into CLS_FieldValues lists and
 * hand them to Functions.InsertinBook or Functions.UpdateinBook. Reads build SQL text, run it
 * through SqlHelper and map each DataRow back into entities, loading a header's detail rows by its
 * NUM_DOC key. Each public method wraps failures in a new Exception whose message starts with a
 * method label.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Common;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using TellMeCore.EntityObjects;
using static LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.ModEnums;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Instances hold the resolved table names and the connection string, so each new instance
    /// makes two lookup calls through CLS_MAESTRA when a system connection string is configured.
    /// </summary>
    public class CLS_UserPreferences_DAL
    {
        /// <summary>
        /// Used only inside the constructor to look up the table names; it stays null when no
        /// system connection string is configured.
        /// </summary>
        CLS_MAESTRA MaestraDal = null;
        /// <summary>
        /// Book key shared by the table-name lookups and by the generic insert and update calls, so
        /// all of them address the same header and detail pair.
        /// </summary>
        public const string BookName = "TMUserPreferences";
        /// <summary>
        /// Resolved by the constructor and left empty when no system connection string is
        /// configured; GetEntityObjectByName, GetEntityObjects and GetEntityObject(int) check it
        /// before querying.
        /// </summary>
        string HeaderTableName = "";
        /// <summary>
        /// Checked by every reader before querying, including the detail-only GetEntityObjectDetail
        /// overloads.
        /// </summary>
        string DetailTableName = "";
        /// <summary>
        /// Copied from CONFIG.SystemConnectionString by the constructor and passed to every query
        /// and write; setting it later changes where queries run but not the table names already
        /// resolved.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Constructor generico que determina con el sistema esta laborando para crear el enlance a la base de datos, consulta el nombre de la tabla del encabezado y renglones del objeto del sistema.
        /// </summary>
        public CLS_UserPreferences_DAL()
        {
            // With no configured connection string the instance keeps empty table names and a null
            // ConnectionString, so the read methods throw their "No encotré la tabla" errors
            // instead of querying.
            if (!String.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDal = new CLS_MAESTRA()
                {
                    ConnectionString = ConnectionString
                };

                // Both names are resolved up front with the same connection string that the later
                // queries use.
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                DetailTableName = MaestraDal.GetDetailTableName(BookName);
            }
        }

        #region Metodos publicos


        /// <summary>
        /// Metodo que ingresa (guarda) un registro del objeto con los datos enviados en el parametro
        /// </summary>
        /// <param name="Configuracion">Objeto que contiene los datos a agregar en la tabla del objeto en cuestion</param>
        /// <returns>Entero que representa el consecutivo del documento, es decir la llave primaria del registro</returns>
        public int Insert(CLS_UserPreferencesInfo Configuracion)
        {
            // Any failure below is rethrown with an "Insert:" prefix, including the null-argument
            // exception thrown at the end of this block, so a null argument surfaces as "Insert:No
            // se recibio parametro para agregar.".
            try
            {
                if (Configuracion != null)
                {
                    List<List<CLS_FieldValues>> RowsDetailValues;
                    List<CLS_FieldValues> RowValues;

                    // Header fields are all sent as StringSql text; User, Ordenamiento and
                    // Favoritos are trimmed first.
                    List<CLS_FieldValues> EncabezadoValues = new List<CLS_FieldValues>();
                    EncabezadoValues.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString(), FieldType.StringSql));

                    // Each alarm becomes one detail row carrying 25 fields when OtherUser is set
                    // and 24 when it is not, because that column is then left out.
                    RowsDetailValues = new List<List<CLS_FieldValues>>();
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        foreach (CLS_UserPreferencesDETInfo det in Configuracion.Alarmas)
                        {
                            RowValues = new List<CLS_FieldValues>();
                            // Enums are stored by their numeric value, e.g. a Prioridad whose
                            // underlying value is 2 is sent as "2"; GetEntityObjectDetail(DataRow)
                            // parses that number back with Enum.Parse.
                            RowValues.Add(new CLS_FieldValues("Prioridad", ((int)det.Prioridad).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("Nivel", ((int)det.Nivel).ToString(), FieldType.IntSql));
                            // Channel on/off flags are sent as bool.ToString() text
                            // ("True"/"False") typed BooleanSql, a different encoding from the
                            // Resend flags further down.
                            RowValues.Add(new CLS_FieldValues("Ringtone", det.Ringtone.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("Vibration", det.Vibration.ToString(), FieldType.BooleanSql));

                            RowValues.Add(new CLS_FieldValues("Email", det.Email.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayEmail", det.DelayEmail.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalEmail", det.ResendIntervalEmail.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Call", det.Call.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayCall", det.DelayCall.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalCall", det.ResendIntervalCall.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Movil", det.Movil.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayMovil", det.DelayMovil.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalMovil", det.ResendIntervalMovil.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("SMS", det.SMS.ToString(), FieldType.BooleanSql));
                            // The column name DeleySMS is used as it stands here, in Update and
                            // when reading rows back, while the entity property is DelaySMS; all
                            // three places must agree on the name.
                            RowValues.Add(new CLS_FieldValues("DeleySMS", det.DelaySMS.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalSMS", det.ResendIntervalSMS.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Whatsapp", det.Whatsapp.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayWhatsapp", det.DelayWhatsapp.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalWhatsapp", det.ResendIntervalWhatsapp.ToString(), FieldType.IntSql));

                            // When OtherUser is null, no OtherUser value is passed for this row.
                            if(det.OtherUser != null)
                                RowValues.Add(new CLS_FieldValues("OtherUser", det.OtherUser.ToString(), FieldType.StringSql));

                            // Resend flags are encoded as integers typed IntSql: true becomes "1"
                            // and false becomes "0".
                            RowValues.Add(new CLS_FieldValues("ResendMovil", (det.ResendMovil ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendEmail", (det.ResendEmail ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendCall", (det.ResendCall ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendSMS", (det.ResendSMS ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendWhatsapp", (det.ResendWhatsapp ? 1 : 0).ToString(), FieldType.IntSql));

                            RowsDetailValues.Add(RowValues);
                        }
                    }
                    else
                    {
                        // A null or empty Alarmas list is passed on as null rather than as an
                        // empty list of rows.
                        RowsDetailValues = null;
                    }

                    //Funcion generica de Insercion
                    return Functions.InsertinBook(
                        BookName,
                        EncabezadoValues,
                        RowsDetailValues,
                        ConnectionString
                     );


                }
                else
                    throw new Exception("No se recibio parametro para agregar.");

            }
            catch (Exception ex)
            {
                // The new exception keeps only the inner message, not the original exception
                // object or its stack trace.
                throw new Exception(string.Format("Insert:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Metodo que actualiza en la base de datos con los valore del objeto enviado en el parametro
        /// </summary>
        /// <param name="Configuracion">Objeto que contiene los datos a agregar en la tabla del objeto en cuestion. Important: El objeto debe tener la propiedad Id>0 para identificar el registro a actualizar.</param>
        /// <returns>Entero que repersenta el consecutivo del documento, es decir la llave primaria del registro</returns>
        public int Update(CLS_UserPreferencesInfo Configuracion)
        {
            // Same wrapping as Insert but with an "Update:" prefix; the null-argument message is
            // the same text that Insert uses.
            try
            {
                if (Configuracion != null)
                {

                    List<List<CLS_FieldValues>> RowsDetailValues;

                    List<CLS_FieldValues> EncabezadoValues = new List<CLS_FieldValues>();
                    // The header sent on update carries the same fields as Insert. The record to
                    // change is picked by Configuracion.Id, passed separately to UpdateinBook.
                    EncabezadoValues.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), FieldType.StringSql));
                    // Unlike Insert, both phone numbers are trimmed here as well.
                    EncabezadoValues.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString().Trim(), FieldType.StringSql));
                    EncabezadoValues.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString().Trim(), FieldType.StringSql));

                    // Detail rows are built exactly as in Insert, field for field, so a change to
                    // the detail columns must be made in Insert, here, and in
                    // GetEntityObjectDetail(DataRow).
                    RowsDetailValues = new List<List<CLS_FieldValues>>();
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        List<CLS_FieldValues> RowValues;
                        foreach (CLS_UserPreferencesDETInfo det in Configuracion.Alarmas)
                        {
                            RowValues = new List<CLS_FieldValues>();
                            RowValues.Add(new CLS_FieldValues("Prioridad", ((int)det.Prioridad).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("Nivel", ((int)det.Nivel).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("Ringtone", det.Ringtone.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("Vibration", det.Vibration.ToString(), FieldType.BooleanSql));

                            RowValues.Add(new CLS_FieldValues("Email", det.Email.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayEmail", det.DelayEmail.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalEmail", det.ResendIntervalEmail.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Call", det.Call.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayCall", det.DelayCall.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalCall", det.ResendIntervalCall.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Movil", det.Movil.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayMovil", det.DelayMovil.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalMovil", det.ResendIntervalMovil.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("SMS", det.SMS.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DeleySMS", det.DelaySMS.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalSMS", det.ResendIntervalSMS.ToString(), FieldType.IntSql));

                            RowValues.Add(new CLS_FieldValues("Whatsapp", det.Whatsapp.ToString(), FieldType.BooleanSql));
                            RowValues.Add(new CLS_FieldValues("DelayWhatsapp", det.DelayWhatsapp.ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendIntervalWhatsapp", det.ResendIntervalWhatsapp.ToString(), FieldType.IntSql));

                            // Same rule as Insert: a null OtherUser drops the column from this
                            // row.
                            if (det.OtherUser != null)
                                RowValues.Add(new CLS_FieldValues("OtherUser", det.OtherUser.ToString(), FieldType.StringSql));

                            RowValues.Add(new CLS_FieldValues("ResendMovil", (det.ResendMovil ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendEmail", (det.ResendEmail ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendCall", (det.ResendCall ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendSMS", (det.ResendSMS ? 1 : 0).ToString(), FieldType.IntSql));
                            RowValues.Add(new CLS_FieldValues("ResendWhatsapp", (det.ResendWhatsapp ? 1 : 0).ToString(), FieldType.IntSql));

                            RowsDetailValues.Add(RowValues);
                        }
                    }
                    else
                    {
                        // A null or empty Alarmas list is passed as null, as in Insert.
                        RowsDetailValues = null;
                    }

                    //Funcion generica de Actualizacion
                    return Functions.UpdateinBook(
                        BookName,
                        EncabezadoValues,
                        RowsDetailValues,
                        Configuracion.Id,
                        ConnectionString
                     );

                }
                else
                    throw new Exception("No se recibio parametro para agregar.");

            }
            catch (Exception ex)
            {
                // Message-only wrapping, as in Insert, with the "Update:" prefix.
                throw new Exception(string.Format("Update:{0}", ex.Message));
            }
        }


        /// <summary>
        /// Metodo que obtiene un objecto (datos) buscado por el nombre del usuario
        /// </summary>
        /// <param name="NameUser">Nombre del usuario a buscar</param>
        /// <returns>La entidad objeto que seria el resultado de la busqueda.</returns>
        public CLS_UserPreferencesInfo GetEntityObjectByName(string NameUser)
        {
            // Both table names must be resolved even though only the header table is queried here,
            // because mapping the header row loads its detail rows from the detail table.
            try
            {
                if (!String.IsNullOrEmpty(HeaderTableName))
                {
                    if (!String.IsNullOrEmpty(DetailTableName))
                    {
                        //Query Encabezado
                        string sqlquery = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND [User] = '{1}';", HeaderTableName, EscapeSql(NameUser));

                        // The name goes in as a quoted literal after EscapeSql, e.g. a'b becomes
                        // [User] = 'a''b'. The brackets are needed because USER is a reserved word
                        // in T-SQL, and NUM_DOC>0 skips rows with a zero or negative key.
                        DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // When several headers share the same user name, only the first row
                            // returned is mapped.
                            return GetEntityObject(dt.Rows[0]);

                        }
                        // No matching header returns null rather than throwing.
                        return null;
                    }
                    else
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                // Errors from the mapping helpers pass through each layer's wrapper. A failure
                // while mapping a detail row reaches the caller as
                // "GetEntityObject:GetEntityObject:GetEntityObjectDetail:GetEntityObjects: ...".
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads every header with a positive NUM_DOC, each with its detail rows, and returns null,
        /// not an empty list, when the header table has no such rows.
        /// </summary>
        public List<CLS_UserPreferencesInfo> GetEntityObjects()
        {
            try
            {
                if (!String.IsNullOrEmpty(HeaderTableName))
                {
                    if (!String.IsNullOrEmpty(DetailTableName))
                    {
                        //Query Encabezado
                        string sqlquery = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);

                        // Every header this query returns has NUM_DOC > 0, so mapping each one
                        // runs its own detail query: n headers cost n + 1 calls to
                        // SqlHelper.ExecuteDatatable, e.g. 3 headers mean 4 calls.
                        DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);
                        List<CLS_UserPreferencesInfo> objs = null;

                        if (dt != null && dt.Rows.Count > 0)
                        {
                            objs = new List<CLS_UserPreferencesInfo>();
                            foreach (DataRow item in dt.Rows)
                            {
                                objs.Add(GetEntityObject(item));
                            }
                        }
                        return objs;
                    }
                    else
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                // The prefix here is "GetEntityObject:", the same one the single-object readers
                // use.
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Metodo que obtiene una entidad de tipo CLS_UserPreferencesInfo a partir de un identificador (ID).
        /// </summary>
        /// <param name="Id">Identificador (ID).</param>
        /// <returns>Entidad de tipo CLS_UserPreferencesInfo</returns>
        public CLS_UserPreferencesInfo GetEntityObject(int Id)
        {
            try
            {
                if (!String.IsNullOrEmpty(HeaderTableName))
                {
                    if (!String.IsNullOrEmpty(DetailTableName))
                    {
                        //Query Encabezado
                        string sqlquery = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND Num_doc = '{1}';", HeaderTableName, Id);

                        // Id is formatted into a quoted literal, e.g. 7 gives Num_doc = '7'.
                        // Because NUM_DOC>0 is also applied, an Id of zero or below matches
                        // nothing and the method returns null.
                        DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);
                        
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Mapping the header also fills Alarmas through
                            // GetEntityObjectDetail(int).
                            return GetEntityObject(dt.Rows[0]);

                        }
                        return null;
                    }
                    else
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the first detail row with idDet &gt; 0 whose USUARIO column matches the given
        /// text, or null when none matches. Unlike the header readers, it needs only the detail
        /// table name.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string Iniciales)
        {
            try
            {
                if (!String.IsNullOrEmpty(DetailTableName))
                {
                    //Query Detalle
                    string sqlquery = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}';", DetailTableName, EscapeSql(Iniciales));

                    // The text is passed through EscapeSql before it is placed inside the quotes.
                    DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(dt.Rows[0]);
                       
                    }
                    return null;
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }
        /// <summary>
        /// Looks up the detail row for one user, priority and level, and returns the first match or
        /// null.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string user, int priority, int level)
        {
            try
            {
                if (!String.IsNullOrEmpty(DetailTableName))
                {
                    //Query Detalle
                    string sqlquery = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}' AND Prioridad = {2} AND Nivel = {3};", DetailTableName, EscapeSql(user), priority, level);

                    // priority and level are written unquoted, e.g. user abc, priority 1 and level
                    // 2 give USUARIO = 'abc' AND Prioridad = 1 AND Nivel = 2. They are compared
                    // against the numeric enum values that Insert and Update store.
                    DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(dt.Rows[0]);

                    }
                    return null;
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }


        /// <summary>
        /// Loads all alarm rows of one header NUM_DOC, in the order the query returns them;
        /// GetEntityObject(DataRow) calls it to fill Alarmas.
        /// </summary>
        public List<CLS_UserPreferencesDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                if (!String.IsNullOrEmpty(DetailTableName))
                {
                    //Query Detalle
                    string sqlquery = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);

                    // Id is an int placed unquoted in the query, e.g. 7 gives NUM_DOC = 7.
                    DataTable dt = SqlHelper.ExecuteDatatable(sqlquery, ConnectionString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_UserPreferencesDETInfo> rows = new List<CLS_UserPreferencesDETInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            rows.Add(GetEntityObjectDetail(row));
                        }

                        return rows;
                    }
                    // No rows gives null, not an empty list, so a loaded entity's Alarmas can be
                    // null; Insert and Update treat null and empty the same way when saving.
                    return null;
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", ex.Message));
            }
        }

        #endregion

        #region Metodos privados

        /// <summary>
        /// Metodo que convierte un registro de la tabla de datos (DataRow) en un objeto de la entidad CLS_UserPreferencesInfo, cargando tambien sus renglones de detalle.
        /// </summary>
        /// <param name="row">Renglon que contiene la información del encabezado, en formato DataRow.</param>
        /// <returns>Entidad del tipo del objeto del sistema que se encuentra en el DataTable</returns>
        private CLS_UserPreferencesInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {

                    CLS_UserPreferencesInfo obj = new CLS_UserPreferencesInfo();
                    // Each column is assigned only when it is not DBNull, otherwise the entity
                    // keeps its own initial value. A column missing from the result set makes the
                    // DataRow indexer throw, and that exception is caught and rewrapped below.
                    if (row["NUM_DOC"] != DBNull.Value)
                        obj.Id = Convert.ToInt32(row["NUM_DOC"]);
                    if (row["User"] != DBNull.Value)
                        obj.Usuario = row["User"].ToString();
                    if (row["Ordenamiento"] != DBNull.Value)
                        obj.Ordenamiento = row["Ordenamiento"].ToString();
                    if (row["Favoritos"] != DBNull.Value)
                        obj.Favoritos = row["Favoritos"].ToString();
                    if (row["SecondNumber"] != DBNull.Value)
                    {
                        obj.SecondNumber = row["SecondNumber"].ToString();
                    }

                    if (row["TelfNumber"] != DBNull.Value)
                    {
                        obj.TelfNumber = row["TelfNumber"].ToString();
                    }

                    // Alarmas are loaded only for a positive key; the NUM_DOC>0 filter in every
                    // caller's query guarantees one for each row passed in.
                    if(obj.Id > 0)
                    {
                        obj.Alarmas = GetEntityObjectDetail(obj.Id);
                    }

                    return obj;
                }
                else
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");

            }
            catch (Exception ex)
            {
                // Adds another "GetEntityObject:" layer on top of whatever the caller's wrapper
                // adds.
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps one detail row to an alarm entity, applying a default of 5 to each resend interval
        /// whose column is DBNull.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(DataRow Row)
        {
            try
            {

                if (Row != null)
                {
                    //Datos generales del hijo.
                    CLS_UserPreferencesDETInfo Ord = new CLS_UserPreferencesDETInfo();

                    if (Row["Prioridad"] != DBNull.Value)
                    {
                        // Enum.Parse accepts the numeric text written by Insert and Update, e.g.
                        // "2" gives the member whose value is 2. It also returns a value for a
                        // number that matches no named member.
                        Ord.Prioridad = (CLS_AlertaInfo.Estatus)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), Row["Prioridad"].ToString());
                    }

                    if (Row["Nivel"] != DBNull.Value)
                    {
                        Ord.Nivel = (CLS_AlertaInfo.Niveles)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), Row["Nivel"].ToString());
                    }

                    if (Row["Ringtone"] != DBNull.Value)
                    {
                        // Convert.ToBoolean reads the stored flag as true or false.
                        Ord.Ringtone = Convert.ToBoolean(Row["Ringtone"]);
                    }
                    if (Row["Vibration"] != DBNull.Value)
                    {
                        Ord.Vibration = Convert.ToBoolean(Row["Vibration"]);
                    }

                    if (Row["Email"] != DBNull.Value)
                    {
                        Ord.Email = Convert.ToBoolean(Row["Email"]);
                    }
                    if (Row["DelayEmail"] != DBNull.Value)
                    {
                        // Delays are parsed from their text form and have no fallback: a DBNull
                        // delay keeps the entity's initial value.
                        Ord.DelayEmail = Convert.ToInt32(Row["DelayEmail"].ToString());
                    }
                    if (Row["ResendIntervalEmail"] != DBNull.Value)
                    {
                        Ord.ResendIntervalEmail = Convert.ToInt32(Row["ResendIntervalEmail"].ToString());
                    }
                    else
                    {
                        // A DBNull resend interval falls back to 5; the Call, SMS, Whatsapp and
                        // Movil intervals below get the same default.
                        Ord.ResendIntervalEmail = 5;
                    }

                    if (Row["Call"] != DBNull.Value)
                    {
                        Ord.Call = Convert.ToBoolean(Row["Call"]);
                    }

                    if (Row["DelayCall"] != DBNull.Value)
                    {
                        Ord.DelayCall = Convert.ToInt32(Row["DelayCall"].ToString());
                    }
                    if (Row["ResendIntervalCall"] != DBNull.Value)
                    {
                        Ord.ResendIntervalCall = Convert.ToInt32(Row["ResendIntervalCall"].ToString());
                    }
                    else
                    {
                        Ord.ResendIntervalCall = 5;
                    }

                    if (Row["SMS"] != DBNull.Value)
                    {
                        Ord.SMS = Convert.ToBoolean(Row["SMS"]);
                    }

                    // Read from the DeleySMS column, the same name the writers use, into the
                    // DelaySMS property.
                    if (Row["DeleySMS"] != DBNull.Value)
                    {
                        Ord.DelaySMS = Convert.ToInt32(Row["DeleySMS"].ToString());
                    }
                    if (Row["ResendIntervalSMS"] != DBNull.Value)
                    {
                        Ord.ResendIntervalSMS = Convert.ToInt32(Row["ResendIntervalSMS"].ToString());
                    }
                    else
                    {
                        Ord.ResendIntervalSMS = 5;
                    }

                    if (Row["Whatsapp"] != DBNull.Value)
                    {
                        Ord.Whatsapp = Convert.ToBoolean(Row["Whatsapp"]);
                    }

                    if (Row["DelayWhatsapp"] != DBNull.Value)
                    {
                        Ord.DelayWhatsapp = Convert.ToInt32(Row["DelayWhatsapp"].ToString());
                    }
                    if (Row["ResendIntervalWhatsapp"] != DBNull.Value)
                    {
                        Ord.ResendIntervalWhatsapp = Convert.ToInt32(Row["ResendIntervalWhatsapp"].ToString());
                    }
                    else
                    {
                        Ord.ResendIntervalWhatsapp = 5;
                    }

                    if (Row["Movil"] != DBNull.Value)
                    {
                        Ord.Movil = Convert.ToBoolean(Row["Movil"]);
                    }

                    if (Row["DelayMovil"] != DBNull.Value)
                    {
                        Ord.DelayMovil = Convert.ToInt32(Row["DelayMovil"].ToString());
                    }
                    if (Row["ResendIntervalMovil"] != DBNull.Value)
                    {
                        Ord.ResendIntervalMovil = Convert.ToInt32(Row["ResendIntervalMovil"].ToString());
                    }
                    else
                    {
                        Ord.ResendIntervalMovil = 5;
                    }

                    // OtherUser keeps its initial value when the column is DBNull.
                    if (Row["OtherUser"] != DBNull.Value)
                    {
                        Ord.OtherUser = Row["OtherUser"].ToString();
                    }

                    if (Row["ResendMovil"] != DBNull.Value)
                    {
                        // The Resend columns hold the 1/0 integers written by Insert and Update;
                        // Convert.ToBoolean turns 0 into false and any other value into true.
                        Ord.ResendMovil = Convert.ToBoolean(Row["ResendMovil"]);
                    }
                    if (Row["ResendEmail"] != DBNull.Value)
                    {
                        Ord.ResendEmail = Convert.ToBoolean(Row["ResendEmail"]);
                    }
                    if (Row["ResendCall"] != DBNull.Value)
                    {
                        Ord.ResendCall = Convert.ToBoolean(Row["ResendCall"]);
                    }
                    if (Row["ResendSMS"] != DBNull.Value)
                    {
                        Ord.ResendSMS = Convert.ToBoolean(Row["ResendSMS"]);
                    }
                    if (Row["ResendWhatsapp"] != DBNull.Value)
                    {
                        Ord.ResendWhatsapp = Convert.ToBoolean(Row["ResendWhatsapp"]);
                    }


                    return Ord;
                }
                else
                    throw new Exception("No se recibio renglon para iniciar objecto");


            }
            catch (Exception ex)
            {
                // This wrapper's prefix is "GetEntityObjects:", so it is the innermost label in
                // the messages from every path that maps detail rows.
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Duplica las comillas simples de un valor de texto para usarlo dentro de una literal SQL.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // For example, a'b becomes a''b, which SQL reads back as a'b inside a quoted literal;
            // a null value is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
