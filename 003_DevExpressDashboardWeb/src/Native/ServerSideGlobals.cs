/*
 * Holds the embedded-resource names for the dashboard client scripts and stylesheets. It also
 * declares the contracts through which a page type T gets those scripts, styles, third-party
 * libraries and theme CSS registered. Constants splits into building blocks (paths, prefixes,
 * scheme names, suffix) and full resource names whose literals equal those blocks joined in order.
 * IResourceManager<T> is the generic registration contract, while the other interfaces name
 * specific libraries and resources per page.
 */
using System;
using System.Collections.Generic;
using DevExpress.DataAccess.Native.Json;
using DevExpress.DataAccess.Native.ObjectBinding;
using DevExpress.DataAccess.Native.Web;
using DevExpress.DataAccess.Web;
using DevExpress.Utils;
namespace DevExpress.DashboardWeb.Native {
    public static class Constants {
        /// <summary>
        /// A full name is path + prefix + scheme + "." + Suffix + extension, e.g.
        /// ClientResourcesCssPath + Prefix + "dark" + "." + "min." + "css" gives the value of
        /// DashboardDark. Suffix already ends with its dot. Each compact scheme is its base scheme
        /// plus ColorSchemeCompactPostfix, e.g. "light" + ".compact" = "light.compact".
        /// DashboardScriptsName likewise equals ClientResourcesScriptsPath + Prefix + Suffix +
        /// "js".
        /// </summary>
        internal const string
            ColorSchemeCompactPostfix = ".compact",
            ColorSchemeLight = "light",
            ColorSchemeDark = "dark",
            ColorSchemeCarmine = "carmine",
            ColorSchemeDarkmoon = "darkmoon",
            ColorSchemeDarkviolet = "darkviolet",
            ColorSchemeGreenmist = "greenmist",
            ColorSchemeSoftblue = "softblue",
            ColorSchemeLightblue = "light-blue",
            ColorSchemeDarkblue = "dark-blue",
            ColorSchemeLightCompact = "light.compact",
            ColorSchemeDarkCompact = "dark.compact",
            ColorSchemeCarmineCompact = "carmine.compact",
            ColorSchemeDarkmoonCompact = "darkmoon.compact",
            ColorSchemeDarkvioletCompact = "darkviolet.compact",
            ColorSchemeGreenmistCompact = "greenmist.compact",
            ColorSchemeSoftblueCompact = "softblue.compact",
            ColorSchemeLightblueCompact = "light-blue.compact",
            ColorSchemeDarkblueCompact = "dark-blue.compact",
            ClientResourcesPath = "DevExpress.DashboardWeb.ClientResources.",
            ClientResourcesScriptsPath = "DevExpress.DashboardWeb.ClientResources.js.",
            ClientResourcesCssPath = "DevExpress.DashboardWeb.ClientResources.css.",
            ClientResourcesCustomThemesCssPath = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.",
            Prefix = "dx-dashboard.",
            CustomDevExtremePrefix = "dx.",
            CustomAnalyticsPrefix = "dx-analytics.",
            Suffix = "min.";

        /// <summary>
        /// Filling {0} of DashboardThemeCssResourcePattern with "greenmist.compact" via
        /// string.Format yields exactly DashboardGreenmistCompact. The seven schemes light through
        /// softblue have entries under css.dx-dashboard. Light-blue and dark-blue appear only under
        /// custom_themes, each as three files (dx., dx-analytics., dx-dashboard.) in plain and
        /// compact form.
        /// </summary>
        internal const string
            DashboardScriptsName = "DevExpress.DashboardWeb.ClientResources.js.dx-dashboard.min.js",
            DashboardThemeCssResourcePattern = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.{0}.min.css",
            DashboardLight = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.light.min.css",
            DashboardDark = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.dark.min.css",
            DashboardCarmine = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.carmine.min.css",
            DashboardDarkmoon = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.darkmoon.min.css",
            DashboardDarkviolet = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.darkviolet.min.css",
            DashboardGreenmist = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.greenmist.min.css",
            DashboardSoftblue = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.softblue.min.css",
            DashboardLightCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.light.compact.min.css",
            DashboardDarkCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.dark.compact.min.css",
            DashboardCarmineCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.carmine.compact.min.css",
            DashboardDarkmoonCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.darkmoon.compact.min.css",
            DashboardDarkvioletCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.darkviolet.compact.min.css",
            DashboardGreenmistCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.greenmist.compact.min.css",
            DashboardSoftblueCompact = "DevExpress.DashboardWeb.ClientResources.css.dx-dashboard.softblue.compact.min.css",
            CustomDevextremeLightblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx.light-blue.min.css",
            CustomAnalyticsLightblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-analytics.light-blue.min.css",
            CustomDashboardLightblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-dashboard.light-blue.min.css",
            CustomDevextremeDarkblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx.dark-blue.min.css",
            CustomAnalyticsDarkblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-analytics.dark-blue.min.css",
            CustomDashboardDarkblue = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-dashboard.dark-blue.min.css",
            CustomDevextremeLightblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx.light-blue.compact.min.css",
            CustomAnalyticsLightblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-analytics.light-blue.compact.min.css",
            CustomDashboardLightblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-dashboard.light-blue.compact.min.css",
            CustomDevextremeDarkblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx.dark-blue.compact.min.css",
            CustomAnalyticsDarkblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-analytics.dark-blue.compact.min.css",
            CustomDashboardDarkblueCompact = "DevExpress.DashboardWeb.ClientResources.css.custom_themes.dx-dashboard.dark-blue.compact.min.css";
    }
    /// <summary>
    /// Every registration targets a page object T. The DevExtreme methods also take a Type, while
    /// the designer, query builder, rich edit and editor methods do not. colorScheme is a plain
    /// string, so its value is not constrained by the type system.
    /// </summary>
    public interface IRegistrationUtils<T> {
        void RegisterGlobalizeScript(T page);
        void RegisterAceEditorScript(T page);
        void RegisterAceEditorJsonWorker(T page);
        /// <summary>
        /// isLight picks between two editor themes only; unlike the Css methods there is no
        /// colorScheme string here.
        /// </summary>
        void RegisterAceEditorTheme(T page, bool isLight);
        void RegisterDevExtremeBaseScript(T page, Type type);
        void RegisterDevExtremeWebWidgetsScript(T page, Type type);
        void RegisterDevExtremeVizWidgetsScript(T page, Type type);
        void RegisterDevExtremeCss(T page, Type type, string colorScheme);
        void RegisterDxDesignerScripts(T page);
        void RegisterDxDesignerCss(T page, string colorScheme);
        void RegisterDxQueryBuilderScripts(T page);
        void RegisterDxQueryBuilderCss(T page, string colorScheme);
        void RegisterClientRichEditScript(T page);
        void RegisterClientRichEditCss(T page);
        /// <summary>
        /// Unlike the other members it takes no page and returns the resource as a string instead
        /// of registering it.
        /// </summary>
        string GetHtmlResource(Type type, string resourceName);
    }

    public interface IDashboardJsonObject {
        /// <summary>
        /// The property is get-only, but it returns a List, so callers can still add, remove or
        /// replace JSONPropertyInfo entries in the returned list.
        /// </summary>
        List<JSONPropertyInfo> JsonPropertyInfo { get; }
    }

    /// <summary>
    /// Kept apart from IRegistrationUtils&lt;T&gt;; each method takes only the page, with no Type
    /// or colorScheme argument.
    /// </summary>
    public interface IThirdPartyRegistrationUtils<T> {
        void RegisterJQueryScript(T page);
        void RegisterJQueryUIScript(T page);
        void RegisterKnockoutScript(T page);
        void RegisterJQueryUICss(T page);
        void RegisterJsZipScript(T page);
    }

    /// <summary>
    /// Each resource method has an overload without useStandardRegistration, so the default for
    /// that flag is left to the implementation. RegisterScriptBlock takes the script text itself
    /// rather than a resource name.
    /// </summary>
    public interface IResourceManager<T> {
        void RegisterScriptResource(T page, Type type, string resourceName);
        void RegisterScriptResource(T page, Type type, string resourceName, bool useStandardRegistration);
        void RegisterCssResource(T page, Type type, string resourceName);
        void RegisterCssResource(T page, Type type, string resourceName, bool useStandardRegistration);
        void RegisterScriptBlock(T page, string name, string script);
        /// <summary>
        /// Reports success as a bool, so a caller can branch on whether themeName was registered.
        /// </summary>
        bool TryRegisterDashboardCustomTheme(T page, string themeName);
    }

    /// <summary>
    /// Takes no arguments and returns object, so a getter must capture whatever state it reads, and
    /// callers must handle any runtime type, including null.
    /// </summary>
    public delegate object JSONPropertyValueGetter();
}
