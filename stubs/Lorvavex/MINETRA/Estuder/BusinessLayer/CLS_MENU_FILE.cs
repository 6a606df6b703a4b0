// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the files stored in menu
// options (table dbDBFILE01 of the menu database, see CLS_MENU: ARCHIVO01 the file's path, FILE01
// its bytes).
using System;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer
{
    public class CLS_MENU_FILE
    {
        public string ConnectionString { get; set; }

        public CLS_MENU_FILE(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
        }

        /// <summary>
        /// Regresa el archivo de la opcion (con sus bytes si LoadFile), o null si no existe.
        /// </summary>
        public CLS_MenuFileInfo GetEntityObject(int Id, bool LoadFile)
        {
            try
            {
                DataTable table = CLS_MENU.Query(ConnectionString,
                    "SELECT ID, IDPADRE01, ARCHIVO01" + (LoadFile ? ", FILE01" : "") + " FROM dbDBFILE01 WHERE ID = @id", "@id", Id);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new CLS_MenuFileInfo()
                {
                    Id = Convert.ToInt32(row["ID"]),
                    MenuId = row["IDPADRE01"] == DBNull.Value ? 0 : Convert.ToInt32(row["IDPADRE01"]),
                    FileFullPath = row["ARCHIVO01"].ToString(),
                    FileData = LoadFile && row["FILE01"] != DBNull.Value ? (byte[])row["FILE01"] : null
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }
    }
}
