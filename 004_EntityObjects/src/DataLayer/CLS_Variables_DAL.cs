/*
 * Serves the variables allowed to a user and the values logged for them. The constructor resolves
 * the header table of the TMVariables book once, and only GetStatusRegister relies on that name.
 * The value lookups resolve the TMBitacora log table again on each call and query it directly.
 * Value results come back as "date|value" strings, and failures are rethrown with the method name
 * prefixed to the message.
 */
using EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using LORVAVEX.EVRERA.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TellMeCore.BusinessLayer;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace DataLayer
{
    public class CLS_Variables_DAL
    {
        #region Attributes & Properties
        /// <summary>
        /// The constructor looks up the header table of this book. The log book TMBitacora is named
        /// separately in each value method.
        /// </summary>
        public const string BookName = "TMVariables";
        private CLS_MAESTRA MaestraDal;
        private string HeaderTableName;
        #endregion

        #region Constructors 
        /// <summary>
        /// The lookup runs at construction time. If it yields no name, GetStatusRegister later
        /// throws instead of returning values.
        /// </summary>
        public CLS_Variables_DAL()
        {

            MaestraDal = new CLS_MAESTRA();
            HeaderTableName = MaestraDal.GetHeaderTableName(BookName);

        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Loads the variables allowed for the user with this login, passing the user id, group ids
        /// and position, and maps each one to the response type. Returns null, not an empty list,
        /// when no variable is allowed.
        /// </summary>
        public List<CLS_VariablesInfo> GetVariables(string user)
        {
            try
            {
                CLS_Variable_DAL variableDAL = new CLS_Variable_DAL { ConnectionString = CONFIG.SystemConnectionString };
                var oUsuario = CLS_USUARIO.GetUsuaurioByLogin_(user);
                var grupos = oUsuario.GroupsIds;
                // Group ids come from the user of the login passed in. With more than one group they
                // are joined with commas, so groups 3 and 7 give "3,7". Otherwise only the single
                // GroupId is sent.
                var gruposIds = (grupos != null && grupos.Count > 1) ? string.Join(",", grupos) : oUsuario.GroupId.ToString();
                var result = variableDAL.GetAllowedEntityObjects(false, oUsuario.ID,gruposIds, oUsuario.Puesto);
                List<CLS_VariablesInfo> Variables = null;
                if (result != null && result.Count > 0)
                {
                    Variables = new List<CLS_VariablesInfo>();
                    foreach (CLS_VariableInfo variable in result)
                    {
                        // Frequency is sent as the enum member name. LabelValue falls back to
                        // "Valor" when the variable has no identifying field. Campos holds only
                        // field names and is null when there are none.
                        Variables.Add(new CLS_VariablesInfo()
                        {
                            Id = variable.Id,
                            Description = variable.Description,
                            Name = variable.Name,
                            Frecuency = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), variable.Frecuency),
                            LabelValue = string.IsNullOrEmpty(variable.CampoIdentificador) ? "Valor" : variable.CampoIdentificador,
                            Campos = variable.Campos != null && variable.Campos.Count > 0 ? variable.Campos.Select(x => x.Nombre).ToList() : null
                        });
                    }
                }
                return Variables;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns up to 50 "date|value" strings, newest first. Returns null when the log table
        /// name is empty or the variable has no rows. Filter 0 lists the latest raw entries whose
        /// NUM_DOC is above 0.
        /// </summary>
        public string[] GetHistorialVar(int id, int filter)
        {
            try
            {
                var strSql = string.Empty;
                var HeaderTable = MaestraDal.GetHeaderTableName(BookName: "TMBitacora");
                if (string.IsNullOrEmpty(HeaderTable)) { return null; }
                if (filter == 0)
                {

                    strSql = string.Format("SELECT Top 50 DateUpdate, [Value] FROM {0} WHERE NUM_DOC>0 AND idvariable={1} order by DateUpdate DESC", HeaderTable.Trim(), id);
                }
                else
                {
                    // For any filter other than 0, only the newest 1000 rows are read. Within
                    // those, only the earliest row of each distinct value is kept (rn = 1), so
                    // repeated values collapse to a single entry.
                    strSql = string.Format("WITH variables AS (SELECT [Value], DateUpdate, ROW_NUMBER() OVER(PARTITION BY[Value] ORDER BY DateUpdate ASC) AS rn     FROM (SELECT TOP 1000 [Value], DateUpdate FROM {0} WHERE IdVariable = {1} ORDER BY DateUpdate DESC) AS ultimos ) SELECT TOP 50[Value], DateUpdate FROM variables WHERE rn = 1 order by DateUpdate DESC", HeaderTable.Trim(), id);
                }

                var dt = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                string[] ReturnValues = null;
                string DateUpdate, Value;
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each row becomes "DateUpdate|Value", with both parts trimmed.
                    ReturnValues = new string[dt.Rows.Count];
                    for (int cont_row = 0; cont_row < dt.Rows.Count; cont_row++)
                    {
                        DateUpdate = dt.Rows[cont_row]["DateUpdate"].ToString();
                        Value = dt.Rows[cont_row]["Value"].ToString();

                        ReturnValues[cont_row] = string.Format("{0}|{1}", DateUpdate.Trim(), Value.Trim());
                    }
                }

                return ReturnValues;
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetHistorialVar: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns a variable's extra-info values for one notification as "value|field name"
        /// strings, or an empty array when nothing applies. Values are taken only when three things
        /// hold: the variable has frequency Error, it has fields marked InfoAdicional, and the
        /// notification points to a log entry with parameters.
        /// </summary>
        public string[] GetStatusRegister(int id, string parametros, int idNotificacion)
        {
            // The name resolved in the constructor only serves as a guard here; when it is empty,
            // the method throws.
            var HeaderTable = HeaderTableName;
            try
            {
                if (!string.IsNullOrEmpty(HeaderTable))
                {
                    var strSql = string.Empty;
                    List<string> returnValues = new List<string>();
                    CLS_Variable_BAL variableBAL = new CLS_Variable_BAL { ConnectionString = CONFIG.SystemConnectionString };
                    var infoVariable = variableBAL.GetEntityObject(id);
                    if (infoVariable != null && infoVariable.Frecuency == CLS_VariableInfo.Frecuencia.Error && infoVariable.Campos != null)
                    {
                        if (infoVariable.Campos.Any(x=> x.InfoAdicional))
                        {
                            CLS_Notificacion_BAL notificaacionBAL = new CLS_Notificacion_BAL();
                            var infoNotification = notificaacionBAL.GetEntityObject(idNotificacion);
                            CLS_Bitacora_BAL bonitacoraBAL = new CLS_Bitacora_BAL();
                            var infoBitacora = infoNotification != null && infoNotification.IdBitacora > 0 ? bonitacoraBAL.GetEntityObject(infoNotification.IdBitacora) : null;
                            if (infoBitacora != null && infoBitacora.Parametros != null && infoBitacora.Parametros.Count > 0)
                            {
                                foreach (var campo in infoVariable.Campos.FindAll(x => x.InfoAdicional))
                                {
                                    // Posicion is 1-based: a field with Posicion 2 reads
                                    // Parametros[1].
                                    returnValues.Add(string.Format("{0}|{1}", infoBitacora.Parametros[campo.Posicion - 1].Valor, campo.Nombre));
                                }
                            }
                        }
                    }
                    // Callers get an empty array rather than null when no value was collected.
                    return returnValues != null && returnValues.Count > 0 ? returnValues.ToArray() : new string[0];
                }
                throw new Exception("No se encontro la tabla de variables");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetStatusRegister: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns the newest log entry of the variable, ordered by DateUpdate, as "date|value".
        /// With no entry it returns a message text instead, and it returns null when the log table
        /// name is empty.
        /// </summary>
        public string GetLatValueVariable(int id)
        {
            try
            {
                string strSql = string.Empty;
                var HeaderTable = MaestraDal.GetHeaderTableName(BookName: "TMBitacora");


                if (string.IsNullOrEmpty(HeaderTable.Trim())) { return null; }


                strSql = string.Format("select top 1 [DateUpdate],[Value] from {0} where idvariable={1} order by Dateupdate DESC", HeaderTable.Trim(), id);


                var dt = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                if (dt != null && dt.Rows.Count > 0)
                {

                    var varValue = string.Format("{0}|{1}", dt.Rows[0]["DateUpdate"].ToString(), dt.Rows[0]["Value"]);
                    return varValue;
                }
                return "No se pudo recuperar los datos";
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetLatValueVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reads the log entry whose NUM_DOC equals idbitacora, so the argument is a log row id,
        /// not a variable id. The date is FHA_CAMBIO, or FHA_ALTA when FHA_CAMBIO is null. A
        /// missing log table throws here, unlike GetLatValueVariable, which returns null.
        /// </summary>
        public string GetLastValueVariableMultiple(int idbitacora)
        {
            try
            {
                string strSql = string.Empty;
                var HeaderTable = MaestraDal.GetHeaderTableName(BookName: "TMBitacora");
                if (string.IsNullOrEmpty(HeaderTable.ToString())) { throw new Exception("Book de bitacora no encontrado"); }

                strSql = string.Format("select top 1 isnull([FHA_CAMBIO],[FHA_ALTA]) as DateUpdate, [Value] from {0} where NUM_DOC={1}", HeaderTable, idbitacora);
                var dt = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                if (dt != null && dt.Rows.Count > 0)
                {

                    var varValue = string.Format("{0}|{1}", dt.Rows[0]["DateUpdate"].ToString(), dt.Rows[0]["Value"]);
                    return varValue;
                }
                return "No se pudo recuperar los datos";
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("GetLastValueVariableMultiple: {0}", ex.Message));
            }
        }
        #endregion
    }
}
