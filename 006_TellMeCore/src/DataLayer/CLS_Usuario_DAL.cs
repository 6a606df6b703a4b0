/*
 * Loads user records from dbTABPASS and returns them as CLS_UsuarioInfo lists, selected by
 * position, by group or with no filter. Each query left-joins the TMUserPreferences header table,
 * which lives in another database, to pick up a phone number by login. Each mapped user with a
 * positive Id then triggers a second query on dbREL_GROUP_USER to fill its group ids. Every query
 * runs on ConnectionStringPassword, using names the constructor loads from global config, so the
 * constructor must have found a configured connection. Failures are rethrown with the method name
 * prefixed and only the original message kept.
 */
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using LORVAVEX.EVRERA.DataAccess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using TellMeCore.EntityObjects;

namespace TellMeCore.DataLayer
{
    public class CLS_Usuario_DAL
    {
        #region Variables
        public CLS_MAESTRA MaestraDAL;
        public string DataBasePassword { get; set; }
        public string DataBaseEstuder { get; set; }
        public string ConnectionStringPassword { get; set; }
        /// <summary>
        /// Physical name of the TMUserPreferences header table. Its User column is matched to the
        /// login, and it supplies TelfNumber.
        /// </summary>
        private string HeaderTableName;
        public const string BookName = "TMUserPreferences";
        #endregion

        public CLS_Usuario_DAL()
        {
            // If the system connection string is empty, every field stays null, and the queries
            // below have no database or table names to format in.
            if (!string.IsNullOrEmpty(LORVAVEX.EVRERA.GLOBAL.CONFIG.SystemConnectionString))
            {
                DataBasePassword = LORVAVEX.EVRERA.GLOBAL.CONFIG.DbPass;
                DataBaseEstuder = LORVAVEX.EVRERA.GLOBAL.CONFIG.DbSystem;
                ConnectionStringPassword = LORVAVEX.EVRERA.GLOBAL.CONFIG.PassConnectionString;
                MaestraDAL = new CLS_MAESTRA();
                HeaderTableName = MaestraDAL.GetHeaderTableName(BookName);
            }
        }
        #region Mapeo

        #region ObtenerPorPues
        public List<CLS_UsuarioInfo> GetEntityObjecsByPuesto(int IdPuesto)
        {
            try
            {
                StringBuilder sQry = new StringBuilder();
                sQry.AppendFormat(" SELECT U.{0},U.{1},U.{2},U.[{3}],U.{4},T.{5} FROM dbTABPASS AS U ", "ID", "PUESTO", "NOMBREPW", "LOGIN", "EMAIL", "TelfNumber");
                // DataBaseEstuder qualifies the preferences table's database. COLLATE
                // DATABASE_DEFAULT on both sides of the join converts the two login columns to one
                // collation so the databases can be compared.
                sQry.AppendFormat("left join [{0}].[dbo].{1} as T ", DataBaseEstuder, HeaderTableName);
                // The left join keeps users who have no preferences row, whose TelfNumber then
                // comes back as DBNull. IdPuesto is formatted straight into the text, so 3 yields
                // WHERE U.PUESTO=3.
                sQry.AppendFormat("ON U.[{0}] COLLATE DATABASE_DEFAULT = T.[{1}] COLLATE DATABASE_DEFAULT WHERE U.PUESTO={2}; ", "LOGIN", "User", IdPuesto);
                DataTable Tabla = SqlHelper.ExecuteDatatable(sQry.ToString(), ConnectionStringPassword);
                if (Tabla != null && Tabla.Rows.Count > 0)
                {
                    List<CLS_UsuarioInfo> lObjetos = new List<CLS_UsuarioInfo>();
                    foreach (DataRow Row in Tabla.Rows)
                    {
                        lObjetos.Add(GetEntityObject(Row));
                    }
                    return lObjetos;
                }
                // Returns null rather than an empty list when nothing matches, so callers must
                // check for null.
                return null;
            }
            catch (Exception ex) { throw new Exception(string.Format("GetEntityObjecsByPuesto: {0}", ex.Message)); }
        }
        #endregion
        #region ObtenerPorGrupos
        public List<CLS_UsuarioInfo> GetEntityObjectsByGroups(int IdGroup)
        {
            try
            {
                StringBuilder sQry = new StringBuilder();
                // Starts from the group-user relation table. The user table is qualified with the
                // DataBasePassword database name.
                sQry.AppendFormat("SELECT U.{0},U.[{1}],U.{2},U.{3},U.{4},T.{5} FROM dbREL_GROUP_USER AS G", "ID", "NOMBREPW", "LOGIN", "PUESTO", "EMAIL", "TelfNumber");
                sQry.AppendFormat(" INNER JOIN[{0}].[dbo].dbTABPASS AS U ON G.USER_ID = U.{1} ", DataBasePassword, "ID");
                sQry.AppendFormat("left join[{0}].[dbo].{1} as T ON U.[{2}] COLLATE DATABASE_DEFAULT = T.[{3}] COLLATE DATABASE_DEFAULT ", DataBaseEstuder, HeaderTableName, "LOGIN", "User");
                // A user is returned once for each relation row linking it to IdGroup.
                sQry.AppendFormat("WHERE G.GROUP_ID = {0};", IdGroup);
                DataTable Tabla = SqlHelper.ExecuteDatatable(sQry.ToString(), ConnectionStringPassword);
                if (Tabla != null && Tabla.Rows.Count > 0)
                {
                    List<CLS_UsuarioInfo> lObjetos = new List<CLS_UsuarioInfo>();
                    foreach (DataRow Row in Tabla.Rows)
                    {
                        lObjetos.Add(GetEntityObject(Row));
                    }
                    return lObjetos;
                }
                return null;
            }
            catch (Exception ex) { throw new Exception(string.Format("GetEntityObjectsByGroup: {0}", ex.Message)); }
        }
        #endregion

        #region ObtenerAll
        public List<CLS_UsuarioInfo> GetEntityObjects()
        {
            try
            {
                StringBuilder sQry = new StringBuilder();
                sQry.AppendFormat("select U.{0},U.{1},U.{2},U.[{3}],U.{4},T.{5} from dbTABPASS AS U ", "ID", "PUESTO", "NOMBREPW", "LOGIN", "EMAIL", "TelfNumber");
                // Has no WHERE clause, so every row of dbTABPASS is mapped, each with its own
                // group lookup.
                sQry.AppendFormat("LEFT JOIN[{0}].[dbo].{1} AS T ON U.[{2}]  COLLATE DATABASE_DEFAULT = T.[{3}]  COLLATE DATABASE_DEFAULT;", DataBaseEstuder, HeaderTableName, "LOGIN", "User");
                DataTable Tabla = SqlHelper.ExecuteDatatable(sQry.ToString(), ConnectionStringPassword);
                if (Tabla != null && Tabla.Rows.Count > 0)
                {
                    List<CLS_UsuarioInfo> lObjetos = new List<CLS_UsuarioInfo>();
                    foreach (DataRow Row in Tabla.Rows)
                    {
                        lObjetos.Add(GetEntityObject(Row));
                    }
                    return lObjetos;
                }
                return null;
            }
            catch (Exception ex) { throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message)); }
        }

        #endregion
        #region Private Methods

        #region Mapeo Generales
        /// <summary>
        /// Mapea un objeto de un renglon
        /// </summary>
        private CLS_UsuarioInfo GetEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    var Objeto = new CLS_UsuarioInfo();
                    // Every column read here must be in the result set, which all three public
                    // queries select. Row[...] throws for a missing column. A DBNull value is not
                    // null and passes these checks.
                    if (Row["ID"] != null) { Objeto.Id = Convert.ToInt32(Row["ID"].ToString()); }
                    if (Row["NOMBREPW"] != null) { Objeto.Nombre = Row["NOMBREPW"].ToString(); }
                    if (Row["LOGIN"] != null) { Objeto.Login = Row["LOGIN"].ToString(); }
                    if (Row["EMAIL"] != null) { Objeto.Email = Row["EMAIL"].ToString(); }
                    if (Row["TelfNumber"] != null) { Objeto.NumeroTelefonico = Row["TelfNumber"].ToString(); }
                    // int.Parse throws on empty or non-numeric text. The outer catch then wraps
                    // that error.
                    if (Row["PUESTO"] != null) { Objeto.IdPuesto = int.Parse(Row["PUESTO"].ToString()); }
                    // Costs one more query per user, so ten users mean eleven queries in all.
                    // Grupos is left unset when Id is 0 or less.
                    if (Objeto.Id > 0) { Objeto.Grupos = GetDetailEntityObjects(Objeto.Id); }
                    return Objeto;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar objecto");
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetEntityObjects: {0}", ex.Message)); }
        }
        private List<CLS_UsuarioInfoDET> GetDetailEntityObjects(int IdUser)
        {
            try
            {
                StringBuilder sQry = new StringBuilder();
                sQry.AppendFormat("SELECT U.{0} FROM dbREL_GROUP_USER AS U ", "GROUP_ID");
                sQry.AppendFormat("WHERE U.USER_ID = {0}; ", IdUser);
                DataTable Tabla = SqlHelper.ExecuteDatatable(sQry.ToString(), ConnectionStringPassword);
                // The list is returned only when rows exist. Otherwise the method returns null, so
                // a user without groups gets Grupos as null.
                List<CLS_UsuarioInfoDET> Lista = new List<CLS_UsuarioInfoDET>();
                if (Tabla != null && Tabla.Rows.Count > 0)
                {
                    foreach (DataRow Row in Tabla.Rows)
                    {
                        Lista.Add(GetDetailEntityObject(Row));
                    }
                    return Lista;
                }
                return null;
            }
            catch (Exception ex) { throw new Exception(string.Format("GetDetailEntityObjects: {0}", ex.Message)); }
        }
        private CLS_UsuarioInfoDET GetDetailEntityObject(DataRow Row)
        {
            try
            {
                if (Row != null)
                {
                    var Objeto = new CLS_UsuarioInfoDET();
                    // GROUP_ID is the only column selected and the only field mapped.
                    if (Row["GROUP_ID"] != null) { Objeto.IdGrupo = Convert.ToInt32(Row["GROUP_ID"].ToString()); }
                    return Objeto;
                }
                else
                {
                    throw new Exception("No se recibio renglon para iniciar el objeto");
                }
            }
            catch (Exception ex) { throw new Exception(string.Format("GetDetailEntityObject: {0}", ex.Message)); }
        }
        #endregion


        #endregion

        #endregion
    }
}
