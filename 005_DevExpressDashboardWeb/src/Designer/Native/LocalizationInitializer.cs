/*
 * Builds a string-to-string localization table for the current UI culture. Resource sets reported
 * by the helper as name-to-assembly pairs are wrapped as ResourceFileInfo and placed after the
 * compiled LocalizationFilesSet entries. The combined sequence then goes to
 * LocalizationGenerator.CreateLocalizationSet.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.DashboardWeb.Native;
using DevExpress.Web.Resources.Native;

namespace DevExpress.DashboardWeb.Designer.Native {
	public static class LocalizationInitializer {
		public static Dictionary<string, string> GetLocalization() {
			Dictionary<string, Assembly> setsDictionary = LocalizationInitializerHelper.GetLocalizationResources();
			var sets = new List<ResourceFileInfo>();
			foreach(var set in setsDictionary) {
				sets.Add(new ResourceFileInfo(set.Key, set.Value));
			}
			var compiledResourceSet = new LocalizationFilesSet();
			IEnumerable<ResourceFileInfo> allResourceFiles = compiledResourceSet.Concat(sets);
			return LocalizationGenerator.CreateLocalizationSet(allResourceFiles, CultureInfo.CurrentUICulture);
		}
	}
}
