// Stand-in for the maker's framework (LORVAVEX.MINETRA): the data types of book fields. The
// project's files name the same four kinds in many ways; every name they use is here, grouped by
// kind (text, number, yes/no, date) so that Functions stores each value in its kind.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer
{
    public static class ModEnums
    {
        public enum FieldType
        {
            Texto = 0, Text = 0, TEXT = 0, String = 0, strings = 0, StringSql = 0, Char = 0, TextField = 0,
            AlfaNumerico = 0, _Text = 0, dbTYPE_VARCHAR = 0, Clave = 0,
            Numerico = 1, Number = 1, NUMERIC = 1, Numeric = 1, NumberField = 1, IntSql = 1, integer = 1, _INT = 1, dbTYPE_NUMERIC = 1,
            SiNo = 2, Boolean = 2, BooleanSql = 2, Logico = 2, _Bit = 2,
            Fecha = 3, Date = 3, DateTime = 3, dbTYPE_DATETIME = 3
        }
    }
}
