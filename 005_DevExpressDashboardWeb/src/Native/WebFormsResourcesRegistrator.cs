/*
 * Supplies the resource names, assembly and JSON serializer that the ResourcesRegistrator base
 * needs for dashboard scripts and styles, and adds helpers that write them into a page.
 */
using DevExpress.Utils;
using DevExpress.Web;
using DevExpress.Web.Internal;
using System;
using System.Web.UI;
namespace DevExpress.DashboardWeb.Native {
	public class WebFormsResourcesRegistrator : ResourcesRegistrator {
		#region Scripts
		protected override string JsLibsResourceName {
			get { return ResourceTypes.JsLibs; }
		}
		protected override Type JsResourcesAssemblyType {
			get { return typeof(ASPxDashboard); }
		}
		protected override string AdditionalJsResourceName {
			get { return "Scripts.DashboardCommon"; }
		}
		#endregion  
		#region Styles
		protected override string AdditionalCssResourceName {
			get { return "Content.DashboardCommon"; }
		}
		protected override string PreparedAdditionalCssResourceName {
			get { return "Content.DashboardCommonForBuildTools"; }
		}
		public string GetHtmlResources() {
			return ResourceProvider.GetCssResourcesForBuildTools();
		}
		#endregion  
		public void RegisterScripts(Page page) {
			RequestResources(page.ClientScript);
		}
		/// <summary>
		/// SelectCss must run before the resources are read so they match the color scheme. Both
		/// this method and RegisterWidgetsTheme add to page.Header, which is null unless the page's
		/// head element is a server control.
		/// </summary>
		public void RegisterCss(Page page, string colorScheme) {
			ResourceProvider.SelectCss(colorScheme);
			page.Header.Controls.Add(ResourceProvider.GetCssRegisterComponent());
		}
		public void RegisterWidgetsTheme(Page page, string colorScheme) {
			ResourceProvider.SelectCss(colorScheme);
			// Turns the widgets stylesheet resources into HTML with the extra scripts enabled,
			// then adds that HTML to the header as a literal control.
			var wrapper = new StyleSheetThemeLinkWrapper(ResourceProvider.GetWidgetsCssResources(), page);
			wrapper.EnsureIncludeDjangoScripts = true;
			page.Header.Controls.Add(new LiteralControl(wrapper.GetHtml()));
		}
		protected override SerializationService GetSerializationService() {
			return new WebFormsJsonSerializer();
		}
	}
}
