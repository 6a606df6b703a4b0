// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the business object of the
// platform's books. The installer (ChkTellMe) only creates one while it builds its menu, so the
// stand-in holds nothing more; books are created by CLS_AssemblyStructure and written by Functions.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Book
    {
    }
}
