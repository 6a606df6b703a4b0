// Stand-in for the maker's framework (LORVAVEX.EVRERA): the permissions of one system for one user.
// Each permission (dbPERMISOS, by index) is granted or denied to the user, else to the puesto, else
// to the group (dbPERMISOS_ELEMENTO, TIPO U, P or G); otherwise it keeps its default value.
using System;
using System.Collections.Generic;
using System.Data;

namespace LORVAVEX.EVRERA.Classes
{
    public class CLS_PERMISOS
    {
        private readonly Dictionary<int, bool> Permisos = new Dictionary<int, bool>();

        public bool this[int Indice]
        {
            get { return Permisos.TryGetValue(Indice, out bool value) && value; }
        }

        public static CLS_PERMISOS GetAllPerms_(int IdSistema, int IdUsuario, int IdPuesto, int IdGrupo)
        {
            try
            {
                DataTable table = CLS_USUARIO.Query(
                    "SELECT P.INDICE, COALESCE(" +
                    "(SELECT E.VALOR FROM dbPERMISOS_ELEMENTO E WHERE E.ID_SISTEMA = P.ID_SISTEMA AND E.INDICE = P.INDICE AND E.TIPO = 'U' AND E.ID_ELEMENTO = @usuario), " +
                    "(SELECT E.VALOR FROM dbPERMISOS_ELEMENTO E WHERE E.ID_SISTEMA = P.ID_SISTEMA AND E.INDICE = P.INDICE AND E.TIPO = 'P' AND E.ID_ELEMENTO = @puesto), " +
                    "(SELECT E.VALOR FROM dbPERMISOS_ELEMENTO E WHERE E.ID_SISTEMA = P.ID_SISTEMA AND E.INDICE = P.INDICE AND E.TIPO = 'G' AND E.ID_ELEMENTO = @grupo), " +
                    "P.VALOR) AS VALOR FROM dbPERMISOS P WHERE P.ID_SISTEMA = @sistema",
                    "@sistema", IdSistema, "@usuario", IdUsuario, "@puesto", IdPuesto, "@grupo", IdGrupo);
                var permisos = new CLS_PERMISOS();
                foreach (DataRow row in table.Rows)
                    permisos.Permisos[Convert.ToInt32(row["INDICE"])] = row["VALOR"] != DBNull.Value && Convert.ToInt32(row["VALOR"]) != 0;
                return permisos;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetAllPerms_: {0}", ex.Message));
            }
        }
    }
}
