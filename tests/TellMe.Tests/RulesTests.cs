/*
 * Checks three behaviours of the rules layer. The first is how a rule's conditions are evaluated
 * against the name/value parameters of one log entry. The second is how a variable's frequency
 * gives its next update time. The third is that a rule whose texts contain apostrophes is saved
 * and read back unchanged. The first two are plain calls with no database. The third needs a
 * TestDatabase and the tables that ChkTellMe installs, in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TellMeCore.BusinessLayer;
using TellMeCore.EntityObjects;
using Xunit;
using static TellMeCore.EntityObjects.CLS_AlertaDETInfo;

namespace TellMe.Tests
{
    public class RulesTests
    {
        /// <summary>
        /// The parameters of one log entry, shared by every condition case. Monto is the decimal
        /// text 7.5, so it can show whether comparisons are numeric or textual.
        /// </summary>
        private static readonly List<CLS_BitacoraParametroInfo> Registro = new List<CLS_BitacoraParametroInfo>
        {
            new CLS_BitacoraParametroInfo { Nombre = "Monto", Valor = "7.5" },
            new CLS_BitacoraParametroInfo { Nombre = "Zona", Valor = "Norte" }
        };

        /// <summary>
        /// Builds one condition. Union defaults to And, so the other joiner is exercised only where
        /// a test sets Or on a later condition.
        /// </summary>
        private static CLS_AlertaDETInfo Condicion(int Orden, string Campo, Operadores Operador, string Valor, Uniones Union = Uniones.And)
        {
            return new CLS_AlertaDETInfo { Orden = Orden, Campo = Campo, Operador = Operador, Valor = Valor, OperadorUnion = Union };
        }

        [Fact]
        public void CondicionesDeLaRegla_SeEvaluanSobreLosParametrosDelRegistro()
        {
            // 7.5 > 7 holds, so the single condition is true.
            Assert.True(CLS_Alerta_BAL.EvaluateRules(new List<CLS_AlertaDETInfo> { Condicion(1, "Monto", Operadores.MayorQue, "7") }, Registro));
            // False here shows the comparison is numeric: as text, "7.5" would sort after "10".
            Assert.False(CLS_Alerta_BAL.EvaluateRules(new List<CLS_AlertaDETInfo> { Condicion(1, "Monto", Operadores.MayorQue, "10") }, Registro));
            // Joined by And, Monto 7.5 > 7 is true but Zona Norte = Sur is false, so the rule is
            // false.
            Assert.False(CLS_Alerta_BAL.EvaluateRules(new List<CLS_AlertaDETInfo>
                { Condicion(1, "Monto", Operadores.MayorQue, "7"), Condicion(2, "Zona", Operadores.Igual, "Sur") }, Registro));
            // Joined by Or, Monto 7.5 > 70 is false but Norte is in the list "Sur,Norte", so the
            // rule is true.
            Assert.True(CLS_Alerta_BAL.EvaluateRules(new List<CLS_AlertaDETInfo>
                { Condicion(1, "Monto", Operadores.MayorQue, "70"), Condicion(2, "Zona", Operadores.EnLaLista, "Sur,Norte", Uniones.Or) }, Registro));
            // A field the entry has no parameter for makes the condition false rather than raising
            // an error.
            Assert.False(CLS_Alerta_BAL.EvaluateRules(new List<CLS_AlertaDETInfo> { Condicion(1, "Cliente", Operadores.Igual, "Norte") }, Registro));
        }

        [Fact]
        public void SiguienteActualizacion_DependeDeLaFrecuenciaDeLaVariable()
        {
            // Hourly: the next whole hour. For example, at 14:37 the expected value is 15:00 the
            // same day.
            DateTime? hora = CLS_Variable_BAL.getNextUpdateVariable(new CLS_VariableInfo { Frecuency = CLS_VariableInfo.Frecuencia.CadaHora });
            DateTime ahora = DateTime.Now;
            Assert.Equal(new DateTime(ahora.Year, ahora.Month, ahora.Day, ahora.Hour, 0, 0).AddHours(1), hora);

            // Hour 8.3 is read as 8:30, the fraction taken as minutes. The result must lie within
            // the next 24 hours.
            DateTime? diario = CLS_Variable_BAL.getNextUpdateVariable(new CLS_VariableInfo { Frecuency = CLS_VariableInfo.Frecuencia.Diario, Hour = 8.3 });
            Assert.Equal(new TimeSpan(8, 30, 0), diario.Value.TimeOfDay);
            Assert.True(diario.Value > DateTime.Now && diario.Value <= DateTime.Now.AddDays(1));

            // Weekly, on today's day and at the current hour (0 minutes), which has already begun: next week.
            var hoy = (CLS_VariableInfo.Dias)(ahora.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)ahora.DayOfWeek);
            // Sunday is cast to 7, and every other day keeps DayOfWeek's number (Monday 1 to
            // Saturday 6).
            DateTime? semanal = CLS_Variable_BAL.getNextUpdateVariable(new CLS_VariableInfo { Frecuency = CLS_VariableInfo.Frecuencia.Semanal, Day = hoy, Hour = ahora.Hour });
            // The slot at this hour and 0 minutes has already begun, so the expected value is the
            // same day and hour one week later.
            Assert.Equal(new DateTime(ahora.Year, ahora.Month, ahora.Day, ahora.Hour, 0, 0).AddDays(7), semanal);
        }

        [Fact]
        public void ReglaConComillas_SeGuardaYSeLeeSinCambios()
        {
            // The fresh configuration must exist before ChkTellMe installs the tables and before
            // the rule is saved.
            using (new TestDatabase())
            {
                new ChkTellMe().ExecuteAssemblyBookStructure();
                var reglas = new CLS_Alerta_BAL();
                // Apostrophes go into the name, the user and a condition's value, so every text
                // column of the rule and its detail sees one.
                int id = reglas.Save(new CLS_AlertaInfo { Name = "O'Brien", User = "O'Brien", Condiciones = new List<CLS_AlertaDETInfo> { Condicion(1, "Zona", Operadores.Igual, "D'Arcy") } });

                // The user is looked up in lower case, so the test expects matching by user name
                // to ignore case.
                CLS_AlertaInfo regla = Assert.Single(reglas.GetEntityObjectsByUserName("o'brien"));
                Assert.Equal(new object[] { id, "O'Brien", "D'Arcy" }, new object[] { regla.Id, regla.Name, regla.Condiciones.Single().Valor });
                // The help table is a DataTable with a Name column and exactly one row for this
                // user.
                Assert.Equal("O'Brien", Assert.Single(reglas.GetSimpleHelpTable("O'Brien").Rows.Cast<System.Data.DataRow>())["Name"]);
            }
        }
    }
}
