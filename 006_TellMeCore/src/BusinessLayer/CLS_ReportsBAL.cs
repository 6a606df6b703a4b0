/*
 * Registers four query reports in the shared report catalog and keeps each report's stored
 * definition and .rpt layout current. Each public method follows the same path. It looks the
 * report up by a fixed name through CLS_ReportBAL and reuses the found record, or starts a blank
 * CLS_ReportInfo. It then overwrites the description, type and SQL text from embedded resources,
 * builds the list of required filter prompts and saves the record when its ActualizarPorChk flag
 * is true. Finally it stores the matching .rpt bytes as a file attachment keyed by
 * "dbCONF_REPORTES" and the report Id. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and each method builds its
    /// own business objects.
    /// </summary>
    public class CLS_ReportsBAL
    {
        /// <summary>
        /// Brings the variable-history report up to date. Unlike the other three methods, this one
        /// writes the .rpt attachment only when ActualizarPorChk is true, not whenever the record
        /// has a positive Id. Example: a stored record with Id 7 and the flag set is saved, and
        /// iIdReport takes Save's result before being overwritten with 7. The attachment for
        /// ("dbCONF_REPORTES", 7) is then rewritten. With the flag clear, nothing is written and 7
        /// is returned.
        /// </summary>
        public int GetOrCreateHistoricoVariables()
        {
            // Any failure is rethrown as a plain Exception whose message is the method name plus
            // the original message. The original exception is not attached as InnerException, so
            // its type and stack trace do not reach the caller.
            try
            {
                // A positive reportInfo.Id takes precedence over Save's return value. The method
                // returns 0 only when Save was skipped or returned 0 and the record has no
                // positive Id.
                int iIdReport = 0;
                CLS_ReportBAL oReportBAL = new CLS_ReportBAL();

                // Obtiene el reporte si existe
                string sReportName = "TellMe_HistoricoVariables";
                // The name is the only key passed to the lookup, so changing sReportName means
                // this call no longer asks for a record stored under the old name.
                CLS_ReportInfo reportInfo = oReportBAL.GetReport(sReportName);

                // SI no existe creo un objeto nuevo
                if (reportInfo == null || reportInfo.Id <= 0)
                    reportInfo = new CLS_ReportInfo();

                // Actualiza los datos del reporte
                reportInfo.Name = sReportName;
                reportInfo.Description = "Reporte default para mostrar el historial de cambios de una variable.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.Query;
                // The SQL comes from an embedded resource and replaces whatever the found record
                // held. Edits made to the stored SQL elsewhere are therefore overwritten whenever
                // this record is saved.
                reportInfo.SQLStatement = Properties.Resources.Report_HistoricoVariable;

                // The list is built on every call but reaches Save only when ActualizarPorChk is
                // true; otherwise it is discarded.
                List<CLS_ReportQuestionInfo> reportQuestionInfoList = new List<CLS_ReportQuestionInfo>();

                // Crea el objeto para colocar los filtros que requiere el SP.
                CLS_ReportQuestionInfo reportQuestionInfo = new CLS_ReportQuestionInfo();
                // The "@" name is the parameter handed to the report's SQL. Together with
                // FieldType "NUMERO" and Obligatorio = true, it makes this a required numeric
                // prompt.
                reportQuestionInfo.FilterName = "@Variable";
                reportQuestionInfo.FilterPrompt = "Variable";
                reportQuestionInfo.FieldType = "NUMERO";
                reportQuestionInfo.CompareOperator = "=";
                reportQuestionInfo.Obligatorio = true;
                reportQuestionInfoList.Add(reportQuestionInfo);

                // Actualiza el DataSource si es que marcó el check
                if (reportInfo.ActualizarPorChk == true)
                    iIdReport = oReportBAL.Save(reportInfo, reportQuestionInfoList);

                // Obtengo el Id
                if (reportInfo.Id > 0)
                    iIdReport = reportInfo.Id;

                // Actualiza el DataSource si es que marcó el check
                if (reportInfo.ActualizarPorChk == true)
                {
                    // Cargo el reporte
                    byte[] bRptData = Properties.Resources.RPT_TMHistorialVariables;
                    // This runs only under the flag. At this point iIdReport holds either Save's
                    // result or the record's own positive Id, whichever was assigned last.
                    CLS_FileAttach oFileAttach = new CLS_FileAttach();
                    // A null result or a non-positive Id means no attachment exists yet. In that
                    // case a new one is created with the same program tag and report Id used for
                    // the lookup.
                    CLS_FileAttachInfo fileAttachInfo = oFileAttach.GetFileAttach("dbCONF_REPORTES", iIdReport, false);
                    if (fileAttachInfo == null || fileAttachInfo.Id <= 0) fileAttachInfo = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = iIdReport };

                    // Setea los datos del reporte
                    fileAttachInfo.ProgramSec = "dbCONF_REPORTES";
                    // Both keys are assigned again, so a reused attachment and a new one carry
                    // identical keys when saved.
                    fileAttachInfo.IdSec = iIdReport;
                    fileAttachInfo.AttachDate = DateTime.Now;
                    fileAttachInfo.FileName = "RPT_TMHistorialVariables.rpt";
                    // The whole embedded .rpt file is stored on every pass, and AttachDate records
                    // this write rather than the first upload.
                    fileAttachInfo.FileData = bRptData;

                    // Guarda el reporte en la tabla
                    oFileAttach.Save(fileAttachInfo);
                }

                // Returns 0 only when no Id was obtained from either Save or the record.
                return iIdReport;
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetOrCreateHistoricoVariables: {0}", ex.Message)); }
        }

        /// <summary>
        /// Follows the same pattern with three required prompts: month, year and user initials.
        /// Here the attachment is refreshed whenever reportInfo.Id is positive after the save step,
        /// even when ActualizarPorChk is false. A found record with Id 12 and the flag clear keeps
        /// its stored definition, but Report_EmpresaVsSAT_1.rpt is still rewritten and 12 is
        /// returned.
        /// </summary>
        public int GetOrCreateDiferenciaEmpresaVsSAT()
        {
            try
            {
                int iIdReport = 0;
                CLS_ReportBAL oReportBAL = new CLS_ReportBAL();

                // Obtiene el reporte si existe
                string sReportName = "Diferencia Empresa vs SAT";
                CLS_ReportInfo reportInfo = oReportBAL.GetReport(sReportName);

                // SI no existe creo un objeto nuevo
                if (reportInfo == null || reportInfo.Id <= 0)
                    reportInfo = new CLS_ReportInfo();

                // Actualiza los datos del reporte
                reportInfo.Name = sReportName;
                reportInfo.Description = "Indica que comprobantes estan solo en la empresa (Guardata) o solo en el SAT (AuditaNET).";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.Query;
                reportInfo.SQLStatement = Properties.Resources.SP_DiferenciaEmpresaVsSAT_Report;

                List<CLS_ReportQuestionInfo> reportQuestionInfoList = new List<CLS_ReportQuestionInfo>();

                // Crea el objeto para colocar los filtros que requiere el SP.
                CLS_ReportQuestionInfo reportQuestionInfo = new CLS_ReportQuestionInfo() { FilterName = "@MESINT", FilterPrompt = "MES", FieldType = "NUMERO", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo);
                CLS_ReportQuestionInfo reportQuestionInfo1 = new CLS_ReportQuestionInfo() { FilterName = "@ANIO", FilterPrompt = "AÑO", FieldType = "NUMERO", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo1);
                // @INICIALES is the only TEXTO prompt in this list; the other two are numeric.
                CLS_ReportQuestionInfo reportQuestionInfo2 = new CLS_ReportQuestionInfo() { FilterName = "@INICIALES", FilterPrompt = "USUARIO INICIALES", FieldType = "TEXTO", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo2);

                // Actualiza el DataSource si es que marcó el check
                if (reportInfo.ActualizarPorChk == true)
                    iIdReport = oReportBAL.Save(reportInfo, reportQuestionInfoList);

                // Obtengo el Id
                if (reportInfo.Id > 0)
                {
                    // A blank record created above reaches this branch only if its Id is positive
                    // after the save step. Otherwise the method returns iIdReport as it stands and
                    // writes no attachment.
                    iIdReport = reportInfo.Id;

                    // Cargo el reporte
                    byte[] bRptData = Properties.Resources.Report_EmpresaVsSAT_1;
                    CLS_FileAttach oFileAttach = new CLS_FileAttach();
                    CLS_FileAttachInfo fileAttachInfo = oFileAttach.GetFileAttach("dbCONF_REPORTES", iIdReport, false);
                    // Unlike the variable-history method, the keys are set only in this
                    // initializer, so a reused attachment keeps the keys it was fetched with.
                    if (fileAttachInfo == null || fileAttachInfo.Id <= 0) fileAttachInfo = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = iIdReport };

                    // Setea los datos del reporte
                    fileAttachInfo.AttachDate = DateTime.Now;
                    fileAttachInfo.FileName = "Report_EmpresaVsSAT_1.rpt";
                    fileAttachInfo.FileData = bRptData;

                    // Guarda el reporte en la tabla
                    oFileAttach.Save(fileAttachInfo);
                }

                return iIdReport;
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetOrCreateDiferenciaEmpresaVsSAT: {0}", ex.Message)); }
        }

        /// <summary>
        /// Registers the payments report with two required FECHA prompts. The control flow matches
        /// GetOrCreateDiferenciaEmpresaVsSAT: the attachment is refreshed whenever the record has a
        /// positive Id, regardless of ActualizarPorChk.
        /// </summary>
        public int GetOrCreatePagosERPInexistentes()
        {
            try
            {
                int iIdReport = 0;
                CLS_ReportBAL oReportBAL = new CLS_ReportBAL();

                // Obtiene el reporte si existe
                string sReportName = "PagosERPInexistentes";
                CLS_ReportInfo reportInfo = oReportBAL.GetReport(sReportName);

                // SI no existe creo un objeto nuevo
                if (reportInfo == null || reportInfo.Id <= 0)
                    reportInfo = new CLS_ReportInfo();

                // Actualiza los datos del reporte
                reportInfo.Name = sReportName;
                reportInfo.Description = "Listado de complementos de  pagos erp que no se han recibido.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.Query;
                reportInfo.SQLStatement = Properties.Resources.SP_PagosERPInexistentes_Report;

                List<CLS_ReportQuestionInfo> reportQuestionInfoList = new List<CLS_ReportQuestionInfo>();

                // Crea el objeto para colocar los filtros que requiere el SP.
                CLS_ReportQuestionInfo reportQuestionInfo = new CLS_ReportQuestionInfo() { FilterName = "@INITIALDATE", FilterPrompt = "Fecha Inicial", FieldType = "FECHA", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo);
                // The two dates are separate required parameters, and how they bound the period is
                // decided inside the resource SQL.
                CLS_ReportQuestionInfo reportQuestionInfo1 = new CLS_ReportQuestionInfo() { FilterName = "@FINALDATE", FilterPrompt = "Fecha Final", FieldType = "FECHA", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo1);

                // Actualiza el DataSource si es que marcó el check
                if (reportInfo.ActualizarPorChk == true)
                    iIdReport = oReportBAL.Save(reportInfo, reportQuestionInfoList);

                // Obtengo el Id
                if (reportInfo.Id > 0)
                {
                    iIdReport = reportInfo.Id;

                    // Cargo el reporte
                    byte[] bRptData = Properties.Resources.Report_CPagoInexistentes;
                    CLS_FileAttach oFileAttach = new CLS_FileAttach();
                    CLS_FileAttachInfo fileAttachInfo = oFileAttach.GetFileAttach("dbCONF_REPORTES", iIdReport, false);
                    if (fileAttachInfo == null || fileAttachInfo.Id <= 0) fileAttachInfo = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = iIdReport };

                    // Setea los datos del reporte
                    fileAttachInfo.AttachDate = DateTime.Now;
                    fileAttachInfo.FileName = "Report_CPagoInexistentes.rpt";
                    fileAttachInfo.FileData = bRptData;

                    // Guarda el reporte en la tabla
                    oFileAttach.Save(fileAttachInfo);
                }

                return iIdReport;
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetOrCreatePagosERPInexistentes: {0}", ex.Message)); }
        }

        /// <summary>
        /// Registers the count-comparison report with month and year prompts, using the same flow
        /// and Id rules as the two methods above.
        /// </summary>
        public int GetOrCreateDescargadosVsMetadatosCantidades()
        {
            try
            {
                int iIdReport = 0;
                CLS_ReportBAL oReportBAL = new CLS_ReportBAL();

                // Obtiene el reporte si existe
                string sReportName = "DescargadosVsMetadatosCantidades";
                CLS_ReportInfo reportInfo = oReportBAL.GetReport(sReportName);

                // SI no existe creo un objeto nuevo
                if (reportInfo == null || reportInfo.Id <= 0)
                    reportInfo = new CLS_ReportInfo();

                // Actualiza los datos del reporte
                reportInfo.Name = sReportName;
                reportInfo.Description = "Comparación de cantidades.";
                reportInfo.ReportType = CLS_ReportInfo.eReportType.Query;
                reportInfo.SQLStatement = Properties.Resources.SP_DescargadosVsMetadatos_Report;

                List<CLS_ReportQuestionInfo> reportQuestionInfoList = new List<CLS_ReportQuestionInfo>();

                // Crea el objeto para colocar los filtros que requiere el SP.
                CLS_ReportQuestionInfo reportQuestionInfo = new CLS_ReportQuestionInfo() { FilterName = "@MES", FilterPrompt = "MES", FieldType = "NUMERO", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo);
                CLS_ReportQuestionInfo reportQuestionInfo1 = new CLS_ReportQuestionInfo() { FilterName = "@ANIO", FilterPrompt = "AÑO", FieldType = "NUMERO", CompareOperator = "=", Obligatorio = true };
                reportQuestionInfoList.Add(reportQuestionInfo1);

                // Actualiza el DataSource si es que marcó el check
                if (reportInfo.ActualizarPorChk == true)
                    iIdReport = oReportBAL.Save(reportInfo, reportQuestionInfoList);

                // Obtengo el Id
                if (reportInfo.Id > 0)
                {
                    iIdReport = reportInfo.Id;

                    // Cargo el reporte
                    byte[] bRptData = Properties.Resources.Report_DescargadosVsMetadatosCantidades;
                    CLS_FileAttach oFileAttach = new CLS_FileAttach();
                    CLS_FileAttachInfo fileAttachInfo = oFileAttach.GetFileAttach("dbCONF_REPORTES", iIdReport, false);
                    if (fileAttachInfo == null || fileAttachInfo.Id <= 0) fileAttachInfo = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = iIdReport };

                    // Setea los datos del reporte
                    fileAttachInfo.AttachDate = DateTime.Now;
                    fileAttachInfo.FileName = "Report_DescargadosVsMetadatosCantidades.rpt";
                    fileAttachInfo.FileData = bRptData;

                    // Guarda el reporte en la tabla
                    oFileAttach.Save(fileAttachInfo);
                }

                // Returns 0 when Save was skipped or returned 0 and the record has no positive Id.
                return iIdReport;
            }
            catch (Exception ex)
            { throw new Exception(string.Format("GetOrCreateDescargadosVsMetadatosCantidades: {0}", ex.Message)); }
        }
    }
}
