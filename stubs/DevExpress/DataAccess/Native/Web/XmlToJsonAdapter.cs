// Stand-in for DevExpress (DataAccess.Native.Web): makes XML ready for the XML-to-JSON conversion (where
// each child element becomes a member named after it, so siblings of one name would collide) and undoes
// it. Patch renames, in place, the children of:
//   - a collection element (one of the collection names, or any element with two children of one name):
//     to Item1, Item2, ..., each keeping its own name in an ItemType attribute;
//   - an array element (ArrayElementInfo: the element's name and its children's name): to Item1, Item2, ...
// UnPatch gives the children back their names. An element for which SkipElement is true is left as it is,
// with all it holds.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DevExpress.DataAccess.Native.Web
{
    public class ArrayElementInfo
    {
        public ArrayElementInfo(string arrayName, string elementName)
        {
            ArrayName = arrayName;
            ElementName = elementName;
        }
        public string ArrayName { get; private set; }
        public string ElementName { get; private set; }
    }

    public class XmlToJsonAdapter
    {
        const string ItemTypeAttribute = "ItemType";
        static readonly Regex ItemName = new Regex(@"^Item\d+$");
        readonly HashSet<string> collectionNames;
        readonly Dictionary<string, string> arrayElementNames = new Dictionary<string, string>();

        public XmlToJsonAdapter(string[] collectionNames, IEnumerable<ArrayElementInfo> arrayElementNames)
        {
            this.collectionNames = new HashSet<string>(collectionNames ?? new string[0]);
            foreach (ArrayElementInfo info in arrayElementNames ?? new ArrayElementInfo[0])
                this.arrayElementNames[info.ArrayName] = info.ElementName;
        }

        public virtual void Patch(XElement element)
        {
            if (element == null || SkipElement(element))
                return;
            List<XElement> children = element.Elements().ToList();
            foreach (XElement child in children)
                Patch(child);
            string arrayElementName;
            if (arrayElementNames.TryGetValue(element.Name.LocalName, out arrayElementName) && children.All(c => c.Name.LocalName == arrayElementName))
            {
                for (int i = 0; i < children.Count; i++)
                    children[i].Name = "Item" + (i + 1);
            }
            else if (collectionNames.Contains(element.Name.LocalName) || children.GroupBy(c => c.Name).Any(g => g.Count() > 1))
            {
                for (int i = 0; i < children.Count; i++)
                {
                    children[i].SetAttributeValue(ItemTypeAttribute, children[i].Name.LocalName);
                    children[i].Name = "Item" + (i + 1);
                }
            }
        }

        public virtual void UnPatch(XElement element)
        {
            if (element == null || SkipElement(element))
                return;
            List<XElement> children = element.Elements().ToList();
            string arrayElementName;
            bool isArray = arrayElementNames.TryGetValue(element.Name.LocalName, out arrayElementName);
            foreach (XElement child in children)
            {
                if (!ItemName.IsMatch(child.Name.LocalName))
                    continue;
                XAttribute itemType = child.Attribute(ItemTypeAttribute);
                if (itemType != null)
                {
                    child.Name = itemType.Value;
                    itemType.Remove();
                }
                else if (isArray)
                    child.Name = arrayElementName;
            }
            foreach (XElement child in children)
                UnPatch(child);
        }

        protected virtual bool SkipElement(XElement element)
        {
            return false;
        }
    }
}
