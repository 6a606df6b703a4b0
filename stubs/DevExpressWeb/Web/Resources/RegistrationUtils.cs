// Stand-in for DevExpress.Web (Resources): the client libraries a DevExtreme-based control needs
// (Globalize, Ace, DevExtreme, the designer and query builder). Each is registered as a placeholder resource
// of this assembly (see Web/Internal/ResourceManager.cs); the HTML templates are placeholder comments, and
// GetHtmlResource gives an embedded resource's text, or a placeholder comment where there is none.
using System;
using System.Web.UI;
using DevExpress.Web.Internal;

namespace DevExpress.Web.Resources
{
    public static class RegistrationUtils
    {
        static void Script(Page page, string name)
        {
            ResourceManager.RegisterScriptResource(page, typeof(RegistrationUtils), "DevExpress.Web.Scripts." + name);
        }

        static void Css(Page page, string name)
        {
            ResourceManager.RegisterCssResource(page, typeof(RegistrationUtils), "DevExpress.Web.Css." + name);
        }

        public static void RegisterGlobalizeScript(Page page) { Script(page, "globalize.js"); }
        public static void RegisterAceEditorScript(Page page) { Script(page, "ace.js"); }
        public static void RegisterAceEditorTheme(Page page, bool isLight) { Script(page, isLight ? "ace-theme-light.js" : "ace-theme-dark.js"); }
        public static void RegisterDevExtremeBaseScript(Page page, Type type) { Script(page, "dx.core.js"); }
        public static void RegisterDevExtremeWebWidgetsScript(Page page, Type type) { Script(page, "dx.web.js"); }
        public static void RegisterDevExtremeVizWidgetsScript(Page page, Type type) { Script(page, "dx.viz.js"); }
        public static void RegisterDevExtremeCss(Page page, Type type, string colorScheme) { Css(page, "dx." + colorScheme + ".css"); }
        public static void RegisterDxDesignerScripts(Page page) { Script(page, "dx-designer.js"); }
        public static void RegisterDxDesignerCss(Page page, string colorScheme) { Css(page, "dx-designer." + colorScheme + ".css"); }
        public static void RegisterDxQueryBuilderScripts(Page page) { Script(page, "dx-querybuilder.js"); }
        public static void RegisterDxQueryBuilderCss(Page page, string colorScheme) { Css(page, "dx-querybuilder." + colorScheme + ".css"); }

        public static string GetDxDesignerHtml()
        {
            return "<!-- DevExpress stand-in: placeholder for the designer templates -->";
        }

        public static string GetDxQueryBuilderHtml()
        {
            return "<!-- DevExpress stand-in: placeholder for the query builder templates -->";
        }

        public static string GetHtmlResource(Type type, string resourceName)
        {
            return ResourceManager.GetEmbeddedText(type.Assembly.GetName().Name, resourceName)
                ?? "<!-- DevExpress stand-in: placeholder for " + resourceName + " -->";
        }
    }
}
