// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the template of a book, its
// version, description and fields.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Template
    {
        public string Version { get; set; }
        public string Description { get; set; }
        public CLS_Template_Field_Collection Fields { get; set; } = new CLS_Template_Field_Collection();
    }
}
