// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the platform's menu tree, in the
// database of GLOBAL.CONFIG.EstuderConnectionString. Its tables are created on first use:
//  - dbNIVMEN00: one row per node (ID, IDPADRE00 parent node or 0, OPCION00 caption, DESCRI00
//    description, PROGRAMA00 program code).
//  - dbDBFILE01: what a leaf opens (IDPADRE01 its node, TIPO01 kind: 1 program, 3 report, 7 file,
//    28 dashboard, 0 other; TIPOOPC01 the kind as given, DESCLG01 the element's id or the description,
//    ARCHIVO01 program or file path, PARAMETROS01, ICONO01, URLDOC01, FILE01 a stored file's bytes).
//  - dbPERMITMENU: which user (INICPW initials) may see which node (ID_ITEM, PERMISO).
// Nodes are found or created by parent and caption, so running an installer again adds nothing.
using System;
using System.Collections.Generic;
using System.Data;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer
{
    public class CLS_MENU
    {
        private const string Tables = @"
CREATE TABLE IF NOT EXISTS dbNIVMEN00 (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPADRE00 INT DEFAULT 0, OPCION00 NVARCHAR(100), DESCRI00 NVARCHAR(250), PROGRAMA00 NVARCHAR(100));
CREATE TABLE IF NOT EXISTS dbDBFILE01 (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPADRE01 INT, TIPO01 INT DEFAULT 0, TIPOOPC01 NVARCHAR(20), DESCLG01 NVARCHAR(250), ARCHIVO01 NVARCHAR(500), PARAMETROS01 NVARCHAR(500), ICONO01 BLOB, URLDOC01 NVARCHAR(500), FILE01 BLOB);
CREATE TABLE IF NOT EXISTS dbPERMITMENU (ID_ITEM INT, INICPW NVARCHAR(10) COLLATE NOCASE, PERMISO BIT DEFAULT 0, PRIMARY KEY (ID_ITEM, INICPW));";

        #region Consultas
        /// <summary>
        /// Nodos con el padre del filtro y, si los trae, su Id, nombre y programa.
        /// </summary>
        public List<CLS_MenuInfo> FindBy(CLS_MenuInfo Filter)
        {
            try
            {
                Filter = Filter ?? new CLS_MenuInfo();
                DataTable table = Query(null,
                    "SELECT ID, IDPADRE00, OPCION00, DESCRI00, PROGRAMA00 FROM dbNIVMEN00 WHERE IDPADRE00 = @parent" +
                    (Filter.Id > 0 ? " AND ID = @id" : "") + (Filter.OptionName != null ? " AND OPCION00 = @name" : "") +
                    (Filter.ProgramCode != null ? " AND PROGRAMA00 = @program" : "") + " ORDER BY ID",
                    "@parent", Filter.ParentId, "@id", Filter.Id, "@name", Filter.OptionName, "@program", Filter.ProgramCode);
                var menus = new List<CLS_MenuInfo>();
                foreach (DataRow row in table.Rows)
                    menus.Add(new CLS_MenuInfo()
                    {
                        Id = Convert.ToInt32(row["ID"]),
                        ParentId = Convert.ToInt32(row["IDPADRE00"]),
                        OptionName = row["OPCION00"].ToString(),
                        Description = row["DESCRI00"].ToString(),
                        ProgramCode = row["PROGRAMA00"].ToString()
                    });
                return menus;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("FindBy: {0}", ex.Message));
            }
        }
        #endregion

        #region Altas
        public int CreateMenuItem(int ParentId, string Caption, string Description, string ProgramCode)
        {
            return CreateMenuItem(new CLS_MenuInfo() { ParentId = ParentId, OptionName = Caption, Description = Description, ProgramCode = ProgramCode }, null);
        }

        public int CreateMenuOption(int ParentId, string Caption, string Description, string OptionType, int OptionId,
                                    byte[] Icon, string UrlDocumentation, string ProgramCode)
        {
            return CreateMenuItem(new CLS_MenuInfo() { ParentId = ParentId, OptionName = Caption, Description = Description, ProgramCode = ProgramCode },
                                  new CLS_MenuOptionInfo() { OptionType = OptionType, OptionId = OptionId, Icon = Icon, UrlDocumentation = UrlDocumentation });
        }

        public int CreateMenuOption(int ParentId, string Caption, string Description, string OptionType, string AssemblyPath,
                                    string Parameters, byte[] Icon, string UrlDocumentation, string ProgramCode)
        {
            return CreateMenuItem(new CLS_MenuInfo() { ParentId = ParentId, OptionName = Caption, Description = Description, ProgramCode = ProgramCode },
                                  new CLS_MenuOptionInfo() { OptionType = OptionType, AssemblyPath = AssemblyPath, Parameters = Parameters, Icon = Icon, UrlDocumentation = UrlDocumentation });
        }

        /// <summary>
        /// Busca el nodo por padre y nombre o lo agrega, con su opcion si la recibe; regresa el Id del nodo.
        /// </summary>
        public int CreateMenuItem(CLS_MenuInfo Menu, CLS_MenuOptionInfo Option)
        {
            try
            {
                if (Menu == null || string.IsNullOrEmpty(Menu.OptionName))
                    throw new Exception("El menu no tiene nombre");
                DataTable found = Query(null, "SELECT ID FROM dbNIVMEN00 WHERE IDPADRE00 = @parent AND OPCION00 = @name ORDER BY ID",
                    "@parent", Menu.ParentId, "@name", Menu.OptionName);
                Menu.Id = found.Rows.Count > 0 ? Convert.ToInt32(found.Rows[0][0]) : Convert.ToInt32(Query(null,
                    "INSERT INTO dbNIVMEN00 (IDPADRE00, OPCION00, DESCRI00, PROGRAMA00) VALUES (@parent, @name, @description, @program); SELECT last_insert_rowid()",
                    "@parent", Menu.ParentId, "@name", Menu.OptionName, "@description", Menu.Description, "@program", Menu.ProgramCode).Rows[0][0]);

                if (Option != null && Query(null, "SELECT ID FROM dbDBFILE01 WHERE IDPADRE01 = @menu", "@menu", Menu.Id).Rows.Count == 0)
                    Option.Id = Convert.ToInt32(Query(null,
                        "INSERT INTO dbDBFILE01 (IDPADRE01, TIPO01, TIPOOPC01, DESCLG01, ARCHIVO01, PARAMETROS01, ICONO01, URLDOC01) " +
                        "VALUES (@menu, @kind, @type, @element, @path, @parameters, @icon, @url); SELECT last_insert_rowid()",
                        "@menu", Menu.Id, "@kind", OptionKind(Option.OptionType), "@type", Option.OptionType,
                        "@element", Option.OptionId > 0 ? Option.OptionId.ToString() : Menu.Description, "@path", Option.AssemblyPath,
                        "@parameters", Option.Parameters, "@icon", Option.Icon, "@url", Option.UrlDocumentation).Rows[0][0]);
                return Menu.Id;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("CreateMenuItem: {0}", ex.Message));
            }
        }
        #endregion

        #region Internos
        private static int OptionKind(string OptionType)
        {
            switch ((OptionType ?? "").Trim().ToUpperInvariant())
            {
                case "EXE": return 1;
                case "REPORT": case "REPORTE": return 3;
                case "FILE": case "ARCHIVO": return 7;
                case "DASHBOARD": return 28;
                default: return 0;
            }
        }

        /// <summary>
        /// Ejecuta una consulta con parametros sobre la base del menu (la de Estuder si no se indica),
        /// creando antes sus tablas si faltan.
        /// </summary>
        internal static DataTable Query(string ConnectionString, string Sql, params object[] NamesAndValues)
        {
            ConnectionString = ConnectionString ?? GLOBAL.RequireConfig().EstuderConnectionString;
            SqlHelper.ExecuteDatatable(Tables, ConnectionString, new object[0]);
            return SqlHelper.ExecuteDatatable(Sql, ConnectionString, NamesAndValues);
        }
        #endregion
    }
}
