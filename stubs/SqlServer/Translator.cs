// Stand-in for Microsoft SQL Server, used by this program's runs and tests: T-SQL -> SQLite.
// Splits a batch into statements (with or without ';', IF [NOT] EXISTS (...) stmt [ELSE stmt]) and rewrites the
// T-SQL this program and its database script send: [names], dbo. prefixes, N'..', ISNULL, TOP n, 'text' + column,
// UPDATE t SET .. FROM t, DATEADD/DATEDIFF dateparts, OBJECT_ID, sys.objects, sys.dm_tran_*, @parameters, and
// CREATE TABLE / ALTER TABLE ADD / CREATE INDEX with SQL Server types. Column types are kept in SQLite as
// "SS_<SQL Server type>" (Mono.Data.Sqlite then hands back raw values; Engine types the result columns from them);
// text columns get COLLATE NOCASE (SQL Server's case-insensitive collation). The SQLite functions GETDATE, NEWID,
// DATEADD, DATEDIFF, DB_ID and a case-insensitive REPLACE are defined at the end of this file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    // A token: w word (keyword, name, @parameter), q [quoted] name, s string, n number, o operator, r SQLite text.
    class Tok
    {
        public char K; public string S;
        public Tok(char k, string s) { K = k; S = s; }
        public bool Is(string w) { return K == 'w' && string.Equals(S, w, StringComparison.OrdinalIgnoreCase); }
        public bool P(string p) { return K == 'o' && S == p; }
        public bool Name { get { return K == 'w' || K == 'q'; } }
    }

    // One statement of a batch; an IF holds its condition, an ELSE is a marker between two statements.
    class Stmt
    {
        public string Kind; public List<Tok> T = new List<Tok>(); public bool Body;
        public Dictionary<string, string> Types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);   // alias -> type of ROW_NUMBER() and literal columns
        public string Word(int i) { return i < T.Count && T[i].Name ? T[i].S : ""; }
    }

    static class Translator
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
            { "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "TRUNCATE", "IF", "ELSE", "USE", "SET", "BEGIN", "COMMIT", "ROLLBACK", "PRINT" };

        public static List<Tok> Lex(string sql)
        {
            var l = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    l.Add(new Tok('s', Quoted(sql, ref i, '\'')));
                }
                else if (c == '[') l.Add(new Tok('q', Quoted(sql, ref i, ']')));
                else if (c == '"') l.Add(new Tok('q', Quoted(sql, ref i, '"')));
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int s = i;
                    if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X')) for (i += 2; i < n && Uri.IsHexDigit(sql[i]); i++) { }
                    else
                    {
                        while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                        if (i + 1 < n && (sql[i] == 'e' || sql[i] == 'E') && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                            for (i += 2; i < n && char.IsDigit(sql[i]); i++) { }
                    }
                    l.Add(new Tok('n', sql.Substring(s, i - s)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int s = i;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || "_@#$".IndexOf(sql[i]) >= 0)) i++;
                    l.Add(new Tok('w', sql.Substring(s, i - s)));
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||") { l.Add(new Tok('o', two)); i += 2; }
                    else { l.Add(new Tok('o', c.ToString())); i++; }
                }
            }
            return l;
        }

        static string Quoted(string sql, ref int i, char close)
        {
            var sb = new StringBuilder();
            for (int start = i++; ; i++)
            {
                if (i >= sql.Length)
                    throw new SqlErr(105, 15, 1, "Unclosed quotation mark after the character string '" + sql.Substring(start + 1) + "'.", true);
                if (sql[i] != close) { sb.Append(sql[i]); continue; }
                if (i + 1 < sql.Length && sql[i + 1] == close) { sb.Append(close); i++; continue; }
                i++;
                return sb.ToString();
            }
        }

        // Statements end at ';' or where a new statement keyword starts at nesting depth 0 (T-SQL needs no ';').
        public static List<Stmt> Split(string sql)
        {
            var l = new List<Stmt>();
            List<Tok> t = Lex(sql);
            Stmt cur = null;
            int depth = 0;
            for (int k = 0; k < t.Count; k++)
            {
                Tok x = t[k], prev = k > 0 ? t[k - 1] : null;
                if (depth == 0 && x.P(";")) { cur = null; continue; }
                if (depth == 0 && x.K == 'w' && Starters.Contains(x.S) && StartsNew(x, cur, prev))
                {
                    cur = new Stmt { Kind = x.S.ToUpperInvariant() };
                    l.Add(cur);
                    if (cur.Kind == "ELSE") cur = null;
                    if (cur == null || cur.Kind == "IF") continue;
                }
                else if (cur == null)
                {
                    cur = new Stmt { Kind = x.K == 'w' ? x.S.ToUpperInvariant() : "?" };
                    l.Add(cur);
                }
                if (depth == 0 && (cur.Kind == "INSERT" && (x.Is("VALUES") || x.Is("SELECT")) || cur.Kind == "UPDATE" && x.Is("SET"))) cur.Body = true;
                if (x.P("(") || x.Is("CASE")) depth++;
                else if ((x.P(")") || x.Is("END")) && depth > 0) depth--;
                cur.T.Add(x);
            }
            if (depth > 0) throw new SqlErr(102, 15, 1, "Incorrect syntax near '" + t[t.Count - 1].S + "'.", true);
            return l;
        }

        static bool StartsNew(Tok x, Stmt cur, Tok prev)
        {
            if (cur == null) return true;
            if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.Is("ON") || prev.Is("AS"))) return false;
            if (x.Is("IF") && prev != null && (prev.Is("TABLE") || prev.Is("INDEX") || prev.Is("VIEW"))) return false;
            if (x.Is("SELECT") && cur.Kind == "INSERT" && !cur.Body) return false;
            if (x.Is("SET") && (cur.Kind == "UPDATE" && !cur.Body || cur.Kind == "ALTER")) return false;
            return true;
        }

        // IF condition -> a query giving 1 or 0.
        public static string Condition(Stmt st, IDictionary<string, object> pars, Func<string, string> colType)
        {
            var s = new Stmt { Kind = "SELECT" };
            s.T.Add(new Tok('r', "SELECT CASE WHEN"));
            s.T.AddRange(st.T);
            s.T.Add(new Tok('r', "THEN 1 ELSE 0 END"));
            return Translate(s, pars, colType);
        }

        public static string Translate(Stmt st, IDictionary<string, object> pars, Func<string, string> colType)
        {
            var t = new List<Tok>(st.T);
            for (int k = 0; k < t.Count; k++)
            {
                if (t[k].Name && t[k].S.Equals("dbo", StringComparison.OrdinalIgnoreCase) && k + 1 < t.Count && t[k + 1].P("."))
                {
                    int from = k >= 2 && t[k - 1].P(".") && t[k - 2].Name ? k - 2 : k;   // db.dbo.name: the current database
                    t.RemoveRange(from, k + 2 - from);
                    k = from - 1;
                }
                else if (t[k].Is("sys") && k + 2 < t.Count && t[k + 1].P("."))
                {
                    t[k] = new Tok('r', SysView(t[k + 2].S));
                    t.RemoveRange(k + 1, 2);
                }
            }
            if (st.Kind == "CREATE" || st.Kind == "ALTER") return Ddl(t);
            if (st.Kind == "TRUNCATE" && t.Count > 2) return "DELETE FROM " + Render(t.GetRange(2, t.Count - 2));
            if (st.Kind == "DELETE" && t.Count > 1 && !t[1].Is("FROM")) t.Insert(1, new Tok('w', "FROM"));
            if (st.Kind == "INSERT" && t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, new Tok('w', "INTO"));
            if (st.Kind == "UPDATE" && t.Count > 1)
            {
                int f = TopLevel(t, 0, t.Count, "FROM");   // UPDATE t SET .. FROM t WHERE .. is a plain UPDATE
                if (f > 0 && f + 1 < t.Count && t[f + 1].Name && t[f + 1].S.Equals(t[1].S, StringComparison.OrdinalIgnoreCase)
                    && (f + 2 == t.Count || t[f + 2].Is("WHERE")))
                    t.RemoveRange(f, 2);
            }
            for (int k = 0; k < t.Count; k++)
            {
                Tok x = t[k];
                bool call = x.K == 'w' && k + 1 < t.Count && t[k + 1].P("(");
                // LEN becomes SQLite's LENGTH, which counts the trailing spaces that SQL Server's
                // LEN leaves out.
                if (call && x.Is("ISNULL")) t[k] = new Tok('w', "IFNULL");
                else if (call && x.Is("LEN")) t[k] = new Tok('w', "LENGTH");
                else if (call && (x.Is("DATEADD") || x.Is("DATEDIFF")) && k + 2 < t.Count && t[k + 2].K == 'w') t[k + 2] = new Tok('s', t[k + 2].S);
                else if (call && x.Is("ROW_NUMBER") && k + 4 < t.Count && t[k + 3].Is("OVER") && t[k + 4].P("("))
                {
                    int e = Close(t, k + 4) + 1;
                    if (e < t.Count && t[e].Is("AS")) e++;
                    if (e < t.Count && t[e].Name) st.Types[t[e].S] = "bigint";
                }
                else if ((x.K == 'n' || x.K == 's') && k > 0 && (t[k - 1].Is("SELECT") || t[k - 1].P(",") || t[k - 1].P("-") && k > 1 && (t[k - 2].Is("SELECT") || t[k - 2].P(","))))
                {
                    int a = k + 1 < t.Count && t[k + 1].Is("AS") ? k + 2 : k + 1;   // '1 AS SELECTED', 'No' IS_DEFAULT: typed even without rows
                    if (a < t.Count && t[a].Name && !st.Types.ContainsKey(t[a].S) && (a + 1 == t.Count || t[a + 1].P(",") || t[a + 1].P(")") || t[a + 1].Is("FROM") || t[a + 1].Is("UNION") || t[a + 1].Is("ORDER")))
                        st.Types[t[a].S] = x.K == 's' ? "nvarchar" : x.S.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0 ? "float" : "int";
                }
                else if (x.Is("END") && k > 1 && t[k - 1].K == 's' && k + 2 < t.Count && t[k + 1].Is("AS") && t[k + 2].Name)
                    st.Types[t[k + 2].S] = "nvarchar";   // CASE .. 'No' END AS IS_DEFAULT: text, whatever the column of that name holds
                else if (call && x.Is("OBJECT_ID"))
                {
                    // Only the first argument is kept, so an object-type second argument is
                    // dropped and any table or view of that name matches, whereas SQL Server
                    // checks the type too.
                    int e = Close(t, k + 1), c = TopLevel(t, k + 2, e, ","), end = c < 0 ? e : c;
                    var arg = t.GetRange(k + 2, end - k - 2);
                    t.RemoveRange(k, e - k + 1);
                    arg.Insert(0, new Tok('r', "(SELECT rowid FROM sqlite_master WHERE type IN ('table','view') AND name = OBJNAME("));
                    arg.Add(new Tok('r', ") COLLATE NOCASE)"));
                    t.InsertRange(k, arg);
                }
                else if (x.Is("TOP") && k > 0 && (t[k - 1].Is("SELECT") || t[k - 1].Is("DISTINCT")) && k + 1 < t.Count)
                {
                    bool paren = t[k + 1].P("(");
                    string sLimit = t[k + (paren ? 2 : 1)].S;
                    t.RemoveRange(k, paren ? 4 : 2);
                    int j = k, d = 0;
                    for (; j < t.Count; j++)
                        if (t[j].P("(")) d++;
                        else if (t[j].P(")") && d-- == 0) break;
                    t.Insert(j, new Tok('r', "LIMIT " + sLimit));
                    k--;
                }
                else if (x.K == 'w' && x.S.StartsWith("@"))
                {
                    string sName = x.S.ToLowerInvariant();
                    if (pars == null || !pars.ContainsKey(sName)) throw new SqlErr(137, 15, 2, "Must declare the scalar variable \"" + x.S + "\".", true);
                    t[k] = new Tok('w', sName);
                }
                else if (x.Is("COLLATE") && k + 1 < t.Count)
                    t[k + 1] = new Tok('w', t[k + 1].S.IndexOf("_CS", StringComparison.OrdinalIgnoreCase) >= 0 ? "BINARY" : "NOCASE");
                else if (x.P("+") && k > 0 && k + 1 < t.Count)
                {
                    Tok right = k + 3 < t.Count && t[k + 2].P(".") ? t[k + 3] : t[k + 1];
                    if (IsText(t[k - 1], pars, colType) || IsText(right, pars, colType)) t[k] = new Tok('o', "||");
                }
            }
            return Render(t);
        }

        static bool IsText(Tok x, IDictionary<string, object> pars, Func<string, string> colType)
        {
            if (x.K == 's') return true;
            if (x.K == 'w' && x.S.StartsWith("@")) return pars != null && pars.ContainsKey(x.S.ToLowerInvariant()) && pars[x.S.ToLowerInvariant()] is string;
            if (!x.Name) return false;
            string sType = colType(x.S);
            return sType != null && Engine.Kind(sType) == 's';
        }

        static string SysView(string sName)
        {
            string s = sName.ToLowerInvariant();
            if (s == "objects" || s == "tables")
                return "(SELECT rowid AS object_id, name, CASE type WHEN 'table' THEN 'U' ELSE 'V' END AS type, "
                     + "CASE type WHEN 'table' THEN 'USER_TABLE' ELSE 'VIEW' END AS type_desc, 1 AS schema_id FROM sqlite_master "
                     + "WHERE type " + (s == "tables" ? "= 'table'" : "IN ('table','view')") + " AND name NOT LIKE 'sqlite%')";
            if (s.StartsWith("dm_tran_"))   // the user transactions open on this server's sessions, all active (2)
                return "(SELECT 0 AS transaction_id, 0 AS transaction_state, 0 AS database_id, 0 AS is_user_transaction WHERE 0"
                     + string.Concat(Engine.OpenTransactions().Select(x => " UNION ALL SELECT " + x.Key + ", 2, " + Databases.Id(x.Value) + ", 1")) + ")";
            throw new SqlErr(208, 16, 1, "Invalid object name 'sys." + sName + "'.", true);
        }

        // CREATE TABLE, ALTER TABLE .. ADD, CREATE INDEX: SQL Server types and storage options -> SQLite.
        static string Ddl(List<Tok> t)
        {
            for (int k = 0; k < t.Count; k++)
            {
                if (t[k].Is("CLUSTERED") || t[k].Is("NONCLUSTERED")) { t.RemoveAt(k--); continue; }
                if (t[k].Is("WITH") && k + 1 < t.Count && t[k + 1].P("(")) { t.RemoveRange(k, Close(t, k + 1) - k + 1); k--; continue; }
                if (t[k].Is("TEXTIMAGE_ON") && k + 1 < t.Count) { t.RemoveRange(k--, 2); continue; }
                if (t[k].Is("ON") && k + 1 < t.Count && t[k + 1].Name
                    && (t[k + 1].S.Equals("PRIMARY", StringComparison.OrdinalIgnoreCase) || k > 0 && t[k - 1].P(")") && !t[k + 1].Is("DELETE") && !t[k + 1].Is("UPDATE")))
                    t.RemoveRange(k--, 2);
            }
            if (t.Count > 3 && t[1].Is("TABLE") && t[0].Is("CREATE"))
            {
                int open = 0;
                while (open < t.Count && !t[open].P("(")) open++;
                if (open == t.Count) return Render(t);
                int close = Close(t, open);
                List<List<Tok>> defs = Parts(t, open + 1, close);
                var pk = new List<string>();
                foreach (var d in defs)
                {
                    int p = d.FindIndex(x => x.Is("PRIMARY"));
                    if (p >= 0 && IsConstraint(d) && p + 2 < d.Count && d[p + 2].P("("))
                        for (int j = p + 3; j < d.Count && !d[j].P(")"); j++) if (d[j].Name && !d[j].Is("ASC") && !d[j].Is("DESC")) pk.Add(d[j].S);
                }
                var sb = new StringBuilder(Render(t.GetRange(0, open)) + " (");
                bool bFirst = true;
                foreach (var d in defs)
                {
                    bool bDropPk = IsConstraint(d) && pk.Count == 1 && d.Any(x => x.Is("PRIMARY"))
                        && defs.Any(c => !IsConstraint(c) && c[0].S.Equals(pk[0], StringComparison.OrdinalIgnoreCase) && c.Any(x => x.Is("IDENTITY")));
                    if (bDropPk) continue;
                    sb.Append(bFirst ? "" : ", ").Append(IsConstraint(d) ? Render(d) : Column(d, pk));
                    bFirst = false;
                }
                return sb.Append(")").ToString();
            }
            if (t.Count > 4 && t[0].Is("ALTER") && t[1].Is("TABLE") && t[3].Is("ADD") && !IsConstraint(t.GetRange(4, t.Count - 4)))
                return string.Join("; ", Parts(t, 4, t.Count).Select(d => Render(t.GetRange(0, 3)) + " ADD COLUMN " + Column(d, new List<string>())));
            return Render(t);
        }

        static bool IsConstraint(List<Tok> d)
        {
            return d.Count > 0 && (d[0].Is("CONSTRAINT") || d[0].Is("PRIMARY") || d[0].Is("UNIQUE") || d[0].Is("FOREIGN") || d[0].Is("CHECK"));
        }

        // name type[(n[,m])] [IDENTITY(1,1)] [COLLATE ..] rest -> name SS_type[(n[,m])] [COLLATE NOCASE] rest;
        // an IDENTITY column that is (or may be) the key becomes INTEGER PRIMARY KEY AUTOINCREMENT.
        static string Column(List<Tok> d, List<string> pk)
        {
            if (d.Count < 2) return Render(d);
            int i = 2;
            string sArgs = "";
            if (i < d.Count && d[i].P("("))
            {
                int e = Close(d, i);
                sArgs = string.Join(",", d.GetRange(i + 1, e - i - 1).Where(x => !x.P(",")).Select(x => x.S));
                i = e + 1;
            }
            string sType = "SS_" + d[1].S + (sArgs == "" || sArgs.Equals("max", StringComparison.OrdinalIgnoreCase) ? "" : "(" + sArgs + ")");
            bool bIdentity = false;
            var rest = new List<Tok>();
            for (; i < d.Count; i++)
            {
                // IDENTITY's seed and increment are skipped unread, so numbering follows SQLite
                // AUTOINCREMENT from 1 in steps of 1, whatever IDENTITY(seed, increment) says.
                if (d[i].Is("IDENTITY")) { bIdentity = true; if (i + 1 < d.Count && d[i + 1].P("(")) i = Close(d, i + 1); }
                else if (d[i].Is("COLLATE")) i++;
                else if (!d[i].Is("ROWGUIDCOL")) rest.Add(d[i]);
            }
            // An IDENTITY column that is not the sole key keeps its SS_ type and gets no generated
            // values, whereas SQL Server would number its rows.
            if (bIdentity && (pk.Count == 0 || pk.Count == 1 && pk[0].Equals(d[0].S, StringComparison.OrdinalIgnoreCase)))
            {
                int p = rest.FindIndex(x => x.Is("PRIMARY"));
                if (p >= 0) rest.RemoveRange(p, Math.Min(2, rest.Count - p));
                sType = "INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            else if (Engine.Kind(sType) == 's') sType += " COLLATE NOCASE";
            return Render(d.GetRange(0, 1)) + " " + sType + (rest.Count > 0 ? " " + Render(rest) : "");
        }

        static List<List<Tok>> Parts(List<Tok> t, int from, int to)
        {
            var l = new List<List<Tok>> { new List<Tok>() };
            for (int k = from, d = 0; k < to; k++)
            {
                if (t[k].P("(")) d++;
                else if (t[k].P(")")) d--;
                if (d == 0 && t[k].P(",")) l.Add(new List<Tok>());
                else l[l.Count - 1].Add(t[k]);
            }
            return l;
        }

        static int Close(List<Tok> t, int open)
        {
            for (int k = open, d = 0; k < t.Count; k++)
                if (t[k].P("(")) d++;
                else if (t[k].P(")") && --d == 0) return k;
            throw new SqlErr(102, 15, 1, "Incorrect syntax near '" + t[t.Count - 1].S + "'.", true);
        }

        // Index of a word or operator at the outer level of t[from..to), or -1.
        static int TopLevel(List<Tok> t, int from, int to, string s)
        {
            for (int k = from, d = 0; k < to; k++)
            {
                if (t[k].P("(")) d++;
                else if (t[k].P(")")) d--;
                else if (d == 0 && (t[k].Is(s) || t[k].P(s))) return k;
            }
            return -1;
        }

        static string Render(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int k = 0; k < t.Count; k++)
            {
                Tok x = t[k];
                if (k > 0 && !x.P(".") && !t[k - 1].P(".")) sb.Append(' ');
                if (x.K == 's') sb.Append('\'').Append(x.S.Replace("'", "''")).Append('\'');
                else if (x.K == 'q') sb.Append('"').Append(x.S.Replace("\"", "\"\"")).Append('"');
                else if (x.K == 'n' && x.S.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) sb.Append("X'").Append(x.S.Substring(2)).Append('\'');
                else sb.Append(x.S);
            }
            return sb.ToString();
        }
    }

    // SQL Server functions the program's SQL calls, as SQLite functions. Dates are kept as text "yyyy-MM-dd HH:mm:ss.fff".
    [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    class FnGetDate : SqliteFunction
    {
        public override object Invoke(object[] a) { return Dates.Text(DateTime.Now); }
    }

    [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
    class FnNewId : SqliteFunction
    {
        public override object Invoke(object[] a) { return Guid.NewGuid().ToString().ToUpperInvariant(); }
    }

    [SqliteFunction(Name = "DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
    class FnDateAdd : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            DateTime d;
            if (a[1] == null || a[1] is DBNull || !Dates.TryParse(a[2], out d)) return null;
            int n = (int)Convert.ToDouble(a[1], CultureInfo.InvariantCulture);
            switch (Dates.Part(a[0]))
            {
                case "yy": d = d.AddYears(n); break;
                case "qq": d = d.AddMonths(3 * n); break;
                case "mm": d = d.AddMonths(n); break;
                case "wk": d = d.AddDays(7 * n); break;
                case "dd": d = d.AddDays(n); break;
                case "hh": d = d.AddHours(n); break;
                case "mi": d = d.AddMinutes(n); break;
                case "ss": d = d.AddSeconds(n); break;
                // Every other value from Dates.Part ends here as milliseconds, whereas SQL Server
                // rejects a datepart it does not recognise.
                default: d = d.AddMilliseconds(n); break;
            }
            return Dates.Text(d);
        }
    }

    [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
    class FnDateDiff : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            DateTime d1, d2;
            if (!Dates.TryParse(a[1], out d1) || !Dates.TryParse(a[2], out d2)) return null;
            // Results are 64-bit here, whereas SQL Server's DATEDIFF returns int and raises an
            // overflow error when the difference is too large for it.
            switch (Dates.Part(a[0]))   // SQL Server counts the boundaries crossed
            {
                case "yy": return (long)(d2.Year - d1.Year);
                case "qq": return (long)((d2.Year * 4 + (d2.Month - 1) / 3) - (d1.Year * 4 + (d1.Month - 1) / 3));
                case "mm": return (long)((d2.Year * 12 + d2.Month) - (d1.Year * 12 + d1.Month));
                case "wk": return (long)Math.Floor((d2.Date.AddDays(-(int)d2.DayOfWeek) - d1.Date.AddDays(-(int)d1.DayOfWeek)).TotalDays / 7);
                case "dd": return (long)(d2.Date - d1.Date).TotalDays;
                case "hh": return d2.Ticks / TimeSpan.TicksPerHour - d1.Ticks / TimeSpan.TicksPerHour;
                case "mi": return d2.Ticks / TimeSpan.TicksPerMinute - d1.Ticks / TimeSpan.TicksPerMinute;
                case "ss": return d2.Ticks / TimeSpan.TicksPerSecond - d1.Ticks / TimeSpan.TicksPerSecond;
                default: return d2.Ticks / TimeSpan.TicksPerMillisecond - d1.Ticks / TimeSpan.TicksPerMillisecond;
            }
        }
    }

    [SqliteFunction(Name = "DB_ID", Arguments = -1, FuncType = FunctionType.Scalar)]
    class FnDbId : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            string s = a.Length == 0 ? Engine.Current.Db : Databases.Find(a[0] as string);
            return s == null ? null : (object)(long)Databases.Id(s);
        }
    }

    // OBJECT_ID's argument '[dbo].[NAME]' -> NAME
    [SqliteFunction(Name = "OBJNAME", Arguments = 1, FuncType = FunctionType.Scalar)]
    class FnObjName : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            string s = a[0] as string;
            // Everything up to the last dot is dropped, so a schema prefix is ignored:
            // OBJECT_ID('x.NAME') finds NAME here, where SQL Server would look for it in schema x.
            return s == null ? null : s.Substring(s.LastIndexOf('.') + 1).Trim('[', ']', '"');
        }
    }

    // REPLACE compares case-insensitively, as under SQL Server's default collation.
    [SqliteFunction(Name = "REPLACE", Arguments = 3, FuncType = FunctionType.Scalar)]
    class FnReplace : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a.Any(x => x == null || x is DBNull)) return null;
            string s = Convert.ToString(a[0], CultureInfo.InvariantCulture), f = Convert.ToString(a[1], CultureInfo.InvariantCulture);
            if (f == "") return s;
            return Regex.Replace(s, Regex.Escape(f), Convert.ToString(a[2], CultureInfo.InvariantCulture).Replace("$", "$$"), RegexOptions.IgnoreCase);
        }
    }
}
