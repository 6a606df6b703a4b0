// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): creates or verifies the tables
// and catalogue rows of one book, for CLS_AssemblyStructure.
//  - Catalogue: dbCONF_BLOQ (DES_BLOQ = book name, NOM_LARGO = description, ModuleName = assembly,
//    ESTATUS 'A'/'I', CVE_DOC = CVE_BLOQ) and dbMaestra (TAB_ENC = book name, TAB_DET = book name + "DET").
//  - Field definitions, by the field's kind: TEXTO, FECHA, HORA, ARCHIVO and SINO in dbDOC_GRL01
//    (F_OBS 0, 1, 1 with HOURTYPE 1, 2, 3), CLAVE in dbDOC_CVE02, NUMERO in dbDOC_NUM03; TIPO_SEC 'E'
//    for the header, 'D' for the detail.
//  - Header table: NUM_DOC INT, FHA_ALTA DATETIME (created), FHA_CAMBIO DATETIME (last changed) and
//    the 'E' fields; detail table: idDet INTEGER PRIMARY KEY AUTOINCREMENT, NUM_DOC INT and the 'D'
//    fields. Column types: TEXTO and CLAVE NVARCHAR(Length), NUMERO NUMERIC (SQLite keeps whole
//    numbers as integers and the rest as decimals; read back as decimal), FECHA and HORA DATETIME,
//    SINO BIT, ARCHIVO BLOB.
// On a book that already exists it adds the missing catalogue rows and columns and leaves the rest
// as they are. Every statement runs through SqlHelper, inside the installer's transaction when set.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer.Common
{
    public static class CLS_BookTables
    {
        public const string DetailSuffix = "DET";
        public const string Created = "Creado", Updated = "Actualizado", Unchanged = "Sin cambios";

        /// <summary>
        /// Crea o verifica el book y regresa Creado, Actualizado o Sin cambios.
        /// </summary>
        public static string VerifyBook(CLS_BookStructure Book, string ConnectionString)
        {
            string name = Book?.BookInfo?.Name?.Trim();
            try
            {
                if (string.IsNullOrEmpty(name))
                    throw new Exception("El book no tiene nombre");
                bool changed = false;

                #region Catalogo del book
                DataTable book = Query(ConnectionString, "SELECT CVE_BLOQ, CVE_DOC FROM dbCONF_BLOQ WHERE DES_BLOQ = @book", "@book", name);
                int cveBloq;
                if (book.Rows.Count == 0)
                {
                    cveBloq = Convert.ToInt32(Query(ConnectionString,
                        "INSERT INTO dbCONF_BLOQ (DES_BLOQ, NOM_LARGO, ModuleName, ESTATUS) VALUES (@book, @description, @module, @status); SELECT last_insert_rowid()",
                        "@book", name, "@description", Book.BookInfo.Description ?? name, "@module", Book.AssemblyName,
                        "@status", Book.BookInfo.Status == CLS_BookInfo.eStatus.Activo ? "A" : "I").Rows[0][0]);
                    changed = true;
                }
                else
                    cveBloq = Convert.ToInt32(book.Rows[0]["CVE_BLOQ"]);
                if (book.Rows.Count == 0 || book.Rows[0]["CVE_DOC"] == DBNull.Value)
                {
                    Query(ConnectionString, "UPDATE dbCONF_BLOQ SET CVE_DOC = CVE_BLOQ WHERE CVE_BLOQ = @id", "@id", cveBloq);
                    changed = true;
                }
                int cveDoc = Convert.ToInt32(Query(ConnectionString, "SELECT CVE_DOC FROM dbCONF_BLOQ WHERE CVE_BLOQ = @id", "@id", cveBloq).Rows[0][0]);

                DataTable maestra = Query(ConnectionString, "SELECT TAB_ENC, TAB_DET FROM dbMaestra WHERE CVE_BLOQ = @id", "@id", cveBloq);
                if (maestra.Rows.Count == 0)
                {
                    Query(ConnectionString, "INSERT INTO dbMaestra (CVE_BLOQ, TAB_ENC, TAB_DET) VALUES (@id, @header, @detail)",
                        "@id", cveBloq, "@header", name, "@detail", name + DetailSuffix);
                    maestra = Query(ConnectionString, "SELECT TAB_ENC, TAB_DET FROM dbMaestra WHERE CVE_BLOQ = @id", "@id", cveBloq);
                    changed = true;
                }
                else if (string.IsNullOrEmpty(maestra.Rows[0]["TAB_DET"].ToString()))
                {
                    Query(ConnectionString, "UPDATE dbMaestra SET TAB_DET = @detail WHERE CVE_BLOQ = @id", "@id", cveBloq, "@detail", name + DetailSuffix);
                    maestra.Rows[0]["TAB_DET"] = name + DetailSuffix;
                    changed = true;
                }
                string header = maestra.Rows[0]["TAB_ENC"].ToString(), detail = maestra.Rows[0]["TAB_DET"].ToString();
                #endregion

                #region Campos
                var headerColumns = new List<KeyValuePair<string, string>> { Column("NUM_DOC", "INT"), Column("FHA_ALTA", "DATETIME"), Column("FHA_CAMBIO", "DATETIME") };
                var detailColumns = new List<KeyValuePair<string, string>> { Column("idDet", "INTEGER PRIMARY KEY AUTOINCREMENT"), Column("NUM_DOC", "INT") };
                foreach (CLS_Template_Fields field in Book.Template?.Fields ?? new CLS_Template_Field_Collection())
                {
                    if (field == null || string.IsNullOrWhiteSpace(field.FieldName))
                        continue;
                    bool isDetail = char.ToUpperInvariant(field.SectionType) == 'D';
                    var columns = isDetail ? detailColumns : headerColumns;
                    string fieldName = field.FieldName.Trim();
                    if (columns.Any(c => string.Equals(c.Key, fieldName, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    columns.Add(Column(fieldName, ColumnType(field)));
                    changed |= VerifyFieldDefinition(ConnectionString, cveDoc, isDetail ? "D" : "E", fieldName, field);
                }
                #endregion

                bool created = VerifyTable(ConnectionString, header, headerColumns, ref changed);
                VerifyTable(ConnectionString, detail, detailColumns, ref changed);
                return created ? Created : changed ? Updated : Unchanged;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("VerifyBook {0}: {1}", name, ex.Message));
            }
        }

        #region Privados
        /// <summary>
        /// Tipo de columna de SQLite para el tipo de campo del template.
        /// </summary>
        private static string ColumnType(CLS_Template_Fields Field)
        {
            switch (Kind(Field))
            {
                case "TEXTO":
                case "CLAVE": return Field.Length > 0 ? String.Format("NVARCHAR({0})", Field.Length) : "NVARCHAR";
                case "NUMERO": return "NUMERIC";
                case "FECHA":
                case "HORA": return "DATETIME";
                case "SINO": return "BIT";
                default: return "BLOB";
            }
        }

        private static string Kind(CLS_Template_Fields Field)
        {
            string kind = (Field.FieldType ?? "").Trim().ToUpperInvariant();
            switch (kind)
            {
                case "TEXTO": case "CLAVE": case "NUMERO": case "FECHA": case "HORA": case "SINO": case "ARCHIVO": return kind;
                case "NUMERICO": return "NUMERO";
                default: throw new Exception(String.Format("El campo {0} tiene un tipo desconocido: '{1}'", Field.FieldName, Field.FieldType));
            }
        }

        /// <summary>
        /// Registra la definicion del campo en su tabla del catalogo si no esta; regresa si la agrego.
        /// </summary>
        private static bool VerifyFieldDefinition(string ConnectionString, int CveDoc, string Section, string Name, CLS_Template_Fields Field)
        {
            DataTable exists = Query(ConnectionString,
                "SELECT 1 FROM dbDOC_GRL01 WHERE CVE_DOC = @doc AND TIPO_SEC = @sec AND Nombre = @name COLLATE NOCASE " +
                "UNION ALL SELECT 1 FROM dbDOC_CVE02 WHERE CVE_DOC = @doc AND TIPO_SEC = @sec AND NOMBRE = @name COLLATE NOCASE " +
                "UNION ALL SELECT 1 FROM dbDOC_NUM03 WHERE CVE_DOC = @doc AND TIPO_SEC = @sec AND NOMBRE = @name COLLATE NOCASE",
                "@doc", CveDoc, "@sec", Section, "@name", Name);
            if (exists.Rows.Count > 0)
                return false;

            string kind = Kind(Field);
            var values = new object[] { "@doc", CveDoc, "@sec", Section, "@name", Name, "@description", Field.Description ?? Name, "@tab", Field.TabIndex, "@length", Field.Length };
            if (kind == "CLAVE")
                Query(ConnectionString, "INSERT INTO dbDOC_CVE02 (CVE_DOC, TIPO_SEC, NOMBRE, CLAVE, IDX_TAB, LONGITUD) VALUES (@doc, @sec, @name, @description, @tab, @length)", values);
            else if (kind == "NUMERO")
                Query(ConnectionString, "INSERT INTO dbDOC_NUM03 (CVE_DOC, TIPO_SEC, NOMBRE, DATO_NUM, IDX_TAB) VALUES (@doc, @sec, @name, @description, @tab)", values);
            else
            {
                int fObs = kind == "TEXTO" ? 0 : kind == "ARCHIVO" ? 2 : kind == "SINO" ? 3 : 1;
                Query(ConnectionString, "INSERT INTO dbDOC_GRL01 (CVE_DOC, TIPO_SEC, Nombre, DATO_GEN, F_OBS, HOURTYPE, IDX_TAB, LONGITUD) VALUES (@doc, @sec, @name, @description, @fobs, @hour, @tab, @length)",
                    values.Concat(new object[] { "@fobs", fObs, "@hour", kind == "HORA" ? 1 : 0 }).ToArray());
            }
            return true;
        }

        /// <summary>
        /// Crea la tabla con sus columnas o agrega las que le faltan; regresa si la creo.
        /// </summary>
        private static bool VerifyTable(string ConnectionString, string Table, List<KeyValuePair<string, string>> Columns, ref bool Changed)
        {
            var existing = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in Query(ConnectionString, String.Format("PRAGMA table_info({0})", Quote(Table))).Rows)
                existing.Add(row["name"].ToString());

            if (existing.Count == 0)
            {
                Query(ConnectionString, String.Format("CREATE TABLE {0} ({1})", Quote(Table), string.Join(", ", Columns.Select(c => Quote(c.Key) + " " + c.Value))));
                Changed = true;
                return true;
            }
            foreach (var column in Columns.Where(c => !existing.Contains(c.Key)))
            {
                Query(ConnectionString, String.Format("ALTER TABLE {0} ADD COLUMN {1} {2}", Quote(Table), Quote(column.Key), column.Value.Replace(" PRIMARY KEY AUTOINCREMENT", "")));
                Changed = true;
            }
            return false;
        }

        private static KeyValuePair<string, string> Column(string Name, string Type)
        {
            return new KeyValuePair<string, string>(Name, Type);
        }

        private static string Quote(string Name)
        {
            return "[" + Name.Replace("]", "]]") + "]";
        }

        private static DataTable Query(string ConnectionString, string Sql, params object[] NamesAndValues)
        {
            return SqlHelper.ExecuteDatatable(Sql, ConnectionString, NamesAndValues);
        }
        #endregion
    }
}
