using DataLayer;
using System;

namespace BussinesLayer
{
    /// <summary>
    /// Genera los archivos de los elementos del menu que la aplicacion movil abre: reportes (tipo 3),
    /// archivos guardados (tipo 7) y dashboards (tipo 28). Cada metodo regresa la ruta del archivo
    /// relativa al sitio (TMP/Reports/...).
    /// </summary>
    public class CLS_Reports_BAL
    {
        public CLS_Reports_BAL()
        {
        }

        /// <summary>
        /// PDF del reporte con los parametros "NOMBRE=valor|NOMBRE=valor"
        /// </summary>
        public string GetReportById(int Id, string Parameters)
        {
            try
            {
                return CLS_Reports_DAL.getReportById(Id, Parameters);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetReportById: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Archivo guardado en el menu (dbDBFILE01)
        /// </summary>
        public string GetFileById(int Id)
        {
            try
            {
                return CLS_Reports_DAL.getFileById(Id);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetFileById: {0}", ex.Message));
            }
        }

        /// <summary>
        /// PDF del dashboard con los parametros "NOMBRE=valor|NOMBRE=valor"
        /// </summary>
        public string GetDashboardById(int Id, string Parameters)
        {
            try
            {
                return CLS_Reports_DAL.getDashboardById(Id, Parameters);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetDashboardById: {0}", ex.Message));
            }
        }
    }
}
