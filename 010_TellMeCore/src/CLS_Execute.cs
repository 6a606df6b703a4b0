/*
 * Runs a command given as one space-separated string: Login loads the shared GLOBAL.CONFIG if
 * needed, checks the database and the user, and stores the option key and its extra arguments in
 * this instance. ExecuteOption then dispatches on that key, either processing a variable or
 * testing the web service. Every outcome, including any exception, is written as a ten-field
 * pipe-delimited string and turned by GetResponseFromString into a Response whose Data is DataSet
 * XML. Login must run first because it is the only place OptionKey and ParameterList are set.
 */
using Newtonsoft.Json;
using LORVAVEX.EVRERA.BusinessLayer;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.Classes;
using TellMeCore.BusinessLayer;

public class CLS_Execute
{
    #region "Parameters"
    /// <summary>
    /// Set by Login from the third token of the argument string.
    /// </summary>
    public string OptionKey { get; set; }
    /// <summary>
    /// Holds the fourth and later tokens, and is only created when there are more than three
    /// tokens, so "TMH" with no id fails on the first index and comes back as a failed response.
    /// </summary>
    public List<string> ParameterList { get; set; }
    #endregion

    #region "Constructors"
    public CLS_Execute() { }
    #endregion

    #region "Execute"                
    public object ExecuteOption(string id, string args, string path)
    {
        try
        {
            // For example, "usr pwd TMH 5" splits into user, password, option key and variable id;
            // two spaces in a row would give an empty token.
            string[] _params = args.Split(' ');
            string _result = Login(_params, path);

            if (!string.IsNullOrEmpty(_result))
            {
                throw new Exception(_result);
            }

            switch (OptionKey)
            {
                case "TMH":
                    PerformVariable(int.Parse(ParameterList[0]), path);
                    // "{0}|{1}|{2}" followed by seven pipes gives exactly ten fields, such as
                    // "1|True|...|||||||", which is the minimum GetResponseFromString accepts.
                    return GetResponseFromString(string.Format("{0}|{1}|{2}|||||||", 1, true, "Variable Actualizada Correctamente."));
                case "TMJ":
                    PerformTestWebService();
                    return GetResponseFromString(string.Format("{0}|{1}|{2}|||||||", 1, true, "Se logro conectar al Web Service de Tell Me."));
                default:
                    throw new Exception(string.Format("La opción especificada [{0}] no existe", OptionKey));
            }
        }
        catch (Exception ex)
        {
            // Any failure, including a Login message rethrown above, becomes an OK=false response
            // carrying only the message text.
            return GetResponseFromString(string.Format("{0}|{1}|{2}|||||||", 0, false, ex.Message));
        }
    }

    private CLS_ServerZeroClient.Response GetResponseFromString(string _result)
    {
        CLS_ServerZeroClient.Response response = new CLS_ServerZeroClient.Response();
        try
        {
            string[] _params = _result.Split('|');

            // With fewer than ten fields, an empty default Response is returned and no Data is
            // built.
            if (_params.Length < 10)
            {
                return response;
            }

            // bool.ToString writes "True", so the comparison is made in lower case.
            response.OK = _params[1].ToLower().Trim() == "true";
            response.Description = _params[2];


            DataTable dt = new DataTable("Response");
            // Makes columns Campo1 to Campo10, and field i goes into column Campo(i+1); fields
            // after the tenth are dropped.
            for (int i = 1; i <= 10; i++)
            {
                dt.Columns.Add(string.Format("Campo{0}", i.ToString()), typeof(string));
            }
            DataRow dr = dt.NewRow();

            for (int i = 0; i < 10; i++)
            {
                dr[i] = _params[i];
            }
            dt.Rows.Add(dr);

            DataSet ds = new DataSet("Result");
            ds.Tables.Add(dt);

            // The XML has root "Result" with one "Response" row element.
            response.Data = ds.GetXml();
            return response;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
    #endregion

    public string Login(string[] Parameters, string Path)
    {
        try
        {
            // Config is read only when it is missing or lacks a system connection string, so later
            // calls reuse the first one loaded.
            if (GLOBAL.CONFIG == null || string.IsNullOrEmpty(GLOBAL.CONFIG.SystemConnectionString))
            {
                GLOBAL.CONFIG = new CLS_Config99("Lorvavex", Path);
                GLOBAL.CONFIG.Read();

                GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
                GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
                GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;

                GLOBAL.CONFIG.CLAVE_SISTEMA = "Tell Me";
            }

            //  Se valida que se pueda establecer una conexión con la base de datos.
            if (!SqlHelper.VerifyDatabaseConnection(GLOBAL.CONFIG.SystemConnectionString))
            {
                // A non-empty return value means failure, and ExecuteOption turns it into an
                // exception.
                return string.Format("No fue posible conectarse con los datos de conexion: {0}", GLOBAL.CONFIG.ProjectName);
            }

            //  Se valida si se cuentan con los datos de usuario.
            if (Parameters.Length > 1)
            {
                // The first token is the login and the second the password.
                if (CLS_USUARIO.ExistUsuario_(Parameters[0], Parameters[1]))
                {
                    GLOBAL.gUsuario = CLS_USUARIO.GetUsuaurioByLogin_(Parameters[0]);
                }
                else
                {
                    return "El usuario especificado no existe, favor de verificar los datos.";
                }
            }
            else
            {
                return "No se establecieron los datos de usuario";
            }

            if (Parameters.Length > 2)
            {
                OptionKey = Parameters[2];
                if (Parameters.Length > 3)
                {
                    ParameterList = new List<string>();
                    for (int i = 3; i < Parameters.Length; i++)
                    {
                        ParameterList.Add(Parameters[i]);
                    }
                }
            }
            else
            {
                return "No se ha especificado la opción a ejecutar";
            }

            return string.Empty;
        }
        catch (Exception ex)
        {
            // Exceptions are returned as text so the caller handles them like any other login
            // failure.
            return ex.Message;
        }
    }

    public void PerformTestWebService()
    {
        try
        {
            // When the service is unavailable, the reported Description becomes
            // "PerformTestWebService: " followed by this message.
            if (!CLS_Utils.IsWebServiceAvaliable())
            {
                throw new Exception("No se logro establecer conexión con el Web Service.");
            }
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("PerformTestWebService: {0}", ex.Message));
        }
    }

    public void PerformVariable(int IdVariable, string path)
    {
        try
        {
            // Each call builds a fresh business object and loads its connections from path before
            // processing the id.
            CLS_MonitorProcess_BAL monitorProcess_BAL = new CLS_MonitorProcess_BAL(false, false);
            monitorProcess_BAL.LoadConnections(path);
            monitorProcess_BAL.ProcessVariable(IdVariable, true);
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("PerformVariable: {0}", ex.Message));
        }
    }

    /// <summary>
    /// Unlike Login, this always re-reads the config, uses the path-less constructor when path is
    /// empty, and only logs errors instead of raising them.
    /// </summary>
    public void LoadConnections(string path)
    {
        try
        {
            if (!string.IsNullOrEmpty(path))
            {
                GLOBAL.CONFIG = new CLS_Config99("Lorvavex", path);
            }
            else
            {
                GLOBAL.CONFIG = new CLS_Config99("Lorvavex");
            }

            GLOBAL.CONFIG.Read();
            GLOBAL.CONFIG.CONN_STRING_SIST = GLOBAL.CONFIG.EstuderConnectionString;
            GLOBAL.CONFIG.CONN_STRING_PASS = GLOBAL.CONFIG.PassConnectionString;
            GLOBAL.CONFIG.CONN_STRING_BOOK = GLOBAL.CONFIG.SystemConnectionString;
        }
        catch (Exception ex)
        {
            CLS_Utils.WriteOnLog(string.Format("LoadConnection: {0}", ex.Message));
        }
    }
}
