/*
 * String constants for the dashboard web control: property-grid category names, color scheme
 * names, and the manifest names of the embedded scripts, styles, HTML and images. Each resource
 * name joins a folder prefix and a file name, so every prefix ends with a dot.
 */
using DevExpress.DashboardCommon.Native;

namespace DevExpress.DashboardWeb.Native {
    public static class Constants {
        /// <summary>
        /// Appended to a base scheme, for example light plus .compact gives light.compact.
        /// </summary>
        internal const string ColorSchemeCompactPostfix = ".compact";
        internal const string ColorSchemeLight = "light";
        internal const string ColorSchemeDark = "dark";
        internal const string ColorSchemeLightCompact = ColorSchemeLight + ColorSchemeCompactPostfix;
        internal const string ColorSchemeDarkCompact = ColorSchemeDark + ColorSchemeCompactPostfix;
        /// <summary>
        /// Public category names, declared as const so they can serve as attribute arguments, which
        /// must be compile-time constants.
        /// </summary>
        public const string CategoryData = "Data";
        public const string CategoryClientSide = "Client-Side";
        public const string CategoryBehavior = "Behavior";
        public const string CategoryAppearance = "Appearance";
        public const string CategoryDashboardStorage = "Dashboard Storage";

        /// <summary>
        /// Each prefix is the assembly namespace plus a folder and a trailing dot, the way embedded
        /// resources are named; for example ScriptsPath plus scriptschecker.js gives
        /// DevExpress.DashboardWeb.Scripts.scriptschecker.js.
        /// </summary>
        public const string ClientResourcesImagesPath = "DevExpress.DashboardWeb.Images.";
        public const string ClientResourcesScriptsPath = "DevExpress.DashboardWeb.Scripts.";
        public const string ClientResourcesCssPath = "DevExpress.DashboardWeb.Css.";
        public const string ClientResourcesHtmlPath = "DevExpress.DashboardWeb.Html.";
        internal const string ScriptsCheckerResourceName = ClientResourcesScriptsPath + "scriptschecker.js";
        internal const string ClientResourcesPath = "DevExpress.DashboardWeb.src.";
        internal const string ClientResourcesStylesPath = "DevExpress.DashboardWeb.src.css.";
        internal const string ClientResourcesJsPath = "DevExpress.DashboardWeb.src.js.";

        internal const string DashboarDesignerScriptResourceName = ClientResourcesScriptsPath + "DashboardDesigner.js";
        internal const string DashboardDesignerScriptsName = ClientResourcesScriptsPath + "dx-dashboard-designer.min.js";
        internal const string DashboardDesignerLightCssName = ClientResourcesCssPath + "dx-dashboard-designer.light.min.css";
        internal const string DashboardDesignerDarkCssName = ClientResourcesCssPath + "dx-dashboard-designer.dark.min.css";
        /// <summary>
        /// Format pattern: filling it with dark gives
        /// DevExpress.DashboardWeb.Css.dx-dashboard-designer.dark.min.css, the same value as
        /// DashboardDesignerDarkCssName.
        /// </summary>
        internal const string DashboardDesignerThemeCssResourcePattern = ClientResourcesCssPath + "dx-dashboard-designer.{0}.min.css";
        internal const string DashboardDesignerHtmlName = ClientResourcesHtmlPath + "dx-dashboard-designer.html";
        internal const string DashboardControlImagesName = ClientResourcesImagesPath + "dx-dashboard-designer.svg";

        internal const string JQueryCheckerResourceName = ClientResourcesScriptsPath + "jquerychecker.js";
        internal const string ClientDataAPIScriptResourceName = ClientResourcesScriptsPath + "ClientDataAPI.js";
        internal const string CommonScriptResourceName = ClientResourcesScriptsPath + "Common.js";
        internal const string DashboardViewerScriptResourceName = ClientResourcesScriptsPath + "DashboardViewer.js";
        /// <summary>
        /// Alias for the whole images prefix, not a single file.
        /// </summary>
        internal const string DashboardViewerImagesPath = ClientResourcesImagesPath;

        internal const string ScriptResourceName = ClientResourcesScriptsPath + "dx.module-dashboard.js";
        internal const string CommonCssResourceName = ClientResourcesCssPath + "dx.dashboard.common.css";
        internal const string LightCssResourceName = ClientResourcesCssPath + "dx.dashboard.light.css";
        internal const string DarkCssResourceName = ClientResourcesCssPath + "dx.dashboard.dark.css";
        internal const string LightCompactCssResourceName = ClientResourcesCssPath + "dx.dashboard.light.compact.css";
        internal const string DarkCompactCssResourceName = ClientResourcesCssPath + "dx.dashboard.dark.compact.css";
        /// <summary>
        /// Filled with a scheme name such as ColorSchemeLightCompact, light.compact yields
        /// DevExpress.DashboardWeb.Css.dx.dashboard.light.compact.css, equal to
        /// LightCompactCssResourceName.
        /// </summary>
        internal const string ThemeCssResourcePattern = ClientResourcesCssPath + "dx.dashboard.{0}.css";
    }
}
