// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): report definitions, in the system
// database (or ConnectionString). Tables created on first use:
//  - dbCONF_REPORTES: ID, NOMBRE, DESCRIPCION, TIPO (CLS_ReportInfo.eReportType), SQL_STATEMENT,
//    STORED_PROCEDURE, ACTUALIZAR_CHK.
//  - dbCONF_VARIABLESX (the report's questions): ID, ID_CONF (report), VARIABLE (@parameter),
//    DESCRIPCION (prompt), TIPO_DATO, HELPID, OPERADOR, OBLIGATORIO, ORDEN.
// Saving a Query or SQL report keeps its statement as the stored procedure RPT_<Id> (through
// SqlHelper), whose parameters are the questions, so every report runs as a procedure. A report's
// layout is the file attached to ("dbCONF_REPORTES", Id) (CLS_FileAttach): a .rpt is a Crystal
// report, a .repx a DevExpress report.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.BusinessLayer;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer
{
    public class CLS_ReportBAL
    {
        public const string ProgramSec = "dbCONF_REPORTES";
        private const string Tables = @"
CREATE TABLE IF NOT EXISTS dbCONF_REPORTES (ID INTEGER PRIMARY KEY AUTOINCREMENT, NOMBRE NVARCHAR(250) COLLATE NOCASE, DESCRIPCION NVARCHAR(500),
    TIPO INT DEFAULT 0, SQL_STATEMENT NVARCHAR, STORED_PROCEDURE NVARCHAR(250), ACTUALIZAR_CHK BIT DEFAULT 1);
CREATE TABLE IF NOT EXISTS dbCONF_VARIABLESX (ID INTEGER PRIMARY KEY AUTOINCREMENT, ID_CONF INT, VARIABLE NVARCHAR(100), DESCRIPCION NVARCHAR(250),
    TIPO_DATO NVARCHAR(20), HELPID INT DEFAULT 0, OPERADOR NVARCHAR(10), OBLIGATORIO BIT DEFAULT 0, ORDEN INT DEFAULT 0);";

        /// <summary>
        /// Base de los reportes; la del sistema si no se indica.
        /// </summary>
        public string ConnectionString { get; set; }

        #region Consultas
        public CLS_ReportInfo GetReport(string Name)
        {
            return GetReport("NOMBRE = @key", Name, "GetReport");
        }

        public CLS_ReportInfo GetReport(int Id)
        {
            return GetReport("ID = @key", Id, "GetReport");
        }

        /// <summary>
        /// Los reportes definidos, por nombre (la lista de la configuración de reportes).
        /// </summary>
        public DataTable GetReports()
        {
            try
            {
                return Query("SELECT ID, NOMBRE, DESCRIPCION, TIPO, STORED_PROCEDURE, ACTUALIZAR_CHK FROM dbCONF_REPORTES ORDER BY NOMBRE");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetReports: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Las preguntas del reporte, en su orden.
        /// </summary>
        public List<CLS_ReportQuestionInfo> GetReportVariables(int IdReport)
        {
            try
            {
                var questions = new List<CLS_ReportQuestionInfo>();
                foreach (DataRow row in Query("SELECT ID, ID_CONF, VARIABLE, DESCRIPCION, TIPO_DATO, OPERADOR, OBLIGATORIO FROM dbCONF_VARIABLESX WHERE ID_CONF = @id ORDER BY ORDEN, ID", "@id", IdReport).Rows)
                    questions.Add(new CLS_ReportQuestionInfo()
                    {
                        Id = Convert.ToInt32(row["ID"]),
                        IdReport = Convert.ToInt32(row["ID_CONF"]),
                        FilterName = row["VARIABLE"].ToString(),
                        FilterPrompt = row["DESCRIPCION"].ToString(),
                        FieldType = row["TIPO_DATO"].ToString(),
                        CompareOperator = row["OPERADOR"].ToString(),
                        Obligatorio = row["OBLIGATORIO"] != DBNull.Value && Convert.ToBoolean(row["OBLIGATORIO"])
                    });
                return questions;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetReportVariables: {0}", ex.Message));
            }
        }

        public bool IsCrystalReport(int IdReport)
        {
            return HasLayout(IdReport, ".rpt");
        }

        public bool IsDxReport(int IdReport)
        {
            return HasLayout(IdReport, ".repx");
        }

        /// <summary>
        /// Escribe el .rpt del reporte en la carpeta y regresa su ruta, o null si no tiene.
        /// </summary>
        public string GetRPTFilePath(string Folder, int IdReport)
        {
            return WriteLayout(Folder, IdReport, ".rpt", "GetRPTFilePath");
        }

        /// <summary>
        /// Escribe el .repx del reporte en la carpeta y regresa su ruta, o null si no tiene.
        /// </summary>
        public string GetPublishedDxReportFilePath(int IdReport, string Folder)
        {
            return WriteLayout(Folder, IdReport, ".repx", "GetPublishedDxReportFilePath");
        }
        #endregion

        /// <summary>
        /// Agrega el reporte (o lo actualiza si trae Id o ya hay uno con su nombre), reemplaza sus preguntas
        /// y guarda su consulta como procedimiento; regresa su Id.
        /// </summary>
        public int Save(CLS_ReportInfo Report, List<CLS_ReportQuestionInfo> Questions)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(Report?.Name))
                    throw new Exception("El reporte no tiene nombre");
                if (Report.Id <= 0)
                    Report.Id = GetReport(Report.Name)?.Id ?? 0;
                var values = new object[] { "@id", Report.Id, "@name", Report.Name, "@description", Report.Description, "@type", (int)Report.ReportType,
                    "@sql", Report.SQLStatement, "@procedure", Report.StoredProcedure, "@chk", Report.ActualizarPorChk ? 1 : 0 };
                if (Report.Id > 0)
                    Query("UPDATE dbCONF_REPORTES SET NOMBRE = @name, DESCRIPCION = @description, TIPO = @type, SQL_STATEMENT = @sql, " +
                          "STORED_PROCEDURE = @procedure, ACTUALIZAR_CHK = @chk WHERE ID = @id", values);
                else
                    Report.Id = Convert.ToInt32(Query("INSERT INTO dbCONF_REPORTES (NOMBRE, DESCRIPCION, TIPO, SQL_STATEMENT, STORED_PROCEDURE, ACTUALIZAR_CHK) " +
                          "VALUES (@name, @description, @type, @sql, @procedure, @chk); SELECT last_insert_rowid()", values).Rows[0][0]);

                if (Questions != null)
                {
                    Query("DELETE FROM dbCONF_VARIABLESX WHERE ID_CONF = @id", "@id", Report.Id);
                    for (int i = 0; i < Questions.Count; i++)
                        Query("INSERT INTO dbCONF_VARIABLESX (ID_CONF, VARIABLE, DESCRIPCION, TIPO_DATO, OPERADOR, OBLIGATORIO, ORDEN) VALUES (@id, @name, @prompt, @type, @operator, @required, @order)",
                            "@id", Report.Id, "@name", ParameterName(Questions[i].FilterName), "@prompt", Questions[i].FilterPrompt, "@type", Questions[i].FieldType,
                            "@operator", Questions[i].CompareOperator, "@required", Questions[i].Obligatorio ? 1 : 0, "@order", i);
                }

                if (Report.ReportType != CLS_ReportInfo.eReportType.StoredProcedure && !string.IsNullOrWhiteSpace(Report.SQLStatement))
                {
                    Report.StoredProcedure = "RPT_" + Report.Id;
                    string parameters = string.Join(", ", GetReportVariables(Report.Id).Select(q =>
                        String.Format("{0} {1}{2}", q.FilterName, ParameterType(q.FieldType), q.Obligatorio ? "" : " = NULL")));
                    SqlHelper.ExecuteNonQuery(String.Format("CREATE OR ALTER PROCEDURE [{0}] {1}\nAS\n{2}", Report.StoredProcedure, parameters, Report.SQLStatement), Connection);
                    Query("UPDATE dbCONF_REPORTES SET STORED_PROCEDURE = @procedure WHERE ID = @id", "@id", Report.Id, "@procedure", Report.StoredProcedure);
                }
                return Report.Id;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("Save: {0}", ex.Message));
            }
        }

        #region Privados
        private CLS_ReportInfo GetReport(string Where, object Key, string Method)
        {
            try
            {
                DataTable table = Query("SELECT ID, NOMBRE, DESCRIPCION, TIPO, SQL_STATEMENT, STORED_PROCEDURE, ACTUALIZAR_CHK FROM dbCONF_REPORTES WHERE " + Where + " ORDER BY ID LIMIT 1", "@key", Key);
                if (table.Rows.Count == 0)
                    return null;
                DataRow row = table.Rows[0];
                return new CLS_ReportInfo()
                {
                    Id = Convert.ToInt32(row["ID"]),
                    Name = row["NOMBRE"].ToString(),
                    Description = row["DESCRIPCION"].ToString(),
                    ReportType = (CLS_ReportInfo.eReportType)Convert.ToInt32(row["TIPO"]),
                    SQLStatement = row["SQL_STATEMENT"] == DBNull.Value ? null : row["SQL_STATEMENT"].ToString(),
                    StoredProcedure = row["STORED_PROCEDURE"] == DBNull.Value ? null : row["STORED_PROCEDURE"].ToString(),
                    ActualizarPorChk = row["ACTUALIZAR_CHK"] == DBNull.Value || Convert.ToBoolean(row["ACTUALIZAR_CHK"])
                };
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("{0}: {1}", Method, ex.Message));
            }
        }

        private CLS_FileAttachInfo GetLayout(int IdReport, bool LoadFile)
        {
            return new CLS_FileAttach() { ConnectionString = Connection }.GetFileAttach(ProgramSec, IdReport, LoadFile);
        }

        private bool HasLayout(int IdReport, string Extension)
        {
            CLS_FileAttachInfo layout = GetLayout(IdReport, false);
            return layout != null && layout.FileName.EndsWith(Extension, StringComparison.OrdinalIgnoreCase);
        }

        private string WriteLayout(string Folder, int IdReport, string Extension, string Method)
        {
            try
            {
                CLS_FileAttachInfo layout = GetLayout(IdReport, true);
                if (layout == null || layout.FileData == null || !layout.FileName.EndsWith(Extension, StringComparison.OrdinalIgnoreCase))
                    return null;
                string path = Path.Combine(Folder ?? "", Path.GetFileName(layout.FileName));
                CLS_FileAccess.WriteFile(path, layout.FileData);
                return path;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("{0}: {1}", Method, ex.Message));
            }
        }

        private static string ParameterName(string Name)
        {
            Name = (Name ?? "").Trim();
            return Name.StartsWith("@") ? Name : "@" + Name;
        }

        private static string ParameterType(string FieldType)
        {
            switch ((FieldType ?? "").Trim().ToUpperInvariant())
            {
                case "NUMERO": case "NUMERICO": return "FLOAT";
                case "FECHA": return "DATETIME";
                case "SINO": return "BIT";
                default: return "NVARCHAR(4000)";
            }
        }

        private string Connection
        {
            get { return ConnectionString ?? GLOBAL.RequireConfig().SystemConnectionString; }
        }

        private DataTable Query(string Sql, params object[] NamesAndValues)
        {
            SqlHelper.ExecuteDatatable(Tables, Connection, new object[0]);
            return SqlHelper.ExecuteDatatable(Sql, Connection, NamesAndValues);
        }
        #endregion
    }
}
