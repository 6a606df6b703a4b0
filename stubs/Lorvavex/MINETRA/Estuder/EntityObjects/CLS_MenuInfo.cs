// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): one node of the platform's menu
// tree (table dbNIVMEN00, see CLS_MENU).
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_MenuInfo
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string OptionName { get; set; }
        public string Description { get; set; }
        public string ProgramCode { get; set; }
    }
}
