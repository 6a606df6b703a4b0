// Stand-in for DevExpress (Utils): the attributes DevExpress puts on public members for the designer and
// the documentation; they hold their text and nothing reads them here.
using System;

namespace DevExpress
{
    // The library names it both as DevExpress.Utils.DXDescription and, in files with no using line for
    // DevExpress.Utils, as plain DXDescription: it is declared in both namespaces.
    [AttributeUsage(AttributeTargets.All)]
    public class DXDescriptionAttribute : Attribute
    {
        public DXDescriptionAttribute(string key)
        {
            Key = key;
        }
        public string Key { get; private set; }
    }
}

namespace DevExpress.Utils
{
    [AttributeUsage(AttributeTargets.All)]
    public class DXDescriptionAttribute : DevExpress.DXDescriptionAttribute
    {
        public DXDescriptionAttribute(string key) : base(key)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DXDocumentationProviderAttribute : Attribute
    {
        public DXDocumentationProviderAttribute(string name, string url)
        {
            Name = name;
            Url = url;
        }
        public string Name { get; private set; }
        public string Url { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class ToolboxTabNameAttribute : Attribute
    {
        public ToolboxTabNameAttribute(string tabName)
        {
            TabName = tabName;
        }
        public string TabName { get; private set; }
    }
}

namespace DevExpress.Utils.Serializing
{
    [AttributeUsage(AttributeTargets.Property)]
    public class XtraSerializablePropertyAttribute : Attribute
    {
    }
}
