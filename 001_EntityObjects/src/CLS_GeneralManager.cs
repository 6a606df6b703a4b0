/*
 * Prepares the shared connection settings once per application. When CONFIG is missing or has no
 * pass connection string, it reads configuration from the site root and copies the three
 * connection strings into their CONN_STRING fields. If gUsuario is still unset, it also loads that
 * user by login.
 */
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.Classes;
using System;
using System.Web;
using System.Web.Hosting;
using static LORVAVEX.EVRERA.GLOBAL;

public class CLS_GeneralManager
{
    public CLS_GeneralManager()
	{

	}
	
    public static void ConfigureConnection()
    {

        try
        {

            #region Configuracion de conexion

            // The block runs only when CONFIG is null or PassConnectionString is empty, so later
            // calls leave an already-read configuration alone. Any failure is rethrown with a
            // "ConfigureConnection:" prefix.
            if (CONFIG == null || CONFIG.PassConnectionString == "")
            {
                string Path = "";
                Path = HostingEnvironment.MapPath("~") ?? HostingEnvironment.ApplicationPhysicalPath;
                CONFIG = new CLS_Config99("Lorvavex", Path);
                CONFIG.Read();
                CONFIG.CONN_STRING_BOOK = CONFIG.SystemConnectionString;
                CONFIG.CONN_STRING_PASS = CONFIG.PassConnectionString;
                CONFIG.CONN_STRING_SIST = CONFIG.EstuderConnectionString;


                if (gUsuario == null)
                    gUsuario = CLS_USUARIO.GetUsuaurioByLogin_("LORVAVEX");
            }

            #endregion
        }
        catch (Exception ex)
        {
            throw new Exception(String.Format("ConfigureConnection: {0}", ex.Message));
        }
    }
}
