// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): a file attached to a record of
// some program or table (ProgramSec, IdSec), as CLS_FileAttach stores it in dbFILE_ATTACH.
using System;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    public class CLS_FileAttachInfo
    {
        public int Id { get; set; }
        public string ProgramSec { get; set; }
        public int IdSec { get; set; }
        public DateTime AttachDate { get; set; }
        public string FileName { get; set; }
        public byte[] FileData { get; set; }
    }
}
