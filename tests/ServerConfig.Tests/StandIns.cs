/*
 * Starts helper processes for the tests, each on a free loopback port, and ends them on Dispose.
 * StandIn runs a Mono-built executable from the repository's stubs folder with a port and a fresh
 * temp data folder, and it blocks until the first output line says the program listens.
 * SqlServerStandIn and AppServerStandIn choose the project and arguments, and they build the
 * connection string and URLs that tests pass from one to the other. SmtpServer runs aiosmtpd under
 * python3, collects its output on a background reader and lets a test wait for given text.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ServerConfig.Tests
{
    /// <summary>
    /// Starts a stand-in program from stubs/ (built with the solution) on a free port of 127.0.0.1,
    /// waits until it listens, and ends it on Dispose.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly int Port;
        public readonly string DataDir;
        private readonly Process oProcess;

        public StandIn(string sProject, string sExe, string sArgs)
        {
            // Binding to port 0 makes the OS pick an unused port, and the listener is stopped at
            // once so the child process can bind that port.
            TcpListener oProbe = new TcpListener(IPAddress.Loopback, 0);
            oProbe.Start();
            Port = ((IPEndPoint)oProbe.LocalEndpoint).Port;
            oProbe.Stop();
            // The "N" format gives 32 hex digits without dashes, so each instance gets a folder of
            // its own, which Dispose deletes.
            DataDir = Path.Combine(Path.GetTempPath(), "standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataDir);

            // Expects the Debug net48 build output of stubs/<project>, so the stubs must be built
            // before the tests run.
            string sPath = Path.Combine(RepoRoot, "stubs", sProject, "bin", "Debug", "net48", sExe);
            // The executable path is quoted so spaces survive, and every "{data}" in sArgs becomes
            // DataDir, e.g. "--data {data}" becomes "--data /tmp/standin-<guid>".
            oProcess = Process.Start(new ProcessStartInfo("mono", "\"" + sPath + "\" --port " + Port + " " + sArgs.Replace("{data}", DataDir))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Blocks until the child writes its first line, and a child that exits first gives
            // null, which is reported as a failed start.
            string sLine = oProcess.StandardOutput.ReadLine();
            if (sLine == null || !sLine.Contains("listening"))
                throw new Exception(sExe + " did not start: " + sLine);
        }

        /// <summary>
        /// Walks up from the test binaries' folder until one holds ServerConfig.sln. TrimEnd
        /// matters because BaseDirectory ends with a separator, and GetDirectoryName of "a/b/"
        /// returns "a/b" rather than the parent.
        /// </summary>
        public static string RepoRoot
        {
            get
            {
                string sDir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(sDir, "ServerConfig.sln")))
                    sDir = Path.GetDirectoryName(sDir.TrimEnd(Path.DirectorySeparatorChar));
                return sDir;
            }
        }

        public virtual void Dispose()
        {
            // Errors are swallowed so Dispose still completes when the process has already exited,
            // and the next line still removes the data folder.
            try { oProcess.Kill(); oProcess.WaitForExit(5000); } catch { }
            try { Directory.Delete(DataDir, true); } catch { }
        }
    }

    /// <summary>The SQL Server stand-in, login sa with password Passw0rd.</summary>
    public class SqlServerStandIn : StandIn
    {
        public const string Login = "sa", Password = "Passw0rd";

        public SqlServerStandIn() : base("SqlServer", "SqlServer.exe", "--data {data} --login " + Login + " --password " + Password) { }

        public string DataSource { get { return "127.0.0.1," + Port; } }

        public string ConnectionString(string sCatalog)
        {
            // A null catalog leaves out Initial Catalog, so the connection opens on the login's
            // default database.
            return "Data Source=" + DataSource + ";user id=" + Login + ";password=" + Password + ";" + (sCatalog == null ? "" : "Initial Catalog=" + sCatalog + ";");
        }
    }

    /// <summary>The application server stand-in, reading the database through the SQL Server stand-in.</summary>
    public class AppServerStandIn : StandIn
    {
        /// <summary>
        /// The connection string is wrapped in quotes so its semicolons and spaces reach the child
        /// as one argument.
        /// </summary>
        public AppServerStandIn(string sConnectionString) : base("AppServer", "AppServer.exe", "--root {data} --db \"" + sConnectionString + "\"") { }

        public string Url(string sPage)
        {
            return "http://127.0.0.1:" + Port + "/" + sPage;
        }
    }

    /// <summary>
    /// An SMTP server (Debian's python3-aiosmtpd) on a free port of 127.0.0.1; Printed is what it printed of
    /// the messages it received.
    /// </summary>
    public class SmtpServer : IDisposable
    {
        public readonly int Port;
        private readonly Process oProcess;
        private readonly System.Text.StringBuilder oPrinted = new System.Text.StringBuilder();

        public SmtpServer()
        {
            TcpListener oProbe = new TcpListener(IPAddress.Loopback, 0);
            oProbe.Start();
            Port = ((IPEndPoint)oProbe.LocalEndpoint).Port;
            oProbe.Stop();
            // -u makes python write unbuffered so each received message shows up promptly, -n
            // skips aiosmtpd's setuid, and -l sets the listen address.
            oProcess = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:" + Port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // Output events arrive on a pool thread, so every use of the builder takes its lock.
            oProcess.OutputDataReceived += (s, e) => { lock (oPrinted) oPrinted.AppendLine(e.Data); };
            oProcess.BeginOutputReadLine();
            // Tries to connect up to 100 times, 100 ms apart (about 10 s). The first success
            // closes the probe connection and returns.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new Exception("aiosmtpd did not start");
        }

        /// <summary>What it printed, once it holds sText (or after 5 s).</summary>
        public string Printed(string sText)
        {
            // Up to 50 checks 100 ms apart (about 5 s). The loop exits early once sText appears,
            // and the text collected so far is returned either way.
            for (int i = 0; i < 50; i++)
            {
                lock (oPrinted)
                    if (oPrinted.ToString().Contains(sText)) break;
                System.Threading.Thread.Sleep(100);
            }
            lock (oPrinted) return oPrinted.ToString();
        }

        public void Dispose()
        {
            try { oProcess.Kill(); oProcess.WaitForExit(5000); } catch { }
        }
    }
}
