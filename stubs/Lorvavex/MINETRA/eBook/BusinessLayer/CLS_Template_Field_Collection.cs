// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the ordered fields of a book
// template.
using System.Collections.Generic;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Template_Field_Collection : List<CLS_Template_Fields>
    {
    }
}
