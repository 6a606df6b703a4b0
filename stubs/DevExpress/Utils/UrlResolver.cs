// Stand-in for DevExpress (Utils): the URLs an export may read images from. UrlResolver makes a Uri of an
// absolute URL or of a path relative to a base; the security level only records which URLs are allowed
// (the stand-in exports read none).
using System;

namespace DevExpress.Utils
{
    public class UrlResolver
    {
        public static readonly UrlResolver Instance = new UrlResolver();

        public static Uri CreateUri(string uriString, string basePath, UrlResolver resolver)
        {
            Uri uri;
            if (Uri.TryCreate(uriString, UriKind.Absolute, out uri))
                return uri;
            Uri baseUri;
            if (!string.IsNullOrEmpty(basePath) && Uri.TryCreate(basePath, UriKind.Absolute, out baseUri) && Uri.TryCreate(baseUri, uriString, out uri))
                return uri;
            return null;
        }
    }

    public enum UrlAccessSecurityLevel
    {
        Unrestricted,
        WebUrlsOnly,
        FilesOnly,
        Forbidden
    }

    public static class UrlAccessSecurityLevelSetting
    {
        public static UrlAccessSecurityLevel SecurityLevel { get; private set; }

        public static void SafeSetSecurityLevel(UrlAccessSecurityLevel level)
        {
            SecurityLevel = level;
        }
    }
}
