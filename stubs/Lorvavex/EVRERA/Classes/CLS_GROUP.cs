// Stand-in for the maker's framework (LORVAVEX.EVRERA): a group of users (table dbGROUPS; its
// members in dbREL_GROUP_USER).
using System;
using System.Data;

namespace LORVAVEX.EVRERA.Classes
{
    public class CLS_GROUP : CLS_ELEMENTO
    {
        public int ID { get; set; }
        public string Clave { get; set; }
        public string Descripcion { get; set; }

        /// <summary>
        /// Agrega el grupo y regresa su ID.
        /// </summary>
        public int Insert()
        {
            try
            {
                DataTable table = CLS_USUARIO.Query("INSERT INTO dbGROUPS (GROUP_NAME, DESCRIPCION, NIVEL) VALUES (@clave, @descripcion, @nivel); SELECT last_insert_rowid()",
                    "@clave", Clave, "@descripcion", Descripcion, "@nivel", Nivel);
                return ID = Convert.ToInt32(table.Rows[0][0]);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Insert: {0}", ex.Message));
            }
        }

        public static CLS_GROUP GetGroupByCode_(string Clave)
        {
            DataTable table = CLS_USUARIO.Query("SELECT ID, GROUP_NAME, DESCRIPCION, NIVEL FROM dbGROUPS WHERE GROUP_NAME = @clave", "@clave", Clave);
            if (table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            return new CLS_GROUP() { ID = Convert.ToInt32(row["ID"]), Clave = row["GROUP_NAME"].ToString(), Descripcion = row["DESCRIPCION"].ToString(), Nivel = Convert.ToInt32(row["NIVEL"]) };
        }

        public static DataTable GetAllGroups_()
        {
            return CLS_USUARIO.Query("SELECT ID, GROUP_NAME, DESCRIPCION FROM dbGROUPS ORDER BY GROUP_NAME");
        }
    }
}
