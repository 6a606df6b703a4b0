using DataLayer;
using System;
using System.Collections.Generic;
using EntityObjects;

namespace BussinesLayer
{
    /// <summary>
    /// Forwards to CLS_Variables_DAL with a new instance per call, and no state is held. Errors are
    /// rethrown with only the message, prefixed by a method name.
    /// </summary>
    public class CLS_Variables_BAL
    {

        public CLS_Variables_BAL()
        {
        }

        /// <summary>
        /// Obtiene las variables donde participen los grupos del usuario <paramref name="user"/> - [tabla CLS_Usuario].
        /// </summary>
        /// <param name="user">Login del usuario con el que se quieren obtener las variables</param>
        /// <returns>Lista de CLS_VariablesInfo</returns>
        public List<CLS_VariablesInfo> GetVariables(string user)
        {
            try
            {
                CLS_Variables_DAL variables_DAL = new CLS_Variables_DAL();
                // Variables are selected through the user's groups, and the list comes back as the
                // DAL builds it.
                return variables_DAL.GetVariables(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetVariables: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtiene el historial de la Variable indicada
        /// </summary>
        /// <param name="id">ID de la variable a consultar</param>
        /// <param name="filter">filtro de resultados (default 0 ('todos los registros'), 1 - 'últimos 100 registros')</param>
        /// <returns>Array de Strings con el historial correspondiente a los parametros</returns>
        public string[] GetHistorialVar(int id, int filter)
        {
            try
            {
                CLS_Variables_DAL dal = new CLS_Variables_DAL();
                // filter is passed unchecked, so values other than 0 and 1 reach the DAL as given.
                return dal.GetHistorialVar(id, filter);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetHistorialVar: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtener el historial de la Variable indicada filtrando por ciertos parámetros
        /// </summary>
        /// <param name="id">ID de la variable a consultar</param>
        /// <param name="parametros">Lista de parámetros o el carácter "*"</param>
        /// <param name="idNotificacion">ID de la notificación a consultar</param>
        /// <returns>Array de Strings con el historial correspondiente a los parámetros</returns>
        public string[] GetStatusRegister(int id, string parametros, int idNotificacion)
        {
            try
            {
                CLS_Variables_DAL dal = new CLS_Variables_DAL();
                // parametros is passed as text, either a list or "*"; splitting and matching
                // happen in the DAL.
                return dal.GetStatusRegister(id, parametros, idNotificacion);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetHistorialVar: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtener el último valor de la variable indicada
        /// </summary>
        /// <param name="id">Identificador de la variable</param>
        /// <returns>valor de CLS_HistorialVariables.del registro más reciente</returns>
        public string GetLastValueVariable(int id)
        {
            try
            {
                CLS_Variables_DAL dal = new CLS_Variables_DAL();
                // The result text is returned unchanged, and no type conversion happens here.
                return dal.GetLatValueVariable(id);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastValueVariable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Enviar un Identificador de bitácora especifico para poder obtener cuales son las variables y su estatus de estas alertas con solo 1 consulta a la BD
        /// Esto evita tener que realizar múltiples consultas al banco de datos por lo que se obtiene los datos de las variables de la bitácora especifica
        /// </summary>
        /// <param name="idbitacora"></param>
        /// <returns>Listado de las variables con sus estatus</returns>
        public string GetLastValueVariableMultiple(int idbitacora)
        {
            try
            {
                CLS_Variables_DAL dal = new CLS_Variables_DAL();
                // One call covers every variable of the log entry instead of one
                // GetLastValueVariable call per variable. The result is a single string for the
                // caller to parse.
                return dal.GetLastValueVariableMultiple(idbitacora);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetLastValueVariableMultiple: {0}", ex.Message));
            }
        }
    }
}
