// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): a dashboard, its name and its
// DevExpress dashboard XML (table dbCONF_DASHBOARD, see CLS_DashboardBAL).
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.InternalBooks
{
    public class CLS_DashboardInfo
    {
        public int Id { get; set; }
        public string XMLName { get; set; }
        public string XMLContent { get; set; }
    }
}
