/*
 * Reads the database server's current time and the last monitor check time from the configuration
 * table. It returns both as one pipe-separated string for CLS_ConfiguracionBAL.LastUpdateMonitor.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace DataLayer
{
    public class CLS_ConfiguracionDAL
    {
        public CLS_ConfiguracionDAL()
        {

        }

        /// <summary>
        /// Regresa la fecha de la ultima actualizacion del monitoreo de las alertas
        /// </summary>
        /// <returns></returns>
        public string LastUpdateMonitor()
        {
            try
            {
                CLS_MAESTRA maestraDAL = new CLS_MAESTRA();

                // The physical table name is looked up through CLS_MAESTRA by the key
                // "TMConfiguracion" and inserted into the query text.
                string headertableconfiguracion = maestraDAL.GetHeaderTableName("TMConfiguracion");

                string query = string.Format("select top 1 GETDATE() as [CurrentDate],ISNULL(LastMonitorCheck,'') as [LastUpdate] from {0}", headertableconfiguracion);

                DataTable dt=SqlHelper.ExecuteDatatable(query, CONFIG.SystemConnectionString);

                if (dt != null && dt.Rows.Count > 0) {

                    // Both values are formatted with DateTime.ToString in the current culture. A
                    // result might look like "current date|last check".
                    var fecha1 = dt.Rows[0][0] != null ? Convert.ToDateTime(dt.Rows[0][0]).ToString() : "";
                    var fecha2 = dt.Rows[0][1] != null ? Convert.ToDateTime(dt.Rows[0][1]).ToString() : "";

                    //Se regresan las 2 fechas separadas por pipe
                    return string.Format("{0}|{1}", fecha1, fecha2);

                } else {
                    // This is rethrown by the catch below and wrapped again by the BAL, so the
                    // final message starts with "LastUpdateMonitor: LastUpdateMonitor: ".
                    throw new Exception("No se pudo recuperar los datos.");
                }

              


            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("LastUpdateMonitor: {0}", ex.Message));
            }
        }


    }
}
