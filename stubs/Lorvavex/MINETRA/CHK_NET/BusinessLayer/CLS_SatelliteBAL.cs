// Stand-in for the maker's framework (LORVAVEX.MINETRA, CHK_NET): the registry of the satellites (modules
// installed beside the platform), table dbSATELITES of the users database, created on first use: ID,
// NOMBRE, ACTIVO. Nothing here registers a satellite: its own installer would add its row, so a module
// counts as installed only once a row names it.
using System;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.CHK_NET.BusinessLayer
{
    public class CLS_SatelliteBAL
    {
        private const string Table = "CREATE TABLE IF NOT EXISTS dbSATELITES (ID INTEGER PRIMARY KEY AUTOINCREMENT, NOMBRE NVARCHAR(100) COLLATE NOCASE UNIQUE, ACTIVO BIT DEFAULT 1)";

        /// <summary>
        /// El satelite registrado con ese nombre, o null si no esta instalado.
        /// </summary>
        public CLS_SatelliteInfo GetSatellite(string Name)
        {
            try
            {
                string connectionString = GLOBAL.RequireConfig().PassConnectionString;
                SqlHelper.ExecuteDatatable(Table, connectionString, new object[0]);
                DataTable table = SqlHelper.ExecuteDatatable("SELECT NOMBRE, ACTIVO FROM dbSATELITES WHERE NOMBRE = @name", connectionString, "@name", Name);
                if (table.Rows.Count == 0)
                    return null;
                return new CLS_SatelliteInfo()
                {
                    Name = table.Rows[0]["NOMBRE"].ToString(),
                    IsActive = table.Rows[0]["ACTIVO"] != DBNull.Value && Convert.ToBoolean(table.Rows[0]["ACTIVO"])
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetSatellite: {0}", ex.Message));
            }
        }
    }
}
