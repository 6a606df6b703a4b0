// Part of the stand-in for the maker's framework (LORVAVEX.EVRERA): runs SQL Server T-SQL batches on SQLite
// (Mono.Data.Sqlite). It splits a batch into statements, rewrites each one into SQLite SQL and emulates what SQLite
// lacks: variables, IF/BEGIN/TRY-CATCH, nested transactions, #temp tables, STRING_SPLIT, dynamic SQL, stored
// procedures and triggers. Forms it cannot run throw an exception that names them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace LORVAVEX.EVRERA.DataAccess
{
    internal sealed class CLS_TSqlBatch
    {
        /// <summary>Forms that cannot run on SQLite, as token sequences ("x*" matches a prefix). Remove an entry once it is handled.</summary>
        static readonly string[] NoSoportadas = {
            "MERGE", "CROSS APPLY", "OUTER APPLY", "PIVOT", "UNPIVOT", "FOR XML", "FOR JSON", "OPENJSON", "OPENXML", "OPENQUERY",
            "OPENROWSET", "OUTPUT", "WHILE", "CURSOR", "sys .", "SYSDEPENDS", "SYSCOLUMNS",
            "SYSINDEXES", "SYSDATABASES", "CREATE FUNCTION", "ALTER FUNCTION", "DECLARE @* TABLE",
            "DECLARE @* AS TABLE", "USE", "GOTO", "WAITFOR", "BULK INSERT", "SET ROWCOUNT", "DELETE TOP", "UPDATE TOP", "INSERT TOP",
            "ALTER COLUMN", "WITHIN GROUP", "TRY_CONVERT", "TRY_CAST", "FORMAT (", "WITH TIES", "EXEC @* =", "EXECUTE @* =" };
        static readonly HashSet<string> Inicios = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "BEGIN", "END", "ELSE", "CREATE", "DROP", "ALTER", "EXEC",
            "EXECUTE", "PRINT", "RETURN", "THROW", "RAISERROR", "COMMIT", "ROLLBACK", "TRUNCATE", "MERGE", "WHILE", "USE", "WITH" };
        static readonly HashSet<string> FinLista = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "EXCEPT", "INTERSECT", "INTO", "LIMIT", "OPTION", "WINDOW" };
        static readonly HashSet<string> Sugerencias = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "PAGLOCK", "TABLOCK", "TABLOCKX", "XLOCK",
            "NOWAIT", "READCOMMITTED", "SERIALIZABLE", "REPEATABLEREAD", "INDEX", "FORCESEEK" };
        static readonly HashSet<string> FuncionesTexto = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "QUOTENAME", "LTRIM", "RTRIM", "TRIM", "SUBSTR", "REPLACE", "UPPER", "LOWER", "TSQL_LEFT", "TSQL_RIGHT", "CONCAT",
            "REPLICATE", "CHAR", "NEWID", "GROUP_CONCAT", "ERROR_MESSAGE" };
        const string Catalogo = "SELECT rowid AS id, name, type FROM main.sqlite_master WHERE name NOT LIKE '\\_\\_tsql\\_%' ESCAPE '\\' UNION ALL SELECT -rowid, name, type FROM temp.sqlite_master"
            + " UNION ALL SELECT 1000000000 + rowid, name, 'procedure' FROM main.__tsql_procedures UNION ALL SELECT 2000000000 + rowid, name, 'trigger' FROM main.__tsql_triggers";
        static readonly Dictionary<string, string> Vistas = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
            { "INFORMATION_SCHEMA.TABLES", "(SELECT 'dbo' AS TABLE_SCHEMA, name COLLATE NOCASE AS TABLE_NAME, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE"
                + " FROM main.sqlite_master WHERE type IN ('table', 'view'))" },
            { "INFORMATION_SCHEMA.COLUMNS", "(SELECT 'dbo' AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, c.name COLLATE NOCASE AS COLUMN_NAME, c.type AS DATA_TYPE,"
                + " c.cid + 1 AS ORDINAL_POSITION, CASE c.\"notnull\" WHEN 1 THEN 'NO' ELSE 'YES' END AS IS_NULLABLE FROM main.sqlite_master m JOIN pragma_table_info(m.name) c WHERE m.type = 'table')" },
            { "sys.tables", "(SELECT name COLLATE NOCASE AS name, id AS object_id, 'U' AS type FROM (" + Catalogo + ") WHERE type = 'table' AND name NOT LIKE 'sqlite!_%' ESCAPE '!')" },
            { "sys.sql_modules", "(SELECT 1000000000 + rowid AS object_id, body AS definition FROM main.__tsql_procedures)" },
            { "sys.triggers", "(SELECT name COLLATE NOCASE AS name, id AS object_id FROM (" + Catalogo + ") WHERE type = 'trigger')" },
            { "sysobjects", "(SELECT id, name COLLATE NOCASE AS name, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' WHEN 'trigger' THEN 'TR' WHEN 'index' THEN 'IX' ELSE 'P' END AS xtype FROM ("
                + Catalogo + "))" } };
        static int contador;
        [ThreadStatic] internal static CLS_TSqlBatch Actual;

        readonly SqliteConnection conn;
        readonly SqliteTransaction tx;
        readonly Func<string, string> resolver;
        readonly Dictionary<string, string> tipos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        Dictionary<string, string> bases = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        List<string> puntos = new List<string>();
        Exception error;

        public CLS_TSqlBatch(SqliteConnection conn, SqliteTransaction tx, Func<string, string> resolveDatabase)
        {
            this.conn = conn; this.tx = tx; resolver = resolveDatabase;
            CLS_TSqlFunctions.Register(conn);
        }

        public Dictionary<string, object> Variables { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public DataTable LastTable { get; private set; }
        public int RowCount { get; private set; }
        internal string MensajeError { get { return error == null ? null : Mensaje(error); } }

        /// <summary>Runs a whole batch (GO separates sub-batches).</summary>
        public void Run(string tsql) { Externo(() => Anidado(tsql)); }

        /// <summary>Runs a stored procedure saved by CREATE PROCEDURE; parameter keys may come with or without '@'.</summary>
        public void RunProcedure(string name, IDictionary<string, object> parameters)
        {
            var p = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var kv in parameters ?? new Dictionary<string, object>()) p[kv.Key.StartsWith("@") ? kv.Key : "@" + kv.Key] = kv.Value;
            Externo(() => Procedimiento(Nombre(Lex(name), 0, out _), p, new List<object>()));
        }

        /// <summary>Pure text rewrite of one statement into SQLite SQL (3-part names become Db.Table).</summary>
        public static string Translate(string statementSql)
        {
            var t = Lex(statementSql);
            Revisar(t);
            return Traducir(t, new Contexto { Base = db => db, EsTexto = v => false, EsFecha = (db, tabla, columna) => false });
        }

        // ---------- tokens ----------

        sealed class Tok
        {
            public string Texto, Espacio = " "; public char Clase; public int Posicion = -1;   // Clase: w word, q [name], s 'string', n number, v @var, p punctuation
            public string Mayus { get { return Texto.ToUpperInvariant(); } }
            public string SinComillas { get { return Clase == 'q' ? Texto.Substring(1, Texto.Length - 2).Replace(Texto[0] == '[' ? "]]" : "\"\"", Texto[0] == '[' ? "]" : "\"") : Texto; } }
            public Tok Copia() { return (Tok)MemberwiseClone(); }
        }

        static List<Tok> Lex(string s)
        {
            var r = new List<Tok>(); int i = 0, n = s.Length;
            while (true)
            {
                int w = i;
                while (i < n)
                    if (char.IsWhiteSpace(s[i])) i++;
                    else if (s[i] == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; }
                    else if (s[i] == '/' && i + 1 < n && s[i + 1] == '*')
                        for (int d = 0; i < n;) { if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { d++; i += 2; } else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { i += 2; if (--d == 0) break; } else i++; }
                    else break;
                if (i >= n) return r;
                int a = i, w0 = i; char c = s[i], k;
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { a = ++i; c = '\''; }
                if (c == '\'' || c == '[' || c == '"')
                {
                    char fin = c == '[' ? ']' : c; k = c == '\'' ? 's' : 'q'; i++;
                    while (i < n && (s[i] != fin || (i + 1 < n && s[i + 1] == fin && (i += 1) > 0))) i++;
                    if (i++ >= n) throw new Exception("Texto sin cerrar: " + s.Substring(a, Math.Min(40, n - a)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    k = 'n'; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' || ((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    k = c == '@' ? 'v' : 'w'; i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                }
                else { k = 'p'; i += i + 1 < n && Array.IndexOf(new[] { "<=", ">=", "<>", "!=", "||", "+=", "-=", "*=", "/=", "!<", "!>" }, s.Substring(i, 2)) >= 0 ? 2 : 1; }
                r.Add(new Tok { Texto = s.Substring(a, i - a), Espacio = s.Substring(w, w0 - w), Clase = k, Posicion = a });
            }
        }

        static List<Tok> Fragmento(string sql) { var t = Lex(sql); if (t.Count > 0) t[0].Espacio = " "; return t; }
        static bool Es(List<Tok> t, int i, string w) { return i >= 0 && i < t.Count && t[i].Clase == 'w' && string.Equals(t[i].Texto, w, StringComparison.OrdinalIgnoreCase); }
        static bool Signo(List<Tok> t, int i, string s) { return i >= 0 && i < t.Count && t[i].Clase == 'p' && t[i].Texto == s; }
        static bool Nom(List<Tok> t, int i) { return i >= 0 && i < t.Count && (t[i].Clase == 'w' || t[i].Clase == 'q'); }
        static bool EsNom(List<Tok> t, int i, string n) { return Nom(t, i) && string.Equals(t[i].SinComillas, n, StringComparison.OrdinalIgnoreCase); }
        static Exception NoSoportada(string forma) { return new FormaNoSoportada("SqlHelper: forma T-SQL no soportada en SQLite: " + forma); }
        static string Lit(string s) { return "'" + s.Replace("'", "''") + "'"; }
        static string Mensaje(Exception ex) { return ex.Data["tsql"] as string ?? ex.Message; }

        static int Cierre(List<Tok> t, int i)
        {
            for (int d = 0; i < t.Count; i++)
                if (Signo(t, i, "(")) d++;
                else if (Signo(t, i, ")") && --d == 0) return i;
            throw new Exception("Falta ')' en la sentencia");
        }

        static int Apertura(List<Tok> t, int i)
        {
            for (int d = 0; i >= 0; i--)
                if (Signo(t, i, ")")) d++;
                else if (Signo(t, i, "(") && --d == 0) return i;
            return -1;
        }

        /// <summary>Index of the ')' that closes the parenthesis containing position i, or t.Count.</summary>
        static int FinAmbito(List<Tok> t, int i)
        {
            for (int d = 0; ++i < t.Count;)
                if (Signo(t, i, "(")) d++;
                else if (Signo(t, i, ")") && d-- == 0) return i;
            return t.Count;
        }

        /// <summary>Ranges [a,b) of the comma-separated parts of t[a..b) at parenthesis depth 0.</summary>
        static List<int[]> Partes(List<Tok> t, int a, int b)
        {
            var r = new List<int[]>(); int d = 0, s = a;
            for (int i = a; i < b; i++)
                if (Signo(t, i, "(")) d++;
                else if (Signo(t, i, ")")) d--;
                else if (d == 0 && Signo(t, i, ",")) { r.Add(new[] { s, i }); s = i + 1; }
            if (b > s) r.Add(new[] { s, b });
            return r;
        }

        static List<Tok> Rango(List<Tok> t, int a, int b) { return t.GetRange(a, b - a).Select(x => x.Copia()).ToList(); }

        static string Unir(List<Tok> t, int a = 0, int b = -1)
        {
            var sb = new StringBuilder();
            for (int i = a; i < (b < 0 ? t.Count : b); i++)
            {
                string ws = i == a ? "" : t[i].Espacio;
                if (ws.Length == 0 && i > a && "wvnq".IndexOf(t[i].Clase) >= 0 && "wvnq".IndexOf(t[i - 1].Clase) >= 0) ws = " ";
                sb.Append(ws).Append(t[i].Texto);
            }
            return sb.ToString();
        }

        static void Quitar(List<Tok> t, int a, int n)
        {
            string ws = t[a].Espacio; t.RemoveRange(a, n);
            if (a < t.Count && t[a].Espacio.Length == 0) t[a].Espacio = ws;
        }

        static void Poner(List<Tok> t, int a, int b, List<Tok> nuevos)
        {
            if (nuevos.Count > 0) nuevos[0].Espacio = t[a].Espacio;
            t.RemoveRange(a, b - a); t.InsertRange(a, nuevos);
        }

        static List<Tok> Junta(params object[] partes)
        {
            var r = new List<Tok>();
            foreach (var p in partes) if (p is string s) r.AddRange(Fragmento(s)); else if (p is List<Tok> l) r.AddRange(l.Select(x => x.Copia()));
            return r;
        }

        /// <summary>Last part of a possibly qualified name starting at i ([Db].[dbo].[X] gives X); fin is the index after it.</summary>
        static string Nombre(List<Tok> t, int i, out int fin)
        {
            fin = i + 1;
            while (Signo(t, fin, ".")) fin += Signo(t, fin + 1, ".") ? 1 : 2;
            string n = t[fin - 1].SinComillas;
            return n.StartsWith("#") ? "tmp_" + n.TrimStart('#') : n;
        }

        static void Revisar(List<Tok> t)
        {
            foreach (var f in NoSoportadas)
            {
                var p = f.Split(' ');
                for (int i = 0; i + p.Length <= t.Count; i++)
                    if (p.Select((x, k) => x.EndsWith("*") ? t[i + k].Texto.StartsWith(x.TrimEnd('*'), StringComparison.OrdinalIgnoreCase)
                        : (x == "(" || x == ".") ? Signo(t, i + k, x) : EsNom(t, i + k, x)).All(ok => ok)
                        && !(f == "sys ." && Nom(t, i + 2) && Vistas.ContainsKey("sys." + t[i + 2].SinComillas)))
                        throw NoSoportada(f.Replace(" .", ".").Replace(" (", "(").Replace("@*", "@variable"));
            }
            if (Es(t, 0, "INSERT") && t.Skip(1).Any(x => x.Clase == 'w' && (x.Mayus == "EXEC" || x.Mayus == "EXECUTE"))) throw NoSoportada("INSERT ... EXEC");
            if (Es(t, 0, "UPDATE"))
            {
                int s = t.FindIndex(x => x.Clase == 'w' && x.Mayus == "SET");
                if (s > 0 && Partes(t, s + 1, t.Count).Any(r => { int q = r[0] + 2; while (Nom(t, q) && Signo(t, q + 1, ".")) q += 2; return t[r[0]].Clase == 'v' && Nom(t, q) && Signo(t, q + 1, "="); }))
                    throw NoSoportada("UPDATE ... SET @variable = columna = expresión");
            }
        }

        sealed class FormaNoSoportada : Exception { public FormaNoSoportada(string m) : base(m) { } }
        sealed class Retorno : Exception { }

        // ---------- parsing: GO batches, statements, control flow ----------

        sealed class Nodo { public string Tipo; public List<Tok> Tokens; public List<Nodo> Cuerpo, Alterno; public string[] Proc; }

        static IEnumerable<List<Tok>> Lotes(List<Tok> t)
        {
            int a = 0;
            for (int i = 0; i <= t.Count; i++)
                if (i == t.Count || (Es(t, i, "GO") && (i == 0 || t[i].Espacio.Contains("\n")) && (i + 1 == t.Count || t[i + 1].Espacio.Contains("\n"))))
                {
                    if (i > a) yield return t.GetRange(a, i - a);
                    a = i + 1;
                }
        }

        sealed class Lector
        {
            readonly List<Tok> t; readonly string src; int i;
            public Lector(List<Tok> t, string src) { this.t = t; this.src = src; }

            public List<Nodo> Todo() { var r = new List<Nodo>(); while (Sigue()) r.Add(Sentencia()); return r; }
            bool Sigue() { while (Signo(t, i, ";")) i++; return i < t.Count; }
            bool Es2(string a, string b) { return Es(t, i, a) && Es(t, i + 1, b); }

            List<Nodo> Hasta(string fin)
            {
                var r = new List<Nodo>();
                while (true)
                {
                    if (!Sigue()) throw new Exception("Falta END" + (fin == null ? "" : " " + fin));
                    if (Es(t, i, "END") && (fin == null ? !Es(t, i + 1, "TRY") && !Es(t, i + 1, "CATCH") : Es(t, i + 1, fin))) { i += fin == null ? 1 : 2; return r; }
                    r.Add(Sentencia());
                }
            }

            Nodo Sentencia()
            {
                if (Es2("BEGIN", "TRY"))
                {
                    i += 2; var n = new Nodo { Tipo = "try", Cuerpo = Hasta("TRY") };
                    if (!Sigue() || !Es2("BEGIN", "CATCH")) throw new Exception("Falta BEGIN CATCH");
                    i += 2; n.Alterno = Hasta("CATCH"); return n;
                }
                if (Es(t, i, "BEGIN") && !Es(t, i + 1, "TRAN") && !Es(t, i + 1, "TRANSACTION")) { i++; return new Nodo { Tipo = "block", Cuerpo = Hasta(null) }; }
                if (Es(t, i, "IF"))
                {
                    i++; var n = new Nodo { Tipo = "if", Tokens = Simple(true) };
                    Revisar(n.Tokens); Sigue(); n.Cuerpo = new List<Nodo> { Sentencia() };
                    int g = i;
                    if (Sigue() && Es(t, i, "ELSE")) { i++; Sigue(); n.Alterno = new List<Nodo> { Sentencia() }; } else i = g;
                    return n;
                }
                if (Es2("CREATE", "PROC") || Es2("CREATE", "PROCEDURE") || Es2("ALTER", "PROC") || Es2("ALTER", "PROCEDURE")
                    || (Es2("CREATE", "OR") && (Es(t, i + 3, "PROC") || Es(t, i + 3, "PROCEDURE")))) return Proc();
                if (Es2("CREATE", "TRIGGER") || Es2("ALTER", "TRIGGER") || (Es2("CREATE", "OR") && Es(t, i + 3, "TRIGGER"))) return Disparador();
                var s = new Nodo { Tipo = "sql", Tokens = Simple(false) };
                Revisar(s.Tokens);
                return s;
            }

            List<Tok> Simple(bool condicion)
            {
                int a = i, d = 0, cs = 0;
                string k = condicion ? "" : t[i++].Mayus;
                bool fuente = k == "INSERT", set = k == "UPDATE", cte = k == "WITH";
                for (; i < t.Count; i++)
                {
                    if (t[i].Clase == 'p')
                    {
                        if (t[i].Texto == "(") d++;
                        else if (t[i].Texto == ")") d--;
                        else if (t[i].Texto == ";" && d == 0) break;
                        continue;
                    }
                    if (d > 0 || t[i].Clase != 'w') continue;
                    string u = t[i].Mayus, pr = i > 0 ? t[i - 1].Mayus : "";
                    if (u == "CASE") { cs++; continue; }
                    if (u == "END" && cs > 0) { cs--; continue; }
                    if (cs > 0) continue;
                    if (u == "VALUES") fuente = false;
                    if (!Inicios.Contains(u) || (u == "WITH" && !(Nom(t, i + 1) && (Es(t, i + 2, "AS") || Signo(t, i + 2, "("))))) continue;
                    if (u == "SELECT" && (fuente || pr == "UNION" || pr == "ALL" || pr == "EXCEPT" || pr == "INTERSECT")) { fuente = false; continue; }
                    if (u == "SET" && (set || pr == "DELETE" || pr == "UPDATE")) { set = false; continue; }
                    if ((u == "DELETE" || u == "UPDATE") && pr == "ON") continue;
                    if (u == "DROP" && k == "ALTER") continue;
                    if (u == "IF" && new[] { "TABLE", "PROC", "PROCEDURE", "VIEW", "INDEX", "TRIGGER", "FUNCTION" }.Contains(pr)) continue;
                    if (cte && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE" || u == "MERGE")) { cte = false; fuente = u == "INSERT"; set = u == "UPDATE"; continue; }
                    if ((u == "EXEC" || u == "EXECUTE") && fuente) { fuente = false; continue; }
                    break;
                }
                if (i == a) throw new Exception("Sentencia vacía cerca de '" + (i < t.Count ? t[i].Texto : "") + "'");
                return t.GetRange(a, i - a);
            }

            Nodo Proc()
            {
                string modo = Es(t, i, "CREATE") && !Es(t, i + 1, "OR") ? "CREATE" : "ALTER";
                while (!Es(t, i, "PROC") && !Es(t, i, "PROCEDURE")) i++;
                string nombre = Nombre(t, i + 1, out int pa);
                if (Signo(t, pa, ";") && t.Count > pa + 1 && t[pa + 1].Clase == 'n') pa += 2;
                int fin = -1, w = -1;
                for (int j = pa, d = 0; j < t.Count && fin < 0; j++)
                {
                    if (Signo(t, j, "(")) d++; else if (Signo(t, j, ")")) d--;
                    else if (d == 0 && Es(t, j, "WITH") && w < 0) w = j;
                    else if (d == 0 && Es(t, j, "AS") && t[j - 1].Clase != 'v' && !Es(t, j - 1, "EXECUTE") && !Es(t, j - 1, "EXEC")) fin = j;
                }
                if (fin < 0) throw new Exception("CREATE PROCEDURE " + nombre + ": falta AS");
                int pf = w >= 0 ? w : fin;
                string ps = pf > pa ? src.Substring(t[pa].Posicion, t[pf - 1].Posicion + t[pf - 1].Texto.Length - t[pa].Posicion) : "";
                string cuerpo = fin + 1 < t.Count ? src.Substring(t[fin + 1].Posicion, t[t.Count - 1].Posicion + t[t.Count - 1].Texto.Length - t[fin + 1].Posicion) : "";
                i = t.Count;
                return new Nodo { Tipo = "proc", Proc = new[] { modo, nombre, ps, cuerpo } };
            }

            /// <summary>CREATE|ALTER TRIGGER name ON table AFTER|FOR events AS body: the body runs after each statement (see Disparar).</summary>
            Nodo Disparador()
            {
                string modo = Es(t, i, "CREATE") && !Es(t, i + 1, "OR") ? "CREATE" : "ALTER";
                while (!Es(t, i, "TRIGGER")) i++;
                string nombre = Nombre(t, i + 1, out int on), tabla = Es(t, on, "ON") ? Nombre(t, on + 1, out i) : throw new Exception("CREATE TRIGGER " + nombre + ": falta ON");
                if (!Es(t, i, "AFTER") && !Es(t, i, "FOR")) throw NoSoportada("CREATE TRIGGER ... " + (i < t.Count ? t[i].Texto : ""));
                int a = t.FindIndex(i, x => x.Clase == 'w' && x.Mayus == "AS");
                if (a < 0 || a + 1 >= t.Count) throw new Exception("CREATE TRIGGER " + nombre + ": falta AS");
                string eventos = string.Join(",", t.GetRange(i + 1, a - i - 1).Where(x => x.Clase == 'w').Select(x => x.Mayus));
                string cuerpo = src.Substring(t[a + 1].Posicion, t[t.Count - 1].Posicion + t[t.Count - 1].Texto.Length - t[a + 1].Posicion);
                i = t.Count;
                return new Nodo { Tipo = "trigger", Proc = new[] { modo, nombre, tabla, eventos, cuerpo } };
            }
        }

        // ---------- execution ----------

        void Externo(Action a)
        {
            int nivel = puntos.Count;
            var previo = Actual;
            try
            {
                a();
                // A BEGIN TRAN still open when Run or RunProcedure finishes is released into the
                // outer SqliteTransaction here. In SQL Server the transaction would stay open and
                // @@TRANCOUNT would remain above 0 after the batch.
                if (puntos.Count > nivel) { Orden("RELEASE " + puntos[nivel]); puntos.RemoveRange(nivel, puntos.Count - nivel); }
            }
            catch
            {
                if (puntos.Count > nivel)
                {
                    try { Orden("ROLLBACK TO " + puntos[nivel]); Orden("RELEASE " + puntos[nivel]); } catch { }
                    puntos.RemoveRange(nivel, puntos.Count - nivel);
                }
                throw;
            }
            finally { Actual = previo; }
        }

        void Anidado(string sql)
        {
            var toks = Lex(sql);
            foreach (var lote in Lotes(toks))
            {
                var nodos = new Lector(lote, sql).Todo();
                try { Correr(nodos); } catch (Retorno) { }
            }
        }

        void Correr(List<Nodo> nodos) { foreach (var n in nodos) Correr(n); }

        void Correr(Nodo n)
        {
            switch (n.Tipo)
            {
                case "block": Correr(n.Cuerpo); break;
                case "if": if (Convert.ToInt64(Evaluar(Junta("CASE WHEN", n.Tokens, "THEN 1 ELSE 0 END"))) == 1) Correr(n.Cuerpo); else if (n.Alterno != null) Correr(n.Alterno); break;
                case "proc": GuardarProc(n.Proc); break;
                case "trigger": GuardarTrigger(n.Proc); break;
                case "try":
                    try { Correr(n.Cuerpo); }
                    catch (Exception ex) when (!(ex is Retorno) && !(ex is FormaNoSoportada))
                    {
                        var previo = error; error = ex;
                        try { Correr(n.Alterno); } finally { error = previo; }
                    }
                    break;
                default: Sentencia(n.Tokens); break;
            }
        }

        void Sentencia(List<Tok> t)
        {
            string k = t[0].Mayus, k2 = t.Count > 1 ? t[1].Mayus : "";
            switch (k)
            {
                case "DECLARE": Declarar(t); return;
                case "SET":
                    if (t.Count > 2 && t[1].Clase == 'v')
                    {
                        var e = Rango(t, 3, t.Count);
                        if (t[2].Texto.Length == 2 && t[2].Texto[1] == '=') e = Junta(new List<Tok> { t[1] }, t[2].Texto.Substring(0, 1) + " (", e, ")");
                        FijarVariable(t[1].Texto, Evaluar(e)); RowCount = 1;
                    }
                    return;
                // PRINT does nothing in this stub; SQL Server sends the evaluated text to the
                // client as an informational message.
                case "PRINT": return;
                // Any value given to RETURN is dropped, because only the Retorno exception is
                // thrown. In SQL Server, RETURN 5 in a procedure hands the status 5 back to the
                // caller.
                case "RETURN": throw new Retorno();
                case "THROW":
                    if (t.Count == 1) throw error ?? new Exception("THROW sin argumentos solo puede usarse dentro de BEGIN CATCH");
                    // Only the second argument, the message, is evaluated. The error number and
                    // state are ignored, unlike SQL Server, where THROW 50001, 'x', 1 raises an
                    // error that carries number 50001 and state 1.
                    var pt = Partes(t, 1, t.Count);
                    throw new Exception(Convert.ToString(Evaluar(Rango(t, pt[1][0], pt[1][1]))));
                case "RAISERROR": RaisError(t); return;
                case "BEGIN":
                    string sp = "tsql_" + Interlocked.Increment(ref contador);
                    Orden("SAVEPOINT " + sp); puntos.Add(sp); return;
                case "COMMIT":
                    if (puntos.Count == 0) throw new Exception("La solicitud COMMIT TRANSACTION no tiene la correspondiente BEGIN TRANSACTION.");
                    Orden("RELEASE " + puntos[puntos.Count - 1]); puntos.RemoveAt(puntos.Count - 1); return;
                case "ROLLBACK":
                    if (puntos.Count == 0) return;
                    // A ROLLBACK always undoes everything back to the outermost BEGIN TRAN
                    // savepoint, and any savepoint name after ROLLBACK is ignored. SQL Server
                    // instead rolls back only to a named savepoint. With no BEGIN TRAN open, this
                    // does nothing, whereas SQL Server raises the error that the ROLLBACK
                    // TRANSACTION request has no corresponding BEGIN TRANSACTION.
                    Orden("ROLLBACK TO " + puntos[0]); Orden("RELEASE " + puntos[0]); puntos.Clear(); return;
                case "EXEC": case "EXECUTE": Exec(t); return;
                case "DROP": if (k2 == "PROC" || k2 == "PROCEDURE" || k2 == "TRIGGER") { BorrarProc(t, k2 == "TRIGGER"); return; } break;
                case "SELECT": if (Asignacion(t)) return; break;
                case "UPDATE": if (AsignacionEnUpdate(t)) return; break;
                case "CREATE": case "ALTER":
                    int v = k == "ALTER" ? 1 : Es(t, 1, "OR") && Es(t, 2, "ALTER") ? 3 : -1;
                    if (v > 0 && Es(t, v, "VIEW"))
                    {
                        Orden("DROP VIEW IF EXISTS \"" + Nombre(t, v + 1, out _) + "\"");
                        t = Junta("CREATE", Rango(t, v, t.Count));
                    }
                    break;
            }
            Ejecutar(t, true);
        }

        void Declarar(List<Tok> t)
        {
            foreach (var r in Partes(t, 1, t.Count))
            {
                int j = r[0] + 1, e;
                if (Es(t, j, "AS")) j++;
                for (e = j; e < r[1] && !Signo(t, e, "="); e++) { }
                string v = t[r[0]].Texto;
                tipos[v] = Unir(t, j, e); Variables[v] = null;
                if (e < r[1]) FijarVariable(v, Evaluar(Rango(t, e + 1, r[1])));
            }
        }

        /// <summary>SELECT @a = expr, ... FROM ...: evaluated row by row as SQL Server does, so the last row wins and @a += accumulates.</summary>
        bool Asignacion(List<Tok> t)
        {
            int j = 1;
            if (Es(t, j, "DISTINCT") || Es(t, j, "ALL")) j++;
            if (Es(t, j, "TOP")) j = Signo(t, j + 1, "(") ? Cierre(t, j + 1) + 1 : j + 2;
            if (!(j < t.Count && t[j].Clase == 'v' && !t[j].Texto.StartsWith("@@") && j + 1 < t.Count && t[j + 1].Clase == 'p' && t[j + 1].Texto.EndsWith("="))) return false;
            int f = j;
            for (int d = 0; f < t.Count && !(d == 0 && t[f].Clase == 'w' && FinLista.Contains(t[f].Texto)); f++) d += Signo(t, f, "(") ? 1 : Signo(t, f, ")") ? -1 : 0;
            var partes = Partes(t, j, f);
            var asignadas = new HashSet<string>(partes.Select(r => t[r[0]].Texto), StringComparer.OrdinalIgnoreCase);
            var nuevo = Rango(t, 0, j);
            foreach (var r in partes)
            {
                if (t[r[0]].Clase != 'v' || t[r[0] + 1].Clase != 'p' || !t[r[0] + 1].Texto.EndsWith("=")) throw new Exception("Un SELECT que asigna variables no puede devolver columnas");
                var e = Rango(t, r[0] + 2, r[1]);
                if (t[r[0] + 1].Texto.Length == 2) e = Junta(new List<Tok> { t[r[0]] }, t[r[0] + 1].Texto.Substring(0, 1) + " (", e, ")");
                for (int x = e.Count - 1; x >= 0; x--)
                    if (e[x].Clase == 'v' && asignadas.Contains(e[x].Texto)) Poner(e, x, x + 1, Fragmento("tsql_getvar(" + Lit(e[x].Texto) + ")"));
                if (nuevo.Count > j) nuevo.AddRange(Fragmento(","));
                nuevo.AddRange(Junta("tsql_setvar(" + Lit(t[r[0]].Texto) + ",", e, ")"));
            }
            nuevo.AddRange(Rango(t, f, t.Count));
            Ejecutar(nuevo, false);
            return true;
        }

        /// <summary>UPDATE ... SET col = x, @a = expr [FROM ...] [WHERE ...]: as in SQL Server the variables take the values of the
        /// rows before the update, so a SELECT @a = expr over the same FROM and WHERE runs first, then the UPDATE of the columns.</summary>
        bool AsignacionEnUpdate(List<Tok> t)
        {
            int s = Clausula(t, 1, "SET"), f = Math.Min(Clausula(t, s, "FROM"), Clausula(t, s, "WHERE"));
            var partes = Partes(t, s + 1, f);
            if (!partes.Any(r => t[r[0]].Clase == 'v')) return false;
            var select = Fragmento("SELECT"); var update = Rango(t, 0, s + 1);
            foreach (var r in partes)
            {
                var destino = t[r[0]].Clase == 'v' ? select : update;
                if (destino.Count > (destino == select ? 1 : s + 1)) destino.AddRange(Fragmento(","));
                destino.AddRange(Rango(t, r[0], r[1]));
            }
            select.AddRange(Es(t, f, "FROM") ? Rango(t, f, t.Count) : Junta("FROM", Rango(t, 1, s), Rango(t, f, t.Count)));
            Asignacion(select);
            if (update.Count > s + 1) Ejecutar(Junta(update, Rango(t, f, t.Count)), true);
            return true;
        }

        internal object LeerVariable(string v)
        {
            if (!Variables.TryGetValue(v, out var x)) throw new Exception("Debe declarar la variable escalar \"" + v + "\".");
            return x;
        }

        internal object FijarVariable(string v, object x)
        {
            if (!Variables.ContainsKey(v)) throw new Exception("Debe declarar la variable escalar \"" + v + "\".");
            if (x is DBNull) x = null;
            return Variables[v] = tipos.TryGetValue(v, out var t) && t.Length > 0 ? CLS_TSqlFunctions.Convertir(t, x, null) : x;
        }

        bool EsFecha(string db, string tabla, string columna)
        {
            return Convert.ToInt64(Escalar("SELECT count(*) FROM pragma_table_info(@__n, @__b) WHERE name = @__p COLLATE NOCASE AND upper(type) LIKE '%DATE%'", tabla, columna, db)) > 0;
        }

        bool EsTexto(string v)
        {
            if (tipos.TryGetValue(v, out var t) && t.Length > 0) return t.ToUpperInvariant().Contains("CHAR") || t.ToUpperInvariant().StartsWith("SYSNAME");
            return Variables.TryGetValue(v, out var x) && x is string;
        }

        void RaisError(List<Tok> t)
        {
            int a = Signo(t, 1, "(") ? 2 : 1, b = Signo(t, 1, "(") ? Cierre(t, 1) : t.Count;
            var v = Partes(t, a, b).Select(r => Evaluar(Rango(t, r[0], r[1]))).ToList();
            // As in SQL Server, severity 10 or lower raises nothing. Unlike SQL Server, this
            // message is not printed, and the state argument is skipped.
            if (v.Count > 1 && Convert.ToInt32(v[1]) <= 10) return;
            string m = Convert.ToString(v[0]); int k = 3;
            // Each format specifier is replaced by the plain string form of the next argument,
            // with width and precision ignored. So '%5d' with 42 gives '42', where SQL Server pads
            // it to '   42'. A specifier with no argument left becomes an empty string.
            m = System.Text.RegularExpressions.Regex.Replace(m, "%[-+ 0#]*[0-9]*(?:\\.[0-9]+)?[hl]?[sdiuxXo]", x => k < v.Count ? Convert.ToString(v[k++]) : "");
            throw new Exception(m);
        }

        void Exec(List<Tok> t)
        {
            // EXEC(@sql) runs in this same batch object, so the caller's variables are readable
            // inside the text and its DECLAREs stay visible afterwards. In SQL Server, dynamic SQL
            // runs in its own scope and sees neither.
            if (Signo(t, 1, "(")) { Anidado(Convert.ToString(Evaluar(Rango(t, 2, Cierre(t, 1))))); return; }
            int e = 2;
            string nombre = t[1].Clase == 'v' ? Convert.ToString(LeerVariable(t[1].Texto)) : Nombre(t, 1, out e);
            var args = Partes(t, e, t.Count);
            bool dinamico = nombre.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase);
            var nombrados = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var posicion = new List<object>();
            foreach (var r in args.Skip(dinamico ? 2 : 0))
            {
                bool n = t[r[0]].Clase == 'v' && Signo(t, r[0] + 1, "=");
                int a = n ? r[0] + 2 : r[0];
                if (Es(t, a, "DEFAULT") && a + 1 == r[1]) continue;
                var valor = Evaluar(Rango(t, a, r[1]));
                if (n) nombrados[t[r[0]].Texto] = valor; else posicion.Add(valor);
            }
            if (!dinamico) { Procedimiento(nombre, nombrados, posicion); return; }
            string sql = Convert.ToString(Evaluar(Rango(t, args[0][0], args[0][1])));
            // sp_executesql with only the SQL text also runs in the caller's variable scope, like
            // EXEC(...) above. With a parameter list it goes through Llamar instead, which gives a
            // fresh scope as SQL Server does.
            if (args.Count == 1) Anidado(sql);
            else Llamar(nombre, Convert.ToString(Evaluar(Rango(t, args[1][0], args[1][1]))), sql, nombrados, posicion);
        }

        void Procedimiento(string nombre, Dictionary<string, object> nombrados, List<object> posicion)
        {
            AsegurarProcs();
            string[] fila = null;
            using (var cmd = Comando("SELECT parameters, body FROM main.__tsql_procedures WHERE name = @__n", nombre))
            using (var r = cmd.ExecuteReader())
                if (r.Read()) fila = new[] { r.GetString(0), r.GetString(1) };
            if (fila != null) { Llamar(nombre, fila[0], fila[1], nombrados, posicion); return; }
            if (nombre.StartsWith("sp_", StringComparison.OrdinalIgnoreCase) || nombre.StartsWith("xp_", StringComparison.OrdinalIgnoreCase))
                throw NoSoportada("procedimiento de sistema " + nombre + " (no hay un procedimiento almacenado con ese nombre)");
            throw new Exception("Procedimiento almacenado no encontrado: " + nombre);
        }

        /// <summary>Runs a procedure body (or sp_executesql text) in a new variable scope with its parameters bound.</summary>
        void Llamar(string nombre, string parametros, string cuerpo, Dictionary<string, object> nombrados, List<object> posicion)
        {
            var hijo = new CLS_TSqlBatch(conn, tx, resolver) { bases = bases, puntos = puntos, error = error };
            var decl = Parametros(parametros);
            foreach (var k in nombrados.Keys)
                if (!decl.Any(d => d.Item1.Equals(k, StringComparison.OrdinalIgnoreCase)))
                    throw new Exception(String.Format("{0} no es un parámetro del procedimiento {1}.", k, nombre));
            if (posicion.Count > decl.Count) throw new Exception(String.Format("El procedimiento {0} tiene demasiados argumentos.", nombre));
            for (int i = 0; i < decl.Count; i++)
            {
                var d = decl[i];
                hijo.tipos[d.Item1] = d.Item2; hijo.Variables[d.Item1] = null;
                if (i < posicion.Count) hijo.FijarVariable(d.Item1, posicion[i]);
                else if (nombrados.TryGetValue(d.Item1, out var v)) hijo.FijarVariable(d.Item1, v);
                else if (d.Item3 != null) hijo.FijarVariable(d.Item1, hijo.Evaluar(d.Item3));
                else throw new Exception(String.Format("El procedimiento o la función '{0}' espera el parámetro '{1}', que no se ha proporcionado.", nombre, d.Item1));
            }
            // Only LastTable and RowCount come back from the child batch. Parameters declared
            // OUTPUT are never copied back to the caller's variables, unlike SQL Server, where
            // EXEC p @x OUTPUT updates @x.
            hijo.Anidado(cuerpo);
            if (hijo.LastTable != null) LastTable = hijo.LastTable;
            RowCount = hijo.RowCount;
        }

        /// <summary>Parameter list of a procedure or of sp_executesql: (name, type, default tokens or null).</summary>
        static List<Tuple<string, string, List<Tok>>> Parametros(string texto)
        {
            var t = Lex(texto ?? "");
            if (Signo(t, 0, "(") && Cierre(t, 0) == t.Count - 1) t = t.GetRange(1, t.Count - 2);
            var r = new List<Tuple<string, string, List<Tok>>>();
            foreach (var p in Partes(t, 0, t.Count))
            {
                int j = p[0] + 1, e, f;
                if (Es(t, j, "AS")) j++;
                Func<int, bool> fin = x => Es(t, x, "OUTPUT") || Es(t, x, "OUT") || Es(t, x, "READONLY");
                for (e = j; e < p[1] && !Signo(t, e, "=") && !fin(e); e++) { }
                for (f = e + 1; f < p[1] && !fin(f); f++) { }
                r.Add(Tuple.Create(t[p[0]].Texto, Unir(t, j, e), Signo(t, e, "=") ? Rango(t, e + 1, f) : null));
            }
            return r;
        }

        void AsegurarProcs()
        {
            Orden("CREATE TABLE IF NOT EXISTS main.__tsql_procedures(name TEXT PRIMARY KEY COLLATE NOCASE, parameters TEXT, body TEXT)");
            Orden("CREATE TABLE IF NOT EXISTS main.__tsql_triggers(name TEXT PRIMARY KEY COLLATE NOCASE, tabla TEXT, body TEXT, pendiente INTEGER)");
        }

        void GuardarProc(string[] p)
        {
            AsegurarProcs();
            if (p[0] == "CREATE" && Convert.ToInt64(Escalar("SELECT count(*) FROM main.__tsql_procedures WHERE name = @__n", p[1])) > 0)
                throw new Exception("Ya hay un objeto con el nombre '" + p[1] + "' en la base de datos.");
            Escalar("INSERT OR REPLACE INTO main.__tsql_procedures(name, parameters, body) VALUES (@__n, @__p, @__b)", p[1], p[2], p[3]);
        }

        void BorrarProc(List<Tok> t, bool disparador = false)
        {
            bool siExiste = Es(t, 2, "IF") && Es(t, 3, "EXISTS");
            AsegurarProcs();
            foreach (var r in Partes(t, siExiste ? 4 : 2, t.Count))
            {
                string n = Nombre(t, r[0], out _);
                Escalar("DELETE FROM main.__tsql_" + (disparador ? "triggers" : "procedures") + " WHERE name = @__n", n);
                if (Convert.ToInt64(Escalar("SELECT changes()")) == 0 && !siExiste)
                    throw new Exception("No se puede quitar el " + (disparador ? "desencadenador" : "procedimiento") + " '" + n + "' porque no existe.");
                if (disparador) Capturas(n, null, null);
            }
        }

        static string Entrecomillar(string nombre) { return "\"" + nombre.Replace("\"", "\"\"") + "\""; }
        static string Captura(string tabla, string disparador) { return Entrecomillar("__tsql_" + tabla + "_" + disparador); }

        /// <summary>Drops the SQLite triggers and capture tables of a T-SQL trigger; with a table, makes them again: after each
        /// event the row is copied to __tsql_INSERTED_x (new values) or __tsql_DELETED_x (old values) and the trigger marked pending.</summary>
        void Capturas(string nombre, string tabla, string eventos)
        {
            foreach (var e in new[] { "INSERT", "UPDATE", "DELETE" }) Orden("DROP TRIGGER IF EXISTS main." + Captura(e, nombre));
            foreach (var v in new[] { "INSERTED", "DELETED" }) Orden("DROP TABLE IF EXISTS main." + Captura(v, nombre));
            if (tabla == null) return;
            var columnas = new List<string>();
            using (var cmd = Comando("SELECT name FROM pragma_table_info(@__n)", tabla)) using (var r = cmd.ExecuteReader()) while (r.Read()) columnas.Add(Entrecomillar(r.GetString(0)));
            if (columnas.Count == 0) throw new Exception("El nombre de objeto '" + tabla + "' no es válido.");
            foreach (var v in new[] { "INSERTED", "DELETED" }) Orden("CREATE TABLE main." + Captura(v, nombre) + " AS SELECT * FROM main." + Entrecomillar(tabla) + " WHERE 0");
            foreach (var e in eventos.Split(',').Distinct())
            {
                if (e != "INSERT" && e != "UPDATE" && e != "DELETE") throw NoSoportada("CREATE TRIGGER ... " + e);
                Orden("CREATE TRIGGER main." + Captura(e, nombre) + " AFTER " + e + " ON " + Entrecomillar(tabla) + " BEGIN "
                    + (e == "DELETE" ? "" : "INSERT INTO " + Captura("INSERTED", nombre) + " SELECT " + string.Join(", ", columnas.Select(c => "NEW." + c)) + "; ")
                    + (e == "INSERT" ? "" : "INSERT INTO " + Captura("DELETED", nombre) + " SELECT " + string.Join(", ", columnas.Select(c => "OLD." + c)) + "; ")
                    + "UPDATE __tsql_triggers SET pendiente = 1 WHERE name = " + Lit(nombre) + "; END");
            }
        }

        void GuardarTrigger(string[] p)
        {
            AsegurarProcs();
            if (p[0] == "CREATE" && Convert.ToInt64(Escalar("SELECT count(*) FROM main.__tsql_triggers WHERE name = @__n", p[1])) > 0)
                throw new Exception("Ya hay un objeto con el nombre '" + p[1] + "' en la base de datos.");
            Capturas(p[1], p[2], p[3]);
            Escalar("INSERT OR REPLACE INTO main.__tsql_triggers(name, tabla, body, pendiente) VALUES (@__n, @__p, @__b, 0)", p[1], p[2], p[4]);
        }

        /// <summary>Runs, once, the body of each T-SQL trigger that the last statement fired, with INSERTED and DELETED as
        /// temporary views over the rows it captured; then empties the captures.</summary>
        internal void Disparar()
        {
            if (Escalar("SELECT 1 FROM main.sqlite_master WHERE type = 'table' AND name = '__tsql_triggers'") == null) return;
            var pendientes = new List<string[]>();
            using (var cmd = Comando("SELECT name, body FROM main.__tsql_triggers WHERE pendiente = 1")) using (var r = cmd.ExecuteReader())
                while (r.Read()) pendientes.Add(new[] { r.GetString(0), r.GetString(1) });
            foreach (var p in pendientes)
                try
                {
                    Escalar("UPDATE main.__tsql_triggers SET pendiente = 0 WHERE name = @__n", p[0]);
                    foreach (var v in new[] { "INSERTED", "DELETED" }) Orden("CREATE TEMP VIEW " + v + " AS SELECT * FROM main." + Captura(v, p[0]));
                    new CLS_TSqlBatch(conn, tx, resolver) { bases = bases, puntos = puntos }.Anidado(p[1]);
                }
                finally
                {
                    foreach (var v in new[] { "INSERTED", "DELETED" }) { Orden("DROP VIEW IF EXISTS temp." + v); Orden("DELETE FROM main." + Captura(v, p[0])); }
                }
        }

        // ---------- running translated SQL ----------

        SqliteCommand Comando(string sql, params object[] fijos)
        {
            var cmd = conn.CreateCommand();
            cmd.Transaction = tx; cmd.CommandText = sql;
            string[] nf = { "@__n", "@__p", "@__b" };
            for (int i = 0; i < fijos.Length; i++) cmd.Parameters.AddWithValue(nf[i], fijos[i]);
            foreach (var v in Lex(sql).Where(x => x.Clase == 'v').Select(x => x.Texto).Distinct())
            {
                if (nf.Contains(v)) continue;
                object x = v == "@__rowcount" ? RowCount : v == "@__trancount" ? puntos.Count : LeerVariable(v);
                cmd.Parameters.AddWithValue(v, x is Guid || x is char ? x.ToString() : x is decimal m ? (double)m : x ?? DBNull.Value);
            }
            Actual = this;
            return cmd;
        }

        object Escalar(string sql, params object[] fijos)
        {
            try { using (var cmd = Comando(sql, fijos)) { var r = cmd.ExecuteScalar(); return r is DBNull ? null : r; } }
            catch (SqliteException ex) { throw Fallo(ex, sql); }
        }

        void Orden(string sql) { Escalar(sql); }

        static Exception Fallo(SqliteException ex, string sql)
        {
            string m = ex.Message.Replace("SQLite error\r\n", "").Replace("SQLite error\n", "").Trim();
            var e = new Exception(m + " [SQLite: " + sql + "]", ex);
            e.Data["tsql"] = m;
            return e;
        }

        /// <summary>Value of a T-SQL expression (runs SELECT expr).</summary>
        object Evaluar(List<Tok> expr)
        {
            var limpiar = new List<string>();
            try { return Escalar(Preparar(Junta("SELECT", expr), limpiar, out _)); }
            finally { foreach (var x in limpiar) Orden("DROP TABLE IF EXISTS " + x); }
        }

        void Ejecutar(List<Tok> t, bool tabla)
        {
            var limpiar = new List<string>();
            string sql = null;
            try
            {
                sql = Preparar(t, limpiar, out string into);
                using (var cmd = Comando(sql))
                using (var r = cmd.ExecuteReader())
                {
                    if (r.FieldCount > 0) { var dt = Leer(r); RowCount = dt.Rows.Count; if (tabla) LastTable = dt; }
                    else RowCount = new[] { "INSERT", "UPDATE", "DELETE", "WITH", "TRUNCATE" }.Contains(t[0].Mayus) ? Math.Max(0, r.RecordsAffected) : 0;
                }
                if (into != null) RowCount = Convert.ToInt32(Escalar("SELECT count(*) FROM " + into));
                // The SQLite capture triggers mark a T-SQL trigger pending only when a row is
                // inserted, updated or deleted, so a statement that touches no rows runs no
                // trigger body. SQL Server fires AFTER triggers once per statement even when it
                // affects zero rows.
                if (new[] { "INSERT", "UPDATE", "DELETE", "WITH", "TRUNCATE" }.Contains(t[0].Mayus)) Disparar();
            }
            catch (SqliteException ex) { throw Fallo(ex, sql ?? Unir(t)); }
            finally { foreach (var x in limpiar) Orden("DROP TABLE IF EXISTS " + x); }
        }

        static DataTable Leer(SqliteDataReader r)
        {
            var filas = new List<object[]>();
            while (r.Read())
            {
                var f = new object[r.FieldCount];
                for (int c = 0; c < f.Length; c++) try { f[c] = r.GetValue(c); } catch { f[c] = r.GetString(c); }
                filas.Add(f);
            }
            var dt = new DataTable();
            for (int c = 0; c < r.FieldCount; c++)
            {
                string n = r.GetName(c), u = n;
                for (int k = 1; dt.Columns.Contains(u); k++) u = n + k;
                var ts = filas.Select(f => f[c]).Where(x => x != null && !(x is DBNull)).Select(x => x.GetType()).Distinct().ToList();
                Type ty = ts.Count == 1 ? ts[0] : ts.Count > 1 ? typeof(object) : typeof(string);
                if (ts.Count == 0) try { var ft = r.GetFieldType(c); if (ft != null && ft != typeof(object)) ty = ft; } catch { }
                dt.Columns.Add(u, ty);
            }
            foreach (var f in filas) dt.Rows.Add(f);
            return dt;
        }

        /// <summary>Runs what a statement needs before its text (ATTACH, STRING_SPLIT tables) and returns its SQLite text.</summary>
        string Preparar(List<Tok> t, List<string> limpiar, out string into)
        {
            t = t.Select(x => x.Copia()).ToList();
            for (int i = t.Count - 1; i >= 0; i--)
                if (Es(t, i, "STRING_SPLIT") && Signo(t, i + 1, "("))
                {
                    int c = Cierre(t, i + 1);
                    var a = Partes(t, i + 2, c);
                    string s = Convert.ToString(Evaluar(Rango(t, a[0][0], a[0][1]))), sep = Convert.ToString(Evaluar(Rango(t, a[1][0], a[1][1])));
                    string n = "tmp_split_" + Interlocked.Increment(ref contador);
                    Orden("CREATE TEMP TABLE " + n + " (value TEXT)");
                    limpiar.Add(n);
                    if (s != null)
                        foreach (var x in s.Split(new[] { sep }, StringSplitOptions.None)) Escalar("INSERT INTO " + n + " VALUES (@__n)", x);
                    Poner(t, i, c + 1, Fragmento(n));
                }
            var ctx = new Contexto { Base = Base, EsTexto = EsTexto, EsFecha = EsFecha };
            string sql = Traducir(t, ctx);
            into = ctx.Into;
            if (sql.IndexOf("__tsql_procedures", StringComparison.OrdinalIgnoreCase) >= 0) AsegurarProcs();
            return sql;
        }

        string Base(string db)
        {
            if (bases.TryGetValue(db, out var a)) return a;
            string f = resolver?.Invoke(db);
            if (f != null)
            {
                bool ya = false;
                using (var cmd = Comando("PRAGMA database_list")) using (var r = cmd.ExecuteReader())
                    while (r.Read()) ya |= string.Equals(r.GetString(1), db, StringComparison.OrdinalIgnoreCase);
                if (!ya) Orden("ATTACH DATABASE " + Lit(f) + " AS \"" + db + "\"");
            }
            return bases[db] = f == null ? null : db;
        }

        // ---------- translation of one statement ----------

        sealed class Contexto { public Func<string, string> Base; public Func<string, bool> EsTexto; public Func<string, string, string, bool> EsFecha; public string Into; }

        static string Traducir(List<Tok> t, Contexto c)
        {
            t = t.Select(x => x.Copia()).ToList();
            if (t.Count > 0) t[0].Espacio = "";
            Limpiar(t);
            bool into = SelectInto(t);
            Nombres(t, c);
            Funciones(t, c);
            Top(t);
            Offset(t);
            Alias(t);
            Sentencias(t);
            Concatenar(t, c);
            if (into) { int k = Es(t, 1, "TEMP") ? 3 : 2, e = k; while (!Es(t, e, "AS")) e++; c.Into = Unir(t, k, e); }
            return Unir(t);
        }

        /// <summary>Table hints, COLLATE, OPTION(...) and the storage clauses of CREATE TABLE/INDEX.</summary>
        static void Limpiar(List<Tok> t)
        {
            bool crear = (Es(t, 0, "CREATE") || Es(t, 0, "ALTER")) && !t.Any(x => x.Clase == 'w' && (x.Mayus == "VIEW" || x.Mayus == "PROC" || x.Mayus == "PROCEDURE"));
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (Es(t, i, "WITH") && Signo(t, i + 1, "(") && (crear || (Nom(t, i + 2) && Sugerencias.Contains(t[i + 2].Texto)))) Quitar(t, i, Cierre(t, i + 1) - i + 1);
                else if (Signo(t, i, "(") && Nom(t, i - 1) && Es(t, i + 1, "NOLOCK") && Signo(t, i + 2, ")")) Quitar(t, i, 3);
                else if (Es(t, i, "COLLATE") && i + 1 < t.Count) Quitar(t, i, 2);
                else if (Es(t, i, "OPTION") && Signo(t, i + 1, "(")) Quitar(t, i, Cierre(t, i + 1) - i + 1);
                else if (crear && (Es(t, i, "CLUSTERED") || Es(t, i, "NONCLUSTERED"))) Quitar(t, i, 1);
                else if (crear && (Es(t, i, "ON") || Es(t, i, "TEXTIMAGE_ON")) && EsNom(t, i + 1, "PRIMARY") && !Es(t, i + 2, "KEY")) Quitar(t, i, 2);
                else if (crear && Signo(t, i, "(") && Es(t, i + 1, "MAX") && Signo(t, i + 2, ")")) Quitar(t, i, 3);
                else if (crear && Es(t, i, "INCLUDE") && Signo(t, i + 1, "(")) Quitar(t, i, Cierre(t, i + 1) - i + 1);
                else if (crear && Es(t, i, "DEFAULT"))
                {
                    int j = i + 1; while (Signo(t, j, "(")) j++;
                    if ((Es(t, j, "GETDATE") || Es(t, j, "SYSDATETIME")) && Signo(t, j + 1, "("))
                        Poner(t, i + 1, j > i + 1 ? Cierre(t, i + 1) + 1 : j + 3, Fragmento("(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))"));
                }
            }
            if (!Es(t, 0, "CREATE") || !Es(t, 1, "TABLE")) return;
            if (Nom(t, 2) && t[2].SinComillas.StartsWith("#")) t.Insert(1, new Tok { Texto = "TEMP", Clase = 'w' });
            int a = t.FindIndex(x => x.Texto == "(");
            if (a < 0) return;
            var items = Partes(t, a + 1, Cierre(t, a));
            var id = items.FirstOrDefault(r => Enumerable.Range(r[0], r[1] - r[0]).Any(x => Es(t, x, "IDENTITY")));
            if (id == null) return;
            string col = t[id[0]].SinComillas;
            for (int k = items.Count - 1; k >= 0; k--)
            {
                var r = items[k];
                if (r == id) { Poner(t, r[0] + 1, r[1], Fragmento("INTEGER PRIMARY KEY AUTOINCREMENT")); continue; }
                int pk = Enumerable.Range(r[0], r[1] - r[0]).FirstOrDefault(x => Es(t, x, "PRIMARY") && Es(t, x + 1, "KEY"));
                if (pk > 0 && Signo(t, pk + 2, "(") && EsNom(t, pk + 3, col) && (Signo(t, pk + 4, ")") || Signo(t, pk + 5, ")"))) Quitar(t, r[0] - 1, r[1] - r[0] + 1);
            }
        }

        /// <summary>SELECT ... INTO x FROM ... becomes CREATE [TEMP] TABLE x AS SELECT ... FROM ...</summary>
        static bool SelectInto(List<Tok> t)
        {
            if (!Es(t, 0, "SELECT") && !Es(t, 0, "WITH")) return false;
            for (int i = 1, d = 0; i < t.Count; i++)
            {
                d += Signo(t, i, "(") ? 1 : Signo(t, i, ")") ? -1 : 0;
                if (d != 0 || !Es(t, i, "INTO")) continue;
                Nombre(t, i + 1, out int e);
                var destino = Rango(t, i + 1, e);
                bool temp = destino[destino.Count - 1].SinComillas.StartsWith("#");
                Quitar(t, i, e - i);
                t.InsertRange(0, Junta("CREATE " + (temp ? "TEMP " : "") + "TABLE", destino, "AS"));
                t[0].Espacio = ""; t[destino.Count + (temp ? 4 : 3)].Espacio = " ";
                return true;
            }
            return false;
        }

        /// <summary>[Db].[dbo].T → Db.T (attached) or T; dbo. dropped; #X → tmp_X; @@ROWCOUNT and friends.</summary>
        static void Nombres(List<Tok> t, Contexto c)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (Nom(t, i) && !Signo(t, i - 1, ".") && Signo(t, i + 1, ".") && (Signo(t, i + 2, ".") || (EsNom(t, i + 2, "dbo") && Signo(t, i + 3, "."))) && Nom(t, Signo(t, i + 2, ".") ? i + 3 : i + 4))
                {
                    Quitar(t, i + 2, Signo(t, i + 2, ".") ? 1 : 2);
                    if (t[i].SinComillas.Equals("tempdb", StringComparison.OrdinalIgnoreCase) || c.Base(t[i].SinComillas) == null) Quitar(t, i, 2);
                    i--; continue;
                }
                if (EsNom(t, i, "dbo") && Signo(t, i + 1, ".") && !Signo(t, i - 1, ".")) { Quitar(t, i, 2); i--; continue; }
                if (EsNom(t, i, "INFORMATION_SCHEMA") && Signo(t, i + 1, ".") && Nom(t, i + 2) && Vistas.TryGetValue("INFORMATION_SCHEMA." + t[i + 2].SinComillas, out string vista))
                { Poner(t, i, i + 3, Fragmento(vista)); continue; }
                if (EsNom(t, i, "sysobjects") && !Signo(t, i - 1, ".") && !Signo(t, i + 1, ".")) { Poner(t, i, i + 1, Fragmento(Vistas["sysobjects"])); continue; }
                if (EsNom(t, i, "sys") && !Signo(t, i - 1, ".") && Signo(t, i + 1, ".") && Nom(t, i + 2) && Vistas.TryGetValue("sys." + t[i + 2].SinComillas, out string catalogo))
                { Poner(t, i, i + 3, Fragmento(catalogo)); continue; }
                if (Nom(t, i) && t[i].SinComillas.StartsWith("#")) { t[i].Texto = "tmp_" + t[i].SinComillas.TrimStart('#'); t[i].Clase = 'w'; }
                if (t[i].Clase == 'v' && t[i].Texto.StartsWith("@@"))
                    switch (t[i].Mayus)
                    {
                        case "@@ROWCOUNT": t[i].Texto = "@__rowcount"; break;
                        case "@@TRANCOUNT": t[i].Texto = "@__trancount"; break;
                        case "@@IDENTITY": Poner(t, i, i + 1, Fragmento("last_insert_rowid()")); break;
                        // @@ERROR becomes the constant 0 here. In SQL Server it holds the error
                        // number of the previous statement and is 0 only when that statement
                        // succeeded.
                        case "@@ERROR": t[i].Texto = "0"; t[i].Clase = 'n'; break;
                        default: throw NoSoportada(t[i].Texto);
                    }
                if (Es(t, i, "SCOPE_IDENTITY") && Signo(t, i + 1, "(")) t[i].Texto = "last_insert_rowid";
            }
        }

        static void Funciones(List<Tok> t, Contexto ctx)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (t[i].Clase != 'w' || !Signo(t, i + 1, "(")) continue;
                int c = Cierre(t, i + 1);
                var a = Partes(t, i + 2, c);
                Func<int, List<Tok>> arg = k => Rango(t, a[k][0], a[k][1]);
                switch (t[i].Mayus)
                {
                    case "ISNULL":
                        t[i].Texto = "IFNULL";
                        // As SQL Server, the replacement of a date column is converted to a date ('' is 1900-01-01).
                        if (a.Count == 2 && EsFecha(t, arg(0), ctx)) Poner(t, a[1][0], a[1][1], Conversion("DATETIME", arg(1), null));
                        break;
                    case "SUBSTRING": t[i].Texto = "substr"; break;
                    case "LEFT": case "RIGHT": t[i].Texto = "tsql_" + t[i].Texto.ToLowerInvariant(); break;
                    case "STRING_AGG": t[i].Texto = "group_concat"; break;
                    case "DATEADD": case "DATEDIFF": case "DATEPART":
                        if (t[i + 2].Clase == 'w') { t[i + 2].Texto = Lit(t[i + 2].Texto.ToLowerInvariant()); t[i + 2].Clase = 's'; }
                        break;
                    case "IIF": Poner(t, i, c + 1, Junta("CASE WHEN", arg(0), "THEN", arg(1), "ELSE", arg(2), "END")); break;
                    case "CONVERT": Poner(t, i, c + 1, Conversion(Unir(t, a[0][0], a[0][1]), arg(1), a.Count > 2 ? arg(2) : null)); break;
                    case "CAST":
                        int s = c - 1; for (int d = 0; s > i + 2 && !(d == 0 && Es(t, s, "AS")); s--) d += Signo(t, s, ")") ? 1 : Signo(t, s, "(") ? -1 : 0;
                        Poner(t, i, c + 1, Conversion(Unir(t, s + 1, c), Rango(t, i + 2, s), null));
                        break;
                    case "OBJECT_ID":
                        if (t[i + 2].Clase != 's' || a[0][1] != a[0][0] + 1) throw NoSoportada("OBJECT_ID(<expresión>)");
                        string n = t[i + 2].Texto.Substring(1, t[i + 2].Texto.Length - 2).Replace("''", "'");
                        n = n.Trim().Length == 0 ? "" : Nombre(Lex(n), 0, out _);
                        string ty = a.Count > 1 ? t[a[1][0]].Texto.Trim('\'').ToUpperInvariant() : null;
                        ty = ty == null ? null : ty == "U" ? "table" : ty == "V" ? "view" : ty == "TR" ? "trigger" : ty == "P" || ty == "PC" ? "procedure" : ty;
                        Poner(t, i, c + 1, Fragmento("(SELECT id FROM (" + Catalogo + ") WHERE name = " + Lit(n) + " COLLATE NOCASE" + (ty == null ? "" : " AND type = " + Lit(ty)) + " LIMIT 1)"));
                        break;
                    case "OBJECT_NAME": Poner(t, i, c + 1, Junta("(SELECT name FROM (" + Catalogo + ") WHERE id = (", arg(0), "))")); break;
                    // OBJECT_SCHEMA_NAME always gives 'dbo' whatever its argument, matching the
                    // 'dbo' that the catalog views above report. SQL Server returns the object's
                    // real schema, or NULL for an unknown id.
                    case "OBJECT_SCHEMA_NAME": Poner(t, i, c + 1, Fragmento("'dbo'")); break;
                }
            }
        }

        /// <summary>Whether x is a column declared as a date in a table the statement reads (FROM/JOIN).</summary>
        static bool EsFecha(List<Tok> t, List<Tok> x, Contexto c)
        {
            if (!Nom(x, x.Count - 1) || !(x.Count == 1 || (x.Count == 3 && Signo(x, 1, ".")))) return false;
            for (int k = 1; k < t.Count; k++)
                if ((Es(t, k - 1, "FROM") || Es(t, k - 1, "JOIN")) && Nom(t, k)
                    && (Signo(t, k + 1, ".") && Nom(t, k + 2) ? c.EsFecha(t[k].SinComillas, t[k + 2].SinComillas, x[x.Count - 1].SinComillas) : c.EsFecha("main", t[k].SinComillas, x[x.Count - 1].SinComillas)))
                    return true;
            return false;
        }

        static List<Tok> Conversion(string tipo, List<Tok> expr, List<Tok> estilo)
        {
            string u = tipo.ToUpperInvariant().Replace(" ", ""), b = u.Split('(')[0];
            if (estilo != null || b.StartsWith("DATE") || b == "SMALLDATETIME" || b == "TIME")
                return Junta("tsql_convert(" + Lit(tipo) + ",", expr, ",", estilo ?? Fragmento("NULL"), ")");
            // The length and the BIT range are dropped in this SQL. CAST('abcdef' AS VARCHAR(3))
            // gives 'abcdef', where SQL Server truncates it to 'abc', and CAST(5 AS BIT) gives 5,
            // where SQL Server gives 1.
            string sq = b.Contains("CHAR") || b.EndsWith("TEXT") || b == "SYSNAME" || b == "UNIQUEIDENTIFIER" ? "TEXT"
                : b.EndsWith("INT") || b == "BIT" ? "INTEGER" : b == "FLOAT" || b == "REAL" ? "REAL" : null;
            if (sq != null) return Junta("CAST(", expr, "AS " + sq + ")");
            // DECIMAL, NUMERIC and MONEY are computed as SQLite REAL rounded to the declared
            // scale, so the result is a floating-point value rather than SQL Server's exact
            // decimal. For example, DECIMAL(10,2) of 1.005 rounds the binary double, not the exact
            // 1.005.
            if (b == "DECIMAL" || b == "NUMERIC" || b.EndsWith("MONEY"))
                return Junta("round(CAST(", expr, "AS REAL), " + (u.Contains(",") ? u.Split(',')[1].TrimEnd(')') : b.EndsWith("MONEY") ? "4" : "0") + ")");
            return Junta("CAST(", expr, "AS " + tipo + ")");
        }

        /// <summary>SELECT [DISTINCT] TOP n → LIMIT n at the end of that SELECT (statement end or the ')' closing its subquery).</summary>
        static void Top(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!Es(t, i, "SELECT")) continue;
                int j = i + 1 + (Es(t, i + 1, "DISTINCT") || Es(t, i + 1, "ALL") ? 1 : 0);
                if (!Es(t, j, "TOP")) continue;
                int e = Signo(t, j + 1, "(") ? Cierre(t, j + 1) : j + 1, f = e + 1;
                var n = Rango(t, j + 1, e + 1);
                if (Es(t, f, "PERCENT"))
                {
                    if (Unir(n).Trim('(', ')', ' ') != "100") throw NoSoportada("TOP n PERCENT");
                    Quitar(t, j, f + 1 - j); continue;
                }
                t.InsertRange(FinAmbito(t, i), Junta("LIMIT", n));
                Quitar(t, j, f - j);
            }
        }

        /// <summary>OFFSET n ROWS [FETCH FIRST|NEXT m ROWS ONLY] → LIMIT m OFFSET n.</summary>
        static void Offset(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!Es(t, i, "OFFSET")) continue;
                int k = i + 1; while (k < t.Count && !Es(t, k, "ROWS") && !Es(t, k, "ROW")) k++;
                if (k == t.Count) continue;
                var n = Rango(t, i + 1, k);
                List<Tok> m = Fragmento("-1");
                int f = k + 1;
                if (Es(t, f, "FETCH"))
                {
                    int g = f + 2, h = g; while (h < t.Count && !Es(t, h, "ROWS") && !Es(t, h, "ROW")) h++;
                    m = Rango(t, g, h); f = h + 2;
                }
                // The ORDER BY that SQL Server requires before OFFSET is not checked, so OFFSET 5
                // ROWS without ORDER BY runs here as LIMIT -1 OFFSET 5. SQL Server rejects that
                // statement.
                Poner(t, i, Math.Min(f, t.Count), Junta("LIMIT", m, "OFFSET", n));
            }
        }

        /// <summary>Select-list aliases alias = expr → expr AS alias.</summary>
        static void Alias(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!Es(t, i, "SELECT")) continue;
                int j = i + 1 + (Es(t, i + 1, "DISTINCT") || Es(t, i + 1, "ALL") ? 1 : 0), f = j;
                for (int d = 0; f < t.Count && !(d == 0 && (Signo(t, f, ")") || (t[f].Clase == 'w' && FinLista.Contains(t[f].Texto)))); f++) d += Signo(t, f, "(") ? 1 : Signo(t, f, ")") ? -1 : 0;
                var partes = Partes(t, j, f);
                for (int k = partes.Count - 1; k >= 0; k--)
                {
                    int a = partes[k][0], b = partes[k][1];
                    if (b - a > 2 && (Nom(t, a) || t[a].Clase == 's') && Signo(t, a + 1, "=") && !Inicios.Contains(t[a].Texto) && t[a].Mayus != "CASE")
                        Poner(t, a, b, Junta(Rango(t, a + 2, b), "AS", new List<Tok> { t[a] }));
                }
            }
        }

        /// <summary>Statement shapes: INSERT without INTO, DELETE without FROM, UPDATE/DELETE ... FROM joins, TRUNCATE, indexes.</summary>
        static void Sentencias(List<Tok> t)
        {
            string k = t.Count > 0 ? t[0].Mayus : "";
            if (k == "INSERT" && !Es(t, 1, "INTO")) t.Insert(1, new Tok { Texto = "INTO", Clase = 'w' });
            // TRUNCATE TABLE becomes a plain DELETE. Because of that, the T-SQL DELETE triggers on
            // the table run (Ejecutar calls Disparar for TRUNCATE), and an AUTOINCREMENT counter
            // is not reset. In SQL Server, TRUNCATE fires no DELETE triggers and resets the
            // IDENTITY seed.
            if (k == "TRUNCATE" && Es(t, 1, "TABLE")) Poner(t, 0, 2, Fragmento("DELETE FROM"));
            if (k == "CREATE" && t.Any(x => x.Clase == 'w' && x.Mayus == "INDEX"))
            {
                int i = t.FindIndex(x => x.Clase == 'w' && x.Mayus == "INDEX");
                // IF NOT EXISTS is added to every CREATE INDEX, so creating an index that already
                // exists is silently skipped. SQL Server raises an error instead.
                if (!Es(t, i + 1, "IF")) t.InsertRange(i + 1, Fragmento("IF NOT EXISTS"));
            }
            if (k == "DROP" && Es(t, 1, "INDEX"))
            {
                int i = Es(t, 2, "IF") ? 4 : 2, on = t.FindIndex(x => x.Clase == 'w' && x.Mayus == "ON");
                if (on > 0) t.RemoveRange(on, t.Count - on);
                else if (Signo(t, i + 1, ".")) Quitar(t, i, 2);
            }
            if (k == "DELETE")
            {
                int j = Es(t, 1, "FROM") ? 2 : 1;
                Nombre(t, j, out int e);
                if (Es(t, e, "FROM"))
                {
                    int w = Clausula(t, e, "WHERE");
                    var dest = Destino(t, e + 1, w, Unir(t, j, e));
                    Poner(t, 0, t.Count, Fragmento("DELETE FROM " + dest[0] + " WHERE rowid IN (SELECT " + dest[1] + ".rowid FROM " + Unir(t, e + 1, w)
                        + (w < t.Count ? " WHERE " + Unir(t, w + 1) : "") + ")"));
                }
                else if (j == 1) t.Insert(1, new Tok { Texto = "FROM", Clase = 'w' });
            }
            if (k == "UPDATE")
            {
                int s = Clausula(t, 1, "SET"), f = Clausula(t, s, "FROM");
                if (f == t.Count) return;
                int w = Clausula(t, f, "WHERE");
                var dest = Destino(t, f + 1, w, Unir(t, 1, s));
                var cols = new List<string>(); var exprs = new List<string>();
                foreach (var r in Partes(t, s + 1, f))
                {
                    int q = r[0]; while (Signo(t, q + 1, ".")) q += 2;
                    cols.Add(t[q].Texto); exprs.Add(Unir(t, q + 2, r[1]));
                }
                string desde = Unir(t, f + 1, w), cond = w < t.Count ? "(" + Unir(t, w + 1) + ") AND " : "";
                Poner(t, 0, t.Count, Fragmento("UPDATE " + dest[0] + " AS __u SET (" + string.Join(", ", cols) + ") = (SELECT " + string.Join(", ", exprs)
                    + " FROM " + desde + " WHERE " + cond + dest[1] + ".rowid = __u.rowid) WHERE __u.rowid IN (SELECT " + dest[1] + ".rowid FROM "
                    + desde + (w < t.Count ? " WHERE " + Unir(t, w + 1) : "") + ")"));
            }
        }

        static int Clausula(List<Tok> t, int desde, string w)
        {
            for (int i = desde, d = 0; i < t.Count; i++)
            {
                d += Signo(t, i, "(") ? 1 : Signo(t, i, ")") ? -1 : 0;
                if (d == 0 && Es(t, i, w)) return i;
            }
            return t.Count;
        }

        /// <summary>For UPDATE/DELETE target FROM ...: the real table and the name that refers to it inside FROM.</summary>
        static string[] Destino(List<Tok> t, int a, int b, string objetivo)
        {
            for (int i = a, d = 0; i < b; i++)
            {
                d += Signo(t, i, "(") ? 1 : Signo(t, i, ")") ? -1 : 0;
                if (d != 0 || !EsNom(t, i, objetivo) || Signo(t, i - 1, ".") || Signo(t, i + 1, ".")) continue;
                int n = Es(t, i - 1, "AS") ? i - 2 : i - 1;
                if (Nom(t, n) && !new[] { "FROM", "JOIN", "ON", "AND", "OR", "WHERE", "," }.Contains(t[n].Mayus))
                {
                    int s = n; while (Signo(t, s - 1, ".")) s -= 2;
                    return new[] { Unir(t, s, n + 1), objetivo };
                }
                return new[] { objetivo, objetivo };
            }
            throw NoSoportada("UPDATE/DELETE ... FROM sin la tabla destino '" + objetivo + "' en el FROM");
        }

        /// <summary>a + b → a || b for every + of an additive chain that has a string operand and no number literal.</summary>
        static void Concatenar(List<Tok> t, Contexto c)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Signo(t, i, "+")) continue;
                int s = Inicio(t, i - 1);
                if (s < 0) continue;
                var mas = new List<int> { i };
                bool texto = EsTexto(t, s, i, c), numero = i - s == 1 && t[s].Clase == 'n';
                int k = i;
                while (true)
                {
                    int e = Fin(t, k + 1);
                    if (e < 0) break;
                    texto |= EsTexto(t, k + 1, e, c);
                    numero |= e - k == 2 && t[k + 1].Clase == 'n';
                    k = e;
                    if (!Signo(t, k, "+")) break;
                    mas.Add(k);
                }
                // Any number literal in the chain keeps the whole chain as +. For example, 'a' + 1
                // stays numeric and SQLite gives 1, whereas SQL Server fails converting 'a' to
                // int.
                if (texto && !numero) foreach (var m in mas) t[m].Texto = "||";
                i = k;
            }
        }

        static readonly HashSet<string> Reservadas = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "AND", "OR", "NOT", "IN", "EXISTS", "ON", "WHERE", "SELECT", "THEN", "ELSE", "WHEN", "AS", "FROM", "JOIN", "VALUES", "BY",
            "SET", "IS", "LIKE", "BETWEEN", "CASE", "RETURN", "IF", "INTO", "HAVING", "OVER" };

        static int Inicio(List<Tok> t, int j)
        {
            if (j < 0) return -1;
            if (Signo(t, j, ")")) { int o = Apertura(t, j); return o > 0 && t[o - 1].Clase == 'w' && !Reservadas.Contains(t[o - 1].Texto) ? o - 1 : o; }
            if (Es(t, j, "END")) { for (int d = 0; j >= 0; j--) { if (Es(t, j, "END")) d++; else if (Es(t, j, "CASE") && --d == 0) return j; } return -1; }
            if (t[j].Clase == 'p' || (t[j].Clase == 'w' && Reservadas.Contains(t[j].Texto))) return -1;
            while (Signo(t, j - 1, ".") && Nom(t, j - 2)) j -= 2;
            return j;
        }

        static int Fin(List<Tok> t, int j)
        {
            if (j >= t.Count) return -1;
            if (Signo(t, j, "(")) return Cierre(t, j) + 1;
            if (Es(t, j, "CASE")) { for (int d = 0; j < t.Count; j++) { if (Es(t, j, "CASE")) d++; else if (Es(t, j, "END") && --d == 0) return j + 1; } return -1; }
            if (t[j].Clase == 'w' && Signo(t, j + 1, "(")) return Cierre(t, j + 1) + 1;
            if (t[j].Clase == 'p' || (t[j].Clase == 'w' && Reservadas.Contains(t[j].Texto))) return -1;
            while (Signo(t, j + 1, ".") && j + 2 < t.Count && (Nom(t, j + 2) || Signo(t, j + 2, "*"))) j += 2;
            return j + 1;
        }

        static bool EsTexto(List<Tok> t, int a, int b, Contexto c)
        {
            if (b - a == 1) return t[a].Clase == 's' || (t[a].Clase == 'v' && !t[a].Texto.StartsWith("@__") && c.EsTexto(t[a].Texto));
            if (Es(t, a, "CASE")) return Enumerable.Range(a, b - a).Any(i => (Es(t, i, "THEN") || Es(t, i, "ELSE")) && i + 1 < b && t[i + 1].Clase == 's');
            if (Signo(t, a, "("))
            {
                for (int i = a + 1, d = 0; i < b - 1; i++) { d += Signo(t, i, "(") ? 1 : Signo(t, i, ")") ? -1 : 0; if (d == 0 && Signo(t, i, "||")) return true; }
                return b - a == 3 && EsTexto(t, a + 1, a + 2, c);
            }
            if (t[a].Clase != 'w' || !Signo(t, a + 1, "(")) return false;
            string f = t[a].Mayus;
            if (f == "CAST") return Es(t, b - 2, "TEXT");
            if (f == "TSQL_GETVAR") return c.EsTexto(t[a + 2].Texto.Trim('\''));
            if (f == "TSQL_CONVERT") return t[a + 2].Mayus.Contains("CHAR");
            if (f == "IFNULL" || f == "COALESCE") return Partes(t, a + 2, b - 1).Any(r => EsTexto(t, r[0], r[1], c));
            return FuncionesTexto.Contains(f);
        }
    }
}
