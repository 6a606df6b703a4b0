using System;
using System.Threading.Tasks;
using Twilio.Http;

namespace TellMeCore.BusinessLayer.Notification.TypeNotifications
{
    /// <summary>
    /// Cliente HTTP de Twilio que envia cada peticion a la direccion base configurada (TwilioUrl)
    /// en lugar del servidor de Twilio: conserva la ruta, los parametros, los encabezados y la
    /// autenticacion de la peticion y cambia el esquema, el servidor y el puerto.
    /// </summary>
    public class CLS_TwilioHttpClient : SystemNetHttpClient
    {
        #region Propiedades
        public Uri BaseAddress { get; private set; }
        #endregion

        #region Constructores
        public CLS_TwilioHttpClient(string BaseUrl)
        {
            if (!string.IsNullOrWhiteSpace(BaseUrl))
            {
                BaseAddress = new Uri(BaseUrl.Trim());
            }
        }
        #endregion

        #region Metodos
        public override Response MakeRequest(Request request)
        {
            try
            {
                return base.MakeRequest(Redirect(request));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("MakeRequest: {0}", ex.Message));
            }
        }

        public override Task<Response> MakeRequestAsync(Request request)
        {
            try
            {
                return base.MakeRequestAsync(Redirect(request));
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("MakeRequestAsync: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Regresa la peticion dirigida a la direccion base; sin direccion base, o si ya va dirigida
        /// a ella, la regresa igual.
        /// </summary>
        private Request Redirect(Request request)
        {
            try
            {
                if (BaseAddress == null || request == null)
                {
                    return request;
                }

                Uri original = request.ConstructUrl();
                if (string.Equals(original.Scheme, BaseAddress.Scheme, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(original.Host, BaseAddress.Host, StringComparison.OrdinalIgnoreCase)
                    && original.Port == BaseAddress.Port)
                {
                    return request;
                }

                UriBuilder builder = new UriBuilder(original)
                {
                    Scheme = BaseAddress.Scheme,
                    Host = BaseAddress.Host,
                    Port = BaseAddress.Port,
                    Path = BaseAddress.AbsolutePath.TrimEnd('/') + original.AbsolutePath
                };

                Request redirected = new Request(request.Method, builder.Uri.AbsoluteUri)
                {
                    Username = request.Username,
                    Password = request.Password,
                    AuthStrategy = request.AuthStrategy,
                    UserAgentExtensions = request.UserAgentExtensions,
                    ContentType = request.ContentType,
                    Body = request.Body
                };
                redirected.PostParams.AddRange(request.PostParams);
                redirected.HeaderParams.AddRange(request.HeaderParams);

                return redirected;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Redirect: {0}", ex.Message));
            }
        }
        #endregion
    }
}
