/*
 * Maps an exception to an HTTP status code: an HttpException supplies its own code, and anything
 * else, including null, gives 500.
 */
using System;
using System.Web;

namespace DevExpress.DashboardWeb.Native {
    public static class DashboardExceptionHelperCore {
        public static int GetHttpStatusCode(Exception exception) {
            HttpException httpException = exception as HttpException;
            if (httpException != null)
                return httpException.GetHttpCode();
            else
                return 500;
        }
    }
}
