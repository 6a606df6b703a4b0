// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): what a menu node opens (table
// dbDBFILE01, see CLS_MENU): a program with its parameters, or an element (report, file,
// dashboard) by its id.
namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects
{
    public class CLS_MenuOptionInfo
    {
        public int Id { get; set; }
        public string OptionType { get; set; }
        public int OptionId { get; set; }
        public string AssemblyPath { get; set; }
        public string Parameters { get; set; }
        public byte[] Icon { get; set; }
        public string UrlDocumentation { get; set; }
    }
}
