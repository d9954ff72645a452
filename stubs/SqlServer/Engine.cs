// Stand-in for Microsoft SQL Server, used by this program's runs and tests: one session's execution.
// Runs a batch statement by statement on the session's SQLite connection (the current database): IF/ELSE,
// USE, CREATE/DROP DATABASE, transactions, SET (ignored); everything else goes to SQLite through Translator.
// Result columns are typed like SQL Server's (declared column types, else ROW_NUMBER()/literal aliases, else the values), and
// SQLite's failures come back as SQL Server's errors (number, class, state, wording).
// Transactions start deferred; one that has written holds SQLite's single write lock for its database until it ends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    class SqlErr : Exception
    {
        public int Number, Class, State; public bool Abort;   // Abort: the rest of the batch is not run
        public SqlErr(int iNumber, int iClass, int iState, string sMsg, bool bAbort = false) : base(sMsg)
        { Number = iNumber; Class = iClass; State = iState; Abort = bAbort; }
    }

    // A result column: T = i int (Size 1/2/4/8), b bit, f float, m decimal(Prec,Scale), d datetime, g uniqueidentifier, s nvarchar, x varbinary
    class Col { public string Name; public char T; public int Size; public byte Prec, Scale; }

    // What a request produced, in order: R rows, D done (Count -1 = none), E error, I info,
    // V database changed (New, Old), B/C/X transaction began/committed/rolled back (Tx).
    class Out
    {
        public char Kind; public Col[] Cols; public List<object[]> Rows; public int Cmd; public long Count = -1;
        public SqlErr Err; public string New, Old; public long Tx;
    }

    class Engine : IDisposable
    {
        [ThreadStatic] public static Engine Current;
        static readonly HashSet<Engine> Live = new HashSet<Engine>();
        static long lLastTx;
        public string Db;
        readonly string sLoginDb;
        SqliteConnection cn;
        int iTranCount; long lTx;
        IDictionary<string, object> dPars;

        public Engine(string sDb)
        {
            sLoginDb = sDb;
            Open(sDb);
            lock (Live) Live.Add(this);
        }

        void Open(string sDb)
        {
            SqliteConnection cnNew = Databases.Open(sDb);
            if (cn != null) cn.Dispose();
            cn = cnNew;
            Db = sDb;
        }

        public void Dispose()
        {
            lock (Live) Live.Remove(this);
            if (cn != null) cn.Dispose();
        }

        // The user transactions open on this server's sessions: transaction id and database.
        public static List<KeyValuePair<long, string>> OpenTransactions()
        {
            lock (Live) return Live.Where(e => e.iTranCount > 0).Select(e => new KeyValuePair<long, string>(e.lTx, e.Db)).ToList();
        }

        // The client's reset-connection flag (a pooled connection handed out again).
        public void Reset()
        {
            if (iTranCount > 0) { iTranCount = 0; Sql("ROLLBACK"); }
            if (Db != sLoginDb && Databases.Find(sLoginDb) != null) Open(sLoginDb);
        }

        public List<Out> Run(string sql, IDictionary<string, object> pars)
        {
            Current = this;
            dPars = pars;
            Program.Log("[" + Db + "] " + sql.Trim().Replace("\r", " ").Replace("\n", " "));
            var lOut = new List<Out>();
            try
            {
                List<Stmt> l = Translator.Split(sql);
                for (int i = 0; i < l.Count;) Exec(l, ref i, lOut, false);
            }
            catch (SqlErr e) { lOut.Add(Error(e)); }
            return lOut;
        }

        Out Error(SqlErr e)
        {
            Program.Log("  error " + e.Number + ": " + e.Message);
            return new Out { Kind = 'E', Err = e };
        }

        void Exec(List<Stmt> l, ref int i, List<Out> lOut, bool bSkip)
        {
            Stmt st = l[i++];
            if (st.Kind == "ELSE") throw new SqlErr(156, 15, 1, "Incorrect syntax near the keyword 'ELSE'.", true);
            if (st.Kind == "IF")
            {
                if (i >= l.Count) throw new SqlErr(102, 15, 1, "Incorrect syntax near '" + (st.T.Count > 0 ? st.T[st.T.Count - 1].S : "IF") + "'.", true);
                bool bCond = !bSkip && Cond(st);
                Exec(l, ref i, lOut, bSkip || !bCond);
                if (i < l.Count && l[i].Kind == "ELSE")
                {
                    if (++i >= l.Count) throw new SqlErr(102, 15, 1, "Incorrect syntax near 'ELSE'.", true);
                    Exec(l, ref i, lOut, bSkip || bCond);
                }
                return;
            }
            if (bSkip) return;
            try { One(st, lOut); }
            catch (SqlErr e) when (!e.Abort) { lOut.Add(Error(e)); }
        }

        bool Cond(Stmt st)
        {
            string sql = Translator.Condition(st, dPars, ColType);
            try
            {
                using (var c = Command(sql)) return Convert.ToInt64(c.ExecuteScalar()) != 0;
            }
            catch (SqliteException e) { throw Map(e, st); }
        }

        void One(Stmt st, List<Out> lOut)
        {
            string sWord = st.Word(1).ToUpperInvariant();
            switch (st.Kind)
            {
                case "USE": Use(st.Word(1), lOut); return;
                // SET NOCOUNT ON does not stop row counts here, unlike SQL Server. PRINT sends no
                // informational message to the client either, whereas SQL Server returns the
                // printed text.
                case "SET": case "PRINT": return;   // session options and messages: nothing to do here
                case "BEGIN":
                    if (sWord != "TRAN" && sWord != "TRANSACTION") throw new SqlErr(102, 15, 1, "Incorrect syntax near 'BEGIN'.", true);
                    Begin(lOut); lOut.Add(new Out { Kind = 'D' }); return;
                case "COMMIT": Commit(lOut); lOut.Add(new Out { Kind = 'D' }); return;
                case "ROLLBACK": Rollback(lOut); lOut.Add(new Out { Kind = 'D' }); return;
                case "CREATE":
                    if (sWord == "DATABASE") { CreateDb(st.Word(2)); lOut.Add(new Out { Kind = 'D' }); return; }
                    break;
                case "DROP":
                    if (sWord == "DATABASE") { DropDb(st.Word(2)); lOut.Add(new Out { Kind = 'D' }); return; }
                    break;
                case "ALTER":
                    if (sWord == "DATABASE") { lOut.Add(new Out { Kind = 'D' }); return; }   // database options: nothing to do here
                    break;
            }
            string sql = Translator.Translate(st, dPars, ColType);
            bool bDdl = st.Kind == "CREATE" || st.Kind == "ALTER" || st.Kind == "DROP";
            try
            {
                using (SqliteCommand c = Command(sql))
                {
                    if (bDdl) { c.ExecuteNonQuery(); Databases.Invalidate(Db); lOut.Add(new Out { Kind = 'D' }); return; }
                    using (SqliteDataReader r = c.ExecuteReader())
                    {
                        if (r.FieldCount > 0) { lOut.Add(Rows(r, st)); return; }
                        int iCmd = st.Kind == "INSERT" ? 0xC3 : st.Kind == "DELETE" || st.Kind == "TRUNCATE" ? 0xC4 : st.Kind == "UPDATE" ? 0xC5 : 0;
                        lOut.Add(new Out { Kind = 'D', Cmd = iCmd, Count = iCmd == 0 ? -1 : Math.Max(0, r.RecordsAffected) });
                    }
                }
            }
            catch (SqliteException e) { throw Map(e, st); }
        }

        SqliteCommand Command(string sql)
        {
            var c = new SqliteCommand(sql, cn);
            if (dPars != null)
                foreach (Match m in Regex.Matches(sql, @"@[\w@#$]+"))
                {
                    object v;
                    if (!dPars.TryGetValue(m.Value, out v) || c.Parameters.Contains(m.Value)) continue;
                    if (v is DateTime) v = Dates.Text((DateTime)v);
                    else if (v is bool) v = (bool)v ? 1L : 0L;
                    else if (v is Guid) v = v.ToString().ToUpperInvariant();
                    else if (v is decimal) v = (double)(decimal)v;
                    c.Parameters.Add(new SqliteParameter(m.Value, v ?? DBNull.Value));
                }
            return c;
        }

        void Sql(string sql)
        {
            try { using (var c = Command(sql)) c.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Map(e, new Stmt { Kind = sql }); }
        }

        string ColType(string sCol) { return Databases.ColType(Db, sCol, cn); }

        void Use(string sName, List<Out> lOut)
        {
            string s = Databases.Find(sName);
            if (s == null) throw new SqlErr(911, 16, 1, "Database '" + sName + "' does not exist. Make sure that the name is entered correctly.");
            string sOld = Db;
            Open(s);
            lOut.Add(new Out { Kind = 'V', New = s, Old = sOld });
            lOut.Add(new Out { Kind = 'I', Err = new SqlErr(5701, 0, 2, "Changed database context to '" + s + "'.") });
        }

        void CreateDb(string sName)
        {
            if (iTranCount > 0) throw new SqlErr(226, 16, 6, "CREATE DATABASE statement not allowed within multi-statement transaction.");
            if (Databases.Find(sName) != null) throw new SqlErr(1801, 16, 3, "Database '" + sName + "' already exists. Choose a different database name.");
            if (sName == "" || sName.IndexOfAny(new[] { '/', '\\', ':' }) >= 0) throw new SqlErr(102, 15, 1, "Incorrect syntax near '" + sName + "'.", true);
            Databases.Create(sName);
        }

        void DropDb(string sName)
        {
            string s = Databases.Find(sName);
            if (s == null || s.Equals("master", StringComparison.OrdinalIgnoreCase))
                throw new SqlErr(3701, 11, 1, "Cannot drop the database '" + sName + "', because it does not exist or you do not have permission.");
            lock (Live)
                if (Live.Any(e => e.Db.Equals(s, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlErr(3702, 16, 4, "Cannot drop database \"" + s + "\" because it is currently in use.");
            Databases.Drop(s);
        }

        public void Begin(List<Out> lOut)
        {
            if (iTranCount++ > 0) return;
            try { Sql("BEGIN"); }
            catch { iTranCount = 0; throw; }
            lTx = Interlocked.Increment(ref lLastTx);
            lOut.Add(new Out { Kind = 'B', Tx = lTx });
        }

        public void Commit(List<Out> lOut)
        {
            if (iTranCount == 0) throw new SqlErr(3902, 16, 1, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--iTranCount > 0) return;
            Sql("COMMIT");
            lOut.Add(new Out { Kind = 'C', Tx = lTx });
        }

        public void Rollback(List<Out> lOut)
        {
            if (iTranCount == 0) throw new SqlErr(3903, 16, 1, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            iTranCount = 0;
            Sql("ROLLBACK");
            lOut.Add(new Out { Kind = 'X', Tx = lTx });
        }

        // ---- result sets ----

        Out Rows(SqliteDataReader r, Stmt st)
        {
            int n = r.FieldCount;
            var aCols = new Col[n];
            var lRows = new List<object[]>();
            for (int i = 0; i < n; i++)
            {
                string sName = r.GetName(i);
                aCols[i] = new Col { Name = Regex.IsMatch(sName, @"^[A-Za-z_@#][\w@#$]*$") ? sName : "" };   // SQL Server leaves expressions unnamed
                string sDecl = r.GetDataTypeName(i);
                if (string.IsNullOrEmpty(sDecl) && aCols[i].Name != "" && !st.Types.TryGetValue(sName, out sDecl)) sDecl = ColType(sName);
                if (!string.IsNullOrEmpty(sDecl)) Declared(aCols[i], sDecl);
            }
            while (r.Read())
            {
                var a = new object[n];
                for (int i = 0; i < n; i++) a[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                lRows.Add(a);
            }
            for (int i = 0; i < n; i++)
            {
                if (aCols[i].T == '\0') Infer(aCols[i], lRows, i);
                foreach (object[] a in lRows) a[i] = Conv(aCols[i], a[i]);
            }
            return new Out { Kind = 'R', Cols = aCols, Rows = lRows };
        }

        // The TDS kind of a declared type ("SS_nvarchar(50)", "int", "INTEGER", ...).
        public static char Kind(string sDecl)
        {
            string s = Regex.Replace(sDecl.ToLowerInvariant(), @"^ss_|\(.*$|\s.*$", "");
            switch (s)
            {
                case "int": case "integer": case "bigint": case "smallint": case "tinyint": return 'i';
                case "bit": return 'b';
                case "float": case "real": case "double": return 'f';
                case "decimal": case "numeric": case "money": case "smallmoney": return 'm';
                case "datetime": case "smalldatetime": case "date": case "datetime2": return 'd';
                case "uniqueidentifier": return 'g';
                case "binary": case "varbinary": case "image": case "blob": case "timestamp": case "rowversion": return 'x';
                default: return 's';
            }
        }

        static void Declared(Col c, string sDecl)
        {
            c.T = Kind(sDecl);
            string s = sDecl.ToLowerInvariant();
            c.Size = s.Contains("bigint") ? 8 : s.Contains("smallint") ? 2 : s.Contains("tinyint") ? 1 : 4;
            if (c.T != 'm') return;
            Match m = Regex.Match(s, @"\((\d+)(?:\s*,\s*(\d+))?\)");
            c.Prec = (byte)(m.Success ? int.Parse(m.Groups[1].Value) : s.Contains("money") ? 19 : 18);
            c.Scale = (byte)(m.Success && m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : s.Contains("money") ? 4 : 0);
        }

        // An expression column: typed from its values (int, bigint when needed, float, datetime text from GETDATE/DATEADD, nvarchar).
        static void Infer(Col c, List<object[]> lRows, int i)
        {
            char k = '\0';
            c.Size = 4;
            foreach (object[] a in lRows)
            {
                object v = a[i];
                if (v == null) continue;
                char vk = v is long ? 'i' : v is double ? 'f' : v is byte[] ? 'x' : Dates.IsText(v as string) ? 'd' : 's';
                if (v is long && ((long)v > int.MaxValue || (long)v < int.MinValue)) c.Size = 8;
                k = k == '\0' || k == vk ? vk : (k == 'i' || k == 'f') && (vk == 'i' || vk == 'f') ? 'f' : 's';
            }
            c.T = k == '\0' ? 's' : k;
        }

        static object Conv(Col c, object v)
        {
            if (v == null || v is DBNull) return null;
            var inv = CultureInfo.InvariantCulture;
            string s = v as string;
            switch (c.T)
            {
                case 'i':
                    if (v is long) return v;
                    if (v is double) return (long)(double)v;
                    long l;
                    if (s != null && s.Trim() == "") return 0L;
                    if (s != null && long.TryParse(s.Trim(), NumberStyles.Integer, inv, out l)) return l;
                    throw new SqlErr(245, 16, 1, "Conversion failed when converting the nvarchar value '" + s + "' to data type int.");
                case 'b':
                    if (v is long || v is double) return Convert.ToDouble(v) != 0;
                    if (s == "1" || s == "0" || "true".Equals(s, StringComparison.OrdinalIgnoreCase) || "false".Equals(s, StringComparison.OrdinalIgnoreCase))
                        return s == "1" || s.Length == 4;
                    throw new SqlErr(245, 16, 1, "Conversion failed when converting the nvarchar value '" + s + "' to data type bit.");
                case 'f':
                case 'm':
                    double f;
                    if (v is long || v is double) f = Convert.ToDouble(v);
                    else if (!double.TryParse(s, NumberStyles.Float, inv, out f))
                        throw new SqlErr(8114, 16, 5, "Error converting data type nvarchar to " + (c.T == 'f' ? "float" : "numeric") + ".");
                    return c.T == 'f' ? (object)f : decimal.Round((decimal)f, c.Scale);
                case 'd':
                    DateTime d;
                    if (Dates.TryParse(v, out d)) return d;
                    throw new SqlErr(241, 16, 1, "Conversion failed when converting date and/or time from character string.");
                case 'g':
                    Guid g;
                    if (v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                    if (s != null && Guid.TryParse(s, out g)) return g;
                    throw new SqlErr(8169, 16, 2, "Conversion failed when converting from a character string to uniqueidentifier.");
                case 'x':
                    return v as byte[] ?? System.Text.Encoding.UTF8.GetBytes(Convert.ToString(v, inv));
                default:
                    if (v is byte[]) return "0x" + BitConverter.ToString((byte[])v).Replace("-", "");
                    return Convert.ToString(v, inv);
            }
        }

        // ---- SQLite's failures as SQL Server's errors ----

        SqlErr Map(SqliteException e, Stmt st)
        {
            string m = e.Message.Substring(e.Message.LastIndexOf('\n') + 1);
            string sVerb = st.Kind == "DELETE" || st.Kind == "UPDATE" ? st.Kind : "INSERT";
            Match x;
            if ((x = Regex.Match(m, @"no such table: (?:\w+\.)?(.+)$")).Success)
                return st.Kind == "DROP"
                    ? new SqlErr(3701, 11, 5, "Cannot drop the table '" + x.Groups[1] + "', because it does not exist or you do not have permission.")
                    : new SqlErr(208, 16, 1, "Invalid object name '" + x.Groups[1] + "'.", true);
            if ((x = Regex.Match(m, @"(?:no such column: |has no column named )(.+)$")).Success)
                return x.Groups[1].Value.Contains(".")
                    ? new SqlErr(4104, 16, 1, "The multi-part identifier \"" + x.Groups[1] + "\" could not be bound.", true)
                    : new SqlErr(207, 16, 1, "Invalid column name '" + x.Groups[1] + "'.", true);
            if ((x = Regex.Match(m, @"ambiguous column name: (.+)$")).Success)
                return new SqlErr(209, 16, 1, "Ambiguous column name '" + x.Groups[1] + "'.", true);
            if ((x = Regex.Match(m, @"UNIQUE constraint failed: (\w+)\.")).Success)
            {
                string sTable = x.Groups[1].Value, sSql = "";
                using (var c = Command("SELECT sql FROM sqlite_master WHERE name = '" + sTable.Replace("'", "''") + "'")) sSql = Convert.ToString(c.ExecuteScalar());
                Match pk = Regex.Match(sSql, @"CONSTRAINT\s+""?(\w+)""?\s+PRIMARY", RegexOptions.IgnoreCase);
                bool bPk = Regex.IsMatch(m, "^UNIQUE constraint failed: (" + sTable + @"\.\w+(, )?)+$") && PkColumns(sTable) == Regex.Matches(m, @"\.(\w+)").Count;
                // The unique index is always reported as IX_ plus the table name, whereas SQL
                // Server reports the real name of the index that was violated.
                return bPk
                    ? new SqlErr(2627, 14, 1, "Violation of PRIMARY KEY constraint '" + (pk.Success ? pk.Groups[1].Value : "PK_" + sTable) + "'. Cannot insert duplicate key in object 'dbo." + sTable + "'.")
                    : new SqlErr(2601, 14, 1, "Cannot insert duplicate key row in object 'dbo." + sTable + "' with unique index 'IX_" + sTable + "'.");
            }
            if ((x = Regex.Match(m, @"NOT NULL constraint failed: (\w+)\.(\w+)")).Success)
                return new SqlErr(515, 16, 2, "Cannot insert the value NULL into column '" + x.Groups[2] + "', table '" + Db + ".dbo." + x.Groups[1] + "'; column does not allow nulls. " + (sVerb == "UPDATE" ? "UPDATE" : "INSERT") + " fails.");
            // This message names no constraint, database, table or column, unlike SQL Server's 547
            // text, which names all of them.
            if (m.Contains("FOREIGN KEY constraint failed"))
                return new SqlErr(547, 16, 0, "The " + sVerb + " statement conflicted with the FOREIGN KEY constraint.");
            if ((x = Regex.Match(m, @"(?:table|view) ""?(\w+)""? already exists")).Success)
                return new SqlErr(2714, 16, 6, "There is already an object named '" + x.Groups[1] + "' in the database.");
            if ((x = Regex.Match(m, @"duplicate column name: (\w+)")).Success)
                return new SqlErr(2705, 16, 4, "Column names in each table must be unique. Column name '" + x.Groups[1] + "' in table '" + st.Word(2) + "' is specified more than once.");
            if ((x = Regex.Match(m, @"no such function: (\w+)")).Success)
                return new SqlErr(195, 15, 10, "'" + x.Groups[1] + "' is not a recognized built-in function name.", true);
            if ((x = Regex.Match(m, @"(\d+) values for (\d+) columns|has (\d+) columns but (\d+) values")).Success)
                return new SqlErr(109, 15, 1, "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", true);
            if (m.Contains("do not have the same number of result columns"))
                return new SqlErr(205, 16, 1, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.", true);
            if ((x = Regex.Match(m, @"near ""(.*)"": syntax error")).Success)
                return Regex.IsMatch(x.Groups[1].Value, "^(SELECT|FROM|WHERE|ELSE|AND|OR|ON|SET|VALUES|INTO|ORDER|GROUP|BY|AS|IN|IS|NOT|NULL|UNION|JOIN|INNER|LEFT|TABLE|KEY|PRIMARY|DEFAULT)$", RegexOptions.IgnoreCase)
                    ? new SqlErr(156, 15, 1, "Incorrect syntax near the keyword '" + x.Groups[1] + "'.", true)
                    : new SqlErr(102, 15, 1, "Incorrect syntax near '" + x.Groups[1] + "'.", true);
            if (m.Contains("incomplete input") || m.Contains("unrecognized token"))
                return new SqlErr(102, 15, 1, "Incorrect syntax near '" + (st.T.Count > 0 ? st.T[st.T.Count - 1].S : st.Kind) + "'.", true);
            // Here a writer waits up to the connection's busy timeout and then fails with 1222.
            // SQL Server by default waits without limit and raises 1222 only after SET
            // LOCK_TIMEOUT has been given.
            if (m.Contains("database is locked"))
                return new SqlErr(1222, 16, 45, "Lock request time out period exceeded.");
            // SQL Server uses 50000 for RAISERROR with a message text. Here it carries SQLite's
            // own wording for any failure that none of the patterns above match.
            return new SqlErr(50000, 16, 1, m);
        }

        int PkColumns(string sTable)
        {
            int n = 0;
            using (var c = Command("PRAGMA table_info(\"" + sTable + "\")"))
            using (var r = c.ExecuteReader())
                while (r.Read()) if (Convert.ToInt32(r.GetValue(5)) > 0) n++;
            return n;
        }
    }

    // datetime values: kept in SQLite as text; read back from the formats SQL Server (us_english) accepts.
    static class Dates
    {
        static readonly DateTime Base = new DateTime(1900, 1, 1);
        static readonly CultureInfo EnUs = new CultureInfo("en-US");
        const string Canonical = "yyyy-MM-dd HH:mm:ss.fff";

        public static string Text(DateTime d) { return d.ToString(Canonical, CultureInfo.InvariantCulture); }

        public static bool IsText(string s) { return s != null && Regex.IsMatch(s, @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d{1,3})?$"); }

        public static bool TryParse(object v, out DateTime d)
        {
            d = Base;
            if (v is long || v is double) { d = Base.AddDays(Convert.ToDouble(v)); return true; }   // SQL Server: a number is days since 1900-01-01
            string s = (v as string ?? "").Trim();
            if (s == "") return v is string;
            s = Regex.Replace(s, @"\b((?:1[3-9]|2[0-3]):\d\d(?::\d\d)?)\s*[AP]M\b", "$1", RegexOptions.IgnoreCase);   // '14:05 PM'
            return DateTime.TryParseExact(s, Canonical, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, EnUs, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        // DATEADD/DATEDIFF datepart names and abbreviations -> yy qq mm wk dd hh mi ss ms
        public static string Part(object o)
        {
            switch (Convert.ToString(o).ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "yy";
                case "quarter": case "qq": case "q": return "qq";
                case "month": case "mm": case "m": return "mm";
                case "week": case "wk": case "ww": return "wk";
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": case "weekday": case "dw": case "w": return "dd";
                case "hour": case "hh": return "hh";
                case "minute": case "mi": case "n": return "mi";
                case "second": case "ss": case "s": return "ss";
                // Any datepart not listed above becomes ms, including microsecond, nanosecond or a
                // misspelling. SQL Server rejects an unknown datepart and keeps microsecond and
                // nanosecond distinct.
                default: return "ms";
            }
        }
    }
}
