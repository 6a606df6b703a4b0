using DataLayer;
using System;

namespace BussinesLayer
{
    public class CLS_Ayuda_BAL
    {
        public CLS_Ayuda_BAL()
        {
        }

        /// <summary>
        /// Obtener los datos de la ayuda ampliada que coinciden con el indicio
        /// </summary>
        /// <param name="id">id de la tabla de ayuda (dbtab_est)</param>
        /// <param name="indicio">texto a buscar</param>
        /// <returns>Hasta 20 valores ("valor" o "valor|adicional"); null si no hay ayuda o coincidencias</returns>
        public string[] getHelp(int id, string indicio)
        {
            try
            {
                return CLS_Ayuda_DAL.getHelp(id, indicio);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("getHelp: {0}", ex.Message));
            }
        }
    }
}
