// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the description of a book
// (its name, which is also the name of its header table, a description and whether it is active),
// as CLS_AssemblyStructure registers it in the catalogue dbCONF_BLOQ.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    public class CLS_BookInfo
    {
        /// <summary>
        /// Estatus del book en el catalogo (dbCONF_BLOQ.ESTATUS 'A' o 'I'); los archivos usan los dos nombres.
        /// </summary>
        public enum eStatus
        {
            Activo = 0, Enabled = 0,
            Inactivo = 1, Disabled = 1
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public eStatus Status { get; set; }
    }
}
