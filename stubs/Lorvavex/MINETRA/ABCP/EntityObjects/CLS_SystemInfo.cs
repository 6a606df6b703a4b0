// Stand-in for the maker's framework (LORVAVEX.MINETRA): a system registered on the platform.
namespace LORVAVEX.MINETRA.CoreFoundation.ABCP.EntityObjects
{
    public class CLS_SystemInfo
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
