// Stand-in for the maker's framework (LORVAVEX.EVRERA): the configuration of one installation,
// read from the plain XML file "<name>.xml" in the program's folder (or the folder given). The
// databases are SQLite files "<Db>.db" in the folder named by <Server>; see README.md.
using System;
using System.IO;
using System.Xml.Linq;

namespace LORVAVEX.EVRERA.BusinessLayer
{
    public class CLS_Config99
    {
        #region Variables
        public string Name { get; private set; }
        public string ConfigPath { get; private set; }
        public string Server { get; set; }
        public string DbSystem { get; set; }
        public string DbPass { get; set; }
        public string DbEstuder { get; set; }
        public string DbWelravia { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ProjectCode { get; set; }
        public string ProjectName { get; set; }
        public string LicenseCode { get; set; }
        public string SystemConnectionString { get; set; }
        public string PassConnectionString { get; set; }
        public string EstuderConnectionString { get; set; }
        public string WelraviaConnectionString { get; set; }
        public string CONN_STRING_SIST { get; set; }
        public string CONN_STRING_PASS { get; set; }
        public string CONN_STRING_BOOK { get; set; }
        public string CLAVE_SISTEMA { get; set; }
        public string TellMeServicesUrl { get; set; }
        public string TellMeServicesUser { get; set; }
        public string TellMeServicesPassword { get; set; }
        public string OneSignalUrl { get; set; }
        public string OneSignalAppId { get; set; }
        public string OneSignalApiKey { get; set; }
        public string TwilioUrl { get; set; }
        public string TwilioAccountSid { get; set; }
        public string TwilioAuthToken { get; set; }
        public string TwilioFrom { get; set; }
        public string InternetCheckUrl { get; set; }
        public System.Collections.Generic.Dictionary<int, string> ProjectConnectionStrings { get; set; }
        #endregion

        public CLS_Config99(string Name) : this(Name, AppDomain.CurrentDomain.BaseDirectory) { }

        public CLS_Config99(string Name, string Path)
        {
            this.Name = Name;
            this.ConfigPath = System.IO.Path.Combine(Path ?? "", Name + ".xml");
        }

        /// <summary>
        /// Lee el archivo de configuracion y arma las cadenas de conexion.
        /// </summary>
        public void Read()
        {
            try
            {
                if (!File.Exists(ConfigPath))
                    throw new Exception(String.Format("No existe el archivo de configuracion {0}", ConfigPath));
                XElement root = XDocument.Load(ConfigPath).Root;
                Func<string, string> value = key => root.Element(key)?.Value.Trim();

                string folder = value("Server");
                if (string.IsNullOrEmpty(folder))
                    throw new Exception("El archivo de configuracion no indica el Server");
                Server = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(ConfigPath)), folder));
                DbSystem = value("DbSystem");
                DbPass = value("DbPass") ?? DbSystem;
                DbEstuder = value("DbEstuder") ?? DbSystem;
                DbWelravia = value("DbWelravia") ?? DbEstuder;
                Username = value("Username");
                Password = value("Password");
                ProjectCode = value("ProjectCode");
                ProjectName = value("ProjectName");
                LicenseCode = value("LicenseCode");

                SystemConnectionString = ConnectionString(DbSystem);
                PassConnectionString = ConnectionString(DbPass);
                EstuderConnectionString = ConnectionString(DbEstuder);
                WelraviaConnectionString = ConnectionString(DbWelravia);

                TellMeServicesUrl = value("TellMeServicesUrl");
                TellMeServicesUser = value("TellMeServicesUser");
                TellMeServicesPassword = value("TellMeServicesPassword");
                OneSignalUrl = value("OneSignalUrl") ?? "https://onesignal.com/api/v1/notifications";
                OneSignalAppId = value("OneSignalAppId");
                OneSignalApiKey = value("OneSignalApiKey");
                TwilioUrl = value("TwilioUrl") ?? "https://api.twilio.com";
                TwilioAccountSid = value("TwilioAccountSid");
                TwilioAuthToken = value("TwilioAuthToken");
                TwilioFrom = value("TwilioFrom");
                InternetCheckUrl = value("InternetCheckUrl");
                ProjectConnectionStrings = new System.Collections.Generic.Dictionary<int, string>();
                foreach (XElement project in root.Element("Projects")?.Elements("Project") ?? new XElement[0])
                    if (int.TryParse((string)project.Attribute("Id"), out int idProject) && !string.IsNullOrWhiteSpace(project.Value))
                        ProjectConnectionStrings[idProject] = ConnectionString(project.Value.Trim());
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Read: {0}", ex.Message));
            }
        }

        private string ConnectionString(string DataBase)
        {
            if (string.IsNullOrEmpty(DataBase))
                return null;
            return String.Format("Data Source={0};Version=3", System.IO.Path.Combine(Server, DataBase + ".db"));
        }
    }
}
