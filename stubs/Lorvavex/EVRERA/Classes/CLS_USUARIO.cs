// Stand-in for the maker's framework (LORVAVEX.EVRERA): a platform user (table dbTABPASS of the
// users database) with its puesto and groups.
using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.DataAccess;

namespace LORVAVEX.EVRERA.Classes
{
    public class CLS_USUARIO
    {
        #region Propiedades
        public int ID { get; set; }
        public string Login { get; set; }
        public string Nombre { get; set; }
        public string Iniciales { get; set; }
        public string Correo { get; set; }
        public int Puesto { get; set; }
        public int GroupId { get; set; }
        public List<int> GroupsIds { get; set; } = new List<int>();
        #endregion

        #region Metodos estaticos
        public static bool ExistUsuario_(string Login, string Password)
        {
            DataTable table = Query("SELECT ID FROM dbTABPASS WHERE LOGIN = @login AND PASSPW = @pass",
                "@login", Login, "@pass", CLS_Encryption.Encrypt(Password ?? ""));
            return table.Rows.Count > 0;
        }

        public static CLS_USUARIO GetUsuaurioByLogin_(string Login)
        {
            return GetUsuario("LOGIN", Login);
        }

        public static CLS_USUARIO GetUsuaurioByIniciales_(string Iniciales)
        {
            return GetUsuario("INICPW", Iniciales);
        }

        public static DataTable GetAllUsuario_()
        {
            return Query("SELECT ID, INICPW, NOMBREPW, LOGIN, EMAIL, PUESTO FROM dbTABPASS ORDER BY LOGIN");
        }
        #endregion

        #region Privados
        private static CLS_USUARIO GetUsuario(string Column, string Value)
        {
            DataTable table = Query("SELECT ID, LOGIN, NOMBREPW, INICPW, EMAIL, PUESTO FROM dbTABPASS WHERE " + Column + " = @value", "@value", Value);
            if (table.Rows.Count == 0)
                return null;
            DataRow row = table.Rows[0];
            var usuario = new CLS_USUARIO()
            {
                ID = Convert.ToInt32(row["ID"]),
                Login = row["LOGIN"].ToString(),
                Nombre = row["NOMBREPW"].ToString(),
                Iniciales = row["INICPW"].ToString(),
                Correo = row["EMAIL"].ToString(),
                Puesto = row["PUESTO"] == DBNull.Value ? 0 : Convert.ToInt32(row["PUESTO"])
            };
            foreach (DataRow group in Query("SELECT GROUP_ID FROM dbREL_GROUP_USER WHERE USER_ID = @id ORDER BY GROUP_ID", "@id", usuario.ID).Rows)
                usuario.GroupsIds.Add(Convert.ToInt32(group[0]));
            usuario.GroupId = usuario.GroupsIds.Count > 0 ? usuario.GroupsIds[0] : 0;
            return usuario;
        }

        internal static DataTable Query(string Sql, params object[] NamesAndValues)
        {
            if (GLOBAL.CONFIG == null)
                throw new Exception("No se ha leido la configuracion");
            return SqlHelper.ExecuteDatatable(Sql, GLOBAL.CONFIG.PassConnectionString, NamesAndValues);
        }
        #endregion
    }
}
