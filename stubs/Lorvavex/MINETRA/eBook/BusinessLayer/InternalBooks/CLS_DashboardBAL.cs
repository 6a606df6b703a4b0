// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the platform's dashboards, in the
// system database (or ConnectionString). Tables created on first use: dbCONF_DASHBOARD (ID, XMLNAME,
// XMLCONTENT: the DevExpress dashboard XML) and dbCONF_VARIABLESDash, its questions (ID, ID_CONF,
// VARIABLE, DESCRIPCION, TIPO_DATO, HELPID), which the web service reads.
using System;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.InternalBooks
{
    public class CLS_DashboardBAL
    {
        private const string Tables = @"
CREATE TABLE IF NOT EXISTS dbCONF_DASHBOARD (ID INTEGER PRIMARY KEY AUTOINCREMENT, XMLNAME NVARCHAR(250), XMLCONTENT NVARCHAR);
CREATE TABLE IF NOT EXISTS dbCONF_VARIABLESDash (ID INTEGER PRIMARY KEY AUTOINCREMENT, ID_CONF INT, VARIABLE NVARCHAR(100), DESCRIPCION NVARCHAR(250),
    TIPO_DATO NVARCHAR(20), HELPID INT DEFAULT 0);";

        /// <summary>
        /// Base de los dashboards; la del sistema si no se indica.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// El dashboard con ese Id, o null si no existe.
        /// </summary>
        public CLS_DashboardInfo GetEntityObject(int Id)
        {
            try
            {
                string connectionString = ConnectionString ?? GLOBAL.RequireConfig().SystemConnectionString;
                SqlHelper.ExecuteDatatable(Tables, connectionString, new object[0]);
                DataTable table = SqlHelper.ExecuteDatatable("SELECT ID, XMLNAME, XMLCONTENT FROM dbCONF_DASHBOARD WHERE ID = @id", connectionString, "@id", Id);
                if (table.Rows.Count == 0)
                    return null;
                return new CLS_DashboardInfo()
                {
                    Id = Convert.ToInt32(table.Rows[0]["ID"]),
                    XMLName = table.Rows[0]["XMLNAME"].ToString(),
                    XMLContent = table.Rows[0]["XMLCONTENT"].ToString()
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }
    }
}
