// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): a file stored in a menu option
// (table dbDBFILE01: ARCHIVO01 its path, FILE01 its bytes; see CLS_MENU_FILE).
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_MenuFileInfo
    {
        public int Id { get; set; }
        public int MenuId { get; set; }
        public string FileFullPath { get; set; }
        public byte[] FileData { get; set; }
    }
}
