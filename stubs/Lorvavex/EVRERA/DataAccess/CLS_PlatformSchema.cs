// Stand-in for the maker's framework (LORVAVEX.EVRERA): the platform's own tables (book catalogue,
// users, groups, puestos, systems, permissions and the help catalogue), created in a new database. The first time the
// users database of GLOBAL.CONFIG is created, the user named by its Username and Password is added.
using System;
using System.IO;
using LORVAVEX.EVRERA.BusinessLayer;
using Mono.Data.Sqlite;

namespace LORVAVEX.EVRERA.DataAccess
{
    internal static class CLS_PlatformSchema
    {
        private const string Tables = @"
CREATE TABLE dbCONF_BLOQ (CVE_BLOQ INTEGER PRIMARY KEY AUTOINCREMENT, DES_BLOQ NVARCHAR(100) COLLATE NOCASE, NOM_LARGO NVARCHAR(250), ModuleName NVARCHAR(100), ESTATUS CHAR(1) DEFAULT 'A', CVE_DOC INT);
CREATE TABLE dbMaestra (CVE_BLOQ INT PRIMARY KEY, TAB_ENC NVARCHAR(100) COLLATE NOCASE, TAB_DET NVARCHAR(100) COLLATE NOCASE);
CREATE TABLE dbDOC_GRL01 (ID_DATO01 INTEGER PRIMARY KEY AUTOINCREMENT, CVE_DOC INT, TIPO_SEC CHAR(1), Nombre NVARCHAR(100), DATO_GEN NVARCHAR(250), C_DATO INT DEFAULT 0, O_DATO INT DEFAULT 0, F_OBS INT DEFAULT 0, HOURTYPE INT DEFAULT 0, IDX_TAB INT DEFAULT 0, LONGITUD INT DEFAULT 0);
CREATE TABLE dbDOC_CVE02 (ID_CVE02 INTEGER PRIMARY KEY AUTOINCREMENT, CVE_DOC INT, TIPO_SEC CHAR(1), NOMBRE NVARCHAR(100), CLAVE NVARCHAR(250), C_CLAVE INT DEFAULT 0, O_CLAVE INT DEFAULT 0, IDX_TAB INT DEFAULT 0, LONGITUD INT DEFAULT 0);
CREATE TABLE dbDOC_NUM03 (ID_NUM INTEGER PRIMARY KEY AUTOINCREMENT, CVE_DOC INT, TIPO_SEC CHAR(1), NOMBRE NVARCHAR(100), DATO_NUM NVARCHAR(250), C_NUM INT DEFAULT 0, O_NUM INT DEFAULT 0, LINKBOOK INT DEFAULT 0, LINKVISTA INT DEFAULT 0, IDX_TAB INT DEFAULT 0);
CREATE TABLE dbTABPASS (ID INTEGER PRIMARY KEY AUTOINCREMENT, LOGIN NVARCHAR(50) COLLATE NOCASE UNIQUE, NOMBREPW NVARCHAR(150), INICPW NVARCHAR(10) COLLATE NOCASE, EMAIL NVARCHAR(150), PUESTO INT DEFAULT 0, PASSPW NVARCHAR(250));
CREATE TABLE dbGROUPS (ID INTEGER PRIMARY KEY AUTOINCREMENT, GROUP_NAME NVARCHAR(100) COLLATE NOCASE UNIQUE, DESCRIPCION NVARCHAR(250), NIVEL INT DEFAULT 0);
CREATE TABLE dbREL_GROUP_USER (USER_ID INT, GROUP_ID INT, PRIMARY KEY (USER_ID, GROUP_ID));
CREATE TABLE dbPUESTOS (ID INTEGER PRIMARY KEY AUTOINCREMENT, DESPUESS NVARCHAR(150));
CREATE TABLE dbSISTEMAS (ID INTEGER PRIMARY KEY AUTOINCREMENT, CODE NVARCHAR(50) COLLATE NOCASE UNIQUE, DESCRIPTION NVARCHAR(250));
CREATE TABLE dbPERMISOS (ID_SISTEMA INT, INDICE INT, DESCRIPCION NVARCHAR(250), VALOR BIT DEFAULT 0, PRIMARY KEY (ID_SISTEMA, INDICE));
CREATE TABLE dbPERMISOS_ELEMENTO (ID_SISTEMA INT, INDICE INT, TIPO CHAR(1), ID_ELEMENTO INT, VALOR BIT, PRIMARY KEY (ID_SISTEMA, INDICE, TIPO, ID_ELEMENTO));
CREATE TABLE dbtab_est (TAB_ID INT PRIMARY KEY, TABNOM NVARCHAR(100), Campo1 NVARCHAR(100), Campo2 NVARCHAR(100));";

        /// <summary>
        /// Crea las tablas de la plataforma si la base no las tiene.
        /// </summary>
        public static void Verify(SqliteConnection Connection, string File)
        {
            try
            {
                using (var command = Connection.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = 'dbCONF_BLOQ'";
                    if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                        return;
                    command.CommandText = Tables;
                    command.ExecuteNonQuery();

                    var config = GLOBAL.CONFIG;
                    if (config == null || string.IsNullOrEmpty(config.Username) || string.IsNullOrEmpty(config.PassConnectionString)
                        || SqlHelper.GetDataSource(config.PassConnectionString) != Path.GetFullPath(File))
                        return;
                    command.CommandText = "INSERT INTO dbTABPASS (LOGIN, NOMBREPW, INICPW, PASSPW) VALUES (@login, @login, @login, @pass)";
                    command.Parameters.AddWithValue("@login", config.Username);
                    command.Parameters.AddWithValue("@pass", CLS_Encryption.Encrypt(config.Password ?? ""));
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Verify: {0}", ex.Message));
            }
        }
    }
}
