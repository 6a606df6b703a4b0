using System;
using TellMeCore.DataLayer;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Business layer de los scripts de TellMe fuera de los books (tabla TMLogsTrigger y dbTMAuth)
    /// sobre CLS_DefaultScripts_DAL.
    /// </summary>
    public class CLS_DefaultScripts_BAL
    {
        CLS_DefaultScripts_DAL DefaultScriptsDAL;

        public CLS_DefaultScripts_BAL()
        {
            DefaultScriptsDAL = new CLS_DefaultScripts_DAL();
        }

        #region Basic Methods

        /// <summary>
        /// Crea, si no existe, la tabla TMLogsTrigger donde los disparadores dejan los folios de bitacora por procesar.
        /// </summary>
        public int CreateLogTriggerTable()
        {
            try { return DefaultScriptsDAL.CreateLogTriggerTable(); }
            catch (Exception ex)
                { throw new Exception(String.Format("CreateLogTriggerTable: {0}", ex.Message)); }
        }

        /// <summary>
        /// Quita de TMLogsTrigger el folio de bitacora ya procesado.
        /// </summary>
        public int DeleteIdLog(int Id)
        {
            try { return DefaultScriptsDAL.DeleteIdLog(Id); }
            catch (Exception ex)
                { throw new Exception(String.Format("DeleteIdLog: {0}", ex.Message)); }
        }

        /// <summary>
        /// Crea, si no existe, la tabla dbTMAuth en la base de datos de usuarios.
        /// </summary>
        public int CreateTMAuthTable()
        {
            try { return DefaultScriptsDAL.CreateTMAuthTable(); }
            catch (Exception ex)
                { throw new Exception(String.Format("CreateTMAuthTable: {0}", ex.Message)); }
        }
        #endregion
    }
}
