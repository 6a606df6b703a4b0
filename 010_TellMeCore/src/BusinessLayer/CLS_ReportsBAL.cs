/*
 * Makes sure four default SQL reports exist in the report store. Each method follows the same
 * steps: it looks the report up by a fixed name through CLS_ReportBAL, reuses the record it finds
 * or starts a blank CLS_ReportInfo, overwrites the name, description, type and SQL text from
 * embedded resources, and builds the list of prompt questions. The report and its questions are
 * saved only when the report's ActualizarPorChk flag is set. The returned id is the report's own
 * Id when that is positive, otherwise Save's return value, or 0 when Save is skipped. A byte-array
 * resource is then stored as an .rpt attachment keyed by "dbCONF_REPORTES" and that id. The
 * methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;
using TellMeCore.Properties;

namespace TellMeCore.BusinessLayer
{
    /// <summary>
    /// Holds no fields, and each method creates its own CLS_ReportBAL and CLS_FileAttach, so one
    /// instance can serve any number of calls.
    /// </summary>
    public class CLS_ReportsBAL
    {
        #region Default Reports
        public int GetOrCreateHistoricoVariables()
        {
            try
            {
                int result = 0;
                CLS_ReportBAL ReporteTemp = new CLS_ReportBAL();

                /*Busca que exista el reporte en Conf_Reportes y sino lo crea*/
                string reportName = "TellMe_HistoricoVariables";
                // A null result and a non-positive Id are treated the same way: the report counts
                // as not stored, and a fresh CLS_ReportInfo takes its place.
                CLS_ReportInfo reporte = ReporteTemp.GetReport(reportName);
                if (reporte == null || reporte.Id <= 0)
                    reporte = new CLS_ReportInfo();

                // These four fields are overwritten even on a found report, so any edits made to
                // them in the store are replaced whenever this method saves the report.
                reporte.Name = reportName;
                reporte.Description = "Reporte default para mostrar el historial de cambios de una variable.";
                reporte.ReportType = CLS_ReportInfo.eReportType.SQL;
                reporte.SQLStatement = Properties.Resources.Report_HistoricoVariable;

                // PARAMETROS REPORTE
                List<CLS_ReportQuestionInfo> ReportQuestionCol = new List<CLS_ReportQuestionInfo>();

                // Each question becomes one prompt shown when the report runs. FilterName carries
                // the @-prefixed name, FilterPrompt the label, and FieldType the input type.
                CLS_ReportQuestionInfo rep = new CLS_ReportQuestionInfo();
                rep.FilterName = "@Variable";
                rep.FilterPrompt = "Variable";
                rep.FieldType = "NUMERO";
                rep.CompareOperator = "=";
                rep.Obligatorio = true;
                ReportQuestionCol.Add(rep);

                // Whether anything is written depends on the report's own ActualizarPorChk flag.
                // When the flag is false, result stays 0 until the Id check below.
                if (reporte.ActualizarPorChk)
                    result = ReporteTemp.Save(reporte, ReportQuestionCol);

                // A positive Id takes priority over Save's return value. Example: a stored report
                // with Id 12 and the flag set is saved, then result becomes 12 whatever Save
                // returned. A report whose Id stays 0 returns Save's value, or 0 if Save was
                // skipped.
                if (reporte.Id > 0)
                    result = reporte.Id; /*Si no se creo y ya existia un reporte con ese nombre*/

                // ARCHIVOS
                if (reporte.ActualizarPorChk)
                {
                    byte[] FileData = Resources.RPT_TMHistorialVariables;
                    CLS_FileAttach fa = new CLS_FileAttach();
                    // The lookup uses the key pair ("dbCONF_REPORTES", result), so a record that
                    // already exists is reused. When none is found, a new one is built with the
                    // same key.
                    CLS_FileAttachInfo fi = fa.GetFileAttach("dbCONF_REPORTES", result, false);
                    if (fi == null || fi.Id <= 0)
                        fi = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = result };

                    // Both key fields are set again so that a found record and a new record end up
                    // carrying the same report id.
                    fi.ProgramSec = "dbCONF_REPORTES";
                    fi.IdSec = result;
                    // Date, name and bytes are refreshed on every pass, so once fa.Save succeeds
                    // the stored file follows the embedded resource.
                    fi.AttachDate = DateTime.Now;
                    fi.FileName = "RPT_TMHistorialVariables.rpt";
                    fi.FileData = FileData;
                    fa.Save(fi);
                }

                return result;
            }
            catch (Exception ex)
            {
                // Any failure becomes a plain Exception whose message is prefixed with the method
                // name. Only the message is kept; the caught exception is not passed as
                // InnerException.
                throw new Exception(string.Format("GetOrCreateHistoricoVariables: {0}", ex.Message));
            }
        }

        public int GetOrCreateDiferenciaEmpresaVsSAT()
        {
            try
            {
                int result = 0;
                CLS_ReportBAL ReporteTemp = new CLS_ReportBAL();

                /*Busca que exista el reporte en Conf_Reportes y sino lo crea*/
                string reportName = "Diferencia Empresa vs SAT";
                CLS_ReportInfo reporte = ReporteTemp.GetReport(reportName);
                if (reporte == null || reporte.Id <= 0)
                    reporte = new CLS_ReportInfo();

                reporte.Name = reportName;
                reporte.Description = "Indica que comprobantes estan solo en la empresa (Guardata) o solo en el SAT (AuditaNET).";
                reporte.ReportType = CLS_ReportInfo.eReportType.SQL;
                reporte.SQLStatement = Properties.Resources.SP_DiferenciaEmpresaVsSAT_Report;

                // PARAMETROS REPORTE
                List<CLS_ReportQuestionInfo> ReportQuestionCol = new List<CLS_ReportQuestionInfo>();

                // The object-initializer form sets the same five properties that the other methods
                // assign one by one.
                CLS_ReportQuestionInfo question = new CLS_ReportQuestionInfo
                {
                    FilterName = "@MESINT",
                    FilterPrompt = "MES",
                    FieldType = "NUMERO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                ReportQuestionCol.Add(question);

                CLS_ReportQuestionInfo question1 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@ANIO",
                    FilterPrompt = "AÑO",
                    FieldType = "NUMERO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                ReportQuestionCol.Add(question1);

                CLS_ReportQuestionInfo question2 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@INICIALES",
                    FilterPrompt = "USUARIO INICIALES",
                    FieldType = "TEXTO",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                ReportQuestionCol.Add(question2);

                if (reporte.ActualizarPorChk)
                    result = ReporteTemp.Save(reporte, ReportQuestionCol);

                // Only a report with a positive Id receives the attachment. When the Id is still
                // not positive, the method returns Save's value or 0 and does not touch
                // attachments.
                if (reporte.Id > 0)
                {
                    result = reporte.Id; /*Si no se creo y ya existia un reporte con ese nombre*/
                    // ARCHIVOS
                    byte[] FileData = Resources.Report_EmpresaVsSAT_1;
                    CLS_FileAttach fa = new CLS_FileAttach();
                    // Unlike GetOrCreateHistoricoVariables, ProgramSec and IdSec are set only on a
                    // new record. A found record keeps the key it was looked up by, which already
                    // matches.
                    CLS_FileAttachInfo fi = fa.GetFileAttach("dbCONF_REPORTES", result, false);
                    if (fi == null || fi.Id <= 0)
                        fi = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = result };

                    fi.AttachDate = DateTime.Now;
                    fi.FileName = "Report_EmpresaVsSAT_1.rpt";
                    fi.FileData = FileData;
                    fa.Save(fi);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetOrCreateDiferenciaEmpresaVsSAT: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Registers the report that lists unreceived ERP payment complements. It has two required
        /// FECHA questions and follows the same save and attach steps as
        /// GetOrCreateDiferenciaEmpresaVsSAT.
        /// </summary>
        public int GetOrCreatePagosERPInexistentes()
        {
            try
            {
                int result = 0;
                CLS_ReportBAL ReporteTemp = new CLS_ReportBAL();

                /*Busca que exista el reporte en Conf_Reportes y sino lo crea*/
                string reportName = "PagosERPInexistentes";
                CLS_ReportInfo reporte = ReporteTemp.GetReport(reportName);
                if (reporte == null || reporte.Id <= 0)
                    reporte = new CLS_ReportInfo();

                reporte.Name = reportName;
                reporte.Description = "Listado de complementos de  pagos erp que no se han recibido.";
                reporte.ReportType = CLS_ReportInfo.eReportType.SQL;
                reporte.SQLStatement = Properties.Resources.SP_PagosERPInexistentes_Report;

                // PARAMETROS REPORTE
                List<CLS_ReportQuestionInfo> ReportQuestionCol = new List<CLS_ReportQuestionInfo>();

                // Each date bound is a separate question with CompareOperator "=", rather than a
                // single range question.
                CLS_ReportQuestionInfo question = new CLS_ReportQuestionInfo
                {
                    FilterName = "@INITIALDATE",
                    FilterPrompt = "Fecha Inicial",
                    FieldType = "FECHA",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                ReportQuestionCol.Add(question);

                CLS_ReportQuestionInfo question1 = new CLS_ReportQuestionInfo
                {
                    FilterName = "@FINALDATE",
                    FilterPrompt = "Fecha Final",
                    FieldType = "FECHA",
                    CompareOperator = "=",
                    Obligatorio = true
                };
                ReportQuestionCol.Add(question1);

                if (reporte.ActualizarPorChk)
                    result = ReporteTemp.Save(reporte, ReportQuestionCol);

                if (reporte.Id > 0)
                {
                    result = reporte.Id; /*Si no se creo y ya existia un reporte con ese nombre*/
                    // ARCHIVOS
                    byte[] FileData = Resources.Report_CPagoInexistentes;
                    CLS_FileAttach fa = new CLS_FileAttach();
                    CLS_FileAttachInfo fi = fa.GetFileAttach("dbCONF_REPORTES", result, false);
                    if (fi == null || fi.Id <= 0)
                        fi = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = result };

                    fi.AttachDate = DateTime.Now;
                    fi.FileName = "Report_CPagoInexistentes.rpt";
                    fi.FileData = FileData;
                    fa.Save(fi);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetOrCreatePagosERPInexistentes: {0}", ex.Message));
            }
        }

        public int GetOrCreateDescargadosVsMetadatosCantidades()
        {
            try
            {
                int result = 0;
                CLS_ReportBAL ReporteTemp = new CLS_ReportBAL();

                /*Busca que exista el reporte en Conf_Reportes y sino lo crea*/
                string reportName = "DescargadosVsMetadatosCantidades";
                CLS_ReportInfo reporte = ReporteTemp.GetReport(reportName);
                if (reporte == null || reporte.Id <= 0)
                    reporte = new CLS_ReportInfo();

                reporte.Name = reportName;
                reporte.Description = "Comparación de cantidades.";
                reporte.ReportType = CLS_ReportInfo.eReportType.SQL;
                reporte.SQLStatement = Properties.Resources.SP_DescargadosVsMetadatos_Report;

                // PARAMETROS REPORTE
                List<CLS_ReportQuestionInfo> ReportQuestionCol = new List<CLS_ReportQuestionInfo>();

                CLS_ReportQuestionInfo question = new CLS_ReportQuestionInfo();
                question.FilterName = "@MES";
                question.FilterPrompt = "MES";
                question.FieldType = "NUMERO";
                question.CompareOperator = "=";
                question.Obligatorio = true;
                ReportQuestionCol.Add(question);

                CLS_ReportQuestionInfo question1 = new CLS_ReportQuestionInfo();
                question1.FilterName = "@ANIO";
                question1.FilterPrompt = "AÑO";
                question1.FieldType = "NUMERO";
                question1.CompareOperator = "=";
                question1.Obligatorio = true;
                ReportQuestionCol.Add(question1);
                
                if (reporte.ActualizarPorChk)
                    result = ReporteTemp.Save(reporte, ReportQuestionCol);

                if (reporte.Id > 0)
                {
                    result = reporte.Id; /*Si no se creo y ya existia un reporte con ese nombre*/
                    // ARCHIVOS
                    byte[] FileData = Resources.Report_DescargadosVsMetadatosCantidades;
                    CLS_FileAttach fa = new CLS_FileAttach();
                    CLS_FileAttachInfo fi = fa.GetFileAttach("dbCONF_REPORTES", result, false);
                    if (fi == null || fi.Id <= 0)
                        fi = new CLS_FileAttachInfo() { ProgramSec = "dbCONF_REPORTES", IdSec = result };

                    fi.AttachDate = DateTime.Now;
                    fi.FileName = "Report_DescargadosVsMetadatosCantidades.rpt";
                    fi.FileData = FileData;
                    fa.Save(fi);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("GetOrCreateDescargadosVsMetadatosCantidades: {0}", ex.Message));
            }
        }
        #endregion
    }
}
