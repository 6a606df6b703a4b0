/*
 * Maps an exception to an HTTP status code: an HttpException supplies its own code, and any other
 * exception, or null, yields 500 (InternalServerError).
 */
namespace DevExpress.DashboardWeb.Native {
    using System.Web;

    public static class DashboardExceptionHelperCore {
        public static int GetHttpStatusCode(System.Exception exception) {
            HttpException httpException = exception as HttpException;
            if(httpException != null)
                return httpException.GetHttpCode();
            return (int)System.Net.HttpStatusCode.InternalServerError;
        }
    }
}
