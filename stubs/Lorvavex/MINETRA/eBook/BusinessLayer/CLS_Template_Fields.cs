// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): one field of a book template.
// SectionType 'E' puts it in the header table, 'D' in the detail table; FieldType (TEXTO, NUMERO,
// FECHA, SINO, CLAVE, HORA, ARCHIVO) gives its column type and its catalogue table; see CLS_BookTables.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_Template_Fields
    {
        public char SectionType { get; set; } = 'E';
        public string FieldType { get; set; }
        public string FieldName { get; set; }
        public string Description { get; set; }
        public int Coord_X { get; set; }
        public int Coord_Y { get; set; }
        public int Width { get; set; }
        public int TabIndex { get; set; }
        public int Length { get; set; }
        public bool ActualizaChecka { get; set; }
        public bool Hide { get; set; }
    }
}
