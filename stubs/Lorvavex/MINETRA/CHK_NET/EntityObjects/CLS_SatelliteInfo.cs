// Stand-in for the maker's framework (LORVAVEX.MINETRA, CHK_NET): a satellite, a module of the platform
// installed beside it (AuditaNet, ...), as registered in dbSATELITES (see CLS_SatelliteBAL).
namespace LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects
{
    public class CLS_SatelliteInfo
    {
        public string Name { get; set; }
        public bool IsActive { get; set; }
    }
}
