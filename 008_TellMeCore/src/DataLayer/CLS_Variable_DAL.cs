/*
 * Reads and writes the records of the TMVariables book. Each record is a header row plus optional
 * detail rows. The class also manages the SQL Server objects behind those records: stored
 * procedures whose body sits between marker comments, and triggers built from a resource template.
 * The constructor resolves the book's header and detail table names once through CLS_MAESTRA, and
 * the queries against those tables rely on that step having run with a configured system
 * connection string. Inserts and updates turn an entity into name/value/type lists handed to
 * Functions, and reads map DataRows back into entities, loading each header's detail rows with a
 * second query. Deleted records stay in the header table with NUM_DOC negated, so the queries that
 * list variables filter on NUM_DOC > 0, and each public method other than the constructor rethrows
 * failures as a plain Exception prefixed with a label.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    /// <summary>
    /// The table names are resolved only in the constructor, so an instance created while the
    /// system connection string is empty keeps them null; ConnectionString can still be assigned
    /// afterwards, but that does not resolve the tables.
    /// </summary>
    public class CLS_Variable_DAL
    {
        #region Atributos

        /// <summary>
        /// Nombre del Book en el Maestra
        /// </summary>
        public const string BookName = "TMVariables";
        
        /// <summary>
        /// Acceso a los datos de los Books
        /// </summary>
        public CLS_MAESTRA MaestraDAL;
        
        /// <summary>
        /// Nombre de la tabla de encabezado del Book
        /// </summary>
        private string HeaderTableName;

        /// <summary>
        /// Nombre de la tabla de Detalle del Book
        /// </summary>
        private string DetailTableName;

        /// <summary>
        /// Cadena de conexión 
        /// </summary>
        public string ConnectionString { get; set; }

        #endregion

        /// <summary>
        /// Constructor predetermiando que obtiene los datos del Book asociado
        /// </summary>
        public CLS_Variable_DAL()
        {
            // When the system connection string is empty nothing is initialised: ConnectionString,
            // MaestraDAL and both table names stay null, and the methods that check a table name
            // throw their "No encontré" message instead of querying.
            if (!string.IsNullOrEmpty(CONFIG.SystemConnectionString)) {
                ConnectionString = CONFIG.SystemConnectionString;
                MaestraDAL = new CLS_MAESTRA();
                // Both names are looked up by the book name constant; the queries below read the
                // header table by NUM_DOC and the detail table by NUM_DOC and idDet.
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
                DetailTableName = MaestraDAL.GetDetailTableName(BookName);
            }
        }

        /// <summary>
        /// Inserta en la base de datos
        /// </summary>
        /// <param name="VariableInfo">Objeto a insertar</param>
        /// <returns>Identificador único del objeto</returns>
        public int Insert(CLS_VariableInfo VariableInfo) {
            // Builds one header list with an entry per stored column, then an optional list of
            // detail lines, and returns whatever Functions.InsertinBook returns as the new
            // record's id. Enum values are written as their integer text and flags as "1" or "0",
            // the forms GetEntityObject(DataRow) parses back, so the column names here must match
            // the ones read there.
            try {
                // A null argument throws here and is caught below, so the caller receives "Insert:
                // No se recibio parametro para agregar.".
                if (VariableInfo != null) {
                    List<CLS_FieldValues> _Encabezado = new List<CLS_FieldValues>();
                    _Encabezado.Add(new CLS_FieldValues("Name", VariableInfo.Name, ModEnums.FieldType.AlfaNumerico));
                    // Description and LabelValue are converted with ToString() directly, so a null
                    // in either fails with a null reference that the catch turns into an Insert:
                    // message; the other text fields are passed as they are.
                    _Encabezado.Add(new CLS_FieldValues("Description", VariableInfo.Description.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Clave", VariableInfo.Clave, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("StoreProcedure", VariableInfo.StoreProcedure, ModEnums.FieldType.AlfaNumerico));
                    // Example: a Frecuency member whose underlying value is 2 is stored as the
                    // text "2", not as the member name.
                    _Encabezado.Add(new CLS_FieldValues("Frecuency", ((int)VariableInfo.Frecuency).ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Day", ((int)VariableInfo.Day).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("Hour", VariableInfo.Hour.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Resource", ((int)VariableInfo.Resource).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("IdResource", VariableInfo.IdResource.ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("RelatedBook", VariableInfo.RelatedBook, ModEnums.FieldType.AlfaNumerico));
                    // Each flag becomes "1" when it equals true and "0" otherwise.
                    _Encabezado.Add(new CLS_FieldValues("EventoInsert", (VariableInfo.EventoInsert == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("EventoUpdate", (VariableInfo.EventoUpdate == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("EventoDelete", (VariableInfo.EventoDelete == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("MultiValue", (VariableInfo.MultiValue == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("NotificationGroup", (VariableInfo.NotificationGroup == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("IdCalculatedReport", VariableInfo.IdCalculatedReport.ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("FormatValue", ((int)VariableInfo.FormatValue).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("LabelValue", VariableInfo.LabelValue.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("StatusScript", VariableInfo.StatusScript, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("GroupLabelId", VariableInfo.GroupLabelId, ModEnums.FieldType.AlfaNumerico));

                    List<List<CLS_FieldValues>> _Detalle;
                    // Both a null and an empty Campos produce a null detail argument, so an entity
                    // with no fields sends no detail lines.
                    if (VariableInfo.Campos != null && VariableInfo.Campos.Count > 0)
                    {
                        _Detalle = new List<List<CLS_FieldValues>>();
                        foreach (CLS_VariableDETInfo _varDetInfo in VariableInfo.Campos)
                        {
                            List<CLS_FieldValues> _Linea = new List<CLS_FieldValues>();
                            // Each detail line carries only position, name and the extra-info flag
                            // as "1"/"0"; no NUM_DOC is set here, although
                            // GetEntityObjectDetail(int) finds detail rows by NUM_DOC.
                            _Linea.Add(new CLS_FieldValues("Posicion", _varDetInfo.Posicion.ToString(), ModEnums.FieldType.Logico));
                            _Linea.Add(new CLS_FieldValues("Nombre", _varDetInfo.Nombre, ModEnums.FieldType.AlfaNumerico));
                            _Linea.Add(new CLS_FieldValues("InfoAdicional", (_varDetInfo.InfoAdicional == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                            _Detalle.Add(_Linea);
                        }
                    }else{
                        _Detalle = null;
                    }
                    // InsertinBook receives the book name rather than the resolved table names, so
                    // this call does not itself read HeaderTableName or DetailTableName.
                    return Functions.InsertinBook(BookName, _Encabezado, _Detalle, ConnectionString);
                } else {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            } catch (Exception ex) {
                // Any failure, including the null-argument case, is rethrown with only its message
                // kept; the original exception is not attached as InnerException.
                throw new Exception(string.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Actualiza en la base de datos
        /// </summary>
        /// <param name="VariableInfo">Objeto a actualizar</param>
        /// <returns>Numero de registros Actualizados</returns>
        public int Update(CLS_VariableInfo VariableInfo) {
            // Builds the same header and detail lists as Insert, field for field, and passes
            // VariableInfo.Id to Functions.UpdateinBook to target the record. A column added to
            // one method must also be added to the other and to GetEntityObject(DataRow).
            try {
                // The null case throws the same message text as Insert, reported with the Update:
                // prefix.
                if (VariableInfo != null) {
                    List<CLS_FieldValues> _Encabezado = new List<CLS_FieldValues>();
                    _Encabezado.Add(new CLS_FieldValues("Name", VariableInfo.Name, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Description", VariableInfo.Description.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Clave", VariableInfo.Clave, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("StoreProcedure", VariableInfo.StoreProcedure, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Frecuency", ((int)VariableInfo.Frecuency).ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Day", ((int)VariableInfo.Day).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("Hour", VariableInfo.Hour.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("Resource", ((int)VariableInfo.Resource).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("IdResource", VariableInfo.IdResource.ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("RelatedBook", VariableInfo.RelatedBook, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("EventoInsert", (VariableInfo.EventoInsert == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("EventoUpdate", (VariableInfo.EventoUpdate == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("EventoDelete", (VariableInfo.EventoDelete == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("MultiValue", (VariableInfo.MultiValue == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("NotificationGroup", (VariableInfo.NotificationGroup == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("IdCalculatedReport", VariableInfo.IdCalculatedReport.ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("FormatValue", ((int)VariableInfo.FormatValue).ToString(), ModEnums.FieldType.Logico));
                    _Encabezado.Add(new CLS_FieldValues("LabelValue", VariableInfo.LabelValue.ToString(), ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("StatusScript", VariableInfo.StatusScript, ModEnums.FieldType.AlfaNumerico));
                    _Encabezado.Add(new CLS_FieldValues("GroupLabelId", VariableInfo.GroupLabelId, ModEnums.FieldType.AlfaNumerico));

                    List<List<CLS_FieldValues>> _Detalle;
                    // A null or empty Campos sends a null detail list, as in Insert.
                    if (VariableInfo.Campos != null && VariableInfo.Campos.Count > 0)
                    {
                        _Detalle = new List<List<CLS_FieldValues>>();
                        foreach (CLS_VariableDETInfo _varDetInfo in VariableInfo.Campos)
                        {
                            List<CLS_FieldValues> _Linea = new List<CLS_FieldValues>();
                            _Linea.Add(new CLS_FieldValues("Posicion", _varDetInfo.Posicion.ToString(), ModEnums.FieldType.Logico));
                            _Linea.Add(new CLS_FieldValues("Nombre", _varDetInfo.Nombre, ModEnums.FieldType.AlfaNumerico));
                            _Linea.Add(new CLS_FieldValues("InfoAdicional", (_varDetInfo.InfoAdicional == true ? 1 : 0).ToString(), ModEnums.FieldType.Logico));
                            _Detalle.Add(_Linea);
                        }
                    }else{
                        _Detalle = null;
                    }
                    // The value returned by Functions.UpdateinBook is passed back as the count of
                    // updated records.
                    return Functions.UpdateinBook(BookName, _Encabezado, _Detalle, VariableInfo.Id, ConnectionString);
                } else {
                    throw new Exception("No se recibio parametro para agregar.");
                }
            } catch (Exception ex) {
                throw new Exception(string.Format("Update: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Metodo base que para eliminar elementos en base al id recibido en forma logica
        /// </summary>
        /// <param name="Id">Id del objeto que se desea borrar</param>
        /// <returns>Numero de registros afectados</returns>
        public int DeleteLogic(int Id)
        {
            // Deletes logically by negating the key: record 42 becomes NUM_DOC -42, which the
            // NUM_DOC > 0 filters then exclude and GetEntityObject(42) no longer finds. A second
            // call with 42 matches nothing and returns 0. The trailing SELECT @@RowCount makes the
            // batch return the affected-row count as its scalar, which is converted to Int16 and
            // widened to int. Detail rows keep their positive NUM_DOC.
            try
            {
                string sql = string.Format("UPDATE {0} SET NUM_DOC = (NUM_DOC * -1) WHERE NUM_DOC = {1}; SELECT @@RowCount ", HeaderTableName, Id);
                return Convert.ToInt16(LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteScalar(sql, ConnectionString));
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("DeleteLogic: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Recupera los datos de maestra de una varaible en particular en base al id indicado
        /// </summary>
        /// <param name="Id">Identificador único de búsqueda</param>
        /// <returns>Objeto en base de datos</returns>
        public CLS_VariableInfo GetEntityObject(long Id)
        {
            // Looks the record up by exact NUM_DOC without the NUM_DOC > 0 filter, so a negative
            // id returns a logically deleted record. Only the first row is mapped, and no match
            // gives null rather than an exception.
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string sql = string.Format("SELECT * FROM {0} WHERE NUM_DOC={1}", HeaderTableName, Id);
                    DataTable tabla = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    if (tabla != null && tabla.Rows.Count > 0)
                    {
                        // The row overload also loads the detail fields with a second query.
                        return GetEntityObject(tabla.Rows[0]);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                // Errors from the row mapping arrive already prefixed with "GetEntityObjects: ",
                // so messages nest, e.g. "GetEntityObject: GetEntityObjects: ...".
                throw new Exception(string.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Recupera los datos de detalle de una variable en particular en base al id indicado
        /// </summary>
        /// <param name="Id">Identificador único de búsqueda</param>
        /// <returns>Objeto en base de datos</returns>
        public List<CLS_VariableDETInfo> GetEntityObjectDetail(int Id)
        {
            // Returns every detail row of the record whose idDet is positive, mapped in the order
            // the query returns them; the query has no ORDER BY, so Posicion does not decide the
            // order. An id with no detail rows yields null, not an empty list, and that null is
            // what GetEntityObject(DataRow) stores in Campos.
            try
            {
                if (!string.IsNullOrEmpty(DetailTableName))
                {
                    string sql = string.Format("Select * FROM {0} WHERE idDet > 0 AND NUM_DOC = {1};", DetailTableName, Id);
                    DataTable tabla = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    if (tabla != null && tabla.Rows.Count > 0)
                    {
                        List<CLS_VariableDETInfo> _VarInfo = new List<CLS_VariableDETInfo>();
                        foreach (DataRow fila in tabla.Rows)
                        {
                            _VarInfo.Add(GetEntityObjectDetail(fila));
                        }
                        return _VarInfo;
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
        /// Recupera el dato del detalle dependiendo del Row recibido
        /// </summary>
        /// <param name="Row">Renglon en base al cual se creará el objeto</param>
        /// <returns>Objeto</returns>
        public CLS_VariableDETInfo GetEntityObjectDetail(DataRow Row)
        {
            // Reads only Posicion, Nombre and InfoAdicional; a DBNull column leaves that property
            // at the value a new object starts with. Posicion goes through its text form before
            // Convert.ToInt32, so "3" becomes 3 and non-numeric text throws. The row must contain
            // all three columns, because indexing a missing one throws and is reported with the
            // GetEntityObjects: prefix.
            try
            {
                if (Row != null)
                {
                    CLS_VariableDETInfo _VariableDetInfo = new CLS_VariableDETInfo();
                    if (Row["Posicion"] != DBNull.Value) { _VariableDetInfo.Posicion = Convert.ToInt32(Row["Posicion"].ToString()); }
                    if (Row["Nombre"] != DBNull.Value) { _VariableDetInfo.Nombre = Row["Nombre"].ToString(); }
                    if (Row["InfoAdicional"] != DBNull.Value) { _VariableDetInfo.InfoAdicional = Convert.ToBoolean(Row["InfoAdicional"]); }
                    return _VariableDetInfo;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Recupera todos los objectos que estan en la base de datos al momento de la petición
        /// </summary>
        /// <returns>Colección de objetos</returns>
        public List<CLS_VariableInfo> GetEntityObjects()
        {
            // Lists every variable that is not logically deleted. An empty result gives null
            // rather than an empty list, so callers must check for null. Each row costs one extra
            // query for its detail fields through GetEntityObject(DataRow).
            try
            {
                if (!string.IsNullOrEmpty(HeaderTableName))
                {
                    string sql = string.Format("SELECT * FROM {0} WHERE NUM_DOC > 0", HeaderTableName);
                    DataTable tabla = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    List<CLS_VariableInfo> lista = null;
                    if (tabla != null && tabla.Rows.Count > 0)
                    {
                        lista = new List<CLS_VariableInfo>();
                        foreach (DataRow fila in tabla.Rows)
                        {
                            lista.Add(GetEntityObject(fila));
                        }
                    }
                    return lista;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}].", BookName));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Recupera el objeto dependiendo del Row recibido
        /// </summary>
        /// <param name="Row">Renglon en base al cual se creará el objeto</param>
        /// <returns>Objeto</returns>
        public CLS_VariableInfo GetEntityObject(DataRow Row)
        {
            // Maps each header column by name, skipping DBNull so the property keeps the value a
            // new CLS_VariableInfo starts with; every column read here must exist in the row or
            // the indexer throws. Enum columns go through Enum.Parse on their text, which accepts
            // the integer text Insert and Update write: "2" yields the member whose value is 2,
            // and a number with no matching member still parses to that value.
            try
            {
                if (Row != null)
                {
                    CLS_VariableInfo _VarInfo = new CLS_VariableInfo();
                    // NUM_DOC must fit in an int here, since it is read with int.Parse.
                    if (Row["NUM_DOC"] != DBNull.Value) { _VarInfo.Id = int.Parse(Row["NUM_DOC"].ToString()); }
                    if (Row["Name"] != DBNull.Value) { _VarInfo.Name = Row["Name"].ToString(); }
                    if (Row["Description"] != DBNull.Value) { _VarInfo.Description = Row["Description"].ToString(); }
                    if (Row["Clave"] != DBNull.Value) { _VarInfo.Clave = Row["Clave"].ToString(); }
                    if (Row["StoreProcedure"] != DBNull.Value) { _VarInfo.StoreProcedure = Row["StoreProcedure"].ToString(); }
                    if (Row["Frecuency"] != DBNull.Value) { _VarInfo.Frecuency = (CLS_VariableInfo.Frecuencia)Enum.Parse(typeof(CLS_VariableInfo.Frecuencia), Row["Frecuency"].ToString()); }
                    if (Row["Day"] != DBNull.Value) { _VarInfo.Day = (CLS_VariableInfo.Dias)Enum.Parse(typeof(CLS_VariableInfo.Dias), Row["Day"].ToString()); }
                    if ((Row["Hour"] != DBNull.Value) && (Row["Hour"] != null)) { _VarInfo.Hour = Convert.ToDouble(Row["Hour"].ToString()); }
                    if (Row["Resource"] != DBNull.Value) { _VarInfo.Resource = (CLS_VariableInfo.TipoRecurso)Enum.Parse(typeof(CLS_VariableInfo.TipoRecurso), Row["Resource"].ToString()); }
                    if (Row["IdResource"] != DBNull.Value) { _VarInfo.IdResource = int.Parse(Row["IdResource"].ToString()); }
                    if (Row["RelatedBook"] != DBNull.Value) { _VarInfo.RelatedBook = Row["RelatedBook"].ToString(); }
                    // The flag columns are also skipped when their text is empty.
                    // Convert.ToBoolean is then applied to the raw value, which accepts a bool, a
                    // number (non-zero is true) or the text "True"/"False"; the text "1" throws.
                    if ((Row["EventoInsert"] != DBNull.Value) && (!string.IsNullOrEmpty(Row["EventoInsert"].ToString()))) { _VarInfo.EventoInsert = Convert.ToBoolean(Row["EventoInsert"]); }
                    if ((Row["EventoUpdate"] != DBNull.Value) && !string.IsNullOrEmpty(Row["EventoUpdate"].ToString())) { _VarInfo.EventoUpdate = Convert.ToBoolean(Row["EventoUpdate"]); }
                    // These lines use the non-short-circuit &, so the text check also runs on
                    // DBNull; DBNull.ToString() returns an empty string, so the outcome matches
                    // the && form above.
                    if ((Row["EventoDelete"] != DBNull.Value) & !string.IsNullOrEmpty(Row["EventoDelete"].ToString())) { _VarInfo.EventoDelete = Convert.ToBoolean(Row["EventoDelete"]); }
                    if ((Row["MultiValue"] != DBNull.Value) & !string.IsNullOrEmpty(Row["MultiValue"].ToString())) { _VarInfo.MultiValue = Convert.ToBoolean(Row["MultiValue"]); }
                    if (Row["NotificationGroup"] != DBNull.Value & !string.IsNullOrEmpty(Row["NotificationGroup"].ToString())) { _VarInfo.NotificationGroup = Convert.ToBoolean(Row["NotificationGroup"]); }
                    if (Row["IdCalculatedReport"] != DBNull.Value) { _VarInfo.IdCalculatedReport = int.Parse(Row["IdCalculatedReport"].ToString()); }
                    // FormatValue also requires non-empty text before Enum.Parse, since an empty
                    // string would make the parse throw.
                    if (Row["FormatValue"] != DBNull.Value & !string.IsNullOrEmpty(Row["FormatValue"].ToString())) { _VarInfo.FormatValue = (CLS_VariableInfo.FormatoNumerico)Enum.Parse(typeof(CLS_VariableInfo.FormatoNumerico), Row["FormatValue"].ToString()); }
                    if (Row["LabelValue"] != DBNull.Value) { _VarInfo.LabelValue = Row["LabelValue"].ToString(); }
                    if (Row["StatusScript"] != DBNull.Value) { _VarInfo.StatusScript = Row["StatusScript"].ToString(); }
                    if (Row["GroupLabelId"] != DBNull.Value) { _VarInfo.GroupLabelId = Row["GroupLabelId"].ToString(); }


                    // Detail fields are loaded only when NUM_DOC was present, by a separate query
                    // on the detail table; a record without detail rows ends with Campos set to
                    // null.
                    if (Row["NUM_DOC"] != DBNull.Value) { _VarInfo.Campos = GetEntityObjectDetail(_VarInfo.Id); }
                    return _VarInfo;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message));
            }
        }
      
        /// <summary>
        /// Lists the non-deleted variables a person may see. With todasVariables set, permissions
        /// are ignored and the query matches GetEntityObjects. Otherwise a variable is kept when at
        /// least one live permission row for it is public, names idUser, names one of the groups in
        /// idsGroup, or names idPuesto in its IdRol column. DISTINCT keeps a variable that matches
        /// several permission rows from appearing more than once, and the method returns null when
        /// nothing matches.
        /// </summary>
        public List<CLS_VariableInfo> GetAllowedEntityObjects(bool todasVariables, int idUser, string idsGroup, int idPuesto)
        {
            try
            {
                // The permission DAL is created only to learn its header table name; if that name
                // is empty the method throws instead of querying.
                CLS_VariablePermisos_DAL varPermDal = new CLS_VariablePermisos_DAL();
                string tablaPermisos = varPermDal.HeaderTableName;

                if (!string.IsNullOrEmpty(HeaderTableName) && !string.IsNullOrEmpty(tablaPermisos))
                {
                    string sql = string.Empty;

                    if(todasVariables)
                    {
                        sql = string.Format("Select * FROM {0} WHERE NUM_DOC>0", HeaderTableName);
                    }
                    else
                    {
                        // The column names are passed as format arguments, and the only values
                        // placed into the text are idUser, idPuesto and the group list that
                        // ToIdList has parsed into integers. Example: idUser 12, idsGroup "3, 5"
                        // and idPuesto 4 give (P.IsPublic = 1 or P.IdUser = 12 or P.IdGroup in
                        // (3,5) or P.IdRol = 4).
                        sql = string.Format("select distinct V.* from {0} V inner join {1} P on P.{2} = V.NUM_DOC\r\n                                          where V.NUM_DOC > 0 and P.NUM_DOC > 0 and (P.{3} = 1 or P.{4} = {5}  or P.{6} in ({7}) or P.{8} = {9})", HeaderTableName, tablaPermisos, "IdVariable", "IsPublic", "IdUser", idUser, "IdGroup", ToIdList(idsGroup), "IdRol", idPuesto);
                    }

                    // Both branches go through GetEntityObject(DataRow), so each returned variable
                    // also costs one detail query.
                    var tabla = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql, ConnectionString);
                    List<CLS_VariableInfo> lista = null;
                    if (tabla != null && tabla.Rows.Count > 0)
                    {
                        lista = new List<CLS_VariableInfo>();
                        foreach (DataRow fila in tabla.Rows)
                        {
                            lista.Add(GetEntityObject(fila));
                        }
                    }
                    return lista;
                }
                else
                {
                    throw new Exception(string.Format("No encontré la tabla de encabezado del book [{0}] o [{1}].", BookName, tablaPermisos));
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetAllowedEntityObjects: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Convierte una lista de ids separados por coma en una lista numérica
        /// </summary>
        private static string ToIdList(string ids)
        {
            // Splits on commas, drops blank entries and parses each remaining entry as an int, so
            // " 3, ,5," becomes "3,5". A null or blank input yields "NULL", which keeps IN (NULL)
            // valid SQL while matching no row. A non-numeric entry makes int.Parse throw, and the
            // caller reports it as a GetAllowedEntityObjects: error.
            List<int> lista = (ids ?? string.Empty).Split(',').Where(s => s.Trim().Length > 0).Select(s => int.Parse(s.Trim())).ToList();
            return lista.Count > 0 ? string.Join(",", lista) : "NULL";
        }

        /// <summary>
        /// Recupera los datos de los campos dentro de la tabla con un formato ideal para help y busquedas
        /// </summary>
        /// <returns>Datatable con la información completa del objeto</returns>
        public DataTable GetSimpleHelpTable() {
            // Returns the raw header rows visible to the current global user. The permission
            // condition is the same as in GetAllowedEntityObjects, but it is filled from gUsuario
            // instead of parameters, rows are not mapped to entities and no detail fields are
            // loaded. Unlike the other header queries it does not check HeaderTableName first.
            try {

                //Obtenemos el objeto de permisos
                CLS_VariablePermisos_DAL varPermDal = new CLS_VariablePermisos_DAL();
                string tablaPermisos = varPermDal.HeaderTableName;
                //Tomamos los datos de consoft
                int userId = gUsuario.ID;
                int puestoId = gUsuario.Puesto;

                List<int> consoftGroups = gUsuario.GroupsIds;
                // With more than one group id the whole list is joined, e.g. [4, 9] gives "4,9";
                // with one or none it falls back to gUsuario.GroupId alone, so a one-element
                // GroupsIds is not read.
                string consoftGroupIds = (consoftGroups != null && consoftGroups.Count > 1)
                                           ? string.Join(",", consoftGroups)
                                           : gUsuario.GroupId.ToString();

                string sql = string.Format("select distinct V.* from {0} V inner join {1} P on P.{2} = V.NUM_DOC where V.NUM_DOC > 0 and P.NUM_DOC > 0 and (P.{3} = 1 or P.{4} = {5}  or P.{6} in ({7}) or P.{8} = {9})", HeaderTableName, tablaPermisos, "IdVariable", "IsPublic", "IdUser", userId, "IdGroup", consoftGroupIds, "IdRol", puestoId);
                // The DataTable is returned as the query produces it, with every header column of
                // each distinct visible variable.
                return LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql, ConnectionString);

            } catch (Exception ex) {
                throw new Exception(string.Format("GetSimpleHelpTable: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Retorna los maestras de books del sistema
        /// </summary>
        /// <returns>Datatable con datos de maestras</returns>
        public DataTable GetBooksHelpTable() {
            // Combines two sources into one four-column list. The first is every book configured
            // in dbCONF_BLOQ joined to dbMAESTRA, with a fixed module label when ModuleName is
            // null or empty. The second is every user table (type 'U') in sys.tables not
            // registered as any book's header or detail table, listed under 'SQL Tables' with its
            // name as both description and table; the left join with TAB_ENC IS NULL keeps only
            // tables without a match. UNION also removes duplicate rows, and sorting by DES_BLOQ
            // sorts the second source by table name.
            try {
                StringBuilder sql = new StringBuilder();
                // Each text column is forced to DATABASE_DEFAULT so the UNION and the join between
                // catalog names and dbMAESTRA columns do not fail on differing collations.
                sql.AppendLine("SELECT C.DES_BLOQ COLLATE DATABASE_DEFAULT as DES_BLOQ, C.NOM_LARGO COLLATE DATABASE_DEFAULT as NOM_LARGO, M.TAB_ENC COLLATE DATABASE_DEFAULT as TAB_ENC, ");
                sql.AppendLine("case when isnull(C.Modulename,'')='' then 'Consoft' else C.ModuleName end COLLATE DATABASE_DEFAULT as ModuleName");
                sql.AppendLine("FROM dbCONF_BLOQ C");
                sql.AppendLine("INNER JOIN dbMAESTRA M ON C.CVE_BLOQ = M.CVE_BLOQ");
                sql.AppendLine("union");
                sql.AppendLine("select[name] COLLATE DATABASE_DEFAULT, '', [name] COLLATE DATABASE_DEFAULT, 'SQL Tables' COLLATE DATABASE_DEFAULT from sys.tables");
                sql.AppendLine("left join dbmaestra on [name] COLLATE DATABASE_DEFAULT = TAB_ENC COLLATE DATABASE_DEFAULT OR[name] COLLATE DATABASE_DEFAULT = TAB_DET COLLATE DATABASE_DEFAULT");
                sql.AppendLine("where[type] = 'U' and TAB_ENC is null");
                sql.AppendLine("order by DES_BLOQ");
                return LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql.ToString(), ConnectionString);

            } catch (Exception ex) {
                throw new Exception(string.Format("GetBooksHelpTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Retorna Datos de la estructura del menu en base la Persona
        /// </summary>
        /// <returns>Datatable que contiene toda la estructura del menú</returns>
        public DataTable GetMenu() {
            // Reads menu items from the database behind CONFIG.EstuderConnectionString, not the
            // system connection, keeping only items with a permission row set to 1 for the current
            // user's initials. The left join keeps items that have no option row, and an item with
            // several option rows appears once per option.
            try {
                //Variables locales

                //Ajuste para permisos por elemento 27/02/2017
                StringBuilder sql = new StringBuilder();
                string studerConnectionString = CONFIG.EstuderConnectionString;
                DataTable dtResult = null;
                string iniciales = gUsuario.Iniciales;

                sql.AppendLine("SELECT Menu.ID as Id, ");
                sql.AppendLine("Menu.IdPadre00 as IdFather, ");
                // TypeElement is the option's tipo01 when positive and 0 otherwise. IdElement
                // takes DESCLG01 for type 3, the option ID for type 7 and 0 for any other type, so
                // callers read the element id according to TypeElement.
                sql.AppendLine("CASE WHEN isnull(Opcion.tipo01, 0) > 0 THEN Opcion.tipo01 ELSE 0 END as TypeElement, ");
                sql.AppendLine("CASE WHEN isnull(Opcion.tipo01, 0) = 3 THEN Opcion.DESCLG01 WHEN  isnull(Opcion.tipo01, 0) = 7 THEN Opcion.ID ELSE 0 END as IdElement, ");
                sql.AppendLine("Menu.Opcion00 as [Name], ");
                sql.AppendLine("Menu.DESCRI00 as [Description] ");
                sql.AppendLine("FROM[dbNIVMEN00] Menu ");
                sql.AppendLine("LEFT JOIN[dbDBFILE01] Opcion on Menu.id = Opcion.idpadre01 ");
                sql.AppendLine("INNER JOIN dbPERMITMENU Permiso on Permiso.ID_ITEM = Menu.ID AND Permiso.permiso = 1 ");
                // Single quotes in the initials are doubled, so a value such as AB'C stays inside
                // the string literal; null initials become an empty string.
                sql.AppendFormat("WHERE INICPW = '{0}'", (iniciales ?? string.Empty).Replace("'", "''"));
                
                dtResult = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteDatatable(sql.ToString(), studerConnectionString);

                if (dtResult != null) {
                    return dtResult;
                } else {
                    return null;
                }
            } catch (Exception ex) {
                throw new Exception(string.Format("GetMenu: {0}", ex.Message));
            }
        }
      
        /// <summary>
        /// Obtiene el contenido de un stored procedure
        /// </summary>
        /// <param name="StoreProcedureName">Nombre del procedimiento</param>
        public string GetProcedure(string StoreProcedureName) {
            // Reads the procedure's full text from sys.sql_modules and returns only the part
            // between the markers SaveProcedure writes. The opening marker "--INICIODELCODIGO" is
            // 17 characters and SaveProcedure follows it with a space and a line break, taken as
            // two characters (CR LF), so the body starts 20 characters after startPos. Subtracting
            // 22 from the span also drops the line break written before the closing marker.
            // Changing the marker text or spacing in either method breaks this extraction.
            try {
                //Variables locales
                StringBuilder sql = new StringBuilder();                
                sql = new StringBuilder();
                sql.AppendLine("SELECT definition FROM sys.sql_modules ");
                // The name is embedded as a quoted literal with single quotes doubled, and
                // OBJECT_ID resolves it in the database of the system connection.
                sql.AppendFormat("WHERE[object_id] = OBJECT_ID('{0}'); ", (StoreProcedureName ?? string.Empty).Replace("'", "''"));
                string spDefinition = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteScalar(sql.ToString(), CONFIG.SystemConnectionString).ToString();
                int startPos = spDefinition.IndexOf("--INICIODELCODIGO");
                int endPos = spDefinition.IndexOf("--FINDELCODIGO");
                return spDefinition.Substring(startPos + 20, (endPos - (startPos + (20 + 2))));
            } catch (Exception ex) {
                throw new Exception(string.Format("getProcedure: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Guarda el stord procedure
        /// </summary>
        /// <param name="IsNewSp">Define si es un proceso nuevo o no</param>
        /// <param name="ProcedureName">Nombre del procedimiento</param>
        /// <param name="ScriptSQL">Scritpt de definición</param>
        public void SaveProcedure(bool IsNewSp, string ProcedureName, string ScriptSQL) {
            // Writes a complete procedure statement in the dbo schema, CREATE when IsNewSp is true
            // and ALTER otherwise. Creating an existing name or altering a missing one therefore
            // fails in SQL Server and surfaces as a saveProcedure: error. ScriptSQL is placed
            // verbatim between the marker lines GetProcedure uses to cut the body back out, after
            // SET NOCOUNT ON.
            try {
                //Variables locales
                StringBuilder sql = new StringBuilder();
                sql = new StringBuilder();
                sql.AppendFormat("{0} PROCEDURE [dbo].[{1}] ", (IsNewSp == true ? "CREATE" : "ALTER"), ProcedureName);
                sql.AppendLine("AS ");
                sql.AppendLine("BEGIN ");
                sql.AppendLine("SET NOCOUNT ON;");
                sql.AppendLine("--INICIODELCODIGO ");
                sql.AppendLine(ScriptSQL);
                sql.AppendLine("--FINDELCODIGO ");
                sql.AppendLine(" END");
                LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteNonQuery(sql.ToString(), CONFIG.SystemConnectionString);
            } catch (Exception ex) {
                throw new Exception(string.Format("saveProcedure: {0}", ex.Message));
            }            
        }

        /// <summary>
        /// Guarda el trigger que refleja los eventos
        /// </summary>
        /// <param name="IdVariable">Identificador de la variable</param>
        /// <param name="Accion">Inserta, Actualiza o Borra</param>
        /// <param name="TableName">Tabla en la que se buscarán los eventos</param>
        /// <param name="procedureName">Procedimiento a ejecutar</param>
        /// <param name="Eventos">Id de los eventos</param>
        /// <param name="multiValor">Indica si al evento habrá de requerírsele más parámetros</param>
        public void SaveTrigger(int IdVariable, string Accion, string TableName, string procedureName, string Eventos, bool multiValor) {
            // Builds a trigger script by filling placeholders in the TellMeTrigger resource text
            // and runs it on the system connection. The trigger is named TGR_ followed by the
            // procedure name, and DeleteTrigger or CheckIfATriggerExist must be given that same
            // name to find it.
            try {
                //Variables locales
                string aTrigger = Properties.Resources.TellMeTrigger;
                string headersAdicionals = "";
                string variablesAdicionales = "";
                string dynamicParameters = "";
                string selectAdicinal = "";

                //Buscamos el listado de columnas del procedimiento
                DataTable columnasProc = LORVAVEX.EVRERA.DataAccess.SqlHelper.GetTableFromStoredProcedure(procedureName, null, CONFIG.SystemConnectionString);

                //Si se recibe más de una columna de respuesta y esta es >1 (ya que la primera columna se le asigna el NUM_DOC) creamos las columnas dinamicas
                if (columnasProc != null && columnasProc.Columns.Count > 1) {
                    StringBuilder preVariables = new StringBuilder();
                    StringBuilder postVariables = new StringBuilder();
                    // Example: result columns (NUM_DOC, Total as int, Estado as string) give, for
                    // i = 1 and 2, the extra columns ", Valor1 float, Valor2 nvarchar(500)", the
                    // select list ", @Valor1=valor1, @Valor2=valor2", two DECLARE lines, and two
                    // dynamic INSERTs carrying the literal names 'Total' and 'Estado'.
                    for (int i = 1; i < columnasProc.Columns.Count; i++) {
                        System.Type columnType = columnasProc.Columns[i].DataType;
                        // Maps the CLR type to an SQL type: double, float and int become float,
                        // bool becomes bit, and every other type, char and string included,
                        // becomes nvarchar(500).
                        string stype = (columnType == typeof(double) ? "float"
                            : (columnType == typeof(float) ? "float"
                            : (columnType == typeof(int) ? "float"
                            : (columnType == typeof(string) ? "nvarchar(500)"
                            : (columnType == typeof(bool) ? "bit"
                            : (columnType == typeof(char) ? "nvarchar(500)" : "nvarchar(500)"))))));
                        //Agregamos las columnas necesarias a tabla
                        headersAdicionals += String.Format(", Valor{0} {1}", i, stype);
                        //Generamos los parámetros de selección del procedimiento
                        selectAdicinal += String.Format(", @Valor{0}=valor{0}", i);
                        //Creamos las variables necesarios para almacenar la respuesta
                        preVariables.AppendFormat("DECLARE @Valor{0} as {1};\n", i, stype);
                        //Creamos las variables que se usaran en el insert dinamico
                        postVariables.AppendFormat("SET @SQL = N'INSERT INTO '+@TMBitacoraDet+'({0},{1},{2}) VALUES ('+CAST(@NUM_DOC AS NVARCHAR(200))+',''{3}'','+CAST(@Valor{4} AS NVARCHAR(200))+');'\n",
                                                    "NUM_DOC"
                                                    , "Nombre"
                                                    , "Valor"
                                                    , columnasProc.Columns[i].ColumnName
                                                    , i);
                        //Implementamos el query de insertado
                        postVariables.AppendFormat("EXEC SP_EXECUTESQL @SQL\n");
                    }
                    dynamicParameters = postVariables.ToString();
                    variablesAdicionales = preVariables.ToString();
                }

                //Insertamos los valores en el SP
                aTrigger = aTrigger.Replace("[ACCIONAREALIZAR]", Accion)
                    .Replace("[NOMBREDELDISPARADOR]", "TGR_" + procedureName)
                    .Replace("[COLUMNAS_ADICIONALES]", headersAdicionals)
                    .Replace("[NOMBREDELATABLA]", TableName)
                    .Replace("[LISTADEEVENTOS]", Eventos)
                    .Replace("[VARIABLES_ADICIONALES]", variablesAdicionales)
                    .Replace("[INSERT_PARAMETERS]", dynamicParameters)
                    .Replace("[SELECT_PARAMETERS]", selectAdicinal)
                    .Replace("[IDDELAVARIABLE]", IdVariable.ToString())
                    .Replace("[MULTIVALOR]", (multiValor == true ? 1 : 0).ToString())
                    .Replace("[NOMBREDELPROCEDIMIENTO]", procedureName);


                // Runs the filled template as one batch. Placeholders are replaced by plain text
                // substitution, so Accion, TableName, Eventos and procedureName appear exactly as
                // given, and [MULTIVALOR] becomes "1" or "0".
                LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteNonQuery(aTrigger, CONFIG.SystemConnectionString);
            } catch (Exception ex) {
                throw new Exception(string.Format("SaveTrigger: {0}", ex.Message));
            }            
        }

        /// <summary>
        /// Elimina el trigger recibido
        /// </summary>
        /// <param name="triggerName">Nombre del trigger a eliminar</param>
        public void DeleteTrigger(string triggerName) {
            // Drops the trigger only if OBJECT_ID finds an object of type 'TR' with that name, so
            // a missing trigger is not an error. The DROP statement is rebuilt from the catalog's
            // schema and name through QUOTENAME and run with sp_executesql, and quotes in the name
            // are doubled before it goes into the N'...' literal.
            try {
                //Variables locales
                string strQuery = string.Format("DECLARE @Id int = OBJECT_ID (N'{0}', 'TR'); IF @Id IS NOT NULL BEGIN DECLARE @Sql nvarchar(max) = N'DROP TRIGGER ' + QUOTENAME(OBJECT_SCHEMA_NAME(@Id)) + N'.' + QUOTENAME(OBJECT_NAME(@Id)); EXEC sp_executesql @Sql; END", (triggerName ?? string.Empty).Replace("'", "''"));
                LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteNonQuery(strQuery, CONFIG.SystemConnectionString);
            } catch (Exception ex) {
                throw new Exception(string.Format("DeleteTrigger: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Elimina el procedimiento almacenado recibido
        /// </summary>
        /// <param name="StoreProcedure">Nombre del Store Procedure a eliminar</param>
        public void DeleteSP(string StoreProcedure) {
            // Follows the same pattern as DeleteTrigger for objects of type 'P': an absent
            // procedure is skipped silently, and a name that belongs to some other kind of object
            // gives a NULL id, so nothing is dropped.
            try {
                //Variables locales
                string strQuery = string.Format("DECLARE @Id int = OBJECT_ID (N'{0}', 'P'); IF @Id IS NOT NULL BEGIN DECLARE @Sql nvarchar(max) = N'DROP PROCEDURE ' + QUOTENAME(OBJECT_SCHEMA_NAME(@Id)) + N'.' + QUOTENAME(OBJECT_NAME(@Id)); EXEC sp_executesql @Sql; END", (StoreProcedure ?? string.Empty).Replace("'", "''"));
                LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteNonQuery(strQuery, CONFIG.SystemConnectionString);
            } catch (Exception ex) {
                throw new Exception(string.Format("DeleteTrigger: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Verifica si un trigger existe o no
        /// </summary>
        /// <param name="triggerName">Nombre del disparador</param>
        /// <returns>TRUE - Si existe</returns>
        public bool CheckIfATriggerExist(string triggerName) {
            // Matches sys.triggers by name alone, without schema or parent table, and the batch
            // returns one of two marker strings. Only 'TriggerExists' yields true; the other
            // string reaches the return false after the try.
            try{
                string strQuery = "BEGIN\r\n" +
                            "IF EXISTS (SELECT 1 FROM sys.triggers " +
                                        "WHERE Name = '" + (triggerName ?? string.Empty).Replace("'", "''") + "')\r\n" +
                                   "SELECT 'TriggerExists'\r\n"+
                            "ELSE SELECT 'TriggerNotExists'\r\n" +
                            "END";
                if(LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteScalar(strQuery, CONFIG.SystemConnectionString).ToString() == "TriggerExists") {
                    return true;
                }
            }catch(Exception ex){ throw new Exception(string.Format("CheckIfATriggerExist: {0}", ex.Message)); }
            return false;
        }

        /// <summary>
        /// Obtiene el último id de maestra
        /// </summary>
        /// <returns>Id que define el último documento generado en maestra</returns>
        public int GetLastId()
        {
            // Returns MAX(NUM_DOC) of the header table, which includes logically deleted rows as
            // negative numbers: with keys 5 and -7 (record 7 deleted) the result is 5, not 7. An
            // empty table makes MAX return NULL, which cannot be parsed as an int, so that case
            // throws a GetLastId: error. The query runs on CONFIG.SystemConnectionString, not the
            // ConnectionString property.
            try {
                //Variables locales
                string strQuery = string.Format("select max(NUM_DOC) from {0};", HeaderTableName);
                object Result = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteScalar(strQuery, CONFIG.SystemConnectionString);
                return int.Parse(Result.ToString());
            } catch (Exception ex) {
                throw new Exception(string.Format("GetLastId: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Ejecuta el script para verificar que el resultado es escalar
        /// </summary>
        /// <param name="SQL">Query a probar</param>
        /// <returns>Valor</returns>
        public string TestScript(string SQL)
        {
            // Runs the given SQL on the system connection as received and returns the scalar
            // result as text. A DBNull result is turned into an explicit exception instead of an
            // empty string.
            try
            {
                object _Value = LORVAVEX.EVRERA.DataAccess.SqlHelper.ExecuteScalar(SQL, CONFIG.SystemConnectionString);
                if (_Value != DBNull.Value)
                {
                    return _Value.ToString();
                }
                else
                {
                    throw new Exception("No se pudo recuperar un valor escalar del script enviado.");
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("TestScript: {0}", ex.Message));
            }
        }
    }
}
