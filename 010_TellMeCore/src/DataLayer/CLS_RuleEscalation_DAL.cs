/*
 * Stores and reads escalation rules kept as a header/detail "book" pair of tables, where each
 * header row is one rule and its detail rows are that rule's escalation steps. The constructor
 * uses CLS_MAESTRA to resolve both table names from BookName. Every read method then depends on
 * those names. Insert and Update flatten a CLS_RuleEscalation into field/value lists and hand them
 * to Functions, which performs the actual write. Reads select header rows with NUM_DOC > 0, map
 * each row to an entity, and load its steps with a second query keyed by NUM_DOC. DeleteLogic
 * negates NUM_DOC so those positive-key filters stop returning the rule, and each public method
 * rethrows failures as a new Exception carrying only a method-name prefix and the inner message.
 */
using System;
using System.Data;

using static LORVAVEX.EVRERA.GLOBAL;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using System.Collections.Generic;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// The only state is the connection string and the two table names fixed at construction.
    /// Setting ConnectionString later changes where queries run, but it does not re-resolve
    /// HeaderTableName or DetailTableName.
    /// </summary>
    public class CLS_RuleEscalation_DAL
    {

        /// <summary>
        /// Used only in the constructor to look up the physical table names for BookName.
        /// </summary>
        private CLS_MAESTRA MaestraDal;
        /// <summary>
        /// Key that identifies this book both to CLS_MAESTRA for the table-name lookup and to
        /// Functions.InsertinBook / UpdateinBook.
        /// </summary>
        public const string BookName = "TMRuleEscalation";

        /// <summary>
        /// Stay null when the configured system connection string is empty; the read methods test
        /// these names and throw rather than build SQL with a missing table.
        /// </summary>
        private string HeaderTableName;
        private string DetailTableName;

        public string ConnectionString { get; set; }
        /// <summary>
        /// Takes everything from GLOBAL.CONFIG; with no system connection string the instance is
        /// left with a null connection string and null table names.
        /// </summary>
        public CLS_RuleEscalation_DAL()
        {
            //inicializa los campos miembros que utiliza la clase CoreDataLayer.
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                // Must be assigned before MaestraDal is built, because the lookup object is given
                // this same connection string.
                ConnectionString = LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString;
                //dependencias
                MaestraDal = new CLS_MAESTRA { ConnectionString = ConnectionString };
                //inicializar el nombre de la tabla
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                DetailTableName = MaestraDal.GetDetailTableName(BookName);
            }
        }

        public int Insert(CLS_RuleEscalation ReglaEscalacion)
        {
            try
            {
                if (ReglaEscalacion != null)
                {
                    List<CLS_FieldValues> HeadFieldsValues = new List<CLS_FieldValues>();
                    // Header keys and flags are sent as strings; Convert.ToInt16 turns Activo true
                    // into "1" and false into "0" for the number column.
                    HeadFieldsValues.Add(new CLS_FieldValues("IdRegla", ReglaEscalacion.IdRegla.ToString().Trim(), ModEnums.FieldType.NumberField));
                    HeadFieldsValues.Add(new CLS_FieldValues("Activo", Convert.ToInt16(ReglaEscalacion.Activo).ToString(), ModEnums.FieldType.NumberField));
                    // Passed as text without conversion, so a null SQLEstatus reaches InsertinBook
                    // as null.
                    HeadFieldsValues.Add(new CLS_FieldValues("SQLEstatus", ReglaEscalacion.SQLEstatus, ModEnums.FieldType.TextField));

                    List<List<CLS_FieldValues>> DetailFieldsValues = new List<List<CLS_FieldValues>>();
                    // Each step becomes its own field list, in collection order. An empty
                    // Escalaciones writes a header with no details. A null Escalaciones throws
                    // here, and the catch below reports it as "Insert:..." plus the runtime
                    // message.
                    foreach (CLS_RuleEscalationDETInfo escalacion in ReglaEscalacion.Escalaciones)
                    {
                        List<CLS_FieldValues> EscalacionValues = new List<CLS_FieldValues>();
                        EscalacionValues.Add(new CLS_FieldValues("User", escalacion.Usuario, ModEnums.FieldType.TextField));
                        EscalacionValues.Add(new CLS_FieldValues("Retraso", escalacion.Retraso.ToString().Trim(), ModEnums.FieldType.NumberField));
                        // Enum fields are stored as their integer values;
                        // GetEntityObjectDetail(DataRow) reads them back by parsing that number
                        // with Enum.Parse.
                        EscalacionValues.Add(new CLS_FieldValues("Criterio", ((int)escalacion.Criterio).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Nivel", ((int)escalacion.Nivel).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Estatus", ((int)escalacion.Estatus).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Activo", Convert.ToInt16(escalacion.Activo).ToString(), ModEnums.FieldType.NumberField));

                        DetailFieldsValues.Add(EscalacionValues);
                    }
                    // Returns whatever InsertinBook returns for this book, header fields and
                    // detail rows.
                    return Functions.InsertinBook(BookName, HeadFieldsValues, DetailFieldsValues, ConnectionString);
                }
                else
                {
                    // This throw is caught by the method's own catch, so callers see the message
                    // prefixed with "Insert:".
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ex)
            {
                // Only the message survives; the original exception type and inner exception are
                // not attached.
                throw new Exception(string.Format("Insert:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds the same header and detail field lists as Insert, then identifies the stored rule
        /// by ReglaEscalacion.Id, the NUM_DOC value read back by the mappers.
        /// </summary>
        public int Update(CLS_RuleEscalation ReglaEscalacion)
        {
            try
            {
                if (ReglaEscalacion != null)
                {
                    List<CLS_FieldValues> HeadFieldsValues = new List<CLS_FieldValues>();
                    HeadFieldsValues.Add(new CLS_FieldValues("IdRegla", ReglaEscalacion.IdRegla.ToString().Trim(), ModEnums.FieldType.NumberField));
                    HeadFieldsValues.Add(new CLS_FieldValues("Activo", Convert.ToInt16(ReglaEscalacion.Activo).ToString(), ModEnums.FieldType.NumberField));
                    HeadFieldsValues.Add(new CLS_FieldValues("SQLEstatus", ReglaEscalacion.SQLEstatus, ModEnums.FieldType.TextField));

                    List<List<CLS_FieldValues>> DetailFieldsValues = new List<List<CLS_FieldValues>>();
                    foreach (CLS_RuleEscalationDETInfo escalacion in ReglaEscalacion.Escalaciones)
                    {
                        List<CLS_FieldValues> EscalacionValues = new List<CLS_FieldValues>();
                        // Unlike Insert, this calls ToString on Usuario, so a step with a null
                        // user throws here and surfaces as "Update:...".
                        EscalacionValues.Add(new CLS_FieldValues("User", escalacion.Usuario.ToString(), ModEnums.FieldType.TextField));
                        EscalacionValues.Add(new CLS_FieldValues("Retraso", escalacion.Retraso.ToString().Trim(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Criterio", ((int)escalacion.Criterio).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Nivel", ((int)escalacion.Nivel).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Estatus", ((int)escalacion.Estatus).ToString(), ModEnums.FieldType.NumberField));
                        EscalacionValues.Add(new CLS_FieldValues("Activo", Convert.ToInt16(escalacion.Activo).ToString(), ModEnums.FieldType.NumberField));
                        DetailFieldsValues.Add(EscalacionValues);
                    }
                    // The detail lists describe the rule's full set of steps as held by the
                    // entity; Id must be the positive NUM_DOC of an existing header.
                    return Functions.UpdateinBook(BookName, HeadFieldsValues, DetailFieldsValues, ReglaEscalacion.Id, ConnectionString);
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

        public int DeleteLogic(int Id)
        {
            try
            {
                // Unlike the read methods, this does not check HeaderTableName first, so a missing
                // name only fails when the server rejects the statement.
                string strSQL = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ", HeaderTableName, Id);
                //ejecutar la consulta
                return Convert.ToInt16(SqlHelper.ExecuteScalar(strSQL, ConnectionString));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns null both when no header row has this NUM_DOC and when the row was soft-deleted.
        /// A non-null result has its escalation steps already loaded.
        /// </summary>
        public CLS_RuleEscalation GetEntityObject(int Id)
        {
            try
            {
                // Both table names are required even though only the header is queried here, since
                // the row mapper goes on to query the detail table.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        string strSQL = string.Format("Select top 1 * FROM {0} WHERE NUM_DOC>0 AND NUM_DOC ={1};", HeaderTableName, Id);
                        //ejecutar la consulta
                        DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // The DataRow overload also issues the detail query for this rule.
                            return GetEntityObject(dt.Rows[0]);
                        }
                        else //en caso de que no exista el dato
                        {
                            return null;
                        }
                    }
                    else //hubo algún error al tratar de recuperar los datos de la tabla.
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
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
        /// Returns every active rule whose IdRegla equals IdRule; gives null rather than an empty
        /// list when nothing matches.
        /// </summary>
        public List<CLS_RuleEscalation> GetEntityObjectsByIdRule(int IdRule)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    // The column name is a fixed literal and IdRule is an int, so only digits and
                    // a sign enter the SQL text.
                    string strSQL = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND {1} = {2};", HeaderTableName, "IdRegla", IdRule);
                    //ejecutar la consulta
                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_RuleEscalation> col = new List<CLS_RuleEscalation>();
                        foreach (DataRow row in dt.Rows)
                        {
                            col.Add(GetEntityObject(row));
                        }
                        return col;
                    }
                    else //en caso de que no exista el dato
                    {
                        return null;
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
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
        /// All active rules, each with its steps; null when there are none. Each rule costs one
        /// extra detail query.
        /// </summary>
        public List<CLS_RuleEscalation> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string strSQL = string.Format("Select * FROM {0} WHERE NUM_DOC>0;", HeaderTableName);
                    //ejecutar la consulta
                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_RuleEscalation> col = new List<CLS_RuleEscalation>();
                        foreach (DataRow row in dt.Rows)
                        {
                            col.Add(GetEntityObject(row));
                        }
                        return col;
                    }
                    else //en caso de que no exista el dato
                    {
                        return null;
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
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
        /// Shared row mapper for all list and single reads. A DBNull column leaves the entity's
        /// default value.
        /// </summary>
        private CLS_RuleEscalation GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_RuleEscalation obj = new CLS_RuleEscalation();
                    if (!(row["NUM_DOC"] == DBNull.Value)) { obj.Id = Convert.ToInt32(row["NUM_DOC"]); }
                    if (!(row["IdRegla"] == DBNull.Value)) { obj.IdRegla = Convert.ToInt32((row["IdRegla"])); }
                    if (!(row["SQLEstatus"] == DBNull.Value)) { obj.SQLEstatus = row["SQLEstatus"].ToString(); }
                    if (!(row["Activo"] == DBNull.Value)) { obj.Activo = Convert.ToBoolean((row["Activo"])); }
                    // Steps are loaded only for a positive Id, so a row mapped with NUM_DOC null
                    // or negative keeps Escalaciones at its default.
                    if (obj.Id > 0) { obj.Escalaciones = GetEntityObjectDetail(obj.Id); }
                    return obj;
                }
                else
                {
                    // Caught below and rewrapped, so the caller receives a plain Exception
                    // prefixed "GetEntityObject:".
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }

        /// <summary>
        /// Loads the steps of one rule, skipping detail rows whose idDet is not positive. Returns
        /// null, not an empty list, when the rule has no steps. A rule read back that way then has
        /// null Escalaciones, which makes a later Insert or Update of that same object throw in its
        /// foreach.
        /// </summary>
        public List<CLS_RuleEscalationDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Id is the header's NUM_DOC; a negated header Id matches no detail rows,
                    // because details keep the positive key.
                    string strSQL = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);
                    //ejecutar la consulta
                    DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        List<CLS_RuleEscalationDETInfo> col = new List<CLS_RuleEscalationDETInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // Rows are added in the order the DataTable returns them; the query
                            // has no ORDER BY.
                            col.Add(GetEntityObjectDetail(row));
                        }
                        return col;
                    }
                    else //en caso de que no exista el dato
                    {
                        return null;
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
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
        /// Maps one detail row. The enum columns hold integers written by Insert/Update, and
        /// Enum.Parse accepts a numeric string. For example, "2" becomes the value 2 of the target
        /// enum even if no member is named for it.
        /// </summary>
        private CLS_RuleEscalationDETInfo GetEntityObjectDetail(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    CLS_RuleEscalationDETInfo obj = new CLS_RuleEscalationDETInfo();
                    // The column is named User while the entity property is Usuario, matching the
                    // field name used when writing.
                    if (!(row["User"] == DBNull.Value)) { obj.Usuario = row["User"].ToString(); }
                    if (!(row["Retraso"] == DBNull.Value)) { obj.Retraso = Convert.ToInt32((row["Retraso"])); }
                    if (!(row["Criterio"] == DBNull.Value)) { obj.Criterio = (CLS_RuleEscalationDETInfo.CriterioStatus)Enum.Parse(typeof(CLS_RuleEscalationDETInfo.CriterioStatus), (row["Criterio"].ToString())); }
                    if (!(row["Estatus"] == DBNull.Value)) { obj.Estatus = (CLS_AlertaInfo.Estatus)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), (row["Estatus"].ToString())); }
                    if (!(row["Nivel"] == DBNull.Value)) { obj.Nivel = (CLS_AlertaInfo.Niveles)Enum.Parse(typeof(CLS_AlertaInfo.Estatus), (row["Nivel"].ToString())); }
                    // Convert.ToBoolean on the stored number gives false for 0 and true for any
                    // other value.
                    if (!(row["Activo"] == DBNull.Value)) { obj.Activo = Convert.ToBoolean((row["Activo"])); }
                    return obj;
                }
                else
                {
                    // Empty message; after the catch the caller sees only "GetDetailsEntityObject:
                    // ".
                    throw new Exception("");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDetailsEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the same data as GetEntityObjects but also requires the detail table name up
        /// front. Starting col at null means no active rules yields null.
        /// </summary>
        public List<CLS_RuleEscalation> GetEntityObjectsDetailsWithNameRule()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        string strSQL = "Select * FROM " + HeaderTableName.ToString() + " WHERE NUM_DOC>0;";
                        //ejecutar la consulta
                        DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                        List<CLS_RuleEscalation> col = null;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            col = new List<CLS_RuleEscalation>();
                            foreach (DataRow row in dt.Rows)
                            {
                                col.Add(GetEntityObject(row));
                            }
                        }
                        return col;
                    }
                    else //hubo algún error al tratar de recuperar los datos de la tabla.
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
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
        /// Returns the raw header rows of all active rules instead of entities, and requires both
        /// table names like the method above.
        /// </summary>
        public DataTable GetEntityObjectsDetailsDataTable()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (!string.IsNullOrEmpty(DetailTableName))
                    {
                        string strSQL = "Select * FROM " + HeaderTableName.ToString() + " WHERE NUM_DOC>0;";
                        //ejecutar la consulta
                        DataTable dt = SqlHelper.ExecuteDatatable(strSQL, ConnectionString);
                        List<CLS_RuleEscalation> col = null;
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            col = new List<CLS_RuleEscalation> ();
                            foreach (DataRow row in dt.Rows)
                            {
                                col.Add(GetEntityObject(row));
                            }
                        }
                        // The table is returned even when it has zero rows, unlike the list
                        // methods, which turn "no rows" into null.
                        return dt;
                    }
                    else //hubo algún error al tratar de recuperar los datos de la tabla.
                    {
                        throw new Exception(string.Format("No encotré la tabla de Detalle del book [{0}] ", BookName));
                    }
                }
                else //hubo algún error al tratar de recuperar los datos de la tabla.
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject:{0}", ex.Message));
            }
        }
    }
}
