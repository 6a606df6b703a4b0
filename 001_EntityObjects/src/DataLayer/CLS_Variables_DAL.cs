/*
 * Reads variable data from the data layer: the variables a user may see, a variable's change
 * history and latest value, and extra values tied to a notification. Bitácora queries use the
 * header table that CLS_MAESTRA returns for the TMBitacora book, looked up on each call. The
 * constructor resolves once the table for the TMVariables book, which GetStatusRegister requires.
 * Results come back as lists or as strings such as date|value or value|field. Every query method
 * wraps any failure in a new Exception whose message starts with the method name.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;

namespace DataLayer
{
    public class CLS_Variables_DAL
    {
        //constante para book nomenclador
        public const string BookName = "TMVariables";
        /// <summary>
        /// Created in the constructor and reused by the history and last-value methods to turn a
        /// book name into its header table name.
        /// </summary>
        CLS_MAESTRA MaestraDal;
        /// <summary>
        /// Header table of the TMVariables book, resolved once at construction; GetStatusRegister
        /// throws when it is null or empty.
        /// </summary>
        string HeaderTableName;
        public CLS_Variables_DAL()
        {
            MaestraDal = new CLS_MAESTRA();
            HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
        }

        /// <summary>
        /// Retornar las variables del usuario
        /// </summary>
        /// <param name="user">Usuario</param>
        /// <returns>Variables</returns>
        public List<EntityObjects.CLS_VariablesInfo> GetVariables(String user)
        {
            try
            {
                TellMeCore.DataLayer.CLS_Variable_DAL Dal = new TellMeCore.DataLayer.CLS_Variable_DAL
                {
                    ConnectionString = GLOBAL.CONFIG.SystemConnectionString
                };

                //RECUPERAR usuario y grupos
                CLS_USUARIO Usuario = CLS_USUARIO.GetUsuaurioByLogin_(user);
                // Groups come from the user of the login passed in.
                var GroupIds = Usuario.GroupsIds;

                // With two or more groups the ids are joined by commas, so [3, 7] gives "3,7".
                // With one group, or a null list, the user's GroupId is used instead of the list
                // element.
                string strGroupId = (GroupIds != null && GroupIds.Count>1 ) ? string.Join(",", GroupIds) :  Usuario.GroupId.ToString();
                var Variable = Dal.GetAllowedEntityObjects(false, Usuario.ID, strGroupId, Usuario.Puesto);
                List<EntityObjects.CLS_VariablesInfo> Variables = null;
                // When no variable is allowed the method returns null, not an empty list.
                if (Variable != null && Variable.Count > 0)
                {
                    Variables = new List<EntityObjects.CLS_VariablesInfo>();
                    foreach (var item in Variable)
                    {
                        // Frecuency becomes the enum member's name, and LabelValue falls back to
                        // "Valor" when no identifying field is set. Campos keeps only the field
                        // names, or null when there are none.
                        Variables.Add(new EntityObjects.CLS_VariablesInfo()
                        {
                            Id = item.Id,
                            Description = item.Description,
                            Name = item.Name,
                            Frecuency = Enum.GetName(typeof(CLS_VariableInfo.Frecuencia), item.Frecuency),
                            LabelValue = string.IsNullOrEmpty(item.CampoIdentificador) ? "Valor" : item.CampoIdentificador,
                            Campos = item.Campos != null && item.Campos.Count>0 ? item.Campos.Select(x => x.Nombre).ToList() :null
                        });
                    }
                }
                return Variables;
            }
            catch( Exception ex)
            {
                throw new Exception(string.Format("GetVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Retorna un array con los ultimos 50 registros de cambio de una variable
        /// </summary>
        /// <param name="id">Id de la variable</param>
        /// <returns>array fecha|valor</returns>
        public String[] GetHistorialVar(int id, int filter)
        {
            try
            {
                string sTable = MaestraDal.GetHeaderTableName("TMBitacora");
                if (String.IsNullOrEmpty(sTable)) return null; //no se pudo obtener la tabla maestra de bitacora
                string strSql = string.Empty;
                // Filter 0 returns the last 50 rows with NUM_DOC above zero. Any other value keeps
                // the first appearance of each distinct value among the newest 1000 rows, newest
                // first, at most 50.
                if (filter == 0)
                {
                    strSql = String.Format("SELECT Top 50 DateUpdate, [Value] FROM {0} WHERE NUM_DOC>0 AND idvariable={1} order by DateUpdate DESC", sTable.Trim(), id);
                }
                else
                {
                    // ROW_NUMBER orders each value's rows oldest first, so rn = 1 is that value's
                    // earliest row in the 1000-row window. For example, A at 10:00, B at 10:05 and
                    // A at 10:10 give A at 10:00 and B at 10:05, listed B then A. Unlike filter 0,
                    // this path has no NUM_DOC condition.
                    strSql = String.Format("WITH variables AS (SELECT [Value], DateUpdate, ROW_NUMBER() OVER(PARTITION BY[Value] ORDER BY DateUpdate ASC) AS rn     FROM (SELECT TOP 1000 [Value], DateUpdate FROM {0} WHERE IdVariable = {1} ORDER BY DateUpdate DESC) AS ultimos ) SELECT TOP 50[Value], DateUpdate FROM variables WHERE rn = 1 order by DateUpdate DESC", sTable.Trim(), id);
                }

                DataTable dtHistorial = SqlHelper.ExecuteDatatable(strSql, GLOBAL.CONFIG.SystemConnectionString);
                String[] historial = null;
                // No rows give null rather than an empty array; otherwise each row becomes a
                // trimmed date|value string, in query order.
                if (dtHistorial != null && dtHistorial.Rows.Count > 0)
                {
                    historial = new String[dtHistorial.Rows.Count];
                    for (int i = 0; i < dtHistorial.Rows.Count; i++)
                    {
                        String fecha = dtHistorial.Rows[i]["DateUpdate"].ToString();
                        String valor = dtHistorial.Rows[i]["Value"].ToString();
                        historial[i] = string.Format("{0}|{1}", fecha.Trim(),valor.Trim());
                    }
                }

                return historial;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetHistorialVar: {0}", ex.Message));
            }
           
        }

        /// <summary>
        /// Retorna los valores de informacion adicional de una variable
        /// </summary>
        /// <param name="id">Id de la variable</param>
        /// <returns>array valor|campo</returns>
        public String[] GetStatusRegister(int id,string parametros,int idNotificacion)
        {
            try
            {
                // Without the TMVariables header table the method throws, and the catch below
                // rewraps that as GetStatusRegister: No se encontro la tabla de variables.
                if (!String.IsNullOrEmpty(HeaderTableName))
                {
                   
                    var listValores = new List<string>();

                    var objBal = new CLS_Variable_BAL
                    {
                        ConnectionString = GLOBAL.CONFIG.SystemConnectionString
                    };

                    //Hay que ver si viene otro parametros 
                    var varInfo = objBal.GetEntityObject(id);
                    // Only a Tramitacion_SP variable that defines fields can yield values; any
                    // other variable ends with an empty array.
                    if (varInfo != null && varInfo.Frecuency == CLS_VariableInfo.Frecuencia.Tramitacion_SP && varInfo.Campos != null)
                    {
                        if (varInfo.Campos.Any(x => x.InfoAdicional))
                        {                            
                            var notEjecutada = new CLS_Notificacion_BAL();
                            var notOriginal = notEjecutada.GetEntityObject(idNotificacion);
                            var bit = new CLS_Bitacora_BAL();
                            // The chain runs from the variable to the notification found by
                            // idNotificacion, then to that notification's bitácora entry. A
                            // missing notification or an IdBitacora of zero or less stops the
                            // chain with no values.
                            var bitacoraInfo = notOriginal!=null && notOriginal.IdBitacora>0 ? bit.GetEntityObject(notOriginal.IdBitacora) : null;
                            if (bitacoraInfo != null)
                            {
                                if (bitacoraInfo.Parametros != null && bitacoraInfo.Parametros.Count>0)
                                {
                                    foreach (var item in varInfo.Campos.FindAll(x=>x.InfoAdicional))
                                    {
                                        // Posicion counts from one, so a field at Posicion 2 reads
                                        // Parametros[1]. Each entry is parameter value|field name,
                                        // in field order.
                                        listValores.Add(string.Format("{0}|{1}",bitacoraInfo.Parametros[(int)(item.Posicion-1)].Valor,item.Nombre));
                                    }
                                }
                            }

                        }

                    }

                    if(listValores!=null && listValores.Count>0)
                    {
                        return listValores.ToArray();
                    }

                    // An empty array, never null, means no extra values were found.
                    return new string[0];
                }
                throw new Exception("No se encontro la tabla de variables");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetStatusRegister: {0}", ex.Message));
            }
           
        }
        public String GetLatValueVariable (int id)
        {
            try
            {
                string strSql = string.Empty;
                string sTable = MaestraDal.GetHeaderTableName("TMBitacora");
                if (String.IsNullOrEmpty(sTable.Trim())) return null; //no se pudo obtener la tabla maestra de bitacora
                // Only the newest row for the variable is read, with no NUM_DOC condition.
                strSql = String.Format("select top 1 [DateUpdate],[Value] from {0} where idvariable={1} order by Dateupdate DESC", sTable.Trim(), id);
                DataTable dtLastValue = SqlHelper.ExecuteDatatable(strSql, GLOBAL.CONFIG.SystemConnectionString);
                String value;

                if (dtLastValue != null && dtLastValue.Rows.Count > 0)
                {
                    
                     // Value is not trimmed here, unlike in GetHistorialVar.
                     value = string.Format("{0}|{1}", dtLastValue.Rows[0]["DateUpdate"].ToString(), dtLastValue.Rows[0]["Value"]);
                    return value;
                }
                // No rows give this message text rather than null, unlike GetHistorialVar.
                return "No se pudo recuperar los datos";
            }
            catch(Exception ex)
            {
                throw new Exception(string.Format("GetLatValueVariable: {0}", ex.Message));
            }
           
        }


        //Metodos especificos por tipo de variables 

        public String GetLastValueVariableMultiple(int idbitacora)
        {
            try
            {
                string strSql = string.Empty;
                //buscar tabla header de bitacora en la maestra 
                var Hearderbitacora = MaestraDal.GetHeaderTableName("TMBitacora");
                // An empty table name throws, and the catch rewraps it as
                // GetLastValueVariableMultiple: Book de bitacora no encontrado.
                if (string.IsNullOrEmpty(Hearderbitacora.ToString()))
                {
                    throw new Exception("Book de bitacora no encontrado");//lanzar error de book inexistente 
                }
                //construir query
                strSql = string.Format("select top 1 isnull([FHA_CAMBIO],[FHA_ALTA]) as DateUpdate, [Value] from {0} where NUM_DOC={1}",Hearderbitacora,idbitacora);
                //ejecutar consulta 
                DataTable dtLastValue = SqlHelper.ExecuteDatatable(strSql, GLOBAL.CONFIG.SystemConnectionString);
                //variable a reconstruir para el cliente 
                if(dtLastValue != null && dtLastValue.Rows.Count > 0)
                {
                    // The row is chosen by NUM_DOC equal to idbitacora rather than by variable id.
                    // Its date is FHA_CAMBIO, or FHA_ALTA when FHA_CAMBIO is NULL.
                    string resultado = string.Format("{0}|{1}", dtLastValue.Rows[0]["DateUpdate"].ToString(), dtLastValue.Rows[0]["Value"]);
                    return resultado;
                }
                // Same fallback message as GetLatValueVariable when no row matches.
                return "No se pudo recuperar los datos";
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastValueVariableMultiple: {0}", ex.Message));
            }

        }

    
       
    }
   
}
