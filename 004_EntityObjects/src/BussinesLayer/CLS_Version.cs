/*
 * Builds a JSON object with two keys: versionWS holds the web service version constant, and
 * productVersion comes from the general configuration. When no configuration is found, or any step
 * fails, the error is rethrown with a GetVersions: prefix on its message.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Web;
using TellMeCore.BusinessLayer;
using TellMeCore.DataLayer;
using TellMeCore.EntityObjects;

namespace BussinesLayer
{
    public class CLS_Version
    {
        public const string WEBSERVICE_VERSION = "1.1.1.4"; //VERSION DEL WEBSERVICE
        public string GetVersions()
        {
            try
            {
                var configBAL = new TellMeCore.BusinessLayer.CLS_ConfiguracionBAL();
                var configInfo = configBAL.GetDefaultEntityObject();
                if (configInfo != null)
                {
                    var productVersion = configInfo.ProductVersion;
                    var Versions = new Dictionary<string, string>() {
                        {"versionWS",WEBSERVICE_VERSION },
                        {"productVersion", productVersion }
                    };
                    return JsonConvert.SerializeObject(Versions);
                }
                throw new Exception("No se encontro la configuracion general del proyecto tell me.");
            }
            catch (Exception ex)
            {
                // Both the missing-configuration exception and any lower failure end here. Callers
                // only ever see this prefixed message, not the original exception type.
                throw new Exception(string.Format("GetVersions: {0}", ex.Message));
            }
        }
    }
}
