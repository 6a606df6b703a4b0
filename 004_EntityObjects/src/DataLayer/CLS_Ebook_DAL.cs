/*
 * Reads and writes the entries of a book identified by its block key (CVE_BLOQ). Field definitions
 * come from three tables (general data, keys and numerics), and each row is labelled with a type
 * text that the other methods branch on. GetBookFields turns those rows into field objects through
 * GetBookField. GetDocument uses those fields to pick and type the columns of one stored document
 * as JSON. Save parses a pipe-delimited name=value string, types each value through GetFieldType,
 * then updates or inserts the document.
 */
using EntityObjects;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataLayer
{
    public class CLS_Ebook_DAL
    {
        /// <summary>
        /// Builds one query over the three field tables, limited to section 'E' and to the document
        /// type of the block, which is looked up as CVE_DOC in dbCONF_BLOQ. Returns null, not an
        /// empty list, when the block has no fields.
        /// </summary>
        public List<CLS_BookFieldInfo> GetBookFields(int BookId)
        {
            try
            {
                var strSql = new StringBuilder();
               
                strSql.AppendLine("select ID_DATO01 As Id, C_DATO As IdHelp, O_DATO as Obligatorio,Nombre as Name, DATO_GEN as Description,");
                // F_OBS sets the type text and HOURTYPE splits dates from hours: F_OBS 1 with
                // HOURTYPE 0 gives FECHA, and with HOURTYPE 1 gives HORA. An F_OBS outside 0 to 3
                // matches no WHEN, so Type is null.
                strSql.AppendLine("Case When F_OBS = 0 Then 'TEXTO' When F_OBS = 1 And HOURTYPE = 0 Then 'FECHA' ");
                strSql.AppendLine("When F_OBS = 1 And HOURTYPE = 1 Then 'HORA' When F_OBS = 2 Then 'ARCHIVO' When F_OBS = 3 Then 'SINO' End As Type, IDX_TAB as TabIndex ");
                strSql.AppendFormat("from dbDOC_GRL01 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E'", BookId);
                // AppendFormat adds no line break, so these newlines keep each select apart from
                // the UNION keyword. UNION also drops rows that are identical in all seven
                // columns.
                strSql.AppendLine("\n UNION \n");
                strSql.AppendLine("Select ID_CVE02 As Id, C_CLAVE As IdHelp, O_CLAVE as Obligatorio, NOMBRE As Name, CLAVE As Description, 'CLAVE' as Type, IDX_TAB as TabIndex ");
                strSql.AppendFormat("from dbDOC_CVE02 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E'", BookId);
                strSql.AppendLine("\n UNION \n");
                // A numeric field linked to a book or a view (LINKBOOK or LINKVISTA above 0) is
                // labelled LINK instead of NUMERICO.
                strSql.AppendLine("Select ID_NUM as Id, C_NUM As IdHelp, O_NUM as Obligatorio, NOMBRE As Name, DATO_NUM As Description, Case When LINKBOOK > 0 Or LINKVISTA > 0 Then 'LINK' ELSE 'NUMERICO' END as Type, ");
                strSql.AppendFormat("IDX_TAB as TabIndex from dbDOC_NUM03 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E' ", BookId);
                // This ORDER BY applies to the whole union through the TabIndex alias, so the
                // fields from all three tables come back in one tab order.
                strSql.AppendLine("Order By TabIndex Asc");

                var dt = SqlHelper.ExecuteDatatable(strSql.ToString(), CONFIG.SystemConnectionString);
                if (dt != null && dt.Rows.Count > 0)
                {
                    List<CLS_BookFieldInfo> Fields = new List<CLS_BookFieldInfo>();
                    foreach (DataRow Row in dt.Rows)
                    {
                        Fields.Add(GetBookField(Row));
                    }
                    return Fields;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBookFields: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Maps one row of the field query. Any column holding DBNull leaves that property at its
        /// default.
        /// </summary>
        public CLS_BookFieldInfo GetBookField(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    var Field = new CLS_BookFieldInfo();
                    if (Row["Id"] != DBNull.Value)
                    {
                        Field.Id = Convert.ToInt32(Row["Id"].ToString());
                    }
                    if (Row["IdHelp"] != DBNull.Value)
                    {
                        Field.IdHelp = Convert.ToInt32(Row["IdHelp"].ToString());
                    }
                    if (Row["Name"] != DBNull.Value)
                    {
                        Field.Name = Row["Name"].ToString();
                    }
                    if (Row["Description"] != DBNull.Value)
                    {
                        Field.Description = Row["Description"].ToString();
                    }
                    if (Row["Type"] != DBNull.Value)
                    {
                        Field.Type = Row["Type"].ToString();
                    }
                    if (Row["TabIndex"] != DBNull.Value)
                    {
                        Field.TabIndex = Convert.ToInt32(Row["TabIndex"].ToString());
                    }
                    if (Row["Obligatorio"] != DBNull.Value)
                    {
                        // Only the exact text "1" marks a field as required; any other text gives
                        // false.
                        Field.Obligatorio = Row["Obligatorio"].ToString() == "1"; 
                    }
                    return Field;
                }
                throw new Exception("No se recibio renglon para iniciar objecto");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetBookField: {0}", ex.Message));
            }
        }
        
        /// <summary>
        /// Writes one document of the book from Data, a pipe-delimited list of name=value pairs
        /// such as "NOMBRE=Ana|EDAD=30". A NUM_DOC above 0 updates that document, and 0 or less
        /// inserts a new one. The result of the write call is returned unchanged.
        /// </summary>
        public int  Save(int BookId, int NUM_DOC, string User, string Data)
        {
            try
            {
                if (!string.IsNullOrEmpty(Data))
                {
                    var FieldsReceib = Data.Split('|').ToList();
                    List<string> Values = new List<string>();
                   
                    // Every '@' is removed from each pair, in names and values alike, so
                    // "EDAD=@30" becomes "EDAD=30".
                    FieldsReceib.ForEach(x => { Values.Add(x.Replace("@", "")); });
                    if (Values.Count == 0 || BookId == 0 || User == null) { throw new Exception("No se recibieron los parámetros necesarios para hacer la captura."); }
                    List<CLS_FieldValues> Fields = new List<CLS_FieldValues>();
                    var strSql = new StringBuilder();
                    // Runs the same three-table lookup as GetBookFields, but reads only name and
                    // type, which GetFieldType uses to type each received value.
                    strSql.AppendLine("select Nombre as Name, Case When F_OBS = 0 Then 'TEXTO' When F_OBS = 1 And HOURTYPE = 0 Then 'FECHA' ");
                    strSql.AppendLine("When F_OBS = 1 And HOURTYPE = 1 Then 'HORA' When F_OBS = 2 Then 'ARCHIVO' When F_OBS = 3 Then 'SINO' End As Type ");
                    strSql.AppendFormat("from dbDOC_GRL01 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E' Union ", BookId);
                    strSql.AppendLine("Select NOMBRE As Name, 'CLAVE' as Type ");
                    strSql.AppendFormat("from dbDOC_CVE02 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E' Union ", BookId);
                    strSql.AppendLine("Select NOMBRE As Name, Case When LINKBOOK > 0 Or LINKVISTA > 0 Then 'LINK' ELSE 'NUMERICO' END as Type ");
                    strSql.AppendFormat("from dbDOC_NUM03 Where CVE_DOC = (select CVE_DOC from dbCONF_BLOQ Where CVE_BLOQ={0}) And TIPO_SEC = 'E';", BookId);

                    var dt = SqlHelper.ExecuteDatatable(strSql.ToString(), CONFIG.SystemConnectionString);
                    // Empty pieces, such as the one left by a trailing '|', are skipped.
                    foreach (string Item in Values)
                    {
                        if (string.IsNullOrEmpty(Item)) { continue; }
                        // Splitting at the first '=' only lets a value contain '=' itself: "F=a=b"
                        // gives name F and value "a=b".
                        var Value = Item.Split(new[] { '=' }, 2);
                        Fields.Add(new CLS_FieldValues(Value[0],Value[1] , GetFieldType(dt, Value[0])));
                    }
                    // The user is looked up by initials and stored in gUsuario before the write
                    // call.
                    gUsuario = CLS_USUARIO.GetUsuaurioByIniciales_(User);
                    var Response = 0;
                    if(NUM_DOC>0)
                    {
                       Response =  Functions.UpdateinBook(BookId, Fields, null, NUM_DOC, CONFIG.SystemConnectionString);
                    }
                    else
                    {
                       Response = Functions.InsertinBook(BookId, Fields, null, CONFIG.SystemConnectionString);
                    }
                   
                    return Response;
                }
                throw new Exception("No se recibió ningún parámetro.");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Insert: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Returns one document of the book as a JSON object keyed by field name, or null when no
        /// row has that NUM_DOC. The header table name is read from dbMaestra, and the select runs
        /// as dynamic SQL.
        /// </summary>
        public JObject GetDocument(int BookId, int NUM_DOC)
        {
            try
            {
                var Fields = GetBookFields(BookId);
                var strSql = string.Format("DECLARE @TABLE_ENC NVARCHAR(50) = (SELECT TAB_ENC FROM dbMaestra WHERE CVE_BLOQ = {0}); EXEC('SELECT * FROM ' + @TABLE_ENC + ' WHERE NUM_DOC = {1}');", BookId, NUM_DOC);
                var dt = SqlHelper.ExecuteDatatable(strSql, CONFIG.SystemConnectionString);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // A NUMERICO field for NUM_DOC is added so the folio column passes the name
                    // filter below and is written as an integer.
                    Fields.Insert(0, new CLS_BookFieldInfo() { Name = "NUM_DOC", Id = 0, Description = "FOLIO", IdHelp = 0, TabIndex = 0, Type = "NUMERICO" });
                    var Row = dt.Rows[0];
                    JObject Document = new JObject();
                    // Only the first row is read, and only columns whose name matches a field are
                    // output.
                    foreach(DataColumn Column in dt.Columns)
                    {
                        if (Fields.Exists(x => x.Name == Column.ColumnName))
                        {
                            var Field = Fields.Find(x => x.Name == Column.ColumnName);
                            // For these four types a database null becomes a JSON null. For the
                            // other types the null falls through, and ToString writes an empty
                            // string.
                            if (Row[Field.Name] == DBNull.Value && (Field.Type == "LINK" || Field.Type == "NUMERICO" || Field.Type == "FECHA" || Field.Type == "SINO"))
                            {
                                Document.Add(Field.Name, JValue.CreateNull());
                                continue;
                            }
                            switch (Field.Type)
                            {
                                case "LINK":
                                case "NUMERICO":
                                    Document.Add(Field.Name, Convert.ToInt32(Row[Field.Name]));
                                    break;
                                case "FECHA":
                                    // Dates are written as year-month-day without the time part.
                                    var Date = DateTime.Parse(Row[Field.Name].ToString());
                                    Document.Add(Field.Name, Date.ToString("yyyy-MM-dd"));
                                    break;
                                case "SINO":
                                    Document.Add(Field.Name, Convert.ToBoolean(Row[Field.Name]));
                                    break;
                                default:
                                    Document.Add(Field.Name, Row[Field.Name].ToString());
                                    break;
                            }
                                                         
                        }
                    }
                    return Document;
                }
                return null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetDocument: {0}", ex.Message));
            }
        }
        /// <summary>
        /// Finds the row for FieldName in the name/type table from Save and maps its type text to
        /// the book enum. Quotes are doubled for the Select filter, so a name containing a quote
        /// still matches. A name with no row makes the [0] index throw, and that error is rethrown
        /// with a GetFieldType: prefix.
        /// </summary>
        private ModEnums.FieldType GetFieldType(DataTable Fields, string FieldName)
        {
            try
            {
                var Field = Fields.Select(String.Format("Name = '{0}'", (FieldName ?? string.Empty).Replace("'", "''")))[0];
                var Type = Field["Type"].ToString();
                switch (Type)
                {
                    // Dates and hours share the Fecha kind, and LINK and NUMERICO share Numerico.
                    // TEXTO, ARCHIVO and any other text fall back to Texto.
                    case "FECHA":
                    case "HORA":
                        return ModEnums.FieldType.Fecha;
                    case "SINO":
                        return ModEnums.FieldType.SiNo;
                    case "CLAVE":
                        return ModEnums.FieldType.Clave;
                    case "LINK":
                    case "NUMERICO":
                        return ModEnums.FieldType.Numerico;
                }
                return ModEnums.FieldType.Texto;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetFieldType: {0}", ex.Message));
            }
        }
    }
}
