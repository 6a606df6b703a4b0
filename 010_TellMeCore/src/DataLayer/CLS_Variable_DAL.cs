/*
 * Stores and loads variable definitions kept as a header/detail book, and supports the SQL
 * scripts, triggers and mailboxes those variables draw on. The constructor resolves the book's
 * header and detail table names once. The CRUD and query methods build SQL against those names and
 * map each row into CLS_VariableInfo, running one extra detail query per variable. SaveProcedure
 * wraps user script between two marker comments and GetProcedure cuts it back out, so the two
 * methods must agree on the markers. SaveTrigger fills a resource template with the variable's
 * fields and events. The email path reads up to two IMAP folders into a DataTable, marking each
 * message seen and moving it to a "Procesados" folder.
 */
using MailKit;
using MailKit.Net.Imap;
using MailKit.Search;
using MimeKit;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using TellMeCore.EntityObjects;
using TellMeCore.Properties;
using static TellMeCore.EntityObjects.CLS_VariableInfo;
using LORVAVEX.EVRERA;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using TellMeCore.BusinessLayer;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// Holds no state beyond the connection string and the two resolved table names, so every
    /// method builds and runs its own SQL. Every catch block throws a new Exception that keeps only
    /// the message, prefixed with a method label.
    /// </summary>
    public class CLS_Variable_DAL
    {
        /// <summary>
        /// Passed to CLS_MAESTRA to resolve the table names, to Functions.InsertinBook and
        /// UpdateinBook as the target book, and quoted in the "table not found" error messages.
        /// </summary>
        public const string BookName = "TMVariables";

        /// <summary>
        /// Column names of the DataTable that GetDefaultEmailTableStructure creates and
        /// ExtractEmails fills. GetEmailFields reflects over every constant here, Folio included,
        /// while the DataTable itself gets only the first six columns.
        /// </summary>
        public struct EmailColumns
        {
            /// <summary>
            /// The only email column typed DateTime in the table, and the only one GetEmailFields
            /// reports as "FECHA".
            /// </summary>
            public const string Fecha = "Fecha";
            public const string Asunto = "Asunto";
            public const string Body = "Body";
            public const string EmailEmisor = "EmailEmisor";
            public const string EmailReceptor = "EmailReceptor";
            public const string CC = "CC";
            public const string Folio = "Folio";
        }

        /// <summary>
        /// Used by the CRUD and query methods. The stored-procedure, trigger and test helpers pass
        /// CONFIG.SystemConnectionString directly, and GetMenu uses a separate configured
        /// connection.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Stays null when the constructor finds no system connection string.
        /// </summary>
        public CLS_MAESTRA MaestraDAL;
        /// <summary>
        /// Stays null without a system connection string. GetEntityObject, GetEntityObjects and
        /// GetAllowedEntityObjects then throw their "No encontré la tabla de encabezado" error
        /// instead of querying.
        /// </summary>
        private string HeaderTableName;
        /// <summary>
        /// Read only by GetEntityObjectDetail, which throws when this is empty. That makes every
        /// row mapping through GetEntityObject(DataRow) depend on it as well.
        /// </summary>
        private string DetailTableName;
        /// <summary>
        /// Both table names are resolved only here, so they stay fixed for the lifetime of the
        /// instance.
        /// </summary>
        public CLS_Variable_DAL()
        {
            // Without a configured system connection string, ConnectionString, MaestraDAL and both
            // table names all remain null.
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString))
            {
                this.ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA();
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }
        #region CRUD
        /// <summary>
        /// Flattens the entity into one header field list and one field list per detail item, then
        /// hands them to Functions.InsertinBook and returns its int result unchanged. A null
        /// argument throws "No se recibio parametro para agregar.", wrapped as "Insert: ...". The
        /// field list must match Update's, since both write the same columns that GetEntityObject
        /// reads back.
        /// </summary>
        public int Insert(CLS_VariableInfo VariableInfo)
        {
            try
            {
                if (VariableInfo != null)
                {
                    List<CLS_FieldValues> oCampos = new List<CLS_FieldValues>();
                    oCampos.Add(new CLS_FieldValues("Name", VariableInfo.Name));
                    // ToString is called on Description, so a null Description makes Insert fail
                    // with a wrapped null-reference message rather than storing an empty value.
                    oCampos.Add(new CLS_FieldValues("Description", VariableInfo.Description.ToString()));
                    oCampos.Add(new CLS_FieldValues("Clave", VariableInfo.Clave));
                    oCampos.Add(new CLS_FieldValues("StoreProcedure", VariableInfo.StoreProcedure));                    
                    // Enums are written as their underlying integer text; for example, a
                    // Frecuencia member with value 2 is stored as "2". GetEntityObject reads it
                    // back with Enum.Parse, which accepts numeric strings.
                    oCampos.Add(new CLS_FieldValues("Frecuency", ((int)VariableInfo.Frecuency).ToString()));
                    // Day is tagged as a Number field, like the flags, port, status and project id
                    // below. Frecuency, Hour and TipoConfiguracion are passed without that tag.
                    oCampos.Add(new CLS_FieldValues("Day", ((int)VariableInfo.Day).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("Hour", VariableInfo.Hour.ToString()));
                    oCampos.Add(new CLS_FieldValues("RelatedBook", VariableInfo.RelatedBook));
                    // Booleans are encoded as "1" or "0"; GetEntityObject turns the stored value
                    // back into a bool with Convert.ToBoolean.
                    oCampos.Add(new CLS_FieldValues("EventoInsert", (VariableInfo.EventoInsert ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("EventoUpdate", (VariableInfo.EventoUpdate ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("EventoDelete", (VariableInfo.EventoDelete ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("TipoConfiguracion", ((int)VariableInfo.TipoConfiguracion).ToString()));
                    oCampos.Add(new CLS_FieldValues("CampoIdentificador", VariableInfo.CampoIdentificador));
                    oCampos.Add(new CLS_FieldValues("HostCorreo", VariableInfo.HostCorreo));
                    oCampos.Add(new CLS_FieldValues("PuertoCorreo", VariableInfo.PuertoCorreo.ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("UsuarioCorreo", VariableInfo.UsuarioCorreo));
                    oCampos.Add(new CLS_FieldValues("PassCorreo", VariableInfo.PassCorreo));
                    oCampos.Add(new CLS_FieldValues("CarpetaCorreo", VariableInfo.CarpetaCorreo));
                    oCampos.Add(new CLS_FieldValues("CarpetaCorreo2", VariableInfo.CarpetaCorreo2));
                    // The entity property is StatusCorreo but the column is EstatusCorreo;
                    // GetEntityObject maps the same pair in reverse.
                    oCampos.Add(new CLS_FieldValues("EstatusCorreo", ((int)VariableInfo.StatusCorreo).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("IdProject", VariableInfo.IdProject.ToString(), EnumDataType: ModEnums.FieldType.Number));
                    List<List<CLS_FieldValues>> oDetalle = null;
                    // Detail rows are built only for a non-empty Campos list. For example, three
                    // Campos produce three inner lists of four fields each, while null or zero
                    // Campos pass a null detail argument.
                    if (VariableInfo.Campos != null && VariableInfo.Campos.Count > 0)
                    {
                        oDetalle = new List<List<CLS_FieldValues>>(); 
                        foreach (var item in VariableInfo.Campos)
                        {
                            List<CLS_FieldValues> detalle = new List<CLS_FieldValues>();
                            // Posicion is stored as a number; GetEntityObjectDetail reads it back
                            // through Convert.ToInt32 on its text.
                            detalle.Add(new CLS_FieldValues("Posicion", item.Posicion.ToString(), EnumDataType: ModEnums.FieldType.Number));
                            detalle.Add(new CLS_FieldValues("Nombre", item.Nombre));
                            detalle.Add(new CLS_FieldValues("InfoAdicional", (item.InfoAdicional ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                            detalle.Add(new CLS_FieldValues("Tipo", item.Tipo));
                            oDetalle.Add(detalle);
                        }
                    }
                    else { oDetalle = null; }
                    // The book layer receives the book name plus the header and detail lists and
                    // decides the target tables itself; this class does not use HeaderTableName
                    // for inserts.
                    return Functions.InsertinBook(BookName, oCampos,oDetalle, this.ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Mirrors Insert field for field and adds VariableInfo.Id to pick the record to update.
        /// Any column added to one method must be added to the other and to GetEntityObject. A null
        /// argument throws the same message Insert uses, wrapped as "Update: ...".
        /// </summary>
        public int Update(CLS_VariableInfo VariableInfo)
        {
            try
            {
                if (VariableInfo != null)
                {
                    List<CLS_FieldValues> oCampos = new List<CLS_FieldValues>();
                    oCampos.Add(new CLS_FieldValues("Name", VariableInfo.Name));
                    oCampos.Add(new CLS_FieldValues("Description", VariableInfo.Description.ToString()));
                    oCampos.Add(new CLS_FieldValues("Clave", VariableInfo.Clave));
                    oCampos.Add(new CLS_FieldValues("StoreProcedure", VariableInfo.StoreProcedure));
                    oCampos.Add(new CLS_FieldValues("Frecuency", ((int)VariableInfo.Frecuency).ToString()));
                    oCampos.Add(new CLS_FieldValues("Day", ((int)VariableInfo.Day).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("Hour", VariableInfo.Hour.ToString()));
                    oCampos.Add(new CLS_FieldValues("RelatedBook", VariableInfo.RelatedBook));
                    oCampos.Add(new CLS_FieldValues("EventoInsert", (VariableInfo.EventoInsert ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("EventoUpdate", (VariableInfo.EventoUpdate ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("EventoDelete", (VariableInfo.EventoDelete ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("TipoConfiguracion", ((int)VariableInfo.TipoConfiguracion).ToString()));
                    oCampos.Add(new CLS_FieldValues("CampoIdentificador", VariableInfo.CampoIdentificador));
                    oCampos.Add(new CLS_FieldValues("HostCorreo", VariableInfo.HostCorreo));
                    oCampos.Add(new CLS_FieldValues("PuertoCorreo", VariableInfo.PuertoCorreo.ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("UsuarioCorreo", VariableInfo.UsuarioCorreo));
                    oCampos.Add(new CLS_FieldValues("PassCorreo", VariableInfo.PassCorreo));
                    oCampos.Add(new CLS_FieldValues("CarpetaCorreo", VariableInfo.CarpetaCorreo));
                    oCampos.Add(new CLS_FieldValues("CarpetaCorreo2", VariableInfo.CarpetaCorreo2));
                    oCampos.Add(new CLS_FieldValues("EstatusCorreo", ((int)VariableInfo.StatusCorreo).ToString(), EnumDataType: ModEnums.FieldType.Number));
                    oCampos.Add(new CLS_FieldValues("IdProject", VariableInfo.IdProject.ToString(), EnumDataType: ModEnums.FieldType.Number));
                    List<List<CLS_FieldValues>> oDetalle = null;
                    // As in Insert, an empty or null Campos list sends null detail to
                    // UpdateinBook.
                    if (VariableInfo.Campos != null && VariableInfo.Campos.Count > 0)
                    {
                        oDetalle = new List<List<CLS_FieldValues>>();
                        foreach (var item in VariableInfo.Campos)
                        {
                            List<CLS_FieldValues> detalle = new List<CLS_FieldValues>();
                            detalle.Add(new CLS_FieldValues("Posicion", item.Posicion.ToString(), EnumDataType: ModEnums.FieldType.Number));
                            detalle.Add(new CLS_FieldValues("Nombre", item.Nombre));
                            detalle.Add(new CLS_FieldValues("InfoAdicional", (item.InfoAdicional ? 1 : 0).ToString(), EnumDataType: ModEnums.FieldType.Number));
                            detalle.Add(new CLS_FieldValues("Tipo", item.Tipo));
                            oDetalle.Add(detalle);
                        }
                    }
                    else { oDetalle = null; }
                    // The Id chosen here is the NUM_DOC that GetEntityObject fills from the header
                    // row.
                    return Functions.UpdateinBook(BookName, oCampos, oDetalle, VariableInfo.Id, this.ConnectionString);
                }
                else
                    throw new Exception("No se recibio parametro para agregar.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Update: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Soft delete: flips the record's NUM_DOC to its negative, so id 15 becomes -15. Every
        /// list query filters on NUM_DOC &gt; 0, so the variable disappears from them. Repeating
        /// the call with 15 matches no row and returns 0, while calling with -15 turns the row back
        /// into 15. Only the header table is changed; the detail rows keep their positive NUM_DOC.
        /// </summary>
        public int DeleteLogic(int Id)
        {
            try
            {
                // The trailing SELECT @@RowCount makes the batch return the number of rows the
                // UPDATE changed as its scalar result.
                string SQL = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount "
                         , HeaderTableName, Id);
                // Convert.ToInt16 narrows the row count into the int return value.
                return Convert.ToInt16(SqlHelper.ExecuteScalar(SQL, this.ConnectionString));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Returns null when no header row has this NUM_DOC. There is no NUM_DOC &gt; 0 filter, so
        /// a negative id finds a soft-deleted record. The row is mapped through the DataRow
        /// overload, which also runs the detail query.
        /// </summary>
        public CLS_VariableInfo GetEntityObject(long Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string SQL = string.Format("SELECT * FROM {0} WHERE NUM_DOC={1}", HeaderTableName, Id);
                    DataTable dt = SqlHelper.ExecuteDatatable(SQL, this.ConnectionString);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        return GetEntityObject(dt.Rows[0]);
                    }
                    else
                        return null;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Loads the detail rows of one document. It returns null, not an empty list, when there
        /// are none, and GetEntityObject stores that null in Campos unchanged.
        /// </summary>
        public List<CLS_VariableDETInfo> GetEntityObjectDetail(int Id)
        {
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    // Only detail rows with idDet above zero are returned.
                    string SQL = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};"
                     , DetailTableName, Id);
                    DataTable dataTable = SqlHelper.ExecuteDatatable(SQL, this.ConnectionString);
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        List<CLS_VariableDETInfo> oDetail = new List<CLS_VariableDETInfo>();
                        foreach (DataRow dataRow in dataTable.Rows)
                        {
                            oDetail.Add(GetEntityObjectDetail(dataRow));
                        }
                        return oDetail;
                    }
                    else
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
        /// Maps one detail row. Columns that are DBNull keep the entity's defaults, but every one
        /// of the four columns must exist in the row, or the DataRow indexer throws.
        /// </summary>
        public CLS_VariableDETInfo GetEntityObjectDetail(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_VariableDETInfo variableDETInfo = new CLS_VariableDETInfo();
                    if (Row["Posicion"] != DBNull.Value)
                    {
                        variableDETInfo.Posicion = Convert.ToInt32(Row["Posicion"].ToString());
                    }
                    if (Row["Nombre"] != DBNull.Value)
                    {
                        variableDETInfo.Nombre = Row["Nombre"].ToString();
                    }
                    if (Row["InfoAdicional"] != DBNull.Value)
                    {
                        // Convert.ToBoolean on the raw value handles bit or numeric columns, where
                        // 0 gives false and any other number gives true. A text value such as "1"
                        // would throw FormatException instead.
                        variableDETInfo.InfoAdicional = Convert.ToBoolean(Row["InfoAdicional"]);
                    }
                    if (Row["Tipo"] != DBNull.Value)
                    {
                        variableDETInfo.Tipo = Row["Tipo"].ToString();
                    }
                    return variableDETInfo;
                }
                else
                    throw new Exception("No se recibio renglon para iniciar objecto");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Returns every active variable (NUM_DOC &gt; 0) with its detail fields, which costs one
        /// detail query per variable. When no rows match it returns null rather than an empty list.
        /// </summary>
        public List<CLS_VariableInfo> GetEntityObjects()
        {
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string SQL = string.Format("SELECT * FROM {0} WHERE NUM_DOC > 0", HeaderTableName);
                    DataTable dt = SqlHelper.ExecuteDatatable(SQL, this.ConnectionString);
                    List<CLS_VariableInfo> oVars = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        oVars = new List<CLS_VariableInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            oVars.Add(GetEntityObject(dr));
                        }
                    }
                    return oVars;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Maps a header row into CLS_VariableInfo and then loads its detail fields. A DBNull
        /// column leaves the entity default in place. Every named column must be present in the
        /// row, so a SELECT that omits one makes this throw.
        /// </summary>
        public CLS_VariableInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    CLS_VariableInfo oVar = new CLS_VariableInfo();
                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        // NUM_DOC must be integer text. int.Parse throws on anything else, and the
                        // failure surfaces wrapped as "GetEntityObjects: ...".
                        oVar.Id = int.Parse(Row["NUM_DOC"].ToString());
                    }
                    if (Row["Name"] != DBNull.Value)
                    {
                        oVar.Name = Row["Name"].ToString();
                    }
                    if (Row["Description"] != DBNull.Value)
                    {
                        oVar.Description = Row["Description"].ToString();
                    }
                    if (Row["Clave"] != DBNull.Value)
                    {
                        oVar.Clave = Row["Clave"].ToString();
                    }
                    if (Row["StoreProcedure"] != DBNull.Value)
                    {
                        oVar.StoreProcedure = Row["StoreProcedure"].ToString();
                    }
                    if (Row["Frecuency"] != DBNull.Value)
                    {
                        // Enum.Parse accepts either member names or numeric text. A number with no
                        // defined member, such as "99", still parses into an undefined enum value
                        // rather than failing.
                        oVar.Frecuency = (CLS_VariableInfo.Frecuencia)Enum.Parse(typeof(CLS_VariableInfo.Frecuencia), Row["Frecuency"].ToString());
                    }
                    if (Row["Day"] != DBNull.Value)
                    {
                        oVar.Day = (CLS_VariableInfo.Dias)Enum.Parse(typeof(CLS_VariableInfo.Dias), Row["Day"].ToString());
                    }
                    if (Row["Hour"] != DBNull.Value && Row["Hour"] != null)
                    {
                        oVar.Hour = Convert.ToDouble(Row["Hour"].ToString());
                    }
                    if (Row["RelatedBook"] != DBNull.Value)
                    {
                        oVar.RelatedBook = Row["RelatedBook"].ToString();
                    }
                    // Each event flag is skipped when its column is DBNull or its text is empty,
                    // so it stays false. Otherwise the raw value goes to Convert.ToBoolean.
                    if (Row["EventoInsert"] != DBNull.Value && !string.IsNullOrEmpty(Row["EventoInsert"].ToString()))
                    {
                        oVar.EventoInsert = Convert.ToBoolean(Row["EventoInsert"]);
                    }
                    if (Row["EventoUpdate"] != DBNull.Value && !string.IsNullOrEmpty(Row["EventoUpdate"].ToString()))
                    {
                        oVar.EventoUpdate = Convert.ToBoolean(Row["EventoUpdate"]);
                    }
                    if (Row["EventoDelete"] != DBNull.Value && !string.IsNullOrEmpty(Row["EventoDelete"].ToString()))
                    {
                        oVar.EventoDelete = Convert.ToBoolean(Row["EventoDelete"]);
                    }
                    if (Row["TipoConfiguracion"] != DBNull.Value)
                    {
                        // TypeConfiguration comes from the static import of CLS_VariableInfo and
                        // is parsed the same way as the other enums.
                        oVar.TipoConfiguracion = (TypeConfiguration)Enum.Parse(typeof(TypeConfiguration), Row["TipoConfiguracion"].ToString());
                    }
                    if (Row["CampoIdentificador"] != DBNull.Value)
                    {
                        oVar.CampoIdentificador = Row["CampoIdentificador"].ToString();
                    }
                    if (Row["HostCorreo"] != DBNull.Value)
                    {
                        oVar.HostCorreo = Row["HostCorreo"].ToString();
                    }
                    if (Row["PuertoCorreo"] != DBNull.Value)
                    {
                        // A non-numeric port text makes int.Parse throw, which aborts the whole
                        // mapping of this row.
                        oVar.PuertoCorreo = int.Parse(Row["PuertoCorreo"].ToString());
                    }
                    if (Row["UsuarioCorreo"] != DBNull.Value)
                    {
                        oVar.UsuarioCorreo = Row["UsuarioCorreo"].ToString();
                    }
                    if (Row["PassCorreo"] != DBNull.Value)
                    {
                        oVar.PassCorreo = Row["PassCorreo"].ToString();
                    }
                    if (Row["CarpetaCorreo"] != DBNull.Value)
                    {
                        oVar.CarpetaCorreo = Row["CarpetaCorreo"].ToString();
                    }
                    if (Row["CarpetaCorreo2"] != DBNull.Value)
                    {
                        oVar.CarpetaCorreo2 = Row["CarpetaCorreo2"].ToString();
                    }
                    if (Row["EstatusCorreo"] != DBNull.Value)
                    {
                        // Reads the EstatusCorreo column into the StatusCorreo property, reversing
                        // the name pairing used by Insert and Update.
                        oVar.StatusCorreo = (CLS_VariableInfo.EstatusCorreo)Enum.Parse(typeof(CLS_VariableInfo.EstatusCorreo), Row["EstatusCorreo"].ToString());
                    }
                    if (Row["IdProject"] != DBNull.Value)
                    {
                        oVar.IdProject = int.Parse(Row["IdProject"].ToString());
                    }
                    // The detail lookup uses the Id set above, so it runs only when NUM_DOC was
                    // present. It leaves Campos null when the document has no detail rows.
                    if (Row["NUM_DOC"] != DBNull.Value)
                    {
                        oVar.Campos = GetEntityObjectDetail(oVar.Id);
                    }
                    return oVar;
                }
                else
                    throw new Exception("No se recibio renglon para iniciar objecto");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }
        /// <summary>
        /// With todasVariables set, it returns every active variable, as GetEntityObjects does.
        /// Otherwise it keeps the variables that have an active permission row which is public,
        /// names idUser, names one of the groups in idsGroup, or names the role idPuesto. DISTINCT
        /// collapses a variable matched by several permission rows into one row. It returns null
        /// when nothing matches, and each returned variable costs one detail query.
        /// </summary>
        public List<CLS_VariableInfo> GetAllowedEntityObjects(bool todasVariables, int idUser, string idsGroup, int idPuesto)
        {
            try
            {
                CLS_VariablePermisos_DAL objVariablePermisosDAL = new CLS_VariablePermisos_DAL();
                // Only the permissions DAL's header table name is used; it is joined as P in the
                // query below.
                string tableHeaderVariablePermissions = objVariablePermisosDAL.HeaderTableName;

                // Both table names must be resolved, even when todasVariables would not need the
                // permissions table.
                if (!string.IsNullOrEmpty(HeaderTableName) && !string.IsNullOrEmpty(tableHeaderVariablePermissions))
                {
                    string SQL = string.Empty;
                    if (todasVariables)
                    {
                        SQL = string.Format("Select * FROM {0} WHERE NUM_DOC>0",
                                                                HeaderTableName);
                    }
                    else
                    {
                        // idsGroup is a comma-separated list. Tokens are trimmed and those that
                        // are not integers are dropped, so " 3, x,7 ," becomes "3,7". A null
                        // idsGroup is treated as empty.
                        string safeIdsGroup = string.Join(",", (idsGroup ?? string.Empty).Split(',')
                            .Select(g => g.Trim()).Where(g => int.TryParse(g, out int n)));
                        // When no group ids survive, "NULL" is used. IN (NULL) is never true in
                        // SQL, so only the public, user and role conditions can match.
                        if (string.IsNullOrEmpty(safeIdsGroup)) safeIdsGroup = "NULL";
                        // Column names come from VariablePermissionsColumns. idUser and idPuesto
                        // are ints formatted straight into the text.
                        SQL = string.Format(@"select distinct V.* from {0} V inner join {1} P on P.{2} = V.NUM_DOC
                                          where V.NUM_DOC > 0 and P.NUM_DOC > 0 and (P.{3} = 1 or P.{4} = {5}  or P.{6} in ({7}) or P.{8} = {9})",
                                                        HeaderTableName, tableHeaderVariablePermissions,
                                                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdVariable,
                                                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IsPublic,
                                                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdUser, idUser,
                                                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdGroup, safeIdsGroup,
                                                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdRol, idPuesto);
                    }

                    DataTable dt = SqlHelper.ExecuteDatatable(SQL, this.ConnectionString);
                    List<CLS_VariableInfo> oVars = null;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        oVars = new List<CLS_VariableInfo>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            oVars.Add(GetEntityObject(dr));
                        }
                    }
                    return oVars;
                }
                else
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}] o [{1}].", BookName, tableHeaderVariablePermissions));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetAllowedEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene una lista de variables formato ayuda simplificada.
        /// </summary>
        /// <returns>System.Data.DataTable.</returns>
        public DataTable GetSimpleHelpTable()
        {
            // Applies the same permission filter as GetAllowedEntityObjects for the current global
            // user, gUsuario. It returns the raw header rows as a DataTable, without detail fields
            // or entity mapping.
            try
            {
                CLS_VariablePermisos_DAL objVariablePermisosDAL = new CLS_VariablePermisos_DAL();
                string tableHeaderVariablePermissions = objVariablePermisosDAL.HeaderTableName;

                int idUser = gUsuario.ID;
                int idPuesto = gUsuario.Puesto;
                List<int> idsGroups = gUsuario.GroupsIds;
                // A group list with more than one id is joined, for example [4,9] gives "4,9". A
                // null list, an empty list or a list with exactly one id falls back to
                // gUsuario.GroupId.
                string idsGroup = (idsGroups != null && idsGroups.Count > 1) ? string.Join(",", idsGroups) : gUsuario.GroupId.ToString();

                // Unlike GetAllowedEntityObjects, the group string here is not filtered to
                // integers; it is the join of GroupsIds or GroupId as produced above.
                string SQL = string.Format("select distinct V.* from {0} V inner join {1} P on P.{2} = V.NUM_DOC where V.NUM_DOC > 0 and P.NUM_DOC > 0 and (P.{3} = 1 or P.{4} = {5}  or P.{6} in ({7}) or P.{8} = {9})",
                        HeaderTableName, tableHeaderVariablePermissions,
                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdVariable,
                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IsPublic,
                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdUser, idUser,
                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdGroup, idsGroup,
                        CLS_VariablePermisos_DAL.VariablePermissionsColumns.IdRol, idPuesto);

                return SqlHelper.ExecuteDatatable(SQL, this.ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetSimpleHelpTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene un listado de Books del Sistema en formato de ayuda
        /// </summary>
        /// <returns>Datatable.</returns>
        public DataTable GetBooksHelpTable()
        {
            // Lists the registered books together with the user tables of the database that are
            // not registered as books. Both halves come back in one DataTable with the columns
            // DES_BLOQ, NOM_LARGO, TAB_ENC and ModuleName.
            try
            {
                StringBuilder oSQL = new StringBuilder();

                /*Se agrega como fuente de datos a la concentracion de books del sistema y las tablas SQL que no se han registrado como Books en el sistema */
                oSQL.AppendLine("SELECT C.DES_BLOQ COLLATE DATABASE_DEFAULT as DES_BLOQ, C.NOM_LARGO COLLATE DATABASE_DEFAULT as NOM_LARGO, M.TAB_ENC COLLATE DATABASE_DEFAULT as TAB_ENC, ");
                // An empty or null ModuleName is replaced with a fixed default label. Each text
                // column is cast to COLLATE DATABASE_DEFAULT so that the UNION with sys.tables,
                // which can use a different collation, does not raise a collation conflict.
                oSQL.AppendLine("case when isnull(C.Modulename,'')='' then 'Minetra' else C.ModuleName end COLLATE DATABASE_DEFAULT as ModuleName");
                oSQL.AppendLine("FROM dbCONF_BLOQ C");
                oSQL.AppendLine("INNER JOIN dbMAESTRA M ON C.CVE_BLOQ = M.CVE_BLOQ");
                oSQL.AppendLine("union");
                // The second half takes user tables (type 'U') from sys.tables. The table name
                // serves as both description and header, the long name is empty, and the module is
                // 'SQL Tables'.
                oSQL.AppendLine("select[name] COLLATE DATABASE_DEFAULT, '', [name] COLLATE DATABASE_DEFAULT, 'SQL Tables' COLLATE DATABASE_DEFAULT from sys.tables");
                // The LEFT JOIN plus the TAB_ENC IS NULL condition keeps only the tables that
                // appear in dbmaestra as neither a header nor a detail table.
                oSQL.AppendLine("left join dbmaestra on [name] COLLATE DATABASE_DEFAULT = TAB_ENC COLLATE DATABASE_DEFAULT OR[name] COLLATE DATABASE_DEFAULT = TAB_DET COLLATE DATABASE_DEFAULT");
                oSQL.AppendLine("where[type] = 'U' and TAB_ENC is null");
                // In a UNION, ORDER BY sorts the combined result using the column names of the
                // first SELECT.
                oSQL.AppendLine("order by DES_BLOQ");



                return SqlHelper.ExecuteDatatable(oSQL.ToString(), this.ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBooksHelpTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Reads the menu entries that the current user's initials are permitted to see, from a
        /// separate configured connection rather than ConnectionString. Each row carries the id,
        /// parent id, name and description, plus an element type and an element id derived from the
        /// linked option row.
        /// </summary>
        public DataTable GetMenu()
        {
            try
            {
                StringBuilder oSQL = new StringBuilder();
                string conString = CONFIG.WelraviaConnectionString;
                DataTable oTable = null;
                string sIniciales = gUsuario.Iniciales;

                //Consulta de menu de welravia
                oSQL.AppendLine("SELECT Menu.ID as Id, ");
                oSQL.AppendLine("Menu.IdPadre00 as IdFather, ");
                // TypeElement is the option's tipo01 when it is positive, and 0 otherwise. That
                // includes menu entries that have no option row, because of the LEFT JOIN.
                oSQL.AppendLine("CASE WHEN isnull(Opcion.tipo01, 0) > 0 THEN Opcion.tipo01 ELSE 0 END as TypeElement, ");
                // IdElement depends on the type: 3 yields the option's DESCLG01, 7 yields the
                // option's own ID, and any other type yields 0.
                oSQL.AppendLine("CASE WHEN isnull(Opcion.tipo01, 0) = 3 THEN Opcion.DESCLG01 WHEN  isnull(Opcion.tipo01, 0) = 7 THEN Opcion.ID ELSE 0 END as IdElement, ");
                oSQL.AppendLine("Menu.Opcion00 as [Name], ");
                oSQL.AppendLine("Menu.DESCRI00 as [Description] ");
                oSQL.AppendLine("FROM[dbNIVMEN00] Menu ");
                oSQL.AppendLine("LEFT JOIN[dbDBFILE01] Opcion on Menu.id = Opcion.idpadre01 ");
                // The inner join on dbPERMITMENU with permiso = 1 drops every menu entry without
                // an enabled permission row.
                oSQL.AppendLine("INNER JOIN dbPERMITMENU Permiso on Permiso.ID_ITEM = Menu.ID AND Permiso.permiso = 1 ");
                // Single quotes in the initials are doubled for the SQL literal. Null initials
                // format as an empty string, giving WHERE INICPW = ''.
                oSQL.AppendFormat("WHERE INICPW = '{0}'", sIniciales?.Replace("'", "''"));

                oTable = SqlHelper.ExecuteDatatable(oSQL.ToString(), conString);
                if (oTable != null)
                    return oTable;
                else
                    return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetMenu: {0}", ex.Message));
            }
        }

        #endregion
        #region StoreProcedures
        /// <summary>
        /// Returns the body that SaveProcedure stored between its marker lines. For a definition
        /// containing "--INICIODELCODIGO \r\nSELECT 1\r\n--FINDELCODIGO", it returns "SELECT 1". A
        /// definition without both markers makes Substring throw, and the error is wrapped as
        /// "getProcedure: ...".
        /// </summary>
        public string GetProcedure(string StoreProcedureName)
        {
            try
            {
                StringBuilder oSQL = new StringBuilder();
                oSQL = new StringBuilder();
                oSQL.AppendLine("SELECT definition FROM sys.sql_modules ");
                // The procedure name is placed inside a quoted literal for OBJECT_ID, with single
                // quotes doubled.
                oSQL.AppendFormat("WHERE[object_id] = OBJECT_ID('{0}'); ", StoreProcedureName?.Replace("'", "''"));

                string textScript = SqlHelper.ExecuteScalar(oSQL.ToString(), CONFIG.SystemConnectionString).ToString();
                int initPos = textScript.IndexOf("--INICIODELCODIGO");
                int endPos = textScript.IndexOf("--FINDELCODIGO");
                // The start skips the 18-character marker including its trailing space, plus one
                // newline. On Windows that is 18 + 2, which lands on the first character of the
                // script line. This assumes the stored text uses Environment.NewLine, which holds
                // when the AppendLine calls in SaveProcedure wrote it on the same platform.
                int inicio = initPos + "--INICIODELCODIGO ".Length + Environment.NewLine.Length;
                // The length stops one newline short of the end marker, so the line break that
                // AppendLine added after the script is not returned.
                return textScript.Substring(inicio, endPos - Environment.NewLine.Length - inicio);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getProcedure: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene los Nombes de los books de un STOREDPROCEDURE a partir del nombre de los books que relacionados a el    
        /// </summary>
        /// <param name="StoredProcedure">Nombre del stored procedure</param>
        /// <returns>regresa un listado de los nombres de los books relacionados al stored procedure</returns>
        public List<string> GetBooksFromStoredProcedure(string StoredProcedure)
        {
            try
            {
                List<string> booksList = new List<string>();
                string SQL = string.Format("SELECT NAME as 'Tables' FROM SYSOBJECTS WHERE ID IN (SELECT SD.DEPID FROM SYSOBJECTS SO, SYSDEPENDS SD WHERE SO.NAME = '{0}' AND SD.ID = SO.ID);", StoredProcedure?.Replace("'", "''"));
                DataTable oTable = SqlHelper.ExecuteDatatable(SQL, CONFIG.SystemConnectionString);

                if (oTable != null && oTable.Rows.Count > 0)
                {
                    SQL = "Select * From dbCONF_BLOQ Where ESTATUS = 'A' AND CVE_BLOQ IN (Select CVE_BLOQ From dbMaestra Where";
                    int count = 0;
                    foreach (DataRow row in oTable.Rows)
                    {
                        string tableName = row["Tables"].ToString();
                        if (!(tableName.Contains("DET")))
                        {
                            string tableLiteral = tableName.Replace("'", "''");
                            // The header names are joined into an OR chain. Dependencies A, B_DET
                            // and C give " TAB_ENC = 'A' OR TAB_ENC = 'C'", with each name's
                            // quotes doubled.
                            SQL += count == 0 ? " TAB_ENC = '" + tableLiteral + "'" : " OR TAB_ENC = '" + tableLiteral + "'";
                            count++;
                        }
                    }
                    SQL += ");";
                    oTable = SqlHelper.ExecuteDatatable(SQL, CONFIG.SystemConnectionString);
                    // An empty result falls through to the final return null, so callers never
                    // receive an empty list.
                    if (oTable.Rows.Count > 0)
                    {
                        foreach (DataRow row in oTable.Rows)
                        {
                            booksList.Add(row["DES_BLOQ"].ToString());
                        }
                        return booksList;
                    }

                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception("GetTablesFromStoredProcedure: " + ex.Message);
            }
        }

        /// <summary>
        /// Obtiene el identificador, nombre y nombre de las tablas relacionadas a losbook del stored procedure parametrizado    
        /// </summary>
        /// <param name="StoredProcedure">Nombre del stored procedure</param>
        /// <returns>regresa una tabla con los books relacionados al stored procedure</returns>
        public DataTable GetBookTablesFromStoredProcedure(string StoredProcedure)
        {
            try
            {
                string SQL = string.Format("SELECT NAME as 'Tables' FROM SYSOBJECTS WHERE ID IN (SELECT SD.DEPID FROM SYSOBJECTS SO, SYSDEPENDS SD WHERE SO.NAME = '{0}' AND SD.ID = SO.ID);", StoredProcedure?.Replace("'", "''"));
                DataTable oTable = SqlHelper.ExecuteDatatable(SQL, CONFIG.SystemConnectionString);

                if (oTable != null && oTable.Rows.Count > 0)
                {
                    SQL = "Select dbCONF_BLOQ.CVE_BLOQ As 'BookId', dbCONF_BLOQ.DES_BLOQ As 'Book', dbMaestra.TAB_ENC As 'Header', dbMaestra.TAB_DET As 'Detail' From dbCONF_BLOQ Inner Join dbMaestra On dbCONF_BLOQ.CVE_BLOQ = dbMaestra.CVE_BLOQ Where dbCONF_BLOQ.CVE_BLOQ In (Select CVE_BLOQ From dbMaestra Where";
                    int count = 0;
                    foreach (DataRow row in oTable.Rows)
                    {
                        string tableName = row["Tables"].ToString();
                        if (!(tableName.Contains("DET")))
                        {
                            string tableLiteral = tableName.Replace("'", "''");
                            SQL += count == 0 ? " TAB_ENC = '" + tableLiteral + "'" : " OR TAB_ENC = '" + tableLiteral + "'";
                            count++;
                        }
                    }
                    SQL += ");";
                    oTable = SqlHelper.ExecuteDatatable(SQL, CONFIG.SystemConnectionString);
                    return oTable;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception("GetBookTablesFromStoredProcedure: " + ex.Message);
            }
        }

        /// <summary>
        /// Creates (IsNewSp) or alters a dbo procedure whose body is the script wrapped between the
        /// two marker lines that GetProcedure searches for. In SQL Server, CREATE fails when the
        /// name already exists and ALTER fails when it does not, so the flag must match the
        /// procedure's real state.
        /// </summary>
        public void SaveProcedure(bool IsNewSp, string ProcedureName, string ScriptSQL)
        {
            try
            {
                StringBuilder oSQL = new StringBuilder();
                oSQL = new StringBuilder();
                // A "]" in the procedure name is doubled so that the name stays inside the bracket
                // quotes. The header has no line break, so "AS " follows it on the same line.
                oSQL.AppendFormat("{0} PROCEDURE [dbo].[{1}] ", (IsNewSp ? "CREATE" : "ALTER"), ProcedureName?.Replace("]", "]]"));
                oSQL.AppendLine("AS ");
                oSQL.AppendLine("BEGIN ");
                oSQL.AppendLine("SET NOCOUNT ON;");
                // This marker, including its trailing space, and the end marker below must stay
                // byte-for-byte as GetProcedure expects; its offset arithmetic depends on their
                // length.
                oSQL.AppendLine("--INICIODELCODIGO ");
                // ScriptSQL is inserted verbatim on its own line. AppendLine adds
                // Environment.NewLine after it, which GetProcedure subtracts again.
                oSQL.AppendLine(ScriptSQL);
                oSQL.AppendLine("--FINDELCODIGO ");
                oSQL.AppendLine(" END");
                SqlHelper.ExecuteNonQuery(oSQL.ToString(), CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("saveProcedure: {0}", ex.Message));
            }
        }
        #endregion
        #region Triggers

        /// <summary>
        /// Builds a trigger from the TellMeTrigger resource template and runs it on the system
        /// connection. When the variable has no Campos, nothing runs and no error is raised.
        /// Accion, TableName and Eventos are substituted into the template as given.
        /// </summary>
        public void SaveTrigger(CLS_VariableInfo Variable, string Accion, string TableName, string Eventos)
        {
            try
            {
                string SQL = Properties.Resources.TellMeTrigger;

                // Tabla virtual de datos modificados: INSERTED en altas y cambios, DELETED en bajas; un disparador de bajas
                // junto con altas o cambios lee en cada evento la que tiene registros.
                string BitTable = !Variable.EventoDelete ? "INSERTED" : !Variable.EventoInsert && !Variable.EventoUpdate ? "DELETED" : "VT";
                // The derived table is INSERTED, plus DELETED only when INSERTED is empty, which
                // is the case for a delete statement. For the single-table cases the source is
                // just INSERTED or DELETED.
                string BitSource = BitTable != "VT" ? BitTable : "(SELECT * FROM INSERTED UNION ALL SELECT * FROM DELETED WHERE NOT EXISTS (SELECT 1 FROM INSERTED)) AS VT";

                if (Variable.Campos?.Count > 0)
                {
                    StringBuilder INSERT_PARAMETERS = new StringBuilder();
                    foreach (var item in Variable.Campos)
                    {
                        // The name ends up inside a string literal inside the dynamic @SQL string,
                        // so each ' becomes ''''. For use as a bracketed column name, a "]" is
                        // doubled instead.
                        string nombreLiteral = (item.Nombre ?? string.Empty).Replace("'", "''''");
                        string nombreColumna = (item.Nombre ?? string.Empty).Replace("]", "]]");
                        // Each field emits dynamic SQL that inserts NUM_DOC, the field name and
                        // the value into the table named by @TMBitacoraDet. The value is cast to
                        // NVARCHAR(500), so longer text is cut, and its quotes are doubled by
                        // REPLACE. TOP 1 reads a single row, so a statement touching several rows
                        // logs one value per field. The text references @SQL, @TMBitacoraDet and
                        // @NUM_DOC but declares none of them.
                        INSERT_PARAMETERS.AppendLine("\tSET @SQL = N'INSERT INTO '+@TMBitacoraDet+'(NUM_DOC,Nombre,Valor) VALUES ('+CAST(@NUM_DOC AS NVARCHAR(500))+',''" + nombreLiteral + "'','''+REPLACE(CAST((SELECT TOP 1 " + BitTable + ".[" + nombreColumna + "] FROM " + BitSource + ") AS NVARCHAR(500)),'''','''''')+''');'");
                        INSERT_PARAMETERS.AppendLine("\tEXEC SP_EXECUTESQL @SQL\n");
                    }
                    // The trigger name is TGR_ followed by the variable name with unsupported
                    // characters removed by CLS_Variable_BAL. Anything that checks or drops this
                    // trigger must build the same name.
                    string namespaceName = string.Format("TGR_{0}", CLS_Variable_BAL.RemoveUnsupportedCharecters(Variable.Name));
                    // The placeholders are replaced one after another on the whole template text,
                    // each with the value prepared above.
                    SQL = SQL.Replace("[ACCIONAREALIZAR]", Accion).
                        Replace("[NOMBREDELDISPARADOR]", namespaceName).
                        Replace("[NOMBREDELATABLA]", TableName).
                        Replace("[LISTADEEVENTOS]", Eventos).
                        Replace("[INSERT_PARAMETERS]", INSERT_PARAMETERS.ToString()).
                        Replace("[IDDELAVARIABLE]", Variable.Id.ToString()).
                        Replace("[VIRTUALTABLE]", BitSource);
                    SqlHelper.ExecuteNonQuery(SQL, CONFIG.SystemConnectionString);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveTrigger: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Validates the variable's mail settings, then reads the first folder and the optional
        /// second folder into one DataTable. Each folder uses its own IMAP connection, and rows are
        /// appended in folder order. Any missing host, port, user or password throws before
        /// connecting. As with the other methods, every failure is rethrown with the method name
        /// prefixed.
        /// </summary>
        public DataTable GetEmailsFromVariableConfig(CLS_VariableInfo variableInfo)
        {
            try
            {
                // Se recuperan los correos de cada carpeta asociada a la configuración de correo de la variable

                if (variableInfo == null) { throw new Exception("No se recupero la entidad con las configuraciones de correos a recuperar."); }
                if (string.IsNullOrEmpty(variableInfo.HostCorreo)) { throw new Exception("No se a configurado el servidor imap de correos."); }
                // A port of 0 is treated as unconfigured.
                if (variableInfo.PuertoCorreo == 0) { throw new Exception("No se a configurado el puerto del servidor imap de correos."); }
                if (string.IsNullOrEmpty(variableInfo.UsuarioCorreo)) { throw new Exception("No se tiene configurado el usuario del correo."); }
                if (string.IsNullOrEmpty(variableInfo.PassCorreo)) { throw new Exception("No se tiene configurado la contraseña del correo."); }
                // Recuperamos los datos
                string host = variableInfo.HostCorreo.Trim();
                // The host, user and password are trimmed before use; the port is passed as
                // stored.
                int puerto = variableInfo.PuertoCorreo; 
                string email = variableInfo.UsuarioCorreo.Trim();
                string pass = variableInfo.PassCorreo.Trim();

                // Se crea la tabla estructura de los datos a extraer.
                DataTable correos = GetDefaultEmailTableStructure();

                if (!string.IsNullOrEmpty(variableInfo.CarpetaCorreo))
                {
                    ExtractEmails(correos, host, puerto, email, pass, variableInfo.CarpetaCorreo, variableInfo.StatusCorreo);
                }
                if (!string.IsNullOrEmpty(variableInfo.CarpetaCorreo2))
                {
                    ExtractEmails(correos, host, puerto, email, pass, variableInfo.CarpetaCorreo2, variableInfo.StatusCorreo);
                }


                // It returns null rather than an empty table when neither folder produced a
                // message.
                if (correos.Rows.Count > 0)
                {
                    return correos;
                }
                else
                {
                    return null;
                }

            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEmailsFromVariableConfig: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Connects with SSL, opens the chosen folder read-write, and copies each message matching
        /// the status filter into correos. Each copied message is then flagged seen and moved to
        /// "Procesados", so later runs no longer find it in this folder. If a message fails partway
        /// through, the ones before it stay flagged and moved, while the exception means the caller
        /// gets no table.
        /// </summary>
        private void ExtractEmails(DataTable correos, string Host, int Port, string Email, string Pass, string FolderName, EstatusCorreo EstatusCorreo)
        {
            try
            {
                using (var client = new ImapClient())
                {
                    client.Connect(Host, Port, true);
                    client.Authenticate(Email, Pass);

                    IMailFolder folder = null;
                    // The folder name is compared case-sensitively. "INBOX" maps to the inbox and
                    // "SPAM" to the server's Junk special folder. Any other name is looked up,
                    // trimmed, as a direct subfolder of the first personal namespace.
                    if (FolderName == "INBOX")
                    {
                        folder = client.Inbox;
                    }
                    else if (FolderName == "SPAM")
                    {
                        folder = client.GetFolder(SpecialFolder.Junk);
                    }
                    else
                    {
                        var personales = client.GetFolder(client.PersonalNamespaces[0]);
                        folder = personales.GetSubfolder(FolderName.Trim());
                    }

                    // Write access is needed because each processed message gets a flag and is
                    // moved.
                    folder.Open(FolderAccess.ReadWrite);
                    SearchQuery SearchDefault = null;
                    // Leido selects seen messages and NoLeido unseen ones. Any other status value
                    // selects every message.
                    switch (EstatusCorreo)
                    {
                        case EstatusCorreo.Leido:
                            SearchDefault = SearchQuery.Seen;
                            break;
                        case EstatusCorreo.NoLeido:
                            SearchDefault = SearchQuery.NotSeen;
                            break;
                        default:
                            SearchDefault = SearchQuery.All;
                            break;
                    }

                    // An empty folder skips the search entirely.
                    if (folder.Count > 0)
                    {
                        // Search returns the matching UIDs up front, so moving messages out inside
                        // the loop does not disturb the iteration.
                        foreach (var uid in folder.Search(SearchDefault))
                        {
                            var message = folder.GetMessage(uid);
                            DataRow email = correos.NewRow();
                            // The message's date offset is converted to the local time of the
                            // machine running this code.
                            email[EmailColumns.Fecha] = message.Date.LocalDateTime;
                            email[EmailColumns.Asunto] = message.Subject;
                            // TextBody is only the plain-text part of the message.
                            email[EmailColumns.Body] = message.TextBody;
                            // The addresses of each header are joined with ";", so two recipients
                            // give their two addresses separated by one semicolon. An empty header
                            // gives an empty string.
                            email[EmailColumns.EmailEmisor] = string.Join(";", message.From.Mailboxes.Select(x => x.Address).ToList());
                            email[EmailColumns.EmailReceptor] = string.Join(";", message.To.Mailboxes.Select(x => x.Address).ToList());
                            email[EmailColumns.CC] = string.Join(";", message.Cc.Mailboxes.Select(x => x.Address).ToList());
                            correos.Rows.Add(email);
                            // The seen flag is set silently, before the move, so the message
                            // arrives in "Procesados" already marked as read.
                            folder.AddFlags(uid, MessageFlags.Seen, true);
                            IMailFolder personales = client.GetFolder(client.PersonalNamespaces[0]);
                            // "Procesados" must already exist under the personal namespace root;
                            // GetSubfolder looks up the folder but does not create it.
                            folder.MoveTo(uid, personales.GetSubfolder("Procesados"));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("ExtractEmails: {0}", ex.Message));
            }

        }

        /// <summary>
        /// Obtener la estructura del datatable default.
        /// </summary>
        /// <returns></returns>
        private DataTable GetDefaultEmailTableStructure()
        {
            try
            {
                DataTable correos = new DataTable();
                correos.Columns.Add(EmailColumns.Fecha, typeof(DateTime));
                correos.Columns.Add(EmailColumns.Asunto, typeof(string));
                correos.Columns.Add(EmailColumns.Body, typeof(string));
                correos.Columns.Add(EmailColumns.EmailEmisor, typeof(string));
                correos.Columns.Add(EmailColumns.EmailReceptor, typeof(string));
                correos.Columns.Add(EmailColumns.CC, typeof(string));

                return correos;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDefaultEmailTableStructure: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Delete a trigger from the database based on the trigger name
        /// </summary>
        /// <param name="triggerName">Name of the trigger to be removed</param>
        public void DeleteTrigger(string triggerName)
        {
            try
            {
                // The name sits inside an N'' literal, so its single quotes are doubled.
                string SQL = string.Format("DECLARE @id INT = OBJECT_ID(N'{0}', 'TR'); IF @id IS NOT NULL BEGIN DECLARE @cmd NVARCHAR(MAX) = N'DROP TRIGGER ' + QUOTENAME(OBJECT_SCHEMA_NAME(@id)) + N'.' + QUOTENAME(OBJECT_NAME(@id)); EXEC sp_executesql @cmd; END", triggerName?.Replace("'", "''"));
                SqlHelper.ExecuteNonQuery(SQL, CONFIG.SystemConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteTrigger: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Deletes an stored procedure from the database based on the stored procedure name 
        /// </summary>
        /// <param name="StoreProcedure">Name of the stored procedure to be removed</param>
        public void DeleteSP(string StoreProcedure, string ConnectionString)
        {
            try
            {
                string SQL = string.Format("DECLARE @id INT = OBJECT_ID(N'{0}', 'P'); IF @id IS NOT NULL BEGIN DECLARE @cmd NVARCHAR(MAX) = N'DROP PROCEDURE ' + QUOTENAME(OBJECT_SCHEMA_NAME(@id)) + N'.' + QUOTENAME(OBJECT_NAME(@id)); EXEC sp_executesql @cmd; END", StoreProcedure?.Replace("'", "''"));
                SqlHelper.ExecuteNonQuery(SQL, ConnectionString);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteTrigger: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Checks a trigger from the database based on the trigger name
        /// </summary>
        /// <param name="triggerName">Name of the trigger to be checked</param>
        public bool CheckIfATriggerExist(string triggerName)
        {
            try
            {
                string SQL = @"BEGIN
                            IF EXISTS (SELECT 1 FROM sys.triggers WHERE Name = '" + triggerName?.Replace("'", "''") + @"')
                            SELECT 'TriggerExists'
                            ELSE SELECT 'TriggerNotExists'
                            END";
                return SqlHelper.ExecuteScalar(SQL, CONFIG.SystemConnectionString).ToString() == "TriggerExists";
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("CheckIfATriggerExist: {0}", ex.Message));
            }
        }

        #endregion
        #region Tests 

        /// <summary>
        /// Returns the highest NUM_DOC in the header table. Soft-deleted rows are negative, so they
        /// lower the result only when no active row remains. An empty table makes MAX return NULL,
        /// whose empty text fails in int.Parse and is wrapped as "GetLastId: ...".
        /// </summary>
        public int GetLastId()
        {
            try
            {
                string SQL = string.Format("select max(NUM_DOC) from {0};", HeaderTableName);
                object result = SqlHelper.ExecuteScalar(SQL, CONFIG.SystemConnectionString);
                return int.Parse(result.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastId: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Runs the given script on the system connection and returns the first column of the first
        /// row as text. A SQL NULL result throws "No se pudo recuperar un valor escalar del script
        /// enviado.".
        /// </summary>
        public string TestScript(string SQL)
        {
            try
            {
                object oText = SqlHelper.ExecuteScalar(SQL, CONFIG.SystemConnectionString);
                if (oText != DBNull.Value)
                {
                    return oText.ToString();
                }
                else
                    throw new Exception("No se pudo recuperar un valor escalar del script enviado.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("TestScript: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Runs the script and describes each result column as a field, with positions starting at
        /// 1 in column order. It returns null when the result has no columns. A result with columns
        /// but no rows still lists every column, though none of them can be detected as a date.
        /// </summary>
        public List<CLS_VariableDETInfo> GetFieldsByScript(string SQL)
        {
            try
            {
                DataTable oRows = SqlHelper.ExecuteDatatable(SQL, CONFIG.SystemConnectionString);
                if (oRows != null && oRows.Columns.Count > 0)
                {
                    List<CLS_VariableDETInfo> oColumns = new List<CLS_VariableDETInfo>();
                    for (int i = 0; i < oRows.Columns.Count; i++)
                    {
                        Type dataType = oRows.Columns[i].DataType;
                        // double, float, int and decimal map to NUMERO, and bool maps to SINO.
                        // Every other type falls through to TEXTO, including long, short and
                        // DateTime.
                        string strType = dataType == typeof(Double) ? "NUMERO"
                            : dataType == typeof(float) ? "NUMERO"
                            : dataType == typeof(int) ? "NUMERO"
                            : dataType == typeof(decimal) ? "NUMERO"
                            : dataType == typeof(string) ? "TEXTO"
                            : dataType == typeof(bool) ? "SINO"
                            : dataType == typeof(char) ? "TEXTO"
                            : "TEXTO";
                        // A column whose first non-null value parses as a date becomes FECHA. A
                        // SQL datetime column therefore goes TEXTO then FECHA, and so can a text
                        // column holding date strings.
                        if (checkForDateTimeColumn(oRows, oRows.Columns[i].ColumnName)) { strType = "FECHA"; }
                        // Applied last, so a column named exactly "FOLIO" (case-sensitive) is
                        // always NUMERO, overriding both checks above.
                        if (oRows.Columns[i].ColumnName == "FOLIO") { strType = "NUMERO"; }
                        oColumns.Add(new CLS_VariableDETInfo()
                        {
                            Nombre = oRows.Columns[i].ColumnName,
                            InfoAdicional = false,
                            Posicion = i + 1,
                            Tipo = strType
                        });
                    }
                    return oColumns;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetFieldsByScript: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Builds the email field list by reflecting over EmailColumns. Names come from the
        /// constants' values, so Fecha gets position 1 and type FECHA, and every other constant is
        /// TEXTO. The count variable is captured by the lambda and advances as ToList enumerates,
        /// numbering the fields 1 to 7 in the order reflection returns them.
        /// </summary>
        public List<CLS_VariableDETInfo> GetEmailFields()
        {
            try
            {
                int count = 1; // para las posiciones del detalle
                return typeof(EmailColumns).GetFields().Select(x => new CLS_VariableDETInfo()
                {
                    Nombre = x.GetValue(x).ToString(),
                    Posicion = count++,
                    Tipo = (x.GetValue(x).ToString().Equals(EmailColumns.Fecha) ? "FECHA" : "TEXTO")
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEmailFields: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Funcion que obtiene los campos de los books basados en su nombre 
        /// </summary>
        /// <param name="BookName">Nombre del book</param>
        /// <param name="OnlyBitColumns">Indica si solo se quieren los campos tipo BIT</param>
        /// <returns>Listado de campos del book extraídos</returns>
        public List<string> GetFieldsByTableName(string BookName, bool OnlyBitColumns)
        {
            try
            {
                StringBuilder oSQL = new StringBuilder();
                // The table name's single quotes are doubled inside the literal. The bit filter is
                // appended only when requested.
                oSQL.AppendLine("SELECT Column_Name FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + BookName?.Replace("'", "''") + "' " +
                    (OnlyBitColumns ? " AND DATA_TYPE = 'bit'" : "") + @" 
                AND COLUMN_NAME not in ('CVE_ENC','CVE_BLOQ','ACTUALIZADO','FHA_ALTA','FHA_CAMBIO','USUARIO','ULTIMOUSR','NUMDOCPADRE','BLQPADRE','CONT_ENC');");

                DataTable oTable = SqlHelper.ExecuteDatatable(oSQL.ToString(), CONFIG.SystemConnectionString);
                if (oTable != null && oTable.Rows.Count > 0)
                {
                    List<string> ColumnsNames = new List<string>();
                    for (int i = 0; i < oTable.Rows.Count; i++)
                    {
                        ColumnsNames.Add(oTable.Rows[i][0].ToString());
                    }
                    return ColumnsNames;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetFieldsByTableName: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Decides on the first non-null value alone. The loop breaks after that value whether or
        /// not it parsed, so later rows are never checked. A table with no rows, or only DBNull
        /// values in this column, gives false. DateTime.TryParse uses the current culture, so the
        /// same text can parse differently on another machine.
        /// </summary>
        private bool checkForDateTimeColumn(DataTable dataTable, string ColumnName)
        {
            try
            {
                bool bResultado = false;
                DateTime valor;
                foreach (DataRow drRenglon in dataTable.Rows)
                {
                    if (drRenglon[ColumnName] != DBNull.Value)
                    {
                        if (DateTime.TryParse(drRenglon[ColumnName].ToString(), out valor))
                        {
                            bResultado = true;
                        }
                        break;
                    }

                }
                return bResultado;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("checkForDateTimeColumn: {0}", ex.Message));
            }
        }

        #endregion
    }
}
