/*
 * Stores each user's notification preferences as one header row plus one detail row per alarm
 * setting, and reads them back into CLS_UserPreferencesInfo and CLS_UserPreferencesDETInfo
 * objects. The constructor looks up the header and detail table names for the book once through
 * CLS_MAESTRA. The read methods check those names and build SQL against them, while Insert and
 * Update pass field lists to Functions.InsertinBook and Functions.UpdateinBook by book name.
 * Reading a header row through the private GetEntityObject(DataRow) runs a second query for its
 * detail rows with GetEntityObjectDetail(int), which maps each row with
 * GetEntityObjectDetail(DataRow). Every public method other than the constructor catches any
 * exception and throws a new Exception whose message starts with a method tag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.OCS.EntityObjects;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Each instance holds its own connection string and table names, taken from global
    /// configuration when it is constructed.
    /// </summary>
    public class CLS_UserPreferences_DAL
    {
        /// <summary>
        /// The constructor sets this only when the global system connection string is non-empty. A
        /// caller may overwrite it later, but MaestraDal and both table names keep the values found
        /// with the connection string in effect at construction.
        /// </summary>
        public string ConnectionString
        { get; set; }


        /// <summary>
        /// Key that both the table-name lookups and the InsertinBook/UpdateinBook calls use to
        /// identify the header/detail pair. Every error message about a missing table also quotes
        /// it.
        /// </summary>
        public const string BookName = "TMUserPreferences";

        /// <summary>
        /// Used only in the constructor, to turn BookName into table names.
        /// </summary>
        CLS_MAESTRA MaestraDal;
        /// <summary>
        /// Name of the header table, one row per user and keyed by NUM_DOC. Each public read method
        /// except the GetEntityObjectDetail overloads throws if this is null or empty.
        /// </summary>
        string HeaderTableName;
        /// <summary>
        /// Name of the detail table, one row per alarm setting and linked to its header by NUM_DOC
        /// with its own idDet column. All read methods refuse to run when it is null or empty, even
        /// those that query only the header table.
        /// </summary>
        string DetailTableName;

        /// <summary>
        /// If the global connection string is empty, nothing is resolved. ConnectionString,
        /// MaestraDal and both table names stay null, so every later read throws a missing-table
        /// error instead of querying.
        /// </summary>
        public CLS_UserPreferences_DAL()
        {
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                // The table-name lookups below depend on this connection string, so it must be
                // assigned before they run.
                MaestraDal = new CLS_MAESTRA() { ConnectionString = this.ConnectionString };
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                DetailTableName = MaestraDal.GetDetailTableName(BookName);
            }
        }

        /// <summary>
        /// Builds the header field list and one field list per alarm, then delegates the write to
        /// Functions.InsertinBook and returns whatever that call returns. The insert never sets
        /// Configuracion.Id. The header row's NUM_DOC can be seen later through the read methods,
        /// which map it to Id.
        /// </summary>
        public int Insert(CLS_UserPreferencesInfo Configuracion)
        {
            try
            {
                // A null argument throws here, but the catch below wraps it, so the caller sees
                // the message "Insert:No se recibio parametro para agregar." rather than this text
                // alone.
                if (Configuracion != null)
                {
                    //Detalle.
                    List<List<CLS_FieldValues>> LstDetalle;
                    List<CLS_FieldValues> FieldsDetalle;

                    //Encabezado.
                    List<CLS_FieldValues> FieldsEncabezado = new List<CLS_FieldValues>();
                    // Usuario, Ordenamiento and Favoritos are converted with ToString and trimmed,
                    // so "  ab " is stored as "ab". If any of them is a null reference, ToString
                    // throws and the catch wraps the error with the "Insert:" prefix.
                    FieldsEncabezado.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), ModEnums.FieldType.String));
                    // Both phone numbers are stored as they are, without the Trim applied in
                    // Update. A value saved with surrounding spaces here keeps them until the next
                    // Update.
                    FieldsEncabezado.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString(), ModEnums.FieldType.String));


                    // Each inner list becomes one detail row. The order of alarms in
                    // Configuracion.Alarmas is the order in which the lists are handed to
                    // InsertinBook.
                    LstDetalle = new List<List<CLS_FieldValues>>();
                    // A null or empty Alarmas collection falls to the else branch, which passes a
                    // null detail list instead of an empty one.
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        foreach (var item in Configuracion.Alarmas)
                        {
                            FieldsDetalle = new List<CLS_FieldValues>();

                            // The enum values are written as their underlying integers. A priority
                            // whose numeric value is 2 is stored as "2", which
                            // GetEntityObjectDetail(DataRow) parses back with Enum.Parse.
                            FieldsDetalle.Add(new CLS_FieldValues("Prioridad", ((int)item.Prioridad).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Nivel", ((int)item.Nivel).ToString(), ModEnums.FieldType.Numeric));
                            // The channel switches are written with bool.ToString as "True" or
                            // "False" and tagged Boolean. The Resend flags further down are
                            // written as "1" or "0" and tagged Numeric instead.
                            FieldsDetalle.Add(new CLS_FieldValues("Ringtone", item.Ringtone.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("Vibration", item.Vibration.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("Email", item.Email.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayEmail", item.DelayEmail.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Call", item.Call.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayCall", item.DelayCall.ToString(), ModEnums.FieldType.Numeric));
                            // OtherUser is the only optional column. With it a detail row has 19
                            // fields; without it the row has 18 and the column is left to whatever
                            // the insert routine does with absent fields.
                            if (item.OtherUser != null) FieldsDetalle.Add(new CLS_FieldValues("OtherUser", item.OtherUser.ToString(), ModEnums.FieldType.String));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayMovil", item.DelayMovil.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("SMS", item.SMS.ToString(), ModEnums.FieldType.Boolean));
                            // The column is spelled DeleySMS, and GetEntityObjectDetail(DataRow)
                            // reads that same name back into DelaySMS. Renaming it on one side
                            // only would break the round trip.
                            FieldsDetalle.Add(new CLS_FieldValues("DeleySMS", item.DelaySMS.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Whatsapp", item.Whatsapp.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayWhatsapp", item.DelayWhatsapp.ToString(), ModEnums.FieldType.Numeric));
                            // Each Resend flag becomes a number, so a true ResendMovil is written
                            // as "1" and a false one as "0".
                            FieldsDetalle.Add(new CLS_FieldValues("ResendMovil", (item.ResendMovil ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendEmail", (item.ResendEmail ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendCall", (item.ResendCall ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendSMS", (item.ResendSMS ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendWhatsapp", (item.ResendWhatsapp ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));


                            LstDetalle.Add(FieldsDetalle);
                        }
                    }
                    else
                    {
                        // The list created above is discarded in this case. Readers mirror this:
                        // GetEntityObjectDetail(int) returns null when no detail rows exist, so
                        // Alarmas comes back null rather than empty.
                        LstDetalle = null;
                    }


                    // The connection string goes to the insert routine as is. It may be null if
                    // the constructor found no system connection string.
                    return Functions.InsertinBook(BookName, FieldsEncabezado, LstDetalle, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception e)
            {
                // Only the message of the original exception is kept, behind the "Insert:" tag, in
                // a new plain Exception. Callers cannot catch specific exception types from this
                // method.
                throw new Exception(string.Format("Insert:{0}", e.Message));
            }
        }

        /// <summary>
        /// Builds the header and detail field lists exactly as Insert does and passes them, with
        /// Configuracion.Id as the record key, to Functions.UpdateinBook. Id is filled from NUM_DOC
        /// when the object comes from one of the read methods, so an object built by hand needs its
        /// Id set before this call.
        /// </summary>
        public int Update(CLS_UserPreferencesInfo Configuracion)
        {
            try
            {
                if (Configuracion != null)
                {
                    //Detalle.
                    List<List<CLS_FieldValues>> LstDetalle;
                    List<CLS_FieldValues> FieldsDetalle;

                    //Encabezado.
                    List<CLS_FieldValues> FieldsEncabezado = new List<CLS_FieldValues>();
                    // User, Ordenamiento, Favoritos and the two phone numbers go into the header
                    // here, as in Insert. The phone numbers are
                    // also trimmed here but not in Insert.
                    FieldsEncabezado.Add(new CLS_FieldValues("User", Configuracion.Usuario.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("Ordenamiento", Configuracion.Ordenamiento.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("Favoritos", Configuracion.Favoritos.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("TelfNumber", Configuracion.TelfNumber.ToString().Trim(), ModEnums.FieldType.String));
                    FieldsEncabezado.Add(new CLS_FieldValues("SecondNumber", Configuracion.SecondNumber.ToString().Trim(), ModEnums.FieldType.String));

                    LstDetalle = new List<List<CLS_FieldValues>>();
                    // A null or empty Alarmas collection sends a null detail list, the same
                    // convention as Insert.
                    if (Configuracion.Alarmas != null && Configuracion.Alarmas.Count > 0)
                    {
                        foreach (var item in Configuracion.Alarmas)
                        {
                            FieldsDetalle = new List<CLS_FieldValues>();

                            FieldsDetalle.Add(new CLS_FieldValues("Prioridad", ((int)item.Prioridad).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Nivel", ((int)item.Nivel).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Ringtone", item.Ringtone.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("Vibration", item.Vibration.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("Email", item.Email.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayEmail", item.DelayEmail.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Call", item.Call.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayCall", item.DelayCall.ToString(), ModEnums.FieldType.Numeric));
                            // OtherUser is included only when non-null, so a detail row carries 18
                            // or 19 fields.
                            if (item.OtherUser != null) FieldsDetalle.Add(new CLS_FieldValues("OtherUser", item.OtherUser.ToString(), ModEnums.FieldType.String));

                            FieldsDetalle.Add(new CLS_FieldValues("DelayMovil", item.DelayMovil.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("SMS", item.SMS.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DeleySMS", item.DelaySMS.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("Whatsapp", item.Whatsapp.ToString(), ModEnums.FieldType.Boolean));
                            FieldsDetalle.Add(new CLS_FieldValues("DelayWhatsapp", item.DelayWhatsapp.ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendMovil", (item.ResendMovil ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendEmail", (item.ResendEmail ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendCall", (item.ResendCall ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendSMS", (item.ResendSMS ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));
                            FieldsDetalle.Add(new CLS_FieldValues("ResendWhatsapp", (item.ResendWhatsapp ? 1 : 0).ToString(), ModEnums.FieldType.Numeric));

                            LstDetalle.Add(FieldsDetalle);
                        }
                    }
                    else
                    {
                        LstDetalle = null;
                    }

                    // Configuracion.Id identifies which stored header/detail set UpdateinBook
                    // rewrites. Its return value is handed back unchanged.
                    return Functions.UpdateinBook(BookName, FieldsEncabezado, LstDetalle, Configuracion.Id, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception e)
            {
                // Failures of any kind, including a null argument, reach the caller as a plain
                // Exception whose message starts with "Update:".
                throw new Exception(string.Format("Update:{0}", e.Message));
            }
        }

        /// <summary>
        /// Finds a user's preferences by the header's User column and returns the first matching
        /// row fully loaded with its alarms, or null when nothing matches. Only one row is used; if
        /// several headers share a name, the others are ignored.
        /// </summary>
        public CLS_UserPreferencesInfo GetEntityObjectByName(string NameUser)
        {
            try
            {
                // Both table names must be resolved, even though only the header table is queried
                // here. The detail table is read afterwards inside GetEntityObject(DataRow).
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // A null name becomes an empty string, and each single quote is doubled so
                        // that O'Hara is sent as 'O''Hara'. User is bracketed because USER is a
                        // reserved word in T-SQL. Rows with NUM_DOC of 0 or less are excluded.
                        string sql = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND [User] = '{1}';", HeaderTableName, (NameUser ?? string.Empty).Replace("'", "''"));
                        DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                        if (DTable != null && DTable.Rows.Count > 0)
                        {
                            // Mapping this row issues one more query for the user's detail rows
                            // when its NUM_DOC is positive.
                            return GetEntityObject(DTable.Rows[0]);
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
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", e.Message));
            }
        }

        /// <summary>
        /// Loads every header row with NUM_DOC greater than 0 together with its alarms. This runs
        /// one header query plus one detail query per row, so 50 users cost 51 round trips.
        /// </summary>
        public List<CLS_UserPreferencesInfo> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        string sql = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);
                        DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                        // Stays null when the query returns no rows, so callers must handle null
                        // rather than an empty list.
                        List<CLS_UserPreferencesInfo> Lista = null;
                        if (DTable != null && DTable.Rows.Count > 0)
                        {
                            Lista = new List<CLS_UserPreferencesInfo>();
                            foreach (DataRow item in DTable.Rows)
                            {
                                // Any row that fails to map aborts the whole load. The exception
                                // rises through this method's catch, and no partial list is
                                // returned.
                                Lista.Add(GetEntityObject(item));
                            }
                        }
                        return Lista;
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
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", e.Message));
            }
        }

        /// <summary>
        /// Fetches one header by its NUM_DOC and loads its alarms, returning null when no row
        /// matches. Because the filter also requires NUM_DOC&gt;0, an Id of 0 or below always
        /// yields null.
        /// </summary>
        public CLS_UserPreferencesInfo GetEntityObject(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // The Id is written inside quotes, so Id 7 produces "Num_doc = '7'". It is
                        // an int, so no quote escaping is needed.
                        string sql = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND Num_doc = '{1}';", HeaderTableName, Id);
                        DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                        if (DTable != null && DTable.Rows.Count > 0)
                        {
                            return GetEntityObject(DTable.Rows[0]);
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
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", e.Message));
            }
        }

        /// <summary>
        /// Returns the first detail row whose USUARIO column equals the given value, mapped to a
        /// CLS_UserPreferencesDETInfo, or null when none matches. Only the detail table name is
        /// checked, so this works even when the header table name is missing.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string Iniciales)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Null becomes an empty string, and single quotes are doubled before the value
                    // is placed in the literal. The idDet > 0 condition skips rows whose key is 0
                    // or negative.
                    string sql = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}';", DetailTableName, (Iniciales ?? string.Empty).Replace("'", "''"));
                    DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    if (DTable != null && DTable.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(DTable.Rows[0]);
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
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", e.Message));
            }
        }

        /// <summary>
        /// Looks up a single alarm setting for one user at one priority and level, for example user
        /// "ab", priority 1 and level 2. It returns the first match, or null.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(string user, int priority, int level)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Priority and level are ints, so they go into the SQL unquoted. Only the user
                    // text needs quote escaping.
                    string sql = string.Format("Select * FROM {0} WHERE idDet > 0 AND USUARIO = '{1}' AND Prioridad = {2} AND Nivel = {3};", DetailTableName, (user ?? string.Empty).Replace("'", "''"), priority, level);
                    DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    if (DTable != null && DTable.Rows.Count > 0)
                    {
                        return GetEntityObjectDetail(DTable.Rows[0]);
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
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", e.Message));
            }
        }

        /// <summary>
        /// Returns every detail row that belongs to header NUM_DOC Id. GetEntityObject(DataRow)
        /// uses it to fill Alarmas.
        /// </summary>
        public List<CLS_UserPreferencesDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // The rows come back in whatever order the database returns them, because
                    // there is no ORDER BY. The order of Alarmas after a read may therefore differ
                    // from the order in which they were inserted.
                    string sql = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);
                    DataTable DTable = SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    if (DTable != null && DTable.Rows.Count > 0)
                    {
                        List<CLS_UserPreferencesDETInfo> Alarmas = new List<CLS_UserPreferencesDETInfo>();
                        foreach (DataRow item in DTable.Rows)
                        {
                            Alarmas.Add(GetEntityObjectDetail(item));
                        }
                        return Alarmas;
                    }
                    else
                    {
                        // Null instead of an empty list when the header has no alarms, which
                        // matches Insert and Update sending a null detail list for an empty
                        // Alarmas.
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception e)
            {
                throw new Exception(string.Format("GetEntityObjectDetail:{0}", e.Message));
            }
        }

        /// <summary>
        /// Maps one header row to a CLS_UserPreferencesInfo and, when the row's Id is positive,
        /// loads its alarms with a second query. Each column is read by name, so a result set
        /// missing any of NUM_DOC, User, Ordenamiento, Favoritos, SecondNumber or TelfNumber makes
        /// DataRow throw, and the catch below wraps that error.
        /// </summary>
        CLS_UserPreferencesInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_UserPreferencesInfo Info = new CLS_UserPreferencesInfo();

                    // DBNull columns are skipped and leave the property at whatever default
                    // CLS_UserPreferencesInfo gives it.
                    if (row["NUM_DOC"] != System.DBNull.Value) Info.Id = System.Convert.ToInt32(row["NUM_DOC"]);
                    if (row["User"] != System.DBNull.Value) Info.Usuario = row["User"].ToString();
                    if (row["Ordenamiento"] != System.DBNull.Value) Info.Ordenamiento = row["Ordenamiento"].ToString();
                    if (row["Favoritos"] != System.DBNull.Value) Info.Favoritos = row["Favoritos"].ToString();
                    if (row["SecondNumber"] != System.DBNull.Value)
                    {
                        Info.SecondNumber = row["SecondNumber"].ToString();
                    }
                    if (row["TelfNumber"] != System.DBNull.Value)
                    {
                        Info.TelfNumber = row["TelfNumber"].ToString();
                    }

                    // Info.Id stays unset when NUM_DOC is DBNull, and a non-positive Id skips the
                    // detail query. In either case Alarmas is left unassigned here.
                    if (Info.Id > 0)
                    {
                        Info.Alarmas = GetEntityObjectDetail(Info.Id);
                    }
                    return Info;
                }
                else
                {
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
                }
            }
            catch (Exception e)
            {
                // The wrapping stacks across calls. A parse failure in one detail row read through
                // GetEntityObjectByName reaches the caller as
                // "GetEntityObject:GetEntityObject:GetEntityObjectDetail:GetEntityObjects: "
                // followed by the original message.
                throw new Exception(string.Format("GetEntityObject:{0}", e.Message));
            }
        }

        /// <summary>
        /// Maps one detail row to a CLS_UserPreferencesDETInfo, column by column. A DBNull column
        /// is skipped, so the matching property keeps the default from the object's constructor.
        /// Every column named here must exist in the row, or DataRow throws and the error is
        /// wrapped.
        /// </summary>
        public CLS_UserPreferencesDETInfo GetEntityObjectDetail(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_UserPreferencesDETInfo Info = new CLS_UserPreferencesDETInfo();
                    if (Row["Prioridad"] != System.DBNull.Value)
                    {
                        // Enum.Parse accepts either a member name or a numeric string. The
                        // integers written by Insert and Update, such as "2", parse back to the
                        // enum value with that number.
                        Info.Prioridad = (CLS_AlertaInfo.Estatus)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), Row["Prioridad"].ToString());
                    }
                    if (Row["Nivel"] != System.DBNull.Value)
                    {
                        Info.Nivel = (CLS_AlertaInfo.Niveles)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), Row["Nivel"].ToString());
                    }
                    if (Row["Ringtone"] != System.DBNull.Value)
                    {
                        Info.Ringtone = System.Convert.ToBoolean(Row["Ringtone"]);
                    }
                    if (Row["Vibration"] != System.DBNull.Value)
                    {
                        Info.Vibration = System.Convert.ToBoolean(Row["Vibration"]);
                    }
                    if (Row["Email"] != System.DBNull.Value)
                    {
                        Info.Email = System.Convert.ToBoolean(Row["Email"]);
                    }
                    if (Row["DelayEmail"] != System.DBNull.Value)
                    {
                        // Delays go through ToString and then Convert.ToInt32, so a stored 15
                        // becomes 15. Text that is not a whole number within the int range makes
                        // Convert.ToInt32 throw.
                        Info.DelayEmail = System.Convert.ToInt32(Row["DelayEmail"].ToString());
                    }
                    if (Row["Call"] != System.DBNull.Value)
                    {
                        Info.Call = System.Convert.ToBoolean(Row["Call"]);
                    }
                    if (Row["DelayCall"] != System.DBNull.Value)
                    {
                        Info.DelayCall = System.Convert.ToInt32(Row["DelayCall"].ToString());
                    }
                    if (Row["OtherUser"] != System.DBNull.Value)
                    {
                        Info.OtherUser = Row["OtherUser"].ToString();
                    }
                    if (Row["SMS"] != System.DBNull.Value)
                    {
                        Info.SMS = System.Convert.ToBoolean(Row["SMS"]);
                    }
                    // The SMS delay column is read by its stored name DeleySMS, which matches the
                    // name Insert and Update write.
                    if (Row["DeleySMS"] != System.DBNull.Value)
                    {
                        Info.DelaySMS = System.Convert.ToInt32(Row["DeleySMS"].ToString());
                    }
                    if (Row["Whatsapp"] != System.DBNull.Value)
                    {
                        Info.Whatsapp = System.Convert.ToBoolean(Row["Whatsapp"]);
                    }
                    if (Row["DelayWhatsapp"] != System.DBNull.Value)
                    {
                        Info.DelayWhatsapp = System.Convert.ToInt32(Row["DelayWhatsapp"].ToString());
                    }
                    if (Row["Call"] != System.DBNull.Value)
                    {
                        Info.Call = System.Convert.ToBoolean(Row["Call"]);
                    }
                    if (Row["DelayMovil"] != System.DBNull.Value)
                    {
                        Info.DelayMovil = System.Convert.ToInt32(Row["DelayMovil"].ToString());
                    }
                    // The Resend columns were written as "1" or "0". Convert.ToBoolean turns a
                    // numeric column value of 1 into true and 0 into false.
                    if (Row["ResendMovil"] != System.DBNull.Value)
                    {
                        Info.ResendMovil = System.Convert.ToBoolean(Row["ResendMovil"]);
                    }
                    if (Row["ResendEmail"] != System.DBNull.Value)
                    {
                        Info.ResendEmail = System.Convert.ToBoolean(Row["ResendEmail"]);
                    }
                    if (Row["ResendCall"] != System.DBNull.Value)
                    {
                        Info.ResendCall = System.Convert.ToBoolean(Row["ResendCall"]);
                    }
                    if (Row["ResendSMS"] != System.DBNull.Value)
                    {
                        Info.ResendSMS = System.Convert.ToBoolean(Row["ResendSMS"]);
                    }
                    if (Row["ResendWhatsapp"] != System.DBNull.Value)
                    {
                        Info.ResendWhatsapp = System.Convert.ToBoolean(Row["ResendWhatsapp"]);
                    }
                    return Info;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception e)
            {
                // The tag here is "GetEntityObjects: ", with a trailing space, so messages from a
                // failed detail row carry that text rather than this method's own name.
                throw new Exception(string.Format("GetEntityObjects: {0}", e.Message));
            }
        }
    }
}
