/*
 * Reads and writes escalation-control records kept in the book TMEscalationControl, whose physical
 * header table name is looked up once, in the constructor, through CLS_MAESTRA. Insert and Update
 * turn a CLS_EscalationControlInfo into a CLS_FieldValues list for Functions.InsertinBook and
 * UpdateinBook. The query methods build SQL text against HeaderTableName and map rows back through
 * the private GetEntityObject(DataRow). Delete hides a record by negating NUM_DOC, which is why
 * every read filters on NUM_DOC>0. Each public method rethrows failures as a plain Exception whose
 * message starts with a method label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    public class CLS_EscalationControl_DAL
    {
        /// <summary>
        /// Assigned only when CONFIG.SystemConnectionString is non-empty at construction. Otherwise
        /// it stays null, and NotificationAware then fails on its first line with an error wrapped
        /// under UserNotified.
        /// </summary>
        private CLS_MAESTRA MaestraDal;
        public const string BookName = "TMEscalationControl";
        /// <summary>
        /// This is null when the constructor skipped its setup. The methods that test it then
        /// throw, or, in FilterNotNotifiedIds, return an empty list.
        /// </summary>
        private string HeaderTableName;
        /// <summary>
        /// Most methods use this property, but GetDataTable reads CONFIG.SystemConnectionString
        /// directly, so setting this property later does not redirect GetDataTable.
        /// </summary>
        public string ConnectionString { get; set; }


        public CLS_EscalationControl_DAL()
        {
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDal = new CLS_MAESTRA() { ConnectionString = this.ConnectionString };
                HeaderTableName = MaestraDal.GetHeaderTableName(BookName);
                
            }

        }

        /// <summary>
        /// The three flags are stored as 1 or 0, a null IdsBitacora becomes an empty string, and
        /// the other text fields are passed as they are. The return value is whatever InsertinBook
        /// yields.
        /// </summary>
        public int Insert(CLS_EscalationControlInfo EscalationControlInfo )
        {
            try
            {
                if (EscalationControlInfo != null)
                {
                    List<CLS_FieldValues> LFVs = new List<CLS_FieldValues>
                    {
                        
                        new CLS_FieldValues("IdEscalation",EscalationControlInfo.IdEscalation.ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("Enterada",(EscalationControlInfo.Enterada?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("UsuarioEnterado",EscalationControlInfo.UsuarioEnterado, ModEnums.FieldType.Text),
                        new CLS_FieldValues("UsuarioResolvio",EscalationControlInfo.UsuarioResolvio, ModEnums.FieldType.Text),
                        new CLS_FieldValues("Resuelta",(EscalationControlInfo.Resuelta?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("Finalizada",(EscalationControlInfo.Finalizada?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("IdBitacora",EscalationControlInfo.IdBitacora.ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("IdsBitacora",EscalationControlInfo.IdsBitacora??"", ModEnums.FieldType.Text),
                        new CLS_FieldValues("Titulo",EscalationControlInfo.Titulo, ModEnums.FieldType.Text)

                    };
                    // DateTime.MinValue marks an unset date. For example, an object whose
                    // FechaAlta was never assigned sends no FechaAlta field at all.
                    if (EscalationControlInfo.FechaAlta != DateTime.MinValue)
                    {
                        // DateTime.ToString() with no format uses the current culture's default
                        // pattern, so the text handed to the book depends on the thread culture.
                        LFVs.Add(new CLS_FieldValues("FechaAlta", EscalationControlInfo.FechaAlta.ToString(), ModEnums.FieldType.Date));
                    }
                    if (EscalationControlInfo.FechaEnterada != DateTime.MinValue)
                    {
                        LFVs.Add(new CLS_FieldValues("FechaEnterada", EscalationControlInfo.FechaEnterada.ToString(), ModEnums.FieldType.Date));
                    }
                    if (EscalationControlInfo.FechaResuelta != DateTime.MinValue)
                    {
                        LFVs.Add(new CLS_FieldValues("FechaResuelta", EscalationControlInfo.FechaResuelta.ToString(), ModEnums.FieldType.Date));
                    }
                    return Functions.InsertinBook(BookName, LFVs,null,ConnectionString);
                }
                else
                {
                    // Thrown inside the try, so the caller receives it rewrapped with the "Insert:
                    // " prefix.
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ee)
            {
                throw new Exception(string.Format("Insert: {0}", ee.Message));
            }


        }//Insert
        /// <summary>
        /// Builds the same field list as Insert and targets the record whose NUM_DOC equals
        /// EscalationControlInfo.Id. Dates still at DateTime.MinValue are not passed to
        /// UpdateinBook.
        /// </summary>
        public int Update(CLS_EscalationControlInfo EscalationControlInfo)
        {
            try
            {
                if (EscalationControlInfo != null)
                {
                    List<CLS_FieldValues> LFVs = new List<CLS_FieldValues>
                    {
                         new CLS_FieldValues("IdEscalation",EscalationControlInfo.IdEscalation.ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("Enterada",(EscalationControlInfo.Enterada?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("UsuarioEnterado",EscalationControlInfo.UsuarioEnterado, ModEnums.FieldType.Text),
                        new CLS_FieldValues("UsuarioResolvio",EscalationControlInfo.UsuarioResolvio, ModEnums.FieldType.Text),
                        new CLS_FieldValues("Resuelta",(EscalationControlInfo.Resuelta?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("Finalizada",(EscalationControlInfo.Finalizada?1:0).ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("IdBitacora",EscalationControlInfo.IdBitacora.ToString(), ModEnums.FieldType.Number),
                        new CLS_FieldValues("IdsBitacora",EscalationControlInfo.IdsBitacora??"", ModEnums.FieldType.Text),
                        new CLS_FieldValues("Titulo",EscalationControlInfo.Titulo, ModEnums.FieldType.Text)

                    };
                    if (EscalationControlInfo.FechaAlta != DateTime.MinValue)
                    {
                        LFVs.Add(new CLS_FieldValues("FechaAlta", EscalationControlInfo.FechaAlta.ToString(), ModEnums.FieldType.Date));
                    }
                    if (EscalationControlInfo.FechaEnterada != DateTime.MinValue)
                    {
                        LFVs.Add(new CLS_FieldValues("FechaEnterada", EscalationControlInfo.FechaEnterada.ToString(), ModEnums.FieldType.Date));
                    }
                    if (EscalationControlInfo.FechaResuelta != DateTime.MinValue)
                    {
                        LFVs.Add(new CLS_FieldValues("FechaResuelta", EscalationControlInfo.FechaResuelta.ToString(), ModEnums.FieldType.Date));
                    }
                    return Functions.UpdateinBook(BookName, LFVs, null, EscalationControlInfo.Id, ConnectionString);
                }
                else
                {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            }
            catch (Exception ee)
            {
                throw new Exception(String.Format("Update:{0}",ee.Message));
            }


        }//Update
        public int Delete(int Id)
        {
            try
            {
                string ssql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ",
                    HeaderTableName,
                    Id);

                // The count goes through a 16-bit conversion before it is widened to the int
                // return type.
                return Convert.ToInt16(SqlHelper.ExecuteScalar(ssql, ConnectionString));

            }
            catch (Exception er)
            {
                throw new Exception(string.Format("Delete: {0}", er.Message));
            }
        }//Delete
        /// <summary>
        /// Returns the single live record with this NUM_DOC, or null when none exists or it has
        /// been hidden by Delete. Throws when the header table name was never resolved.
        /// </summary>
        public CLS_EscalationControlInfo GetEntityObject(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string ssql = string.Format("Select top 1 * FROM {0} WHERE NUM_DOC>0 AND NUM_DOC ={1};", HeaderTableName, Id);

                    DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }

                    return null;
                }//validate
                else
                {
                    throw new Exception(String.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception er)
            {
                throw new Exception(String.Format("GetEntityObject:{0}", er.Message));
            }

        }//ENTIDAD
        public DataTable GetDataTable(bool loadByDate, DateTime Fecha)
        {
            try
            {
                string ssql = "";
                DataTable dtDynamicData = new DataTable();
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    if (loadByDate)
                    {
                        // The date mode keeps records whose FechaAlta falls on the same calendar
                        // day as Fecha. Both sides are cast to Date, so the time of day is
                        // ignored, and Fecha is sent as yyyy-MM-dd. The Folio column is NUM_DOC as
                        // text, placed before all header columns.
                        ssql = string.Format("Select CONVERT(nvarchar,[NUM_DOC]) AS Folio, {0}.* FROM {0} WHERE NUM_DOC>0 AND (cast({0}.FechaAlta as Date) = cast('{1}' as Date));", HeaderTableName,Fecha.ToString("yyyy-MM-dd"));
                        dtDynamicData = SqlHelper.ExecuteDatatable(ssql.ToString(),CONFIG.SystemConnectionString);
                    }
                    else
                    {
                        // Without a date, the result is every live record that is not Finalizada,
                        // whatever its date.
                        ssql = string.Format("Select CONVERT(nvarchar,[NUM_DOC]) AS Folio, {0}.* FROM {0} WHERE NUM_DOC>0 AND Finalizada=0", HeaderTableName);
                        dtDynamicData = SqlHelper.ExecuteDatatable(ssql.ToString(), CONFIG.SystemConnectionString);
                    }
                    return dtDynamicData;
                }
                else
                {
                    throw new Exception(String.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception er)
            {
                throw new Exception(String.Format("GetDataTable: {0}", er.Message));
            }

        }//GetDataTable
        /// <summary>
        /// Returns the live, not Finalizada records of one escalation, each mapped through
        /// GetEntityObject(DataRow).
        /// </summary>
        public List<CLS_EscalationControlInfo> GetEntityObjectsByIdConfiguration(int IdEscalacion)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string ssql = string.Format("Select * FROM {0} WHERE NUM_DOC>0 AND {1} = 0 AND {2} = {3};",
                        HeaderTableName,
                        "Finalizada",
                        "IdEscalation", IdEscalacion);

                    DataTable dt = SqlHelper.ExecuteDatatable(ssql, ConnectionString);
                    List<CLS_EscalationControlInfo> list = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        list = new List<CLS_EscalationControlInfo>();
                        foreach (DataRow row in dt.Rows)
                        {
                            list.Add(GetEntityObject(row));
                        }
                    }
                        // This is null, not an empty list, when no record matches, so callers must
                        // check for null before iterating.
                        return list;
                }//validate
                else
                {
                    throw new Exception(string.Format("No encotré la tabla de encabezado del book [{0}] ", BookName));
                }
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("GetEntityObjectsByIdConfiguration: {0}", er.Message));
            }

        }//GetEntityObjectsByIdConfiguration

        /// <summary>
        /// Filter is appended as raw SQL after "AND", so it must be a complete condition, such as
        /// "Resuelta = 0". An empty Filter leaves a dangling AND and the query fails.
        /// </summary>
        public bool Any(string Filter)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string ssql = string.Format("SELECT TOP 1 1 FROM {0} WHERE NUM_DOC>0 AND {1}", HeaderTableName, Filter);

                    object obj = SqlHelper.ExecuteScalar(ssql, ConnectionString);

                    // "TOP 1 1" yields the value 1 when a row matches. With no match ExecuteScalar
                    // gives null, so the result is false.
                    return (obj != null);
                }//validate
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("Any: {0}", er.Message));
            }


        }//Any
        /// <summary>
        /// Each column is copied only when it is not DBNull, so a NULL column leaves the property
        /// at its default, such as false, 0 or DateTime.MinValue. Every listed column must be
        /// present in the row, or the DataRow indexer throws.
        /// </summary>
        private CLS_EscalationControlInfo GetEntityObject(DataRow row)
        {
            try
            {
                if (row != null)
                {
                    //CLASE DE ENTIDAD  
                    CLS_EscalationControlInfo Obj = new CLS_EscalationControlInfo();

                    if (row["NUM_DOC"] != DBNull.Value)
                    {
                        Obj.Id = Convert.ToInt32(row["NUM_DOC"]);
                    }
                    if (row["IdEscalation"] != DBNull.Value)
                    {
                        // This column is read through its string form and then parsed, unlike
                        // IdBitacora below, which is converted directly.
                        Obj.IdEscalation = Convert.ToInt32(row["IdEscalation"].ToString());
                    }
                    if (row["Enterada"] != DBNull.Value)
                    {
                        Obj.Enterada = Convert.ToBoolean(row["Enterada"]);
                    }
                    if (row["UsuarioEnterado"] != DBNull.Value)
                    {
                        Obj.UsuarioEnterado = row["UsuarioEnterado"].ToString();
                    }
                    if (row["UsuarioResolvio"] != DBNull.Value)
                    {
                        Obj.UsuarioResolvio = row["UsuarioResolvio"].ToString();
                    }
                    if (row["Resuelta"] != DBNull.Value)
                    {
                        Obj.Resuelta = Convert.ToBoolean(row["Resuelta"]);
                    }
                    if (row["FechaAlta"] != DBNull.Value)
                    {
                        Obj.FechaAlta = Convert.ToDateTime(row["FechaAlta"]);
                    }
                    if (row["FechaEnterada"] != DBNull.Value)
                    {
                        Obj.FechaEnterada = Convert.ToDateTime(row["FechaEnterada"]);
                    }
                    if (row["FechaResuelta"] != DBNull.Value)
                    {
                        Obj.FechaResuelta =Convert.ToDateTime(row["FechaResuelta"]);
                    }
                    if (row["Finalizada"] != DBNull.Value)
                    {
                        Obj.Finalizada =Convert.ToBoolean(row["Finalizada"]);
                    }
                    if (row["IdBitacora"] != DBNull.Value)
                    {
                        Obj.IdBitacora =Convert.ToInt32(row["IdBitacora"]);
                    }
                    if (row["IdsBitacora"] != DBNull.Value)
                    {
                        Obj.IdsBitacora = row["IdsBitacora"].ToString();
                    }
                    if (row["Titulo"] != DBNull.Value)
                    {
                        Obj.Titulo = row["Titulo"].ToString();
                    }
                    return Obj;
                }
                else
                {
                    // The outer catch rewraps this as a plain Exception, so callers see only the
                    // "GetEntityObject: " message.
                    throw new ArgumentNullException("El Valor del registro especificado está vacio.");
                }
             

            }
            catch (Exception er)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", er.Message));
            }

        }//GetEntityObject

        public List<string> FilterNotNotifiedIds(int IdEscalation, string idsBitacora)
        {
            try
            {
                List<string> notNotiffiedList = new List<string>();
                // Without a header table name, the method returns an empty list instead of
                // throwing.
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append("BEGIN TRY; ");
                    query.Append("BEGIN TRANSACTION; ");
                    query.Append("DECLARE @Ids nvarchar(max)=''; ");
                    query.Append("CREATE TABLE #AllIds (ID NVARCHAR(100)); ");
                    query.Append("CREATE TABLE #NewIds (ID NVARCHAR(100)); ");
                    // The assignment runs once per matching row, so @Ids collects every stored
                    // list. A NULL IdsBitacora adds only a comma, which the next step drops as an
                    // empty value.
                    query.AppendFormat("SELECT @Ids=ISNULL(IdsBitacora,'')+','+@Ids from {0} where NUM_DOC>0 AND {1}={2}; ", HeaderTableName, "IdEscalation", IdEscalation);
                    query.Append("insert into #AllIds select distinct ID=value from STRING_SPLIT(@Ids,',') where value<>''; ");
                    // Single quotes are doubled so that the input stays one T-SQL string literal.
                    // The input is neither deduplicated nor trimmed, so "4,4" returns 4 twice,
                    // "4,,5" also returns an empty string, and " 4" does not match a stored "4".
                    query.AppendFormat("insert into #NewIds select value from STRING_SPLIT('{0}',','); ", (idsBitacora ?? "").Replace("'", "''"));
                    // The left join with a null check keeps only the new ids that have no
                    // counterpart in #AllIds. This is the only result set the batch produces.
                    query.Append("select #NewIds.ID from #NewIds left join #AllIds on #NewIds.ID=#AllIds.ID where #AllIds.ID is null; ");
                    query.Append("IF OBJECT_ID('tempdb..#AllIds') IS NOT NULL DROP TABLE #AllIds; ");
                    query.Append("IF OBJECT_ID('tempdb..#NewIds') IS NOT NULL DROP TABLE #NewIds; ");
                    query.Append("COMMIT;");
                    query.Append("END TRY ");
                    // The CATCH block rolls back without re-raising the error, so a failure inside
                    // the batch does not reach the catch below as a SQL exception.
                    query.Append("BEGIN CATCH; ");
                    query.Append("ROLLBACK; ");
                    query.Append("END CATCH; ");

                    DataTable dataResult = SqlHelper.ExecuteDatatable(query.ToString(), ConnectionString);

                    if (dataResult != null && dataResult.Rows.Count > 0)
                    {
                        foreach (DataRow row in dataResult.Rows)
                        {
                            notNotiffiedList.Add(row["ID"].ToString());
                        }
                    }
                }
                return notNotiffiedList;
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("FilterNotNotifiedIds: {0}", er.Message));
            }

        }//FilterNotNotifiedIds
        /// <summary>
        /// Marks one escalation-control record as Enterada, with FechaEnterada set to the server's
        /// getdate() and UsuarioEnterado set to the notification's AssociadedUser. This happens
        /// only when notification idNotification points to it through IdEscalacionControl and the
        /// record is not already Enterada. It returns that user, or null when nothing was updated.
        /// The header table of TMNotificaciones is looked up again on every call.
        /// </summary>
        public string NotificationAware(int idEscalation, int idNotification)
        {
            try
            {
               string HeaderNotificationTableName = MaestraDal.GetHeaderTableName("TMNotificaciones");
                if (!string.IsNullOrWhiteSpace(HeaderTableName) && !string.IsNullOrWhiteSpace(HeaderNotificationTableName))
                {
                    StringBuilder ssql = new StringBuilder();
                    ssql.AppendLine("DECLARE @USUARIO NVARCHAR(300);");
                    ssql.AppendLine("UPDATE e");
                    // @USUARIO is assigned in the same UPDATE, so it holds a value only when a row
                    // was actually changed.
                    ssql.AppendFormat("SET {0} = 1, {1}= getdate(), {2}= n.{3}, @USUARIO = n.{3} \n",
                         "Enterada",
                         "FechaEnterada",
                         "UsuarioEnterado",
                         "AssociadedUser"
                     );
                    ssql.AppendFormat("FROM {0} AS e \n", HeaderTableName);
                    ssql.AppendFormat("INNER JOIN {0} AS n \n", HeaderNotificationTableName);
                    ssql.AppendFormat("ON n.NUM_DOC = {0} AND e.NUM_DOC = n.{1} \n", 
                        idNotification, 
                        "IdEscalacionControl");
                    ssql.AppendFormat("WHERE e.NUM_DOC = {0} AND e.Enterada = 0 \n", idEscalation);
                    ssql.AppendLine("SELECT @USUARIO");
                    object identificadorUsuario = SqlHelper.ExecuteScalar(ssql.ToString(), ConnectionString);
                    // @USUARIO starts as NULL, so a call with no matching row, or a record already
                    // Enterada, comes back as DBNull and is returned as null.
                    return (identificadorUsuario != null && identificadorUsuario != DBNull.Value) ? identificadorUsuario.ToString() : null;

                }
                else
                {
                    throw new Exception("No se encontro el book de notificaciones o escalación");
                }
            }
            catch (Exception er)
            {
                // Errors from this method are labelled UserNotified, not with the method's own
                // name.
                throw new Exception(String.Format("UserNotified: {0}", er.Message));
            }

        }//NotificationAware

}
}
