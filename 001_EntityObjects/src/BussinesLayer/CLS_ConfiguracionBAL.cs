using DataLayer;
using System;

namespace BussinesLayer
{
    /// <summary>
    /// Returns the DAL's "current|last" text unchanged. The DAL already prefixes its errors, so a
    /// failure reads "LastUpdateMonitor: LastUpdateMonitor: ...".
    /// </summary>
    public class CLS_ConfiguracionBAL
    {
        public CLS_ConfiguracionBAL()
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
                CLS_ConfiguracionDAL configuracionDAL = new CLS_ConfiguracionDAL();
                return configuracionDAL.LastUpdateMonitor();
            }
            catch (Exception ex)
            {

                throw new Exception(string.Format("LastUpdateMonitor: {0}", ex.Message));
            }
        }
    }
}
