// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the business object of a book's
// subsets (saved views of a book). The installer (ChkTellMe) only creates one while it builds its
// menu, so the stand-in holds nothing more.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_SubSet
    {
    }
}
