/*
 * Registers the designer's scripts, stylesheets and HTML templates on a page of type T through
 * three injected services. A resource manager handles embedded scripts, CSS and inline script
 * blocks; two utility objects handle framework and third-party assets. Scripts go in layers:
 * third-party frameworks, then DevExtreme, designer and query-builder libraries, then the
 * dashboard designer bundle. RegisterCss follows the same layering for styles. Embedded dashboard
 * resources are addressed through the open generic type ResourcesRegistratorBase<>, while the
 * DevExtreme calls pass the runtime subclass type from GetType().
 */
namespace DevExpress.DashboardWeb.Native {
    using System;
    using System.Text;

    public abstract class ResourcesRegistratorBase<T> {
        readonly IResourceManager<T> resourceManager;
        readonly IRegistrationUtils<T> registrationUtils;
        readonly IThirdPartyRegistrationUtils<T> thirdPartyRegistrationUtils;
        public ResourcesRegistratorBase(IResourceManager<T> resourceManager, IRegistrationUtils<T> registrationUtils, IThirdPartyRegistrationUtils<T> thirdPartyRegistrationUtils) {
            this.resourceManager = resourceManager;
            this.registrationUtils = registrationUtils;
            this.thirdPartyRegistrationUtils = thirdPartyRegistrationUtils;
        }
        public void RegisterScripts(T page) {
            RegisterThirdPartyFrameworksScripts(page);
            RegisterDevExtremeScripts(page);
            resourceManager.RegisterScriptResource(page, typeof(ResourcesRegistratorBase<>), "DevExpress.DashboardWeb.Scripts.dx-dashboard-designer.min.js");
        }
        /// <summary>
        /// colorScheme must not be null, because Replace and Contains are called on it.
        /// </summary>
        public void RegisterCss(T page, string colorScheme) {
            thirdPartyRegistrationUtils.RegisterJQueryUICss(page);
            RegisterDevExtremeCss(page, colorScheme);
            resourceManager.RegisterCssResource(page, typeof(ResourcesRegistratorBase<>), "DevExpress.DashboardWeb.Css.dx.dashboard.common.css");
            // For "light.compact" this loads dx.dashboard.light.compact.css, and the next line
            // loads dx-dashboard-designer.light.min.css because ".compact" is stripped from that
            // name.
            resourceManager.RegisterCssResource(page, typeof(ResourcesRegistratorBase<>), string.Format("DevExpress.DashboardWeb.Css.dx.dashboard.{0}.css", colorScheme));
            resourceManager.RegisterCssResource(page, typeof(ResourcesRegistratorBase<>), string.Format("DevExpress.DashboardWeb.Css.dx-dashboard-designer.{0}.min.css", colorScheme.Replace(".compact", string.Empty)));
            RegisterWidgetsTheme(page, colorScheme);
            // The Ace theme flag is a case-sensitive substring test: "light.compact" gives true,
            // and "dark" or "Light" gives false.
            registrationUtils.RegisterAceEditorTheme(page, colorScheme.Contains("light"));
        }
        public void RegisterWidgetsTheme(T page, string colorScheme) {
            // Emits, for "light.compact", DevExpress.viz.currentTheme('generic', 'light'); under
            // the block key "DashboardColorScheme".
            resourceManager.RegisterScriptBlock(page, "DashboardColorScheme", string.Format("DevExpress.viz.currentTheme('generic', '{0}');", colorScheme.Replace(".compact", string.Empty)));
        }
        /// <summary>
        /// Joins four HTML fragments, each followed by a line break: designer and query-builder
        /// markup, the dashboard designer template, and the SVG sprite.
        /// </summary>
        public string GetHtmlResources() {
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(registrationUtils.GetDxDesignerHtml());
            builder.AppendLine(registrationUtils.GetDxQueryBuilderHtml());
            builder.AppendLine(GetHtmlResource("DevExpress.DashboardWeb.Html.dx-dashboard-designer.html"));
            builder.AppendLine(GetSvgResourceString());
            return builder.ToString();
        }
        public string GetSvgResourceString() {
            // Wraps the SVG sprite in a hidden div, so it sits in the markup without being
            // displayed.
            return string.Format("<div style=\"display: none\">{0}</div>", GetHtmlResource("DevExpress.DashboardWeb.Images.dx-dashboard-designer.svg"));
        }
        protected void RegisterThirdPartyFrameworksScripts(T page) {
            thirdPartyRegistrationUtils.RegisterJQueryScript(page);
            thirdPartyRegistrationUtils.RegisterJQueryUIScript(page);
            thirdPartyRegistrationUtils.RegisterKnockoutScript(page);
            registrationUtils.RegisterGlobalizeScript(page);
            registrationUtils.RegisterAceEditorScript(page);
            // Subclasses supply this hook; it runs last among the third-party script
            // registrations.
            RegisterScriptsCheckerResource(page);
        }
        protected void RegisterDevExtremeScripts(T page) {
            registrationUtils.RegisterDevExtremeBaseScript(page, GetType());
            registrationUtils.RegisterDevExtremeWebWidgetsScript(page, GetType());
            registrationUtils.RegisterDevExtremeVizWidgetsScript(page, GetType());
            registrationUtils.RegisterDxDesignerScripts(page);
            registrationUtils.RegisterDxQueryBuilderScripts(page);
        }
        protected void RegisterDevExtremeCss(T page, string colorScheme) {
            registrationUtils.RegisterDevExtremeCss(page, GetType(), colorScheme);
            registrationUtils.RegisterDxDesignerCss(page, colorScheme);
            registrationUtils.RegisterDxQueryBuilderCss(page, colorScheme);
        }
        /// <summary>
        /// The only member a subclass must implement.
        /// </summary>
        protected abstract void RegisterScriptsCheckerResource(T page);
        string GetHtmlResource(string resourceName) {
            return registrationUtils.GetHtmlResource(typeof(ResourcesRegistratorBase<>), resourceName);
        }
    }

}
