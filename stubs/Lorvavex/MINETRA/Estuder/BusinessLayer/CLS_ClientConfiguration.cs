// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the client configuration of the
// installation, in the database of GLOBAL.CONFIG.EstuderConnectionString. Table dbESTUDER_CONFIG,
// created on first use with its one row (ID = 1):
//   SMTP_SERVER NVARCHAR(250)  outgoing mail server (default 'localhost')
//   SMTP_PORT INT              its port (default 25)
//   SMTP_LOGIN NVARCHAR(250)   login, also the sender's address (default 'notifier@mail.example',
//                              which TellMe reads as "mail not configured yet")
//   SMTP_PASS NVARCHAR(250)    password, as plain text
//   SMTP_SSL BIT               1 to use SSL/STARTTLS
//   BACKGROUND_IMAGE NVARCHAR(500)  path of the main window's background image
// To configure mail: UPDATE dbESTUDER_CONFIG SET SMTP_SERVER = ..., SMTP_PORT = ..., ... WHERE ID = 1.
using System;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer
{
    public class CLS_ClientConfiguration
    {
        private const string Table = @"
CREATE TABLE IF NOT EXISTS dbESTUDER_CONFIG (ID INTEGER PRIMARY KEY, SMTP_SERVER NVARCHAR(250), SMTP_PORT INT, SMTP_LOGIN NVARCHAR(250),
    SMTP_PASS NVARCHAR(250), SMTP_SSL BIT DEFAULT 0, BACKGROUND_IMAGE NVARCHAR(500))";
        private const string DefaultRow = "INSERT OR IGNORE INTO dbESTUDER_CONFIG (ID, SMTP_SERVER, SMTP_PORT, SMTP_LOGIN, SMTP_PASS, SMTP_SSL) " +
            "VALUES (1, 'localhost', 25, 'notifier@mail.example', '', 0)";
        private const string Select = "SELECT SMTP_SERVER, SMTP_PORT, SMTP_LOGIN, SMTP_PASS, SMTP_SSL, BACKGROUND_IMAGE FROM dbESTUDER_CONFIG WHERE ID = 1";

        public CLS_EstuderConfigurationInfo GetConfig()
        {
            try
            {
                DataTable table = Query(Select);
                if (table.Rows.Count == 0)
                {
                    Query(DefaultRow);
                    table = Query(Select);
                }
                DataRow row = table.Rows[0];
                return new CLS_EstuderConfigurationInfo()
                {
                    SmtpServer = row["SMTP_SERVER"].ToString(),
                    SmtpPort = row["SMTP_PORT"] == DBNull.Value ? 25 : Convert.ToInt32(row["SMTP_PORT"]),
                    SmtpLogin = row["SMTP_LOGIN"].ToString(),
                    SmtpPass = row["SMTP_PASS"].ToString(),
                    SmtpSSL = row["SMTP_SSL"] != DBNull.Value && Convert.ToBoolean(row["SMTP_SSL"]),
                    BackgroundImage = row["BACKGROUND_IMAGE"].ToString()
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetConfig: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registra la imagen de fondo de la ventana principal.
        /// </summary>
        public void InstallBackgroundImage(string ImagePath)
        {
            try
            {
                Query(DefaultRow);
                Query("UPDATE dbESTUDER_CONFIG SET BACKGROUND_IMAGE = @path WHERE ID = 1 AND BACKGROUND_IMAGE IS NOT @path", "@path", ImagePath);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("InstallBackgroundImage: {0}", ex.Message));
            }
        }

        private static DataTable Query(string Sql, params object[] NamesAndValues)
        {
            string connectionString = GLOBAL.RequireConfig().EstuderConnectionString;
            SqlHelper.ExecuteDatatable(Table, connectionString, new object[0]);
            return SqlHelper.ExecuteDatatable(Sql, connectionString, NamesAndValues);
        }
    }
}
