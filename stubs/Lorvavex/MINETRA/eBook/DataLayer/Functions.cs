// Stand-in for the maker's framework (LORVAVEX.MINETRA): writes a book document, its header row
// (key NUM_DOC, created FHA_ALTA, last changed FHA_CAMBIO) and its detail rows (key idDet, linked
// by NUM_DOC).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer
{
    public static class Functions
    {
        /// <summary>
        /// Inserta un documento en el book y regresa su NUM_DOC.
        /// </summary>
        public static int InsertinBook(string BookName, List<CLS_FieldValues> Fields, List<List<CLS_FieldValues>> Detail, string ConnectionString)
        {
            try
            {
                var maestra = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                string header = Table(maestra.GetHeaderTableName(BookName), BookName);
                int id = Convert.ToInt32(SqlHelper.ExecuteDatatable(string.Format("SELECT IFNULL(MAX(ABS(NUM_DOC)), 0) + 1 FROM [{0}]", header), ConnectionString).Rows[0][0]);
                var values = new List<CLS_FieldValues>(Fields ?? new List<CLS_FieldValues>());
                values.Insert(0, new CLS_FieldValues("NUM_DOC", id.ToString(), ModEnums.FieldType.Numerico));
                HashSet<string> columns = Columns(header, ConnectionString);
                if (columns.Contains("FHA_ALTA") && !values.Any(f => string.Equals(f.FieldName, "FHA_ALTA", StringComparison.OrdinalIgnoreCase)))
                    values.Add(new CLS_FieldValues("FHA_ALTA", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"), ModEnums.FieldType.Fecha));
                Insert(header, columns, values, ConnectionString);
                InsertDetail(maestra.GetDetailTableName(BookName), id, Detail, ConnectionString);
                return id;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("InsertinBook: {0}", ex.Message));
            }
        }

        public static int InsertinBook(int BookId, List<CLS_FieldValues> Fields, List<List<CLS_FieldValues>> Detail, string ConnectionString)
        {
            return InsertinBook(GetBookName(BookId, ConnectionString), Fields, Detail, ConnectionString);
        }

        /// <summary>
        /// Actualiza el documento NUM_DOC; si recibe detalle, este reemplaza al anterior. Regresa el NUM_DOC.
        /// </summary>
        public static int UpdateinBook(string BookName, List<CLS_FieldValues> Fields, List<List<CLS_FieldValues>> Detail, long NUM_DOC, string ConnectionString)
        {
            try
            {
                var maestra = new CLS_MAESTRA() { ConnectionString = ConnectionString };
                string header = Table(maestra.GetHeaderTableName(BookName), BookName);
                HashSet<string> columns = Columns(header, ConnectionString);
                var parameters = new List<object> { "@NUM_DOC", NUM_DOC };
                var sets = new List<string>();
                foreach (var field in Fields ?? new List<CLS_FieldValues>())
                {
                    Check(columns, field.FieldName, header);
                    sets.Add(string.Format("[{0}] = @p{1}", field.FieldName, sets.Count));
                    parameters.Add("@p" + (sets.Count - 1));
                    parameters.Add(ToValue(field));
                }
                if (sets.Count > 0 && columns.Contains("FHA_CAMBIO") && !sets.Any(x => x.StartsWith("[FHA_CAMBIO]", StringComparison.OrdinalIgnoreCase)))
                {
                    sets.Add("[FHA_CAMBIO] = @FHA_CAMBIO");
                    parameters.AddRange(new object[] { "@FHA_CAMBIO", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") });
                }
                if (sets.Count > 0)
                    SqlHelper.ExecuteDatatable(string.Format("UPDATE [{0}] SET {1} WHERE NUM_DOC = @NUM_DOC", header, string.Join(", ", sets)), ConnectionString, parameters.ToArray());
                if (Convert.ToInt32(SqlHelper.ExecuteDatatable(string.Format("SELECT COUNT(*) FROM [{0}] WHERE NUM_DOC = @NUM_DOC", header), ConnectionString, "@NUM_DOC", NUM_DOC).Rows[0][0]) == 0)
                    throw new Exception(string.Format("No existe el documento {0} en el book {1}", NUM_DOC, BookName));
                if (Detail != null)
                {
                    string detail = maestra.GetDetailTableName(BookName);
                    if (!string.IsNullOrEmpty(detail))
                        SqlHelper.ExecuteDatatable(string.Format("DELETE FROM [{0}] WHERE NUM_DOC = @NUM_DOC", detail), ConnectionString, "@NUM_DOC", NUM_DOC);
                    InsertDetail(detail, NUM_DOC, Detail, ConnectionString);
                }
                return (int)NUM_DOC;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("UpdateinBook: {0}", ex.Message));
            }
        }

        public static int UpdateinBook(int BookId, List<CLS_FieldValues> Fields, List<List<CLS_FieldValues>> Detail, long NUM_DOC, string ConnectionString)
        {
            return UpdateinBook(GetBookName(BookId, ConnectionString), Fields, Detail, NUM_DOC, ConnectionString);
        }

        #region Privados
        private static void InsertDetail(string DetailTable, long NUM_DOC, List<List<CLS_FieldValues>> Detail, string ConnectionString)
        {
            if (Detail == null || Detail.Count == 0)
                return;
            if (string.IsNullOrEmpty(DetailTable))
                throw new Exception("El book no tiene tabla de detalle");
            HashSet<string> columns = Columns(DetailTable, ConnectionString);
            foreach (var row in Detail)
            {
                var values = new List<CLS_FieldValues>(row) { new CLS_FieldValues("NUM_DOC", NUM_DOC.ToString(), ModEnums.FieldType.Numerico) };
                Insert(DetailTable, columns, values, ConnectionString);
            }
        }

        private static void Insert(string Table, HashSet<string> TableColumns, List<CLS_FieldValues> Fields, string ConnectionString)
        {
            var parameters = new List<object>();
            var names = new List<string>();
            foreach (var field in Fields)
            {
                Check(TableColumns, field.FieldName, Table);
                parameters.Add("@p" + names.Count);
                parameters.Add(ToValue(field));
                names.Add("[" + field.FieldName + "]");
            }
            SqlHelper.ExecuteDatatable(string.Format("INSERT INTO [{0}] ({1}) VALUES ({2})", Table, string.Join(", ", names),
                string.Join(", ", Enumerable.Range(0, names.Count).Select(i => "@p" + i))), ConnectionString, parameters.ToArray());
        }

        private static string Table(string Name, string BookName)
        {
            if (string.IsNullOrEmpty(Name))
                throw new Exception(string.Format("No existe el book {0}", BookName));
            return Name;
        }

        private static HashSet<string> Columns(string Table, string ConnectionString)
        {
            var columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in SqlHelper.ExecuteDatatable(string.Format("PRAGMA table_info([{0}])", Table), ConnectionString).Rows)
                columns.Add(row["name"].ToString());
            return columns;
        }

        private static void Check(HashSet<string> Columns, string Field, string Table)
        {
            if (!Columns.Contains(Field))
                throw new Exception(string.Format("El campo {0} no existe en la tabla {1}", Field, Table));
        }

        private static string GetBookName(int BookId, string ConnectionString)
        {
            DataTable table = SqlHelper.ExecuteDatatable("SELECT DES_BLOQ FROM dbCONF_BLOQ WHERE CVE_BLOQ = @id", ConnectionString, "@id", BookId);
            if (table.Rows.Count == 0)
                throw new Exception(string.Format("No existe el book {0}", BookId));
            return table.Rows[0][0].ToString();
        }

        /// <summary>
        /// Convierte el texto recibido al tipo del campo.
        /// </summary>
        private static object ToValue(CLS_FieldValues Field)
        {
            string value = Field.Value;
            if (value == null)
                return DBNull.Value;
            switch (Field.DataType)
            {
                case ModEnums.FieldType.Numerico:
                    if (value.Trim() == "") return DBNull.Value;
                    if (bool.TryParse(value, out bool flag)) return flag ? 1 : 0;
                    if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long integer)) return integer;
                    if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal number)) return number;
                    if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number)) return number;
                    throw new Exception(string.Format("El valor '{0}' del campo {1} no es numerico", value, Field.FieldName));
                case ModEnums.FieldType.SiNo:
                    if (bool.TryParse(value, out bool yes)) return yes ? 1 : 0;
                    if (long.TryParse(value, out long bit)) return bit != 0 ? 1 : 0;
                    return value.Trim().ToUpperInvariant() == "SI" ? 1 : 0;
                case ModEnums.FieldType.Fecha:
                    if (value.Trim() == "") return DBNull.Value;
                    if (DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)
                        || DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                        return date.ToString("yyyy-MM-dd HH:mm:ss.fff");
                    throw new Exception(string.Format("El valor '{0}' del campo {1} no es una fecha", value, Field.FieldName));
                default:
                    return value;
            }
        }
        #endregion
    }
}
