// Stand-in for the maker's framework (LORVAVEX.MINETRA): one field of a book document and the
// value to store in it.
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;

namespace LORVAVEX.MINETRA.CoreFoundation.Common.DataLayer
{
    public class CLS_FieldValues
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
        public ModEnums.FieldType DataType { get; set; }

        public CLS_FieldValues(string FieldName, string Value, ModEnums.FieldType EnumDataType = ModEnums.FieldType.Texto)
        {
            this.FieldName = FieldName;
            this.Value = Value;
            this.DataType = EnumDataType;
        }
    }
}
