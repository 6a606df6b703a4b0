// Stand-in for DevExpress.Web (Internal): puts the control's client scripts and styles on a page. Each one
// is a link to DXR.axd?r=<assembly>|<resource>, which ASPxHttpHandlerModule answers with the embedded
// resource of that name, or, where the assembly has none (the client bundles of DevExpress and of the
// dashboard are not here), with a placeholder: a script or style sheet holding only a comment.
using System;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DevExpress.Web.Internal
{
    public static class ResourceManager
    {
        internal const string HandlerName = "DXR.axd";

        internal static string GetResourceUrl(Page page, Type type, string resourceName)
        {
            string url = HandlerName + "?r=" + HttpUtility.UrlEncode(type.Assembly.GetName().Name + "|" + resourceName);
            return page != null ? page.ResolveUrl("~/" + url) : url;
        }

        public static void RegisterScriptResource(Page page, Type type, string resourceName)
        {
            RegisterScriptResource(page, type, resourceName, false);
        }

        public static void RegisterScriptResource(Page page, Type type, string resourceName, bool useStandardRegistration)
        {
            page.ClientScript.RegisterClientScriptInclude(type, resourceName, GetResourceUrl(page, type, resourceName));
        }

        public static void RegisterCssResource(Page page, Type type, string resourceName)
        {
            RegisterCssResource(page, type, resourceName, false);
        }

        public static void RegisterCssResource(Page page, Type type, string resourceName, bool useStandardRegistration)
        {
            string url = GetResourceUrl(page, type, resourceName);
            if (page.Header != null)
            {
                var link = new HtmlLink { Href = url };
                link.Attributes["rel"] = "stylesheet";
                link.Attributes["type"] = "text/css";
                page.Header.Controls.Add(link);
            }
            else
                page.ClientScript.RegisterClientScriptBlock(type, "css:" + resourceName, "<link rel=\"stylesheet\" type=\"text/css\" href=\"" + url + "\" />", false);
        }

        /// <summary>
        /// The text of a resource named in a DXR.axd request ("assembly|name"), or its placeholder.
        /// </summary>
        internal static string GetResourceText(string request, out string contentType)
        {
            string[] parts = (request ?? "").Split(new[] { '|' }, 2);
            string assemblyName = parts.Length == 2 ? parts[0] : "";
            string resourceName = parts[parts.Length - 1];
            contentType = resourceName.EndsWith(".css") ? "text/css" : resourceName.EndsWith(".js") ? "application/javascript" : "text/plain";
            string text = GetEmbeddedText(assemblyName, resourceName);
            return text ?? "/* DevExpress stand-in: placeholder for " + resourceName.Replace("*/", "") + " */\n";
        }

        internal static string GetEmbeddedText(string assemblyName, string resourceName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || assembly.GetName().Name != assemblyName)
                    continue;
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                    if (stream != null)
                        using (var reader = new StreamReader(stream))
                            return reader.ReadToEnd();
            }
            return null;
        }
    }

    public static class ScriptBlocksManager
    {
        public static void RegisterScriptBlock(Page page, string name, string script)
        {
            page.ClientScript.RegisterStartupScript(typeof(ScriptBlocksManager), name, script, true);
        }
    }

    /// <summary>
    /// jQuery, jQuery UI and Knockout, as placeholder resources of this assembly.
    /// </summary>
    public class ThirdPartyRegistrationUtils
    {
        public void RegisterJQueryScript(Page page)
        {
            ResourceManager.RegisterScriptResource(page, typeof(ThirdPartyRegistrationUtils), "DevExpress.Web.Scripts.jquery.min.js");
        }

        public void RegisterJQueryUIScript(Page page)
        {
            ResourceManager.RegisterScriptResource(page, typeof(ThirdPartyRegistrationUtils), "DevExpress.Web.Scripts.jquery-ui.min.js");
        }

        public void RegisterKnockoutScript(Page page)
        {
            ResourceManager.RegisterScriptResource(page, typeof(ThirdPartyRegistrationUtils), "DevExpress.Web.Scripts.knockout.min.js");
        }

        public void RegisterJQueryUICss(Page page)
        {
            ResourceManager.RegisterCssResource(page, typeof(ThirdPartyRegistrationUtils), "DevExpress.Web.Css.jquery-ui.min.css");
        }
    }

    /// <summary>
    /// The CLDR data Globalize formats with: none ships here, so both answers are an empty JSON object.
    /// </summary>
    public static class CldrDataUtils
    {
        public static string GetSupplementalJson()
        {
            return "{}";
        }

        public static string GetCldrDataJson(string cultureName, string twoLetterISOLanguageName)
        {
            return "{}";
        }
    }

    /// <summary>
    /// Would serve DevExtreme's icon font; the client bundle is a placeholder here, so it claims no request.
    /// </summary>
    public class DevExtremeFontProviderSubscriber : IHttpModuleSubscriber
    {
        readonly Func<bool> enabled;

        public DevExtremeFontProviderSubscriber(Func<bool> enabled)
        {
            this.enabled = enabled;
        }

        public bool RequestRecipient(HttpRequest request, RequestEvent requestEvent)
        {
            return false;
        }

        public void ProcessRequest()
        {
        }
    }
}
