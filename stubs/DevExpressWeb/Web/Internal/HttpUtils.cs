// Stand-in for DevExpress.Web (Internal): writing to the current HTTP response. EndResponse flushes and
// completes the request (no thread abort); WriteFileToResponse sends a stream as a file.
using System.IO;
using System.Web;
using System.Web.UI;

namespace DevExpress.Web.Internal
{
    public static class HttpUtils
    {
        public static void EndResponse()
        {
            HttpContext context = HttpContext.Current;
            if (context == null)
                return;
            context.Response.Flush();
            context.ApplicationInstance?.CompleteRequest();
        }

        /// <summary>
        /// Sends the stream from its current position as "fileName.fileFormat", as an attachment when
        /// saveAsFile is set (else inline); endResponse ends the request afterwards.
        /// </summary>
        public static void WriteFileToResponse(Page page, Stream stream, string fileName, bool saveAsFile, string fileFormat, string contentType, bool endResponse)
        {
            HttpResponse response = page != null ? page.Response : HttpContext.Current.Response;
            response.Clear();
            response.ContentType = contentType;
            string name = string.IsNullOrEmpty(fileFormat) ? fileName : fileName + "." + fileFormat;
            response.AddHeader("Content-Disposition", string.Format("{0}; filename=\"{1}\"", saveAsFile ? "attachment" : "inline", name));
            stream.CopyTo(response.OutputStream);
            if (endResponse)
                EndResponse();
        }
    }

    public static class UrlUtils
    {
        /// <summary>
        /// "~/x" and other virtual paths through the current request; a rooted file path as it is.
        /// </summary>
        public static string ResolvePhysicalPath(string path)
        {
            if (Path.IsPathRooted(path) && !path.StartsWith("/") || File.Exists(path) || HttpContext.Current == null)
                return path;
            return HttpContext.Current.Server.MapPath(path);
        }
    }
}
