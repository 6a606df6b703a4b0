// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): a report definition (table
// dbCONF_REPORTES, see CLS_ReportBAL). A report runs its stored procedure; a Query or SQL report has
// its statement saved as that procedure.
namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects
{
    public class CLS_ReportInfo
    {
        public enum eReportType
        {
            StoredProcedure = 0,
            Query = 1,
            SQL = 2
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public eReportType ReportType { get; set; }
        public string SQLStatement { get; set; }
        public string StoredProcedure { get; set; }
        /// <summary>
        /// Si el instalador (CHK) puede reescribir la definicion y el diseño del reporte; verdadero en uno nuevo.
        /// </summary>
        public bool ActualizarPorChk { get; set; } = true;
    }
}
