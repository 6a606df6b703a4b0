// Stand-in for the maker's framework (LORVAVEX.MINETRA): the book catalogue. A book's name
// (dbCONF_BLOQ.DES_BLOQ) gives its header and detail tables (dbMaestra.TAB_ENC and TAB_DET).
using System;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer
{
    public class CLS_MAESTRA
    {
        public string ConnectionString { get; set; }

        public CLS_MAESTRA()
        {
            ConnectionString = GLOBAL.CONFIG?.SystemConnectionString;
        }

        public string GetHeaderTableName(string BookName)
        {
            return GetTableName(BookName, "TAB_ENC");
        }

        public string GetDetailTableName(string BookName)
        {
            return GetTableName(BookName, "TAB_DET");
        }

        private string GetTableName(string BookName, string Column)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDatatable(
                    "SELECT M." + Column + " FROM dbMaestra M INNER JOIN dbCONF_BLOQ C ON C.CVE_BLOQ = M.CVE_BLOQ WHERE C.DES_BLOQ = @book",
                    ConnectionString, "@book", BookName);
                return table.Rows.Count > 0 && table.Rows[0][0] != DBNull.Value ? table.Rows[0][0].ToString() : null;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetTableName: {0}", ex.Message));
            }
        }
    }
}
