/*
 * Reports the web service version together with the product version read from the core project
 * configuration. GetVersions turns both into a compact JSON object and fails when no default
 * configuration is found.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using TellMeCore.BusinessLayer;

namespace BussinesLayer
{
    /// <summary>
    /// Clase encargada de control de las versiones del sistema
    /// </summary>
    public class CLS_Version
    {
        #region Constantes
        /// <summary>
        /// Version del web service
        /// </summary>
        public const string WEBSERVICE_VERSION = "1.1.0.0";

        #endregion
        #region Metodos

        /// <summary>
        /// Regresa las versiones del sistema
        /// </summary>
        /// <returns></returns>
        public string GetVersions()
        {
            try
            {
                TellMeCore.BusinessLayer.CLS_ConfiguracionBAL configuracionBAL = new TellMeCore.BusinessLayer.CLS_ConfiguracionBAL();
                TellMeCore.EntityObjects.CLS_ConfiguracionInfo configuracion = configuracionBAL.GetDefaultEntityObject();

                if (configuracion != null)
                {
                    var coreV_SistemaV = configuracion.ProductVersion;
                    var cVersions = new Dictionary<String, String>()
                    {
                        { "versionWS", WEBSERVICE_VERSION}
                        ,{ "productVersion",coreV_SistemaV}
                    };
                    return JsonConvert.SerializeObject(cVersions, Formatting.None);
                }
                else
                {
                    // This is caught just below and rethrown, so the caller sees "GetVersions: No
                    // se encontro la configuracion general del proyecto tell me."
                    throw new Exception("No se encontro la configuracion general del proyecto tell me.");
                }
                
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetVersions: {0}", ex.Message));
            }
        }
        #endregion
    }
}
