// Part of the stand-in for the maker's framework (LORVAVEX.MINETRA): the main window's ribbon, in
// the menu database (GLOBAL.CONFIG.EstuderConnectionString). Table dbRIBBON_CONFIG, created on first
// use: Id, Description, ParentId, Orden, ItemType (0 page, 1 group, 2 button), ProgramCode and
// MenuOptionId (the dbNIVMEN00 node a button opens). Items are found or created, so running an
// installer again adds nothing.
using System;
using System.Data;
using LORVAVEX.MINETRA.CoreFoundation.Estuder.EntityObjects;

namespace LORVAVEX.MINETRA.CoreFoundation.Estuder.BusinessLayer
{
    public class CLS_RibbonConfiguration
    {
        private const string Table = "CREATE TABLE IF NOT EXISTS dbRIBBON_CONFIG (Id INTEGER PRIMARY KEY AUTOINCREMENT, Description NVARCHAR(250), " +
            "ParentId INT DEFAULT 0, Orden INT DEFAULT 0, ItemType INT DEFAULT 0, ProgramCode NVARCHAR(100), MenuOptionId INT DEFAULT 0)";

        /// <summary>
        /// Todos los elementos del ribbon (Id, Description, ParentId, Order, ItemType, ProgramCode, MenuOptionId).
        /// </summary>
        public DataTable GetSimpleTable()
        {
            try
            {
                return Query("SELECT Id, Description, ParentId, Orden AS [Order], ItemType, ProgramCode, MenuOptionId FROM dbRIBBON_CONFIG ORDER BY ParentId, Orden, Id");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetSimpleTable: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Las opciones del menu que abren algo: Id (del nodo), Opcion (su nombre), Descripcion, Tipo, Archivo y Parametros.
        /// </summary>
        public DataTable GetOptionMenu()
        {
            try
            {
                return CLS_MENU.Query(null, "SELECT M.ID AS Id, M.OPCION00 AS Opcion, M.DESCRI00 AS Descripcion, F.TIPOOPC01 AS Tipo, " +
                    "F.ARCHIVO01 AS Archivo, F.PARAMETROS01 AS Parametros FROM dbNIVMEN00 M INNER JOIN dbDBFILE01 F ON F.IDPADRE01 = M.ID ORDER BY M.ID");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("GetOptionMenu: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Busca la pagina o grupo (padre, descripcion, tipo y programa) o lo agrega; regresa su Id.
        /// </summary>
        public int InsertParent(CLS_RibbonConfigurationInfo Item)
        {
            try
            {
                return Save(Item, "ParentId = @parent AND Description = @description AND ItemType = @type AND ProgramCode IS @program");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("InsertParent: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Busca el boton de la opcion de menu dentro del grupo o lo agrega; regresa su Id.
        /// </summary>
        public int InsertChild(CLS_RibbonConfigurationInfo Item)
        {
            try
            {
                return Save(Item, "ParentId = @parent AND MenuOptionId = @option");
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("InsertChild: {0}", ex.Message));
            }
        }

        #region Privados
        private int Save(CLS_RibbonConfigurationInfo Item, string Match)
        {
            var values = new object[] { "@description", Item.Descripcion, "@parent", Item.ParentId, "@order", Item.Order, "@type", Item.ItemType,
                                        "@program", Item.ProgramCode, "@option", Item.MenuOptionId };
            DataTable found = Query("SELECT Id FROM dbRIBBON_CONFIG WHERE " + Match + " ORDER BY Id", values);
            return Item.Id = found.Rows.Count > 0 ? Convert.ToInt32(found.Rows[0][0]) : Convert.ToInt32(Query(
                "INSERT INTO dbRIBBON_CONFIG (Description, ParentId, Orden, ItemType, ProgramCode, MenuOptionId) " +
                "VALUES (@description, @parent, @order, @type, @program, @option); SELECT last_insert_rowid()", values).Rows[0][0]);
        }

        private static DataTable Query(string Sql, params object[] NamesAndValues)
        {
            CLS_MENU.Query(null, Table);
            return CLS_MENU.Query(null, Sql, NamesAndValues);
        }
        #endregion
    }
}
