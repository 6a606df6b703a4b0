/*
 * Reads and writes notification templates kept in a header/detail table pair, where each template
 * is one header row and its attachments are detail rows linked to it by NUM_DOC. The constructor
 * resolves the connection string and both physical table names once, from the global configuration
 * and CLS_MAESTRA, and every read method relies on those names and throws when a name it needs is
 * empty. Insert and Update flatten a CLS_NotificacionTemplateInfo into name/value/type lists and
 * hand them to Functions.InsertinBook or Functions.UpdateinBook. Reads build SQL with
 * string.Format, run it through SqlHelper, and map rows back with the private DataRow overloads,
 * which also load each template's attachments. Logical deletion negates NUM_DOC, and every header
 * read filters on NUM_DOC > 0 so deleted templates drop out.
 */
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.EVRERA.DataAccess;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// clase de data layer de Notificacion Template
    /// </summary>
    public class CLS_NotificacionTemplate_DAL
    {
        /// <summary>
        /// Assigned only when the global system connection string is non-empty; otherwise it stays
        /// null unless a caller sets it through the public setter.
        /// </summary>
        public string ConnectionString { get; set; }
        /// <summary>
        /// Used only in the constructor, to look up the physical table names registered for
        /// BookName.
        /// </summary>
        CLS_MAESTRA MaestraDal;
        //----------------------------------
        // header book name
        public const string BookName = "TMNotificacionTemplate";
        /// <summary>
        /// Physical header table resolved from BookName; it stays null when the constructor skipped
        /// resolution, and the read methods then throw their "No encotré la tabla de encabezado"
        /// message.
        /// </summary>
        private string HeaderTableName;
        /// <summary>
        /// Physical detail table resolved from BookName; the template readers need it because
        /// mapping a header row also loads that template's attachments from this table.
        /// </summary>
        private string DetailTableName;

        //----------------------------------
        /// <summary>
        /// Constructor cls_Notificacion
        /// </summary>
        public CLS_NotificacionTemplate_DAL()
        {
            // When no system connection string is configured, all setup is skipped:
            // ConnectionString, MaestraDal and both table names stay null, and the instance can
            // still be created.
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                // The lookup helper gets the same connection string that this class's own queries
                // use.
                MaestraDal = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                // Both names depend on BookName, so they must be resolved before any read method
                // runs.
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                DetailTableName = MaestraDal.GetDetailTableName(BookName);
            }
        }//end publicMethod CLS_NotificacionDAL

        //----------------------------------------------------
        //------------ metodos de eBOOK    -------------------
        //----------------------------------------------------
        /// <summary>
        /// Método para insertar un Notificacion
        /// </summary>
        /// <param name="NotificacionTemplate">Objeto Notificacion</param>
        public int Insert(CLS_NotificacionTemplateInfo NotificacionTemplate)
        {
            // Any failure, including the null-argument case below, is rethrown as a new Exception
            // whose message starts with "Insert:"; only the message is carried over, not the
            // original exception type or stack trace.
            try
            {
                // A null template throws, and the catch below turns that into "Insert:No se
                // recibio parametro para agregar.".
                if (NotificacionTemplate != null)
                {
                    //-----------------------------------
                    // header
                    List<CLS_FieldValues> fieldValues = new List<CLS_FieldValues>();
                    // Each header column is passed as its name, its value rendered as text, and a
                    // field type that tells the book helper whether the text is an integer or a
                    // string. The names are written exactly as the header table has them, e.g.
                    // TitlePushNotfication, which GetEntityObject(DataRow) reads back under the
                    // same name.
                    fieldValues.Add(new CLS_FieldValues("IdVariable", NotificacionTemplate.IdVariable.ToString(), ModEnums.FieldType.integer));
                    fieldValues.Add(new CLS_FieldValues("TitlePushNotfication", NotificacionTemplate.TitlePushNotification.ToString().Trim(), ModEnums.FieldType.strings));
                    // String fields are trimmed before storage; a null ExtraData, Emails or
                    // TitlePushNotification makes Trim or ToString throw NullReferenceException,
                    // which reaches the caller as an "Insert:" exception.
                    fieldValues.Add(new CLS_FieldValues("ExtraData1", NotificacionTemplate.ExtraData1.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData2", NotificacionTemplate.ExtraData2.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData3", NotificacionTemplate.ExtraData3.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData4", NotificacionTemplate.ExtraData4.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData5", NotificacionTemplate.ExtraData5.Trim(), ModEnums.FieldType.strings));
                    // EmailTemplate is an integer, so ToString gives digits only and needs no
                    // trimming.
                    fieldValues.Add(new CLS_FieldValues("EmailTemplate", NotificacionTemplate.EmailTemplate.ToString(), ModEnums.FieldType.integer));
                    fieldValues.Add(new CLS_FieldValues("Emails", NotificacionTemplate.Emails.Trim(), ModEnums.FieldType.strings));
                    // The boolean is stored as 1 or 0 in an integer column;
                    // GetEntityObject(DataRow) turns it back into true only when the stored value
                    // is exactly 1.
                    fieldValues.Add(new CLS_FieldValues("GroupNotification", (NotificacionTemplate.GroupNotification ? 1 : 0).ToString(), ModEnums.FieldType.integer));


                    //-----------------------------------
                    // detail
                    List<List<CLS_FieldValues>> detailFieldValues;
                    // Detail rows are built only when there is at least one attachment; a null or
                    // empty Adjuntos list sends null as the detail argument.
                    if (NotificacionTemplate.Adjuntos != null && NotificacionTemplate.Adjuntos.Count > 0)
                    {
                        detailFieldValues = new List<List<CLS_FieldValues>>();
                        // Each attachment becomes one detail field list, added in the order of
                        // Adjuntos.
                        foreach (CLS_NotificacionTemplateDETInfo item in NotificacionTemplate.Adjuntos)
                        {
                            List<CLS_FieldValues> paramVals = new List<CLS_FieldValues>();
                            paramVals.Add(new CLS_FieldValues("RecursoId", item.RecursoId.ToString(), ModEnums.FieldType.integer));
                            // The enum is stored as its underlying integer text; e.g. a member
                            // whose value is 2 is stored as "2", and
                            // GetEntityObjectDetail(DataRow) parses that text back with
                            // Enum.Parse.
                            paramVals.Add(new CLS_FieldValues("RecursoTipo", ((int)item.RecursoTipo).ToString(), ModEnums.FieldType.integer));
                            // EnvioMovil and EnvioEmail are flattened to 1/0;
                            // GetEntityObjectDetailForMovil later selects only rows with
                            // EnvioMovil = 1.
                            paramVals.Add(new CLS_FieldValues("EnvioMovil", (item.EnvioMovil ? 1 : 0).ToString(), ModEnums.FieldType.integer));
                            paramVals.Add(new CLS_FieldValues("EnvioEmail", (item.EnvioEmail ? 1 : 0).ToString(), ModEnums.FieldType.integer));
                            // TituloMovil.ToString() throws on a null title, whereas the
                            // ParametroN/ValorN fields below are passed as they are, untrimmed.
                            paramVals.Add(new CLS_FieldValues("TituloMovil", item.TituloMovil.ToString(), ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro1", item.Parametro1, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor1", item.Valor1, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro2", item.Parametro2, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor2", item.Valor2, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro3", item.Parametro3, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor3", item.Valor3, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro4", item.Parametro4, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor4", item.Valor4, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro5", item.Parametro5, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor5", item.Valor5, ModEnums.FieldType.strings));
                            detailFieldValues.Add(paramVals);
                        }
                    }
                    else
                        detailFieldValues = null;


                    // Insert does not use HeaderTableName or DetailTableName: the helper receives
                    // BookName with the header and detail lists together, and its integer result
                    // is returned unchanged.
                    return Functions.InsertinBook(BookName, fieldValues, detailFieldValues, ConnectionString);
                } // fin si el facade no es null
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Insert:{0}", ex.Message));
            }
        }//end function insert

        //----------------------------------------------------------------------
        /// <summary>
        /// Método para actualizar un Notificacion
        /// </summary>
        /// <param name="NotificacionTemplate">Objeto Notificacion</param>
        public int Update(CLS_NotificacionTemplateInfo NotificacionTemplate)
        {
            // Builds the same header and detail lists as Insert and also passes
            // NotificacionTemplate.Id to identify the record; any failure is rethrown with an
            // "Update:" prefix.
            try
            {
                // A null argument throws with the same message Insert uses, which the catch below
                // prefixes with "Update:".
                if (NotificacionTemplate != null)
                {
                    //-----------------------------------
                    // header
                    List<CLS_FieldValues> fieldValues = new List<CLS_FieldValues>();
                    // Trimming the text of an integer changes nothing; otherwise the field list
                    // matches Insert column for column, with the same null behaviour on the
                    // trimmed string fields.
                    fieldValues.Add(new CLS_FieldValues("IdVariable", NotificacionTemplate.IdVariable.ToString().Trim(), ModEnums.FieldType.integer));
                    fieldValues.Add(new CLS_FieldValues("TitlePushNotfication", NotificacionTemplate.TitlePushNotification.ToString().Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData1", NotificacionTemplate.ExtraData1.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData2", NotificacionTemplate.ExtraData2.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData3", NotificacionTemplate.ExtraData3.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData4", NotificacionTemplate.ExtraData4.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("ExtraData5", NotificacionTemplate.ExtraData5.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("EmailTemplate", NotificacionTemplate.EmailTemplate.ToString().Trim(), ModEnums.FieldType.integer));
                    fieldValues.Add(new CLS_FieldValues("Emails", NotificacionTemplate.Emails.Trim(), ModEnums.FieldType.strings));
                    fieldValues.Add(new CLS_FieldValues("GroupNotification", (NotificacionTemplate.GroupNotification ? 1 : 0).ToString(), ModEnums.FieldType.integer));


                    //-----------------------------------
                    // detail
                    List<List<CLS_FieldValues>> detailFieldValues;
                    // As in Insert, a null or empty Adjuntos list sends null as the detail
                    // argument to UpdateinBook.
                    if (NotificacionTemplate.Adjuntos != null && NotificacionTemplate.Adjuntos.Count > 0)
                    {
                        detailFieldValues = new List<List<CLS_FieldValues>>();
                        foreach (CLS_NotificacionTemplateDETInfo item in NotificacionTemplate.Adjuntos)
                        {
                            List<CLS_FieldValues> paramVals = new List<CLS_FieldValues>();
                            paramVals.Add(new CLS_FieldValues("RecursoId", item.RecursoId.ToString(), ModEnums.FieldType.integer));
                            paramVals.Add(new CLS_FieldValues("RecursoTipo", ((int)item.RecursoTipo).ToString(), ModEnums.FieldType.integer));
                            paramVals.Add(new CLS_FieldValues("EnvioMovil", (item.EnvioMovil ? 1 : 0).ToString(), ModEnums.FieldType.integer));
                            paramVals.Add(new CLS_FieldValues("EnvioEmail", (item.EnvioEmail ? 1 : 0).ToString(), ModEnums.FieldType.integer));
                            paramVals.Add(new CLS_FieldValues("TituloMovil", item.TituloMovil.ToString(), ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro1", item.Parametro1, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor1", item.Valor1, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro2", item.Parametro2, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor2", item.Valor2, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro3", item.Parametro3, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor3", item.Valor3, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro4", item.Parametro4, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor4", item.Valor4, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Parametro5", item.Parametro5, ModEnums.FieldType.strings));
                            paramVals.Add(new CLS_FieldValues("Valor5", item.Valor5, ModEnums.FieldType.strings));
                            detailFieldValues.Add(paramVals);
                        }
                    }
                    else
                        detailFieldValues = null;

                    // The record key is NotificacionTemplate.Id, which GetEntityObject(DataRow)
                    // fills from the NUM_DOC column; the helper's integer result is returned
                    // unchanged.
                    return Functions.UpdateinBook(BookName, fieldValues, detailFieldValues, NotificacionTemplate.Id, ConnectionString);
                } // fin si el facade no es null
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Update:{0}", ex.Message));
            }
        }//end function Update

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Método para borrar un Notificacion logicamente
        /// </summary>
        /// <param name="Id">id del Notificacion</param>
        public int DeleteLogic(int Id)
        {
            // Logical delete: the header row's NUM_DOC is replaced by its negative, e.g. 42
            // becomes -42, so every header read here, which requires NUM_DOC > 0, stops returning
            // it. Detail rows are not changed and keep the positive NUM_DOC. Calling it again with
            // -42 matches the negated row and flips it back to 42.
            try
            {
                // SELECT @@RowCount makes the batch's scalar result the number of header rows
                // whose NUM_DOC equalled Id, e.g. 1 when the id was found and 0 when it was not.
                string query = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount "
                    , HeaderTableName
                    , Id);
                // The row count is converted with Convert.ToInt16 and then widened to the int
                // return value; errors are rethrown with a "DeleteLogic:" prefix.
                return Convert.ToInt16(SqlHelper.ExecuteScalar(query, ConnectionString));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic:{0}", ex.Message));
            }
        }//end function delete

        //---------------------------------------------------------------------------------
        /// <summary>
        /// Metodo para obtener un Notificacion de una fila en especifico
        /// </summary>
        /// <param name="Id">id del Notificacion</param>
        /// <returns></returns>
        public CLS_NotificacionTemplateInfo GetEntityObject(int Id)
        {
            try
            {
                // Both table names are required even though only the header table is queried here,
                // because the row mapper loads attachments from the detail table.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        // top 1 together with NUM_DOC > 0 means that a logically deleted id, or an
                        // Id of zero or less, matches nothing.
                        string query = string.Format("Select top 1 * FROM {0} WHERE NUM_DOC > 0 AND NUM_DOC ={1};", HeaderTableName, Id);
                        DataTable dt = SqlHelper.ExecuteDatatable(query, ConnectionString);
                        // When no row matches, the method returns null instead of throwing.
                        if (dt != null && dt.Rows.Count > 0)
                            return GetEntityObject(dt.Rows[0]);
                        else
                            return default(CLS_NotificacionTemplateInfo);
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
        } //end function Get

        /// <summary>
        /// metodo que Obtiene todos lis registros de la tabla de la base de datos
        /// </summary>
        /// <returns>Lista de NotificacionInfo</returns>
        public List<CLS_NotificacionTemplateInfo> GetEntityObjects()
        {
            try
            {
                // Only the header name is checked here; a missing detail table is reported by the
                // detail load that runs for each mapped row, e.g. as
                // "GetEntityObject:GetEntityObject:GetEntityObjectDetail:No encotré...".
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // Every template that is not logically deleted is mapped together with its
                    // attachments, so one detail query runs per header row.
                    string query = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);
                    DataTable dt = SqlHelper.ExecuteDatatable(query, ConnectionString);
                    List<CLS_NotificacionTemplateInfo> result = null;
                    // An empty result set returns null, not an empty list, so callers must check
                    // for null.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        result = new List<CLS_NotificacionTemplateInfo>();
                        foreach (DataRow row in dt.Rows)
                            result.Add(GetEntityObject(row));
                    }
                    return result;
                }
                else
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        //-------------------------------------------------------------------------
        //
        /// <summary>
        /// metodo que Obtiene todos los registros de la tabla para que el helper los presente.
        /// </summary>
        /// <returns>DataTable con registros presentes en la tabla.</returns>
        public DataTable GetSimpleHelpTable(int VariableId)
        {
            try
            {
                // Returns the raw header rows for one IdVariable, without mapping or loading
                // attachments; errors carry the "GetEntityObject:" prefix.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // The column name is fixed text supplied as a format argument, and VariableId
                    // is an int, so the WHERE clause contains only the column name and a number;
                    // logically deleted rows are excluded.
                    string query = string.Format("SELECT * FROM {0} WHERE NUM_DOC > 0 AND {1} = {2};", HeaderTableName, "IdVariable", VariableId);
                    return SqlHelper.ExecuteDatatable(query, ConnectionString);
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
        /// obtiene un objeto CLS_NotificacionInfo a partir de un registro
        /// </summary>
        /// <param name="row">registro con la informacion buscada</param>
        /// <returns>CLS_NotificacionInfo</returns>
        private CLS_NotificacionTemplateInfo GetEntityObject(DataRow row)
        {
            // Copies each header column onto a new template, leaving the object's default value
            // for any column that holds DBNull; a column missing from the row makes the DataRow
            // indexer throw ArgumentException, which is wrapped with "GetEntityObject:".
            try
            {
                if (row != null)
                {
                    CLS_NotificacionTemplateInfo result = new CLS_NotificacionTemplateInfo();
                    // NUM_DOC becomes Id; in the rows the shown queries pass in, it is always
                    // positive because each of them filters on NUM_DOC > 0.
                    if (row["NUM_DOC"] != DBNull.Value)
                        result.Id = Convert.ToInt32(row["NUM_DOC"]);
                    if (row["IdVariable"] != DBNull.Value)
                        result.IdVariable = Convert.ToInt32(row["IdVariable"]);
                    if (row["TitlePushNotfication"] != DBNull.Value)
                        result.TitlePushNotification = row["TitlePushNotfication"].ToString();
                    if (row["ExtraData1"] != DBNull.Value)
                        result.ExtraData1 = row["ExtraData1"].ToString();
                    if (row["ExtraData2"] != DBNull.Value)
                        result.ExtraData2 = row["ExtraData2"].ToString();
                    if (row["ExtraData3"] != DBNull.Value)
                        result.ExtraData3 = row["ExtraData3"].ToString();
                    if (row["ExtraData4"] != DBNull.Value)
                        result.ExtraData4 = row["ExtraData4"].ToString();
                    if (row["ExtraData5"] != DBNull.Value)
                        result.ExtraData5 = row["ExtraData5"].ToString();
                    if (row["EmailTemplate"] != DBNull.Value)
                        result.EmailTemplate = Convert.ToInt32(row["EmailTemplate"]);
                    if (row["Emails"] != DBNull.Value)
                        result.Emails = row["Emails"].ToString();
                    // Only a stored value of exactly 1 gives true; any other number, e.g. 2, gives
                    // false.
                    if (row["GroupNotification"] != DBNull.Value)
                        result.GroupNotification = Convert.ToInt32(row["GroupNotification"]) == 1;


                    // Attachments are loaded with a separate detail query only when Id is
                    // positive; Adjuntos is null when the template has no detail rows and is left
                    // unchanged when NUM_DOC was DBNull or not positive.
                    if (result.Id > 0)
                        result.Adjuntos = GetEntityObjectDetail(result.Id);

                    return result;
                }
                else
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }//end funtion GetEntityObject

        //-------------------------------------------------------------------------
        //
        /// <summary>
        /// metodo que Obtiene todos lis registros de la tabla de la base de datos
        /// </summary>
        /// <returns>Lista de NotificacionDetInfo</returns>
        public List<CLS_NotificacionTemplateDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                // Returns the attachments whose NUM_DOC equals Id and whose idDet is positive; no
                // matching rows gives null, not an empty list. The header is not checked, so the
                // attachments of a logically deleted template are still returned when this is
                // called with its original positive id.
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    string query = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);
                    DataTable dt = SqlHelper.ExecuteDatatable(query, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_NotificacionTemplateDETInfo> result = new List<CLS_NotificacionTemplateDETInfo>();
                        foreach (DataRow row in dt.Rows)
                            result.Add(GetEntityObjectDetail(row));
                        return result;
                    }
                    else
                        return default(List<CLS_NotificacionTemplateDETInfo>);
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
        /// Same lookup as GetEntityObjectDetail(int), but it keeps only attachments saved with
        /// EnvioMovil true (stored as 1); no match gives null, and errors carry the
        /// "GetEntityObjectDetail:" prefix.
        /// </summary>
        public List<CLS_NotificacionTemplateDETInfo> GetEntityObjectDetailForMovil(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    string query = string.Format("Select * FROM {0} WHERE idDet > 0 AND {1}=1 AND NUM_DOC = {2};", DetailTableName, "EnvioMovil", Id);
                    DataTable dt = SqlHelper.ExecuteDatatable(query, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_NotificacionTemplateDETInfo> result = new List<CLS_NotificacionTemplateDETInfo>();
                        foreach (DataRow row in dt.Rows)
                            result.Add(GetEntityObjectDetail(row));
                        return result;
                    }
                    else
                        return default(List<CLS_NotificacionTemplateDETInfo>);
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
        /// Obtiene un objeto CLS_NotificacionDetInfo a partir de un registro, solo debe traer los campos propios del Notificacion
        /// </summary>
        /// <param name="row">registro con la informacion buscada</param>
        /// <returns>CLS_NotificacionDetInfo</returns>
        private CLS_NotificacionTemplateDETInfo GetEntityObjectDetail(DataRow row)
        {
            try
            {
                // Maps one detail row onto a new attachment, skipping DBNull columns; idDet and
                // NUM_DOC are not copied. A null row throws with an empty message, which reaches
                // the caller as "GetDetailsEntityObject: ".
                if (row != null)
                {
                    CLS_NotificacionTemplateDETInfo result = new CLS_NotificacionTemplateDETInfo();
                    if (row["RecursoId"] != DBNull.Value)
                        result.RecursoId = Convert.ToInt32(row["RecursoId"]);
                    // Enum.Parse accepts integer text even when no named member has that value,
                    // and throws on text that is neither a number nor a member name, which fails
                    // the whole detail load.
                    if (row["RecursoTipo"] != DBNull.Value)
                        result.RecursoTipo = (CLS_NotificacionTemplateDETInfo.TipoRecurso)(Enum.Parse(typeof(CLS_NotificacionTemplateDETInfo.TipoRecurso), row["RecursoTipo"].ToString()));
                    // Convert.ToBoolean treats any nonzero number as true, so these flags read
                    // back as true for the 1 that Insert and Update write, unlike
                    // GroupNotification, which needs exactly 1.
                    if (row["EnvioMovil"] != DBNull.Value)
                        result.EnvioMovil = Convert.ToBoolean(row["EnvioMovil"]);
                    if (row["EnvioEmail"] != DBNull.Value)
                        result.EnvioEmail = Convert.ToBoolean(row["EnvioEmail"]);
                    if (row["TituloMovil"] != DBNull.Value)
                        result.TituloMovil = row["TituloMovil"].ToString();
                    if (row["Parametro1"] != DBNull.Value)
                        result.Parametro1 = row["Parametro1"].ToString();
                    if (row["Valor1"] != DBNull.Value)
                        result.Valor1 = row["Valor1"].ToString();
                    if (row["Parametro2"] != DBNull.Value)
                        result.Parametro2 = row["Parametro2"].ToString();
                    if (row["Valor2"] != DBNull.Value)
                        result.Valor2 = row["Valor2"].ToString();
                    if (row["Parametro3"] != DBNull.Value)
                        result.Parametro3 = row["Parametro3"].ToString();
                    if (row["Valor3"] != DBNull.Value)
                        result.Valor3 = row["Valor3"].ToString();
                    if (row["Parametro4"] != DBNull.Value)
                        result.Parametro4 = row["Parametro4"].ToString();
                    if (row["Valor4"] != DBNull.Value)
                        result.Valor4 = row["Valor4"].ToString();
                    if (row["Parametro5"] != DBNull.Value)
                        result.Parametro5 = row["Parametro5"].ToString();
                    if (row["Valor5"] != DBNull.Value)
                        result.Valor5 = row["Valor5"].ToString();
                    return result;
                }
                else
                    throw new Exception("");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDetailsEntityObject: {0}", ex.Message));
            }
        }//end funtion GetEntityObjectDetail

        /// <summary>
        /// Méotdo que retorna un dataTable con todos los registros de detalle del book.
        /// </summary>
        /// <returns></returns>
        public DataTable GetEntityObjectsDetailsDataTable()
        {
            try
            {
                // Requires both table names, then reads the header table's rows that are not
                // logically deleted.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        string query = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);
                        DataTable dt = SqlHelper.ExecuteDatatable(query, ConnectionString);
                        List<CLS_NotificacionTemplateInfo> result = null;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            result = new List<CLS_NotificacionTemplateInfo>();
                            foreach (DataRow row in dt.Rows)
                                result.Add(GetEntityObject(row));
                        }

                        // The DataTable from the header query is returned as read, after every row
                        // has also gone through GetEntityObject(DataRow); errors carry the
                        // "GetEntityObject:" prefix.
                        return dt;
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
        }//end method GetEntityObjectsDataTable

    }
}
