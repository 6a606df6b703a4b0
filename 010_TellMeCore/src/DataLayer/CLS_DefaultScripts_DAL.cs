/*
 * Runs three SQL commands through SqlHelper.ExecuteNonQuery: two create a table only when it is
 * absent, and one removes rows from TMLogsTrigger by idBitacora. Because each create checks for
 * the table first, both create methods can be run again without error. TMLogsTrigger is handled on
 * CONFIG.SystemConnectionString and dbTMAuth on CONFIG.CONN_STRING_PASS, so the two tables can sit
 * in different databases. Each failure is rethrown as a plain Exception carrying only the original
 * message, prefixed with the method name.
 */
using LORVAVEX.EVRERA.DataAccess;
using static LORVAVEX.EVRERA.GLOBAL;
using System;
using System.Text;

namespace TellMeCore.DataLayer
{
    public class CLS_DefaultScripts_DAL
    {
        /// <summary>
        /// DeleteIdLog reads the table name from this constant, but CreateLogTriggerTable writes
        /// TMLogsTrigger literally, so a rename must change both places.
        /// </summary>
        public const string TableLogsTrigger = "TMLogsTrigger";
        /// <summary>
        /// Crea la tabla necesaria para guardar los id de bitácoras,las cuales entraran a escalaciones
        /// for many escalations
        /// </summary>
        /// <returns>resultado de la ejecución del script</returns>
        public int CreateLogTriggerTable()
        {
            try
            {
                StringBuilder ssql = new StringBuilder();
                // The check is by TABLE_NAME alone, so a table with this name in any schema of the
                // database stops the create.
                ssql.AppendLine("IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'TMLogsTrigger')");
                ssql.AppendLine("BEGIN");
                ssql.AppendLine("CREATE TABLE TMLogsTrigger (idBitacora INT);");
                ssql.AppendLine("END");
                return SqlHelper.ExecuteNonQuery(ssql.ToString(), CONFIG.SystemConnectionString);
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("CreateLogTriggerTable: {0}", er.Message));
            }
        }

        public int DeleteIdLog(int Id)
        {
            try
            {
                // Id is an int, so it goes into the statement as a plain number, and every row
                // holding that idBitacora is removed, duplicates included.
                string ssql = string.Format("DELETE FROM {0} WHERE idBitacora={1}", TableLogsTrigger, Id);
                return SqlHelper.ExecuteNonQuery(ssql, CONFIG.SystemConnectionString);
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("DeleteIdLog: {0}", er.Message));
            }
        }
        /// <summary>
        /// Crea una tabla dbTMAuth para almacenar los cambios de contraseñas en los usuarios 
        /// </summary>
        /// <returns>resultado de la ejecución del script</returns>
        public int CreateTMAuthTable()
        {
            try
            {
                // The xtype 'U' filter limits the existence check to user tables named dbTMAuth.
                string ssql = "IF NOT EXISTS(SELECT * FROM sysobjects WHERE name = 'dbTMAuth' and xtype = 'U')" +
                    "CREATE TABLE dbTMAuth(Id INTEGER PRIMARY KEY IDENTITY(1, 1)," +
                    "IdUser INTEGER," +
                    "Fecha DATETIME," +
                    "Code VARCHAR(50)," +
                    "Movil VARCHAR(100)," +
                    "Used BIT) ";
                // This uses a different connection string from the TMLogsTrigger methods above.
                return SqlHelper.ExecuteNonQuery(ssql, CONFIG.CONN_STRING_PASS);
            }
            catch (Exception er)
            {
                throw new Exception(string.Format("CreateTMAuthTable: {0}", er.Message));
            }
        }
    }
}
