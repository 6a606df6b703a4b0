// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): everything needed to create
// one book: the assembly (module) that owns it, its description, its kind ("Book") and its
// template. CLS_AssemblyStructure creates or verifies it with CLS_BookTables.
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_BookStructure
    {
        public string AssemblyName { get; set; }
        public CLS_BookInfo BookInfo { get; set; }
        public string BookType { get; set; }
        public CLS_Template Template { get; set; }

        public CLS_BookStructure(string AssemblyName, CLS_BookInfo BookInfo, string BookType, CLS_Template Template)
        {
            this.AssemblyName = AssemblyName;
            this.BookInfo = BookInfo;
            this.BookType = BookType;
            this.Template = Template;
        }
    }
}
