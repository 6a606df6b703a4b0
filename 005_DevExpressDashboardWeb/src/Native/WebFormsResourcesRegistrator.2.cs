/*
 * Binds the generic resource registrator to WebForms pages. WebFormsResourcesRegistrator hands its
 * base class three adapters, and each adapter forwards calls to DevExpress WebForms statics
 * (ResourceManager, ScriptBlocksManager, RegistrationUtils) or to inherited
 * ThirdPartyRegistrationUtils methods. The adapters add no logic of their own: they pass the page
 * and the other arguments through unchanged.
 */
using System.Web.UI;
using DevExpress.Web.Internal;
namespace DevExpress.DashboardWeb.Native {
    public class WebFormsResourcesRegistrator : ResourcesRegistratorBase<Page> {        
        /// <summary>
        /// Each registrator gets its own new set of adapters; ResourceManagerAdapter and
        /// RegistrationUtilsAdapter declare no fields.
        /// </summary>
        public WebFormsResourcesRegistrator() : base(new ResourceManagerAdapter(), new RegistrationUtilsAdapter(), new ThirdPartyRegistrationUtilsAdapter()) {
        }
        /// <summary>
        /// GetType() passes the runtime type of the instance, so a subclass registers
        /// scriptschecker.js under its own type rather than WebFormsResourcesRegistrator.
        /// </summary>
        protected override void RegisterScriptsCheckerResource(Page page) {
            ResourceManager.RegisterScriptResource(page, GetType(), "DevExpress.DashboardWeb.Scripts.scriptschecker.js");
        }
    }
    /// <summary>
    /// Implements IResourceManager&lt;Page&gt; by static forwarding; the overloads that take
    /// useStandardRegistration pass that flag through, and the others call the ResourceManager
    /// overload without it.
    /// </summary>
    public class ResourceManagerAdapter : IResourceManager<Page> {
        public void RegisterScriptResource(Page page, System.Type type, string resourceName) {
            ResourceManager.RegisterScriptResource(page, type, resourceName);     
        }
        public void RegisterScriptResource(Page page, System.Type type, string resourceName, bool useStandardRegistration) {
            ResourceManager.RegisterScriptResource(page, type, resourceName, useStandardRegistration);     
        }
        public void RegisterCssResource(Page page, System.Type type, string resourceName) {
            ResourceManager.RegisterCssResource(page, type, resourceName);
        }
        public void RegisterCssResource(Page page, System.Type type, string resourceName, bool useStandardRegistration) {
            ResourceManager.RegisterCssResource(page, type, resourceName, useStandardRegistration);
        }
        /// <summary>
        /// Script blocks go to ScriptBlocksManager rather than ResourceManager.
        /// </summary>
        public void RegisterScriptBlock(Page page, string name, string script) {
            ScriptBlocksManager.RegisterScriptBlock(page, name, script);
        }
    }
    /// <summary>
    /// Each member calls the RegistrationUtils method of the same name with the same arguments.
    /// </summary>
    public class RegistrationUtilsAdapter : IRegistrationUtils<System.Web.UI.Page> {
        public void RegisterGlobalizeScript(Page page) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterGlobalizeScript(page);
        }
        public void RegisterAceEditorScript(Page page) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterAceEditorScript(page);
        }
        /// <summary>
        /// isLight is passed straight through without any check.
        /// </summary>
        public void RegisterAceEditorTheme(Page page, bool isLight) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterAceEditorTheme(page, isLight);
        }
        public void RegisterDevExtremeBaseScript(Page page, System.Type type) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDevExtremeBaseScript(page, type);
        }
        public void RegisterDevExtremeWebWidgetsScript(Page page, System.Type type) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDevExtremeWebWidgetsScript(page, type);
        }
        public void RegisterDevExtremeVizWidgetsScript(Page page, System.Type type) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDevExtremeVizWidgetsScript(page, type);
        }
        /// <summary>
        /// colorScheme is not validated here, so any string reaches RegistrationUtils as given.
        /// </summary>
        public void RegisterDevExtremeCss(Page page, System.Type type, string colorScheme) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDevExtremeCss(page, type, colorScheme);
        }
        public void RegisterDxDesignerScripts(Page page) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDxDesignerScripts(page);
        }
        public void RegisterDxDesignerCss(Page page, string colorScheme) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDxDesignerCss(page, colorScheme);
        }
        /// <summary>
        /// This method and the other Get methods take no page and return HTML as a string instead
        /// of registering anything.
        /// </summary>
        public string GetDxDesignerHtml() {
            return DevExpress.Web.Resources.RegistrationUtils.GetDxDesignerHtml();
        }
        public void RegisterDxQueryBuilderScripts(Page page) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDxQueryBuilderScripts(page);
        }
        public void RegisterDxQueryBuilderCss(Page page, string colorScheme) {
            DevExpress.Web.Resources.RegistrationUtils.RegisterDxQueryBuilderCss(page, colorScheme);
        }
        public string GetDxQueryBuilderHtml() {
            return DevExpress.Web.Resources.RegistrationUtils.GetDxQueryBuilderHtml();
        }
        /// <summary>
        /// Looks up the HTML resource by type and name alone, without needing a page.
        /// </summary>
        public string GetHtmlResource(System.Type type, string resourceName) {
            return DevExpress.Web.Resources.RegistrationUtils.GetHtmlResource(type, resourceName);
        }
    }    
    /// <summary>
    /// Inherits the registration methods from ThirdPartyRegistrationUtils and exposes them only
    /// through explicit interface implementations. The unqualified calls inside do not recurse,
    /// because an explicit interface member cannot be called by its simple name, so they resolve to
    /// the inherited methods.
    /// </summary>
    public class ThirdPartyRegistrationUtilsAdapter : ThirdPartyRegistrationUtils, IThirdPartyRegistrationUtils<Page> {
        void IThirdPartyRegistrationUtils<Page>.RegisterJQueryScript(Page e) {
            RegisterJQueryScript(e);
        }
        void IThirdPartyRegistrationUtils<Page>.RegisterJQueryUIScript(Page e) {
            RegisterJQueryUIScript(e);
        }
        void IThirdPartyRegistrationUtils<Page>.RegisterKnockoutScript(Page e) {
            RegisterKnockoutScript(e);
        }
        /// <summary>
        /// Like the three methods above, this passes the page unchanged to the inherited method.
        /// </summary>
        void IThirdPartyRegistrationUtils<Page>.RegisterJQueryUICss(Page e) {
            RegisterJQueryUICss(e);
        }        
    }
}
