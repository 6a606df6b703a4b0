// Stand-in for DevExpress (Utils.Controls): the text of an options object: its public properties that
// differ from their [DefaultValue], as "Name = value" pairs.
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Utils.Controls
{
    public static class OptionsHelper
    {
        public static string GetObjectText(object options)
        {
            return string.Join(", ", TypeDescriptor.GetProperties(options).Cast<PropertyDescriptor>()
                .Where(p => p.ShouldSerializeValue(options))
                .Select(p => p.Name + " = " + p.GetValue(options)));
        }
    }
}
