// Stand-in for DevExpress.Web (Resources.Native): gathers the localized strings sent to the web client.
// Each ResourceFileInfo names a .resources base name in an assembly; CreateLocalizationSet reads every
// string of each set for the culture (falling back as ResourceManager does), later sets overriding earlier
// ones, and skips a set the assembly does not have.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace DevExpress.Web.Resources.Native
{
    public class ResourceFileInfo
    {
        public ResourceFileInfo(string baseName, Assembly assembly)
        {
            BaseName = baseName;
            Assembly = assembly;
        }
        public string BaseName { get; private set; }
        public Assembly Assembly { get; private set; }
    }

    /// <summary>
    /// The resource sets compiled into DevExpress.Web itself: the stand-in has none.
    /// </summary>
    public class LocalizationFilesSet : List<ResourceFileInfo>
    {
    }

    public static class LocalizationGenerator
    {
        public static Dictionary<string, string> CreateLocalizationSet(IEnumerable<ResourceFileInfo> files, CultureInfo culture)
        {
            var result = new Dictionary<string, string>();
            foreach (ResourceFileInfo file in files)
            {
                if (file.Assembly == null || file.Assembly.GetManifestResourceInfo(file.BaseName + ".resources") == null)
                    continue;
                ResourceSet set = new ResourceManager(file.BaseName, file.Assembly).GetResourceSet(culture, true, true);
                foreach (DictionaryEntry entry in set)
                {
                    var text = entry.Value as string;
                    if (text != null)
                        result[(string)entry.Key] = text;
                }
            }
            return result;
        }
    }
}
