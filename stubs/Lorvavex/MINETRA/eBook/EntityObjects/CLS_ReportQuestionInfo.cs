// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): a question (parameter) of a
// report (table dbCONF_VARIABLESX, see CLS_ReportBAL). FilterName is the parameter of the report's
// procedure (@NAME); FieldType is TEXTO, NUMERO, FECHA or SINO.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    public class CLS_ReportQuestionInfo
    {
        public int Id { get; set; }
        public int IdReport { get; set; }
        public string FilterName { get; set; }
        public string FilterPrompt { get; set; }
        public string FieldType { get; set; }
        public string CompareOperator { get; set; }
        public bool Obligatorio { get; set; }
    }
}
