/*
 * Generic page-registration contracts in which T is the page type. One covers third-party scripts
 * and styles, one covers the client libraries and designer resources, and a low-level one
 * registers embedded scripts, styles and inline script blocks.
 */
using System;

namespace DevExpress.DashboardWeb.Native {
    public interface IThirdPartyRegistrationUtils<T> {
        void RegisterJQueryScript(T page);
        void RegisterJQueryUIScript(T page);
        void RegisterKnockoutScript(T page);
        void RegisterJQueryUICss(T page);
    }
    public interface IRegistrationUtils<T> {
        void RegisterGlobalizeScript(T page);
        void RegisterAceEditorScript(T page);
        /// <summary>
        /// isLight chooses between two editor themes.
        /// </summary>
        void RegisterAceEditorTheme(T page, bool isLight);
        void RegisterDevExtremeBaseScript(T page, Type type);
        void RegisterDevExtremeWebWidgetsScript(T page, Type type);
        void RegisterDevExtremeVizWidgetsScript(T page, Type type);
        void RegisterDevExtremeCss(T page, Type type, string colorScheme);
        void RegisterDxDesignerScripts(T page);
        void RegisterDxDesignerCss(T page, string colorScheme);
        /// <summary>
        /// Returns HTML as a string for the caller to place, unlike the Register methods, which act
        /// on a page.
        /// </summary>
        string GetDxDesignerHtml();
        void RegisterDxQueryBuilderScripts(T page);
        void RegisterDxQueryBuilderCss(T page, string colorScheme);
        string GetDxQueryBuilderHtml();
        string GetHtmlResource(Type type, string resourceName);
    }
    public interface IResourceManager<T> {
        void RegisterScriptResource(T page, Type type, string resourceName);
        /// <summary>
        /// These overloads add useStandardRegistration; with the shorter ones, that choice is left
        /// to the implementation.
        /// </summary>
        void RegisterScriptResource(T page, Type type, string resourceName, bool useStandardRegistration);
        void RegisterCssResource(T page, Type type, string resourceName);
        void RegisterCssResource(T page, Type type, string resourceName, bool useStandardRegistration);
        void RegisterScriptBlock(T page, string name, string script);
    }
}
