using DataLayer;
using System;
using EntityObjects;

namespace BussinesLayer
{
    /// <summary>
    /// Pass-throughs to CLS_Usuario_DAL, one new instance per call with no state kept. Each failure
    /// is rethrown as a new Exception holding only the method name and the original message.
    /// </summary>
    public class CLS_Usuario_BAL
    {
        public CLS_Usuario_BAL()
        {
        }

        #region Methods
        /// <summary>
        /// Validar usuario (login y password)
        /// </summary>
        /// <param name="user">string Login del usuario</param>
        /// <param name="pass">string Password del usuario</param>
        /// <returns>Valor booleano que identifica si la ficha <paramref name="user"/> y el password <paramref name="pass"/> son validos </returns>
        public bool isValidUser(string user, string pass)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                // The credentials go to the DAL exactly as received; no trimming or empty check
                // happens at this layer.
                return dalUsuario.isValidUser(user, pass);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("isValidUser: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Envía un correo al email del usuario para reestablecer el password
        /// </summary>
        /// <param name="data">correo electronico del usuario</param>
        /// <returns>true si los datos han sido guardados</returns>
        public string authByEmail(string data)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                // The DAL's string result is returned as is, so callers read the outcome from that
                // text, not from a bool.
                return dalUsuario.authByEmail(data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("authByEmail: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Confirma que el correo es valido y si el código digitado es correcto
        /// </summary>
        /// <param name="data">{"Email":"...","Code":"..." }</param>
        /// <returns>true si los datos han sido guardados</returns>
        public string valideCode(string data)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                // data is the JSON text shown in the summary and is passed unparsed; parsing and
                // code checking happen in the DAL.
                return dalUsuario.valideCode(data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("valideCode: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa el role del usuario para validar si puede ver mas o menos procesos
        /// </summary>
        /// <param name="user">Ficha del usuario</param>
        /// <returns></returns>
        public int GetServerRole(string user)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                return dalUsuario.GetServerRole(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetServerRole: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa Iconiciales del usuario con el que se visualiza en la UI.
        /// </summary>
        /// <param name="user">Ficha</param>
        /// <returns>Iniciales del USuario</returns>
        public string GetUserInitials(string user)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                return dalUsuario.GetUserIniciales(user);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetUserInitials: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registra el dispositivo movil al servidor
        /// </summary>
        /// <param name="data">M_Usuarios_API_Services</param>
        /// <returns>CLS_PrefenciasUsuariosInfo</returns>
        public string register(string data)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                // register and unregister forward data unparsed, and its layout is set by the DAL.
                return dalUsuario.register(data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("register: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Desregistra el dispositivo
        /// </summary>
        /// <param name="data">string</param>
        /// <returns>bool</returns>
        public string unregister(string data)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                return dalUsuario.unregister(data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("unregister: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Obtener los datos de configuración del usuario que quiere ingresar al servidor
        /// </summary>
        /// <param name="data">ficha</param>
        /// <returns>CLS_PreferenciasUsuariosInfo</returns>
        public EntityObjects.CLS_PreferenciasUsuarioInfo GetUserSettings(string data)
        {
            try
            {
                CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                // A null result means the user has no saved settings, which SaveUserConfiguration
                // treats as the insert case.
                return dalUsuario.GetConfiguracionUsuario(data);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetUserSettings: {0}", ex.Message));
            }

        }

        /// <summary>
        /// Inserta Configuracion de usuario
        /// </summary>
        /// <param name="user">Ficha</param>
        /// <param name="ordenamiento">Ordenamiento de variable, salecto. default=fecha</param>
        /// <param name="favoritos">JSON de variables con favoritos</param>
        /// <param name="alarmas">JSON de variables "tiempo real"</param>
        /// <returns></returns>
        public string SaveUserConfiguration(string user, string ordenamiento, string favoritos, string alarmas)
        {
            try
            {
                // Non-null settings mean update and null means insert. The lookup uses the trimmed
                // user, while Update and Insert receive user exactly as passed. A null user throws
                // on Trim, and lookup errors arrive as "SaveUserConfiguration: GetUserSettings:
                // ...".
                EntityObjects.CLS_PreferenciasUsuarioInfo usuarioInfo = GetUserSettings(user.Trim());
                if (usuarioInfo != null) //Actualizar
                {
                    CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                    return dalUsuario.UpdateUserConfiguration(user, ordenamiento, favoritos, alarmas);
                }
                else //Insertar
                {
                    CLS_Usuario_DAL dalUsuario = new CLS_Usuario_DAL();
                    return dalUsuario.InserUserConfiguration(user, ordenamiento, favoritos, alarmas);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("SaveUserConfiguration: {0}", ex.Message));
            }
        }
#endregion
    }
}
