// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): one item of the main window's
// ribbon (table dbRIBBON_CONFIG, see CLS_RibbonConfiguration). ItemType 0 is a page, 1 a group
// (book tray) and 2 a button that opens the menu option MenuOptionId.
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_RibbonConfigurationInfo
    {
        public int Id { get; set; }
        public string Descripcion { get; set; }
        public int ParentId { get; set; }
        public int Order { get; set; }
        public int ItemType { get; set; }
        public string ProgramCode { get; set; }
        public int MenuOptionId { get; set; }
    }
}
