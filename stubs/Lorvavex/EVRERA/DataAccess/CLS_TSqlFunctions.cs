// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): the T-SQL functions (GETDATE, DATEADD,
// DATEDIFF, LEN, CHARINDEX, QUOTENAME, CONVERT styles, ERROR_MESSAGE, ...) registered in SQLite so that the SQL
// rewritten by CLS_TSqlBatch runs with SQL Server's results.
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;

namespace LORVAVEX.EVRERA.DataAccess
{
    internal static class CLS_TSqlFunctions
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly ConditionalWeakTable<object, SqliteFunction[]> Enlazadas = new ConditionalWeakTable<object, SqliteFunction[]>();

        static CLS_TSqlFunctions()
        {
            foreach (var t in typeof(CLS_TSqlFunctions).GetNestedTypes(BindingFlags.NonPublic))
                if (t.IsDefined(typeof(SqliteFunctionAttribute), false)) SqliteFunction.RegisterFunction(t);
        }

        /// <summary>Makes the functions available on conn; connections opened later get them when they open.</summary>
        public static void Register(SqliteConnection conn)
        {
            if (conn == null || conn.State != ConnectionState.Open) return;
            var sql = typeof(SqliteConnection).GetField("_sql", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(conn);
            var bind = typeof(SqliteFunction).GetMethod("BindFunctions", BindingFlags.NonPublic | BindingFlags.Static);
            if (sql == null || bind == null) return;
            lock (Enlazadas)
                if (!Enlazadas.TryGetValue(sql, out _)) Enlazadas.Add(sql, (SqliteFunction[])bind.Invoke(null, new[] { sql }));
        }

        internal static string Ahora() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); }
        static string FechaHora(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss.FFF", Inv); }
        static bool Nulo(object v) { return v == null || v is DBNull; }

        /// <summary>Reads a T-SQL date: text in ISO or in the given CONVERT style ('' is 1900-01-01), DateTime, or days since 1900-01-01.</summary>
        internal static DateTime? Fecha(object v, int estilo = 0)
        {
            if (Nulo(v)) return null;
            if (v is DateTime dt) return dt;
            if (!(v is string s)) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
            s = s.Trim();
            if (s.Length == 0) return new DateTime(1900, 1, 1);
            string f = estilo == 103 || estilo == 3 ? "dd/MM/yyyy" : estilo == 101 || estilo == 1 ? "MM/dd/yyyy" : estilo == 104 ? "dd.MM.yyyy"
                : estilo == 105 ? "dd-MM-yyyy" : estilo == 112 ? "yyyyMMdd" : estilo == 111 ? "yyyy/MM/dd" : null;
            if (f != null && DateTime.TryParseExact(s.Length > f.Length ? s.Substring(0, f.Length) : s, f, Inv, DateTimeStyles.None, out dt))
                return dt.Add(s.Length > f.Length && DateTime.TryParse(s.Substring(f.Length), Inv, DateTimeStyles.NoCurrentDateDefault, out var h) ? h.TimeOfDay : TimeSpan.Zero);
            if (DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyyMMdd",
                "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "HH:mm:ss.FFFFFFF", "HH:mm:ss" }, Inv, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out dt)) return dt;
            throw new Exception("La conversión de una cadena a fecha y hora produjo un error: '" + s + "'");
        }

        /// <summary>CAST/CONVERT(type, value, style) with SQL Server's results; also coerces variables to their declared type.</summary>
        internal static object Convertir(string tipo, object v, object estilo)
        {
            if (Nulo(v)) return null;
            string t = tipo.ToUpperInvariant().Replace(" ", "");
            int p = t.IndexOf('('), st = Nulo(estilo) ? 0 : Convert.ToInt32(estilo, Inv);
            string b = p < 0 ? t : t.Substring(0, p);
            string[] dim = p < 0 ? new string[0] : t.Substring(p + 1).TrimEnd(')').Split(',');
            switch (b)
            {
                case "DATE": return Fecha(v, st)?.ToString("yyyy-MM-dd", Inv);
                // SMALLDATETIME keeps its seconds and milliseconds in this stub, unlike SQL
                // Server, which rounds smalldatetime to the minute.
                case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATETIMEOFFSET": return FechaHora(Fecha(v, st).Value);
                case "TIME": return Fecha(v, st)?.ToString("HH:mm:ss.FFF", Inv);
                // INT, SMALLINT and TINYINT all give a 64-bit value with no range check here,
                // unlike SQL Server, which raises an overflow error when, say, 300 is converted to
                // TINYINT.
                case "INT": case "BIGINT": case "SMALLINT": case "TINYINT":
                    if (v is string s) return long.Parse(s.Trim(), NumberStyles.Integer, Inv);
                    return v is bool bo ? (bo ? 1L : 0L) : (long)Math.Truncate(Convert.ToDouble(v, Inv));
                case "BIT":
                    if (v is string sb) return sb.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) || (double.TryParse(sb, NumberStyles.Float, Inv, out var x) && x != 0) ? 1L : 0L;
                    return Convert.ToDouble(v, Inv) != 0 ? 1L : 0L;
                case "FLOAT": case "REAL": return Convert.ToDouble(v, Inv);
                case "DECIMAL": case "NUMERIC": case "MONEY": case "SMALLMONEY":
                    int esc = dim.Length > 1 ? int.Parse(dim[1], Inv) : b.EndsWith("MONEY") ? 4 : 0;
                    // The result is a double rounded to the scale, not an exact decimal as in SQL
                    // Server, so values with many digits can lose precision.
                    return Math.Round(Convert.ToDouble(v, Inv), esc, MidpointRounding.AwayFromZero);
                case "CHAR": case "VARCHAR": case "NCHAR": case "NVARCHAR": case "TEXT": case "NTEXT": case "SYSNAME": case "UNIQUEIDENTIFIER":
                    string r = v is DateTime d0 ? FechaHora(d0) : v is double db ? db.ToString("R", Inv) : v is byte[] by ? BitConverter.ToString(by) : Convert.ToString(v, Inv);
                    if (st != 0 && !(v is double) && !(v is long)) r = Estilo(Fecha(v).Value, st) ?? r;
                    // A character type given no length keeps the whole text in this stub, unlike
                    // SQL Server's CAST and CONVERT, which cut it to a default length of 30.
                    return dim.Length == 1 && int.TryParse(dim[0], out var n) && r.Length > n ? r.Substring(0, n) : r;
                default: return v;
            }
        }

        static string Estilo(DateTime d, int st)
        {
            string f = st == 120 || st == 20 ? "yyyy-MM-dd HH:mm:ss" : st == 121 || st == 21 ? "yyyy-MM-dd HH:mm:ss.fff" : st == 23 ? "yyyy-MM-dd"
                : st == 103 ? "dd/MM/yyyy" : st == 3 ? "dd/MM/yy" : st == 101 ? "MM/dd/yyyy" : st == 1 ? "MM/dd/yy" : st == 104 ? "dd.MM.yyyy"
                : st == 105 ? "dd-MM-yyyy" : st == 112 ? "yyyyMMdd" : st == 111 ? "yyyy/MM/dd" : st == 108 || st == 8 ? "HH:mm:ss"
                : st == 126 || st == 127 ? "yyyy-MM-ddTHH:mm:ss.fff" : null;
            return f == null ? null : d.ToString(f, Inv);
        }

        static string Parte(object p)
        {
            switch (Convert.ToString(p).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "year";
                case "quarter": case "qq": case "q": return "quarter";
                case "month": case "mm": case "m": return "month";
                case "dayofyear": case "dy": case "y": return "dayofyear";
                case "day": case "dd": case "d": return "day";
                case "week": case "wk": case "ww": return "week";
                case "weekday": case "dw": case "w": return "weekday";
                case "hour": case "hh": return "hour";
                case "minute": case "mi": case "n": return "minute";
                case "second": case "ss": case "s": return "second";
                case "millisecond": case "ms": return "millisecond";
                default: throw new Exception("Parte de fecha no reconocida: " + p);
            }
        }

        static object DateAdd(object parte, object n, object v)
        {
            var d = Fecha(v); if (d == null || Nulo(n)) return null;
            int k = (int)Math.Truncate(Convert.ToDouble(n, Inv));
            DateTime x = d.Value;
            switch (Parte(parte))
            {
                case "year": x = x.AddYears(k); break;
                case "quarter": x = x.AddMonths(3 * k); break;
                case "month": x = x.AddMonths(k); break;
                case "week": x = x.AddDays(7 * k); break;
                case "hour": x = x.AddHours(k); break;
                case "minute": x = x.AddMinutes(k); break;
                case "second": x = x.AddSeconds(k); break;
                case "millisecond": x = x.AddMilliseconds(k); break;
                default: x = x.AddDays(k); break;
            }
            return v is string s && s.Trim().Length == 10 && x.TimeOfDay == TimeSpan.Zero ? x.ToString("yyyy-MM-dd", Inv) : FechaHora(x);
        }

        static object DateDiff(object parte, object a, object b)
        {
            var x = Fecha(a); var y = Fecha(b); if (x == null || y == null) return null;
            DateTime d1 = x.Value, d2 = y.Value;
            switch (Parte(parte))
            {
                case "year": return (long)(d2.Year - d1.Year);
                case "quarter": return (long)((d2.Year - d1.Year) * 4 + (d2.Month - 1) / 3 - (d1.Month - 1) / 3);
                case "month": return (long)((d2.Year - d1.Year) * 12 + d2.Month - d1.Month);
                case "week": return (long)((d2.Date.AddDays(-(int)d2.DayOfWeek) - d1.Date.AddDays(-(int)d1.DayOfWeek)).Days / 7);
                case "hour": return (long)Math.Floor((d2 - d1.Date).TotalHours) - (long)Math.Floor((d1 - d1.Date).TotalHours);
                case "minute": return (long)Math.Floor((d2 - d1.Date).TotalMinutes) - (long)Math.Floor((d1 - d1.Date).TotalMinutes);
                case "second": return (long)Math.Floor((d2 - d1.Date).TotalSeconds) - (long)Math.Floor((d1 - d1.Date).TotalSeconds);
                case "millisecond": return (long)(d2 - d1).TotalMilliseconds;
                default: return (long)(d2.Date - d1.Date).Days;
            }
        }

        static object DatePart(object parte, object v)
        {
            var x = Fecha(v); if (x == null) return null;
            DateTime d = x.Value;
            switch (Parte(parte))
            {
                case "year": return (long)d.Year;
                case "quarter": return (long)((d.Month - 1) / 3 + 1);
                case "month": return (long)d.Month;
                case "dayofyear": return (long)d.DayOfYear;
                case "week": return (long)CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                // Sunday is always 1 here, unlike SQL Server, where the weekday number follows SET
                // DATEFIRST.
                case "weekday": return (long)d.DayOfWeek + 1;
                case "hour": return (long)d.Hour;
                case "minute": return (long)d.Minute;
                case "second": return (long)d.Second;
                case "millisecond": return (long)d.Millisecond;
                default: return (long)d.Day;
            }
        }

        static string Texto(object v) { return Nulo(v) ? null : Convert.ToString(v, Inv); }

        /// <summary>Base of the functions: an exception becomes the SQLite error of the statement.</summary>
        abstract class Fn : SqliteFunction
        {
            public override object Invoke(object[] a)
            {
                try { return Calcular(a.Select(x => x is DBNull ? null : x).ToArray()); }
                catch (Exception ex) { return ex; }
            }
            protected abstract object Calcular(object[] a);
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FGetDate : Fn { protected override object Calcular(object[] a) { return Ahora(); } }
        /// <summary>
        /// SYSDATETIME gives the same millisecond text as GETDATE in this stub, unlike SQL Server,
        /// whose SYSDATETIME returns datetime2(7) with finer fractions of a second.
        /// </summary>
        [SqliteFunction(Name = "SYSDATETIME", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FSysDateTime : Fn { protected override object Calcular(object[] a) { return Ahora(); } }
        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FGetUtcDate : Fn { protected override object Calcular(object[] a) { return DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv); } }
        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FNewId : Fn { protected override object Calcular(object[] a) { return Guid.NewGuid().ToString().ToUpperInvariant(); } }
        [SqliteFunction(Name = "YEAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FYear : Fn { protected override object Calcular(object[] a) { return DatePart("year", a[0]); } }
        [SqliteFunction(Name = "MONTH", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FMonth : Fn { protected override object Calcular(object[] a) { return DatePart("month", a[0]); } }
        [SqliteFunction(Name = "DAY", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FDay : Fn { protected override object Calcular(object[] a) { return DatePart("day", a[0]); } }
        [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class FDateAdd : Fn { protected override object Calcular(object[] a) { return DateAdd(a[0], a[1], a[2]); } }
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class FDateDiff : Fn { protected override object Calcular(object[] a) { return DateDiff(a[0], a[1], a[2]); } }
        [SqliteFunction(Name = "DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FDatePart : Fn { protected override object Calcular(object[] a) { return DatePart(a[0], a[1]); } }
        [SqliteFunction(Name = "LEN", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FLen : Fn { protected override object Calcular(object[] a) { return a[0] == null ? null : (object)(long)Texto(a[0]).TrimEnd(' ').Length; } }
        [SqliteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FCharIndex : Fn
        {
            protected override object Calcular(object[] a)
            {
                if (a[0] == null || a[1] == null) return null;
                int desde = a.Length > 2 && a[2] != null ? Math.Max(1, Convert.ToInt32(a[2], Inv)) : 1;
                string s = Texto(a[1]);
                // The search always ignores case here, unlike SQL Server, where a case-sensitive
                // collation makes CHARINDEX tell upper and lower case apart.
                return desde > s.Length ? 0L : (long)(s.IndexOf(Texto(a[0]), desde - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }
        }
        [SqliteFunction(Name = "QUOTENAME", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FQuoteName : Fn
        {
            protected override object Calcular(object[] a)
            {
                string q = a.Length > 1 && a[1] != null ? Texto(a[1]) : "[", c = q == "[" ? "]" : q;
                // No length limit applies here, unlike SQL Server, where QUOTENAME returns NULL
                // for input longer than 128 characters.
                return a[0] == null ? null : q + Texto(a[0]).Replace(c, c + c) + c;
            }
        }
        [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class FConcat : Fn { protected override object Calcular(object[] a) { return string.Concat(a.Select(Texto)); } }
        [SqliteFunction(Name = "TSQL_LEFT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FLeft : Fn { protected override object Calcular(object[] a) { var s = Texto(a[0]); return s == null || a[1] == null ? null : s.Substring(0, Math.Min(s.Length, Convert.ToInt32(a[1], Inv))); } }
        [SqliteFunction(Name = "TSQL_RIGHT", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FRight : Fn { protected override object Calcular(object[] a) { var s = Texto(a[0]); return s == null || a[1] == null ? null : s.Substring(s.Length - Math.Min(s.Length, Convert.ToInt32(a[1], Inv))); } }
        /// <summary>
        /// A negative count makes Enumerable.Repeat throw, so the statement fails here, unlike SQL
        /// Server, where REPLICATE returns NULL.
        /// </summary>
        [SqliteFunction(Name = "REPLICATE", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FReplicate : Fn { protected override object Calcular(object[] a) { return a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(Texto(a[0]), Convert.ToInt32(a[1], Inv))); } }
        [SqliteFunction(Name = "TSQL_CONVERT", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class FConvert : Fn { protected override object Calcular(object[] a) { return Convertir(Texto(a[0]), a[1], a[2]); } }
        [SqliteFunction(Name = "ERROR_MESSAGE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FErrorMessage : Fn { protected override object Calcular(object[] a) { return CLS_TSqlBatch.Actual?.MensajeError; } }
        /// <summary>
        /// The number is fixed at 50000 whenever an error message is set in this stub, unlike SQL
        /// Server, which returns the number of the error actually raised.
        /// </summary>
        [SqliteFunction(Name = "ERROR_NUMBER", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class FErrorNumber : Fn { protected override object Calcular(object[] a) { return CLS_TSqlBatch.Actual?.MensajeError == null ? null : (object)50000L; } }
        [SqliteFunction(Name = "TSQL_GETVAR", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class FGetVar : Fn { protected override object Calcular(object[] a) { return CLS_TSqlBatch.Actual.LeerVariable(Texto(a[0])); } }
        [SqliteFunction(Name = "TSQL_SETVAR", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class FSetVar : Fn { protected override object Calcular(object[] a) { return CLS_TSqlBatch.Actual.FijarVariable(Texto(a[0]), a[1]); } }
    }
}
