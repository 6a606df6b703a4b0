// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): defines the permissions of a
// system (table dbPERMISOS of the users database: ID_SISTEMA, INDICE, DESCRIPCION and the default
// VALOR that CLS_PERMISOS falls back on).
using System;
using System.Data;
using LORVAVEX.EVRERA.Classes;

namespace LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer
{
    public class CLS_Permission
    {
        /// <summary>
        /// Agrega el permiso Index del sistema si no existe (uno existente se deja como esta); regresa si lo agrego.
        /// </summary>
        public bool CreateSystemPermission(int IdSystem, int Index, string Description, bool Value)
        {
            try
            {
                DataTable table = CLS_USUARIO.Query(
                    "INSERT OR IGNORE INTO dbPERMISOS (ID_SISTEMA, INDICE, DESCRIPCION, VALOR) VALUES (@sistema, @indice, @descripcion, @valor); SELECT changes()",
                    "@sistema", IdSystem, "@indice", Index, "@descripcion", Description, "@valor", Value ? 1 : 0);
                return Convert.ToInt32(table.Rows[0][0]) > 0;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("CreateSystemPermission: {0}", ex.Message));
            }
        }
    }
}
