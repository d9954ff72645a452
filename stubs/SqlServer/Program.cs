// Stand-in for Microsoft SQL Server, used by this program's runs and tests (it is not part of the program).
// A console program that listens on 127.0.0.1, speaks TDS 7.4 to System.Data.SqlClient (Tds.cs) and runs the
// program's T-SQL (Translator.cs) on SQLite through Mono.Data.Sqlite (Engine.cs): one SQLite file per database,
// <data>/<name>.sqlite; "master" always exists. Only what the program's SQL needs, not a general SQL Server.
//
// Start:    mono stubs/SqlServer/bin/Debug/net48/SqlServer.exe [--port N] [--data DIR] [--login NAME] [--password X] [--log]
// Defaults: --port 1433, --data <folder of SqlServer.exe>/data, --login sa, --password Passw0rd
//           (--log prints every batch and error to standard output).
// It prints one line "SqlServer stand-in listening on 127.0.0.1:<port>" when it accepts connections.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        public static string Login = "sa", Password = "Passw0rd";
        static bool bLog;

        static int Main(string[] args)
        {
            int iPort = 1433;
            string sData = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            for (int i = 0; i < args.Length; i++)
            {
                string sVal = i + 1 < args.Length ? args[i + 1] : "";
                switch (args[i])
                {
                    case "--port": iPort = int.Parse(sVal); i++; break;
                    case "--data": sData = sVal; i++; break;
                    case "--login": Login = sVal; i++; break;
                    case "--password": Password = sVal; i++; break;
                    case "--log": bLog = true; break;
                    default:
                        Console.Error.WriteLine("usage: SqlServer.exe [--port N] [--data DIR] [--login NAME] [--password X] [--log]");
                        return 2;
                }
            }
            Databases.Dir = Path.GetFullPath(sData);
            Directory.CreateDirectory(Databases.Dir);
            if (Databases.Find("master") == null) Databases.Create("master");
            foreach (Type t in typeof(Program).Assembly.GetTypes())
                if (t.IsSubclassOf(typeof(SqliteFunction))) SqliteFunction.RegisterFunction(t);

            var oListener = new TcpListener(IPAddress.Loopback, iPort);
            oListener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + iPort + ", data " + Databases.Dir);
            while (true)
            {
                TcpClient oClient = oListener.AcceptTcpClient();
                new Thread(() => new TdsSession(oClient).Run()) { IsBackground = true }.Start();
            }
        }

        public static void Log(string s)
        {
            if (bLog) lock (typeof(Program)) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s);
        }
    }

    // The databases: one SQLite file each in the data folder, names compared case-insensitively.
    static class Databases
    {
        public static string Dir;
        static readonly Dictionary<string, Dictionary<string, string>> dTypes = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        public static string Find(string sName)
        {
            if (string.IsNullOrEmpty(sName) || sName.IndexOfAny(new[] { '/', '\\', ':' }) >= 0) return null;
            foreach (string f in Directory.GetFiles(Dir, "*.sqlite"))
                if (string.Equals(Path.GetFileNameWithoutExtension(f), sName, StringComparison.OrdinalIgnoreCase))
                    return Path.GetFileNameWithoutExtension(f);
            return null;
        }

        public static SqliteConnection Open(string sName)
        {
            var cn = new SqliteConnection("Data Source=" + Path.Combine(Dir, sName + ".sqlite") + ";Version=3;Default Timeout=30;Journal Mode=Wal");
            cn.Open();
            using (var c = cn.CreateCommand()) { c.CommandText = "PRAGMA foreign_keys = ON"; c.ExecuteNonQuery(); }
            return cn;
        }

        public static void Create(string sName)
        {
            using (var cn = Open(sName))
            using (var c = cn.CreateCommand()) { c.CommandText = "PRAGMA journal_mode = WAL"; c.ExecuteNonQuery(); }
        }

        public static void Drop(string sName)
        {
            Invalidate(sName);
            foreach (string sExt in new[] { ".sqlite", ".sqlite-wal", ".sqlite-shm" })
                File.Delete(Path.Combine(Dir, sName + sExt));
        }

        // db_id(): master is 1, as on SQL Server; the others get a number derived from the name.
        public static int Id(string sName)
        {
            if (sName.Equals("master", StringComparison.OrdinalIgnoreCase)) return 1;
            int h = 17;
            foreach (char ch in sName.ToLowerInvariant()) h = unchecked(h * 31 + ch);
            return 5 + (h & 0x7fff);
        }

        // Declared type of a column name in any table of the database (null when unknown or ambiguous);
        // used for result columns that are expressions and for the meaning of '+'.
        public static string ColType(string sDb, string sCol, SqliteConnection cn)
        {
            lock (dTypes)
            {
                Dictionary<string, string> m;
                if (!dTypes.TryGetValue(sDb, out m))
                {
                    m = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    var lTables = new List<string>();
                    using (var c = cn.CreateCommand())
                    {
                        c.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                        using (var r = c.ExecuteReader()) while (r.Read()) lTables.Add(r.GetString(0));
                    }
                    foreach (string t in lTables)
                        using (var c = cn.CreateCommand())
                        {
                            c.CommandText = "PRAGMA table_info(\"" + t + "\")";
                            using (var r = c.ExecuteReader())
                                while (r.Read())
                                {
                                    string sName = r.GetString(1), sType = r.IsDBNull(2) ? "" : r.GetString(2), sOld;
                                    if (!m.TryGetValue(sName, out sOld)) m[sName] = sType;
                                    else if (sOld != null && Engine.Kind(sOld) != Engine.Kind(sType)) m[sName] = null;
                                }
                        }
                    dTypes[sDb] = m;
                }
                string s;
                return m.TryGetValue(sCol, out s) ? s : null;
            }
        }

        public static void Invalidate(string sDb)
        {
            lock (dTypes) dTypes.Remove(sDb);
        }
    }
}
