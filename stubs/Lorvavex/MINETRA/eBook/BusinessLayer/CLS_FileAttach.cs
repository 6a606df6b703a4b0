// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): files attached to a record of a
// program or table (a report's layout is attached to ("dbCONF_REPORTES", report Id)). Table
// dbFILE_ATTACH of the system database, created on first use: ID, PROGRAM_SEC, ID_SEC, ATTACH_DATE,
// FILE_NAME, FILE_DATA.
using System;
using System.Data;
using System.Globalization;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_FileAttach
    {
        private const string Table = "CREATE TABLE IF NOT EXISTS dbFILE_ATTACH (ID INTEGER PRIMARY KEY AUTOINCREMENT, PROGRAM_SEC NVARCHAR(100) COLLATE NOCASE, " +
            "ID_SEC INT, ATTACH_DATE DATETIME, FILE_NAME NVARCHAR(260), FILE_DATA BLOB)";

        /// <summary>
        /// Base de los adjuntos; la del sistema si no se indica.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// El ultimo archivo adjunto al registro (con sus bytes si LoadFile), o null si no tiene.
        /// </summary>
        public CLS_FileAttachInfo GetFileAttach(string ProgramSec, int IdSec, bool LoadFile)
        {
            try
            {
                DataTable table = Query("SELECT ID, PROGRAM_SEC, ID_SEC, ATTACH_DATE, FILE_NAME" + (LoadFile ? ", FILE_DATA" : "") +
                    " FROM dbFILE_ATTACH WHERE PROGRAM_SEC = @program AND ID_SEC = @id ORDER BY ID DESC LIMIT 1", "@program", ProgramSec, "@id", IdSec);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new CLS_FileAttachInfo()
                {
                    Id = Convert.ToInt32(row["ID"]),
                    ProgramSec = row["PROGRAM_SEC"].ToString(),
                    IdSec = Convert.ToInt32(row["ID_SEC"]),
                    AttachDate = row["ATTACH_DATE"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["ATTACH_DATE"]),
                    FileName = row["FILE_NAME"].ToString(),
                    FileData = LoadFile && row["FILE_DATA"] != DBNull.Value ? (byte[])row["FILE_DATA"] : null
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetFileAttach: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Agrega el adjunto, o lo actualiza si trae Id (sus bytes solo si los trae); regresa su Id.
        /// </summary>
        public int Save(CLS_FileAttachInfo File)
        {
            try
            {
                var values = new object[] { "@id", File.Id, "@program", File.ProgramSec, "@idsec", File.IdSec, "@name", File.FileName, "@data", File.FileData,
                    "@date", (File.AttachDate == DateTime.MinValue ? DateTime.Now : File.AttachDate).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) };
                if (File.Id > 0 && Query("UPDATE dbFILE_ATTACH SET PROGRAM_SEC = @program, ID_SEC = @idsec, ATTACH_DATE = @date, FILE_NAME = @name" +
                        (File.FileData != null ? ", FILE_DATA = @data" : "") + " WHERE ID = @id; SELECT changes()", values).Rows[0][0].ToString() != "0")
                    return File.Id;
                return File.Id = Convert.ToInt32(Query("INSERT INTO dbFILE_ATTACH (PROGRAM_SEC, ID_SEC, ATTACH_DATE, FILE_NAME, FILE_DATA) " +
                    "VALUES (@program, @idsec, @date, @name, @data); SELECT last_insert_rowid()", values).Rows[0][0]);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Save: {0}", ex.Message));
            }
        }

        private DataTable Query(string Sql, params object[] NamesAndValues)
        {
            string connectionString = ConnectionString ?? GLOBAL.RequireConfig().SystemConnectionString;
            SqlHelper.ExecuteDatatable(Table, connectionString, new object[0]);
            return SqlHelper.ExecuteDatatable(Sql, connectionString, NamesAndValues);
        }
    }
}
