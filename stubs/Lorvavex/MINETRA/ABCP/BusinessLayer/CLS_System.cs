// Stand-in for the maker's framework (LORVAVEX.MINETRA): the systems registered on the platform
// (table dbSISTEMAS of the users database), to which permissions belong.
using System;
using System.Data;
using LORVAVEX.EVRERA.Classes;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer
{
    public class CLS_System
    {
        public CLS_SystemInfo GetEntityObject(string Code)
        {
            try
            {
                DataTable table = CLS_USUARIO.Query("SELECT ID, CODE, DESCRIPTION FROM dbSISTEMAS WHERE CODE = @code", "@code", Code);
                if (table.Rows.Count == 0)
                    return null;
                return new CLS_SystemInfo() { Id = Convert.ToInt32(table.Rows[0]["ID"]), Code = table.Rows[0]["CODE"].ToString(), Description = table.Rows[0]["DESCRIPTION"].ToString() };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetEntityObject: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Agrega o actualiza el sistema y regresa su Id.
        /// </summary>
        public int Save(CLS_SystemInfo System)
        {
            try
            {
                if (System.Id > 0)
                {
                    CLS_USUARIO.Query("UPDATE dbSISTEMAS SET CODE = @code, DESCRIPTION = @description WHERE ID = @id",
                        "@code", System.Code, "@description", System.Description, "@id", System.Id);
                    return System.Id;
                }
                DataTable table = CLS_USUARIO.Query("INSERT INTO dbSISTEMAS (CODE, DESCRIPTION) VALUES (@code, @description); SELECT last_insert_rowid()",
                    "@code", System.Code, "@description", System.Description);
                return System.Id = Convert.ToInt32(table.Rows[0][0]);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Save: {0}", ex.Message));
            }
        }
    }
}
