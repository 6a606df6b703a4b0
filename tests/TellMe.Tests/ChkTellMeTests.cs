/*
 * Tests the TellMe installer (ChkTellMe) inside a TestDatabase scope per test. The first test
 * installs once, checks each book's header table, the final progress and the ETELLME entity and
 * product version, then installs again and requires an unchanged catalogue snapshot. The second
 * test checks the variables helper's list of books and SQL tables and the round trip of a saved
 * procedure's text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LORVAVEX.EVRERA;
using LORVAVEX.EVRERA.DataAccess;
using LORVAVEX.MINETRA.CoreFoundation.ABCP.BusinessLayer;
using LORVAVEX.MINETRA.CoreFoundation.eBook.DataLayer;
using TellMeCore.BusinessLayer;
using Xunit;

namespace TellMe.Tests
{
    public class ChkTellMeTests
    {
        /// <summary>
        /// Each of these must yield a non-empty header table name from CLS_MAESTRA after one
        /// install.
        /// </summary>
        private static readonly string[] Books =
        {
            "TMAlertas", "TMNotificaciones", "TMVariables", "TMBitacora", "TMConfiguracion", "TMPrioridadTecnica",
            "TMUserPreferences", "TMVariablePermisos", "TMRuleEscalation", "TMBitacoraEscalacion", "TMNotificaciones_Backup",
            "TMBitacora_Backup", "TMNotificacionTemplate", "TMEscalationControl"
        };

        /// <summary>
        /// Snapshot for the rerun check: every SQLite schema object with its SQL, then each book
        /// with its header and detail tables; both queries are ordered, so equal states give equal
        /// text.
        /// </summary>
        private static string Catalogue()
        {
            var text = new System.Text.StringBuilder();
            foreach (DataRow row in SqlHelper.ExecuteDatatable("SELECT type, name, sql FROM sqlite_master ORDER BY type, name", GLOBAL.CONFIG.SystemConnectionString).Rows)
                text.AppendLine(string.Join("|", row.ItemArray));
            foreach (DataRow row in SqlHelper.ExecuteDatatable("SELECT C.DES_BLOQ, M.TAB_ENC, M.TAB_DET FROM dbCONF_BLOQ C JOIN dbMaestra M ON M.CVE_BLOQ = C.CVE_BLOQ ORDER BY C.CVE_BLOQ", GLOBAL.CONFIG.SystemConnectionString).Rows)
                text.AppendLine(string.Join("|", row.ItemArray));
            return text.ToString();
        }

        [Fact]
        public void CHK_CreaLosBooksDeTellMeYAlRepetirseLosDejaComoEstan()
        {
            using (new TestDatabase())
            {
                var chk = new ChkTellMe();
                var progress = new List<int>();
                // Only the last reported percent is checked, and it must be 100.
                chk.ProgressPercent += percent => progress.Add(percent);

                chk.ExecuteAssemblyBookStructure();

                var maestra = new CLS_MAESTRA();
                foreach (string book in Books)
                    Assert.False(string.IsNullOrEmpty(maestra.GetHeaderTableName(book)), book);
                Assert.Equal(100, progress[progress.Count - 1]);
                Assert.NotNull(new CLS_System().GetEntityObject("ETELLME"));
                Assert.NotNull(new CLS_ConfiguracionBAL().GetDefaultEntityObject().ProductVersion);
                string first = Catalogue();

                // A fresh installer on the installed database must change no schema object and no
                // book catalogue row.
                new ChkTellMe().ExecuteAssemblyBookStructure();

                Assert.Equal(first, Catalogue());
            }
        }
    
        [Fact]
        public void AsistenteDeVariables_ListaLosBooksYLeeElTextoDelProcedimientoGuardado()
        {
            using (new TestDatabase())
            {
                new ChkTellMe().ExecuteAssemblyBookStructure();
                // A plain table outside the book catalogue, expected under the SQL Tables module.
                SqlHelper.ExecuteNonQuery("CREATE TABLE Pedidos (NUM_DOC INT, Monto INT)", GLOBAL.CONFIG.SystemConnectionString);

                DataTable books = new CLS_Variable_BAL().GetBooksHelpTable();

                Assert.Contains(books.Rows.Cast<DataRow>(), r => r["DES_BLOQ"].ToString() == "TMAlertas" && r["TAB_ENC"].ToString() == new CLS_MAESTRA().GetHeaderTableName("TMAlertas"));
                Assert.Contains(books.Rows.Cast<DataRow>(), r => r["DES_BLOQ"].ToString() == "Pedidos" && r["ModuleName"].ToString() == "SQL Tables");
                // TMAlertasDET must not be listed as a book of its own.
                Assert.DoesNotContain(books.Rows.Cast<DataRow>(), r => r["DES_BLOQ"].ToString() == "TMAlertasDET");

                var variables = new CLS_Variable_BAL();
                variables.SaveProcedure(true, "SP_TM_VENTAS", "SELECT Monto FROM Pedidos");
                // Trim lets the stored text carry surrounding whitespace.
                Assert.Equal("SELECT Monto FROM Pedidos", variables.GetProcedure("SP_TM_VENTAS").Trim());
            }
        }
    }
}
