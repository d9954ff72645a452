using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    /// <summary>Server update, report and workflow scripts, diagnostics: the main window's own jobs.</summary>
    public class UpdatesTests : IClassFixture<ScriptedDatabase>, IDisposable
    {
        private readonly ScriptedDatabase oDb;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named
        /// directory, deleted in Dispose.
        /// </summary>
        private readonly string sDir = Path.Combine(Path.GetTempPath(), "updates-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Files the form copies land in the startup folder, so Dispose deletes them there by name.
        /// </summary>
        private readonly string sStartup = Application.StartupPath;

        public UpdatesTests(ScriptedDatabase db)
        {
            oDb = db;
            Directory.CreateDirectory(sDir);
        }

        public void Dispose()
        {
            // Backslash paths match the CLIENT_FILES folder as the form names it. Files that were
            // never created are skipped, since File.Delete ignores them.
            foreach (string sFile in new[] { "WrenchLicense.LIC", "UpgradeTest.xml", "UploadTest.txt", "ReportLog.txt", "ReportTest.dll", "ReportTest.rpt", @"CLIENT_FILES\WrenchClient.xml", "ReportErrorLog.txt",
                @"CLIENT_FILES\WrenchBlank.txt", @"CLIENT_FILES\WrenchTest.dll", "FileUploadError.txt" })
                File.Delete(Path.Combine(sStartup, sFile));
            try { Directory.Delete(sDir, true); } catch { }
        }

        /// <summary>Settings naming the created database, then the main window on the page of a nav bar item.</summary>
        private frmServerConfig Open(string sNavItem)
        {
            Tools oTools = new Tools();
            string sCipher = "", sErr = "";
            // The settings file is rebuilt for every window: encrypted connection string,
            // encrypted catalog, and File Transport Mode 0.
            File.Delete(oTools.ConfigurationFileName);
            Cryptography.Encrypt_String(oDb.ConnectionString(ScriptedDatabase.Catalog), ref sCipher, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "Native DB Connect String", sCipher, oTools.ConfigurationFileName, ref sErr);
            Cryptography.Encrypt_String(ScriptedDatabase.Catalog, ref sCipher, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "User_InitialCatalog", sCipher, oTools.ConfigurationFileName, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "File Transport Mode", "0", oTools.ConfigurationFileName, ref sErr);
            // Called after the settings are written, so the connection string comes from them.
            oTools.SetConnectionString();
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            Ui.Call(Ui.Get<NavBarControl>(oForm, "navBarControlCM"), "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, sNavItem)));
            Ui.Pump(50);
            // Cleared so that later assertions on Ui.Messages count only what the test's own
            // clicks add.
            Ui.Messages.Clear();
            return oForm;
        }

        private static string Write(string sFile, string sText)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            File.WriteAllText(sFile, sText);
            return sFile;
        }

        /// <summary>A DataSet XML of tables given as name, columns, then rows of values.</summary>
        private static string WriteXml(string sFile, params object[][] aTables)
        {
            // Each table is { name, string[] columns, row, row, ... }. Columns are added without a
            // type, so they hold strings. For example, Table("T", {"A","B"}, {1,2}) gives one row
            // of "1","2".
            DataSet oDs = new DataSet("PACKAGE");
            foreach (object[] aTable in aTables)
            {
                DataTable oTable = oDs.Tables.Add((string)aTable[0]);
                foreach (string sColumn in (string[])aTable[1])
                    oTable.Columns.Add(sColumn);
                for (int i = 2; i < aTable.Length; i++)
                    oTable.Rows.Add((object[])aTable[i]);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            oDs.WriteXml(sFile);
            return sFile;
        }

        private static object[] Table(string sName, string[] aColumns, params object[][] aRows)
        {
            // Rows follow the name and columns in one flat array, as WriteXml reads them.
            return new object[] { sName, aColumns }.Concat(aRows).ToArray();
        }

        // ---- Server update ----

        private string WritePackage(string sVersion, string sLastBuild, string sType = "1", params object[][] aClientFiles)
        {
            // Writes a package folder with a client file, a server config file, a Web API file and
            // the Wrench Upgrade.xml that lists them. Its two scripts create UPG_TEST and insert
            // 7, so tests that run them drop UPG_TEST afterwards. Extra client rows follow the
            // WrenchClient.xml row.
            string sPackage = Path.Combine(sDir, "package");
            Write(Path.Combine(sPackage, "WrenchClient.xml"), "<client version='" + sVersion + "'/>");
            Write(Path.Combine(sPackage, "Config Files", "UpgradeTest.xml"), "<server/>");
            Write(Path.Combine(sPackage, "Web API Files", "bin", "WebApiTest.xml"), "<webapi/>");
            WriteXml(Path.Combine(sPackage, "Wrench Upgrade.xml"),
                Table("GENERAL", new[] { "PRODUCT_VERSION", "LAST_BUILD_VERSION", "UPGRADE_TYPE" }, new object[] { sVersion, sLastBuild, sType }),
                Table("SCRIPT_TABLE", new[] { "VERSION", "SQL_SCRIPT" }, new object[] { sVersion, "CREATE TABLE UPG_TEST (ID int)" }, new object[] { sVersion, "INSERT INTO UPG_TEST (ID) VALUES (7)" }),
                Table("CLIENT_FILES", new[] { "FILE_NAME", "VERSION_NO", "COMPONENT_NAME", "FILE_TYPE" }, new[] { new object[] { "WrenchClient.xml", "", "", "1" } }.Concat(aClientFiles).ToArray()),
                Table("SERVER_FILES", new[] { "FILE_NAME" }, new object[] { @"Config Files\UpgradeTest.xml" }),
                Table("WEB_API_FILES", new[] { "FILE_NAME" }, new object[] { @"Web API Files\bin\WebApiTest.xml" }));
            return sPackage;
        }

        private void SetUpServers(string sSatelliteUrl)
        {
            oDb.Exec("DELETE FROM UPGRADE_LOG; DELETE FROM SERVER_UPGRADES; DELETE FROM SERVER_MST WHERE SERVER_ID = 2; "
                + "UPDATE SERVER_MST SET SERVER_VAULT_PATH = @P0, WEB_API_SERVER_PATH = @P1, DB_VERSION = '6.0.0.0', UPGRADED = 1 WHERE SERVER_ID = 1",
                Path.Combine(sDir, "vault"), Path.Combine(sDir, "webapi"));
            // Null sets up the main server only.
            if (sSatelliteUrl != null)
            {
                oDb.Exec("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH, DISABLED, UPGRADED, SERVER_TYPE, DB_VERSION) VALUES (2, 'Satellite', @P0, @P1, 0, 1, 2, '6.0.0.0')",
                    sSatelliteUrl, Path.Combine(sDir, "satvault"));
                // The satellite is reached with a token from the licence file.
                string sLicenseFolder = sStartup, sErr = "";
                LicenseGenerator.GenerateLicense(new Enumerators.LicenseData(5, 1, 0, "AA:BB:CC:DD:EE:FF", Enumerators.LicenseMode.Trial, "", Enumerators.ServerType.MainServer, DateTime.Now, "", 6), ref sLicenseFolder, ref sErr);
            }
            // Both vault folders and the Web API folder exist even without a satellite.
            Directory.CreateDirectory(Path.Combine(sDir, "vault"));
            Directory.CreateDirectory(Path.Combine(sDir, "satvault"));
            Directory.CreateDirectory(Path.Combine(sDir, "webapi"));
        }

        [Fact]
        public void ServerUpdateRunsThePackageOnTheDatabaseAndEveryServer()
        {
            using (AppServerStandIn oApp = new AppServerStandIn(oDb.ConnectionString(ScriptedDatabase.Catalog)))
            {
                SetUpServers(oApp.Url("WrenchENTService.asmx"));
                using (frmServerConfig oForm = Open("navBarItemUpdates"))
                {
                    Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = WritePackage("6.0.0.1", "6.0.0.0");
                    Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                    Assert.Equal(new[] { "Update completed successfully." }, Ui.Messages);
                }
                // The class fixture database is shared by every test in the class, so each test
                // asserts on rows it set up and removes what it added.
                Assert.Equal(1, oDb.Query("SELECT UPGRADE_STATUS FROM UPGRADE_LOG WHERE UPGRADE_VERSION = '6.0.0.1'").Rows[0][0]);
                // Two rows means both the main server and the satellite received the client file.
                Assert.Equal(2, oDb.Query("SELECT COUNT(*) FROM SERVER_UPGRADES WHERE FILE_NAME = 'WrenchClient.xml' AND UPGRADED = 1").Rows[0][0]);
                Assert.Equal(2, oDb.Query("SELECT COUNT(*) FROM SERVER_MST WHERE DB_VERSION = '6.0.0.1'").Rows[0][0]);
                Assert.Equal(7, oDb.Query("SELECT ID FROM UPG_TEST").Rows[0][0]);
                // The vault path is stored with a backslash before CLIENT_FILES, whatever sDir
                // uses.
                Assert.Equal(Path.Combine(sDir, "vault") + @"\CLIENT_FILES\WrenchClient.xml", oDb.Query("SELECT VI_VAULT_PATH FROM VERSION_INDEX WHERE VI_COMPONENT = 'WrenchClient.xml'").Rows[0][0]);
                foreach (string sVault in new[] { "vault", "satvault" })
                    Assert.Contains("6.0.0.1", File.ReadAllText(Path.Combine(sDir, sVault, "CLIENT_FILES", "WrenchClient.xml")));
                Assert.True(File.Exists(Path.Combine(sStartup, "UpgradeTest.xml")));
                Assert.True(File.Exists(Path.Combine(sDir, "webapi", "bin", "WebApiTest.xml")));
                // The script's table and the satellite row must go, or later tests see them.
                oDb.Exec("DROP TABLE UPG_TEST; DELETE FROM SERVER_MST WHERE SERVER_ID = 2");
            }
        }

        [Fact]
        public void ServerUpdateRefusesAMissingPackageAndOneOlderThanTheDatabase()
        {
            SetUpServers(null);
            oDb.Exec("INSERT INTO UPGRADE_LOG (UPGRADE_ID, UPGRADE_VERSION, UPGRADE_TYPE, UPGRADE_STATUS) VALUES (1, '6.0.2.5', 1, 1)");
            using (frmServerConfig oForm = Open("navBarItemUpdates"))
            {
                // sDir has no Wrench Upgrade.xml, so M_160 names that file.
                Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = sDir;
                Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_160") + "Wrench Upgrade.xml'" }, Ui.Messages);

                Ui.Messages.Clear();
                string sPackage = WritePackage("6.0.2.4", "6.0.2.3");
                Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = sPackage;
                Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_025") + "6.0.2.5" + ServerMsg.MsgManager.GetMessage("M_026") }, Ui.Messages);

                Ui.Messages.Clear();
                // The package is still older, yet the missing Web API folder is reported: that
                // check comes before the version check.
                Directory.Delete(Path.Combine(sPackage, "Web API Files"), true);
                Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_162") + Path.Combine(sPackage, "Web API Files") + ServerMsg.MsgManager.GetMessage("M_163") }, Ui.Messages);
            }
            // Only the seeded log row remains and the version is unchanged, so none of the refused
            // attempts wrote anything.
            Assert.Equal(1, oDb.Query("SELECT COUNT(*) FROM UPGRADE_LOG").Rows[0][0]);
            Assert.Equal("6.0.0.0", oDb.Query("SELECT DB_VERSION FROM SERVER_MST WHERE SERVER_ID = 1").Rows[0][0]);
        }

        [Fact]
        public void ServerUpdateIsRefusedWhileAUserTransactionIsOpen()
        {
            SetUpServers(null);
            using (SqlConnection oOther = new SqlConnection(oDb.ConnectionString(ScriptedDatabase.Catalog)))
            {
                oOther.Open();
                using (SqlTransaction oTx = oOther.BeginTransaction())
                using (frmServerConfig oForm = Open("navBarItemUpdates"))
                {
                    // The other connection's transaction is used before the update is tried.
                    new SqlCommand("SELECT COUNT(*) FROM SERVER_MST", oOther, oTx).ExecuteScalar();
                    Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = WritePackage("6.0.0.1", "6.0.0.0");
                    Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                    Assert.StartsWith("Failed to Upgrade. System database is currently handling large number of transactions.", Assert.Single(Ui.Messages));
                }
            }
            Assert.Equal(0, oDb.Query("SELECT COUNT(*) FROM UPGRADE_LOG").Rows[0][0]);
            Assert.Equal("6.0.0.0", oDb.Query("SELECT DB_VERSION FROM SERVER_MST WHERE SERVER_ID = 1").Rows[0][0]);
        }

        // ---- Report and workflow configuration ----

        [Fact]
        public void ReportConfigurationCopiesItsFilesAndRunsItsScripts()
        {
            // FILE_LIST names files copied into the startup folder. SCRIPT_TABLE rows run in
            // order.
            Write(Path.Combine(sDir, "ReportTest.dll"), "dll");
            Write(Path.Combine(sDir, "ReportTest.rpt"), "report");
            string sXml = WriteXml(Path.Combine(sDir, "Reports.xml"),
                Table("FILE_LIST", new[] { "FILENAME", "FILETYPE" }, new object[] { "ReportTest.dll", "DLL" }, new object[] { "ReportTest.rpt", "RPT" }),
                Table("SCRIPT_TABLE", new[] { "SQL_SCRIPT" }, new object[] { "CREATE TABLE RPT_TEST (ID int)" }, new object[] { "INSERT INTO RPT_TEST (ID) VALUES (3)" }));
            using (frmServerConfig oForm = Open("navBarReportConfiguration"))
            {
                Ui.Get<TextBox>(oForm, "txtReportFilePathScript").Text = sXml;
                Ui.Get<Button>(oForm, "btnExecuteReportSP").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_046") }, Ui.Messages);
            }
            Assert.Equal("dll", File.ReadAllText(Path.Combine(sStartup, "ReportTest.dll")));
            Assert.Equal("report", File.ReadAllText(Path.Combine(sStartup, "ReportTest.rpt")));
            Assert.Equal(3, oDb.Query("SELECT ID FROM RPT_TEST").Rows[0][0]);
            oDb.Exec("DROP TABLE RPT_TEST");
        }

        [Fact]
        public void FailingReportScriptIsRolledBackAndShownWithItsErrorLog()
        {
            oDb.Exec("CREATE TABLE RPT_FAIL (ID int)");
            // The insert succeeds and the second script fails because RPT_FAIL already exists. The
            // count of 0 at the end shows the insert was rolled back too.
            string sXml = WriteXml(Path.Combine(sDir, "Reports.xml"),
                Table("SCRIPT_TABLE", new[] { "SQL_SCRIPT" }, new object[] { "INSERT INTO RPT_FAIL (ID) VALUES (1)" }, new object[] { "CREATE TABLE RPT_FAIL (ID int)" }));
            string sShown = null, sDetails = null;
            // The error is shown in a frmCustomMessage, not through Ui.Messages. A WinForms timer
            // checks every 50 ms for one, reads its text and details, presses OK, and stops at the
            // first form found.
            Timer oCloser = new Timer { Interval = 50 };
            oCloser.Tick += (s, e) =>
            {
                frmCustomMessage oMsg = Application.OpenForms.OfType<frmCustomMessage>().FirstOrDefault();
                if (oMsg == null) return;
                oCloser.Stop();
                sShown = Ui.Get<Label>(oMsg, "lblMessage").Text;
                Ui.Get<Button>(oMsg, "btnDetails").PerformClick();
                sDetails = Ui.Get<TextBox>(oMsg, "txtDetails").Text;
                Ui.Get<Button>(oMsg, "btnOK").PerformClick();
            };
            using (frmServerConfig oForm = Open("navBarReportConfiguration"))
            {
                Ui.Get<TextBox>(oForm, "txtReportFilePathScript").Text = sXml;
                oCloser.Start();
                Ui.Get<Button>(oForm, "btnExecuteReportSP").PerformClick();
            }
            oCloser.Dispose();
            Assert.Empty(Ui.Messages);
            Assert.StartsWith("Some of the details specified in the script file are already avaiable", sShown);
            Assert.Contains("There is already an object named 'RPT_FAIL'", sDetails);
            Assert.Equal(0, oDb.Query("SELECT COUNT(*) FROM RPT_FAIL").Rows[0][0]);
            oDb.Exec("DROP TABLE RPT_FAIL");
        }

        [Fact]
        public void WorkflowConfigurationRunsWorkflowConfigXml()
        {
            string sXml = WriteXml(Path.Combine(sDir, "WorkflowConfig.XML"),
                Table("SCRIPT_TABLE", new[] { "SQL_SCRIPT" }, new object[] { "CREATE TABLE WF_TEST (ID int)" }, new object[] { "INSERT INTO WF_TEST (ID) VALUES (4)" }));
            using (frmServerConfig oForm = Open("navBarWorkflowConfigurable"))
            {
                Ui.Get<TextBox>(oForm, "txtWfConfig").Text = sXml;
                Ui.Get<Button>(oForm, "btnExecConfigWF").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_046") }, Ui.Messages);
            }
            Assert.Equal(4, oDb.Query("SELECT ID FROM WF_TEST").Rows[0][0]);
            oDb.Exec("DROP TABLE WF_TEST");
        }

        // ---- Diagnostics ----

        private string WriteDiagnostics(DateTime dtExpiry)
        {
            // Key_Field 0 to 3 map to performance diagnostics, query analysis, execution time in
            // ms, and expiry. The expiry is written as dd/MMM/yyyy with en-US month names,
            // whatever the current culture.
            return WriteXml(Path.Combine(sDir, "WrenchDiagnostics.XML"),
                Table("Options", new[] { "Key_Field", "Value_Field" }, new object[] { "0", "1" }, new object[] { "1", "1" }, new object[] { "2", "250" },
                    new object[] { "3", dtExpiry.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) }));
        }

        private static string Setting(string sKey)
        {
            // Reads the diagnostics section of the settings file. A missing key leaves "".
            Tools oTools = new Tools();
            string sValue = "", sErr = "";
            Tools.ReadConfigData(oTools.DiagnosticsAppName, sKey, ref sValue, oTools.ConfigurationFileName, ref sErr);
            return sValue;
        }

        [Fact]
        public void DiagnosticsUploadSaveAndStop()
        {
            // Three days ahead at 14:00: in the future, afternoon, and with no seconds or
            // fractions, so the stored value compares exactly.
            DateTime dtExpiry = DateTime.Today.AddDays(3).AddHours(14);
            using (frmServerConfig oForm = Open("navBarItemDiagnostics"))
            {
                Ui.OpenFile(WriteDiagnostics(dtExpiry));
                Ui.Get<Button>(oForm, "btnUploadDiagnostics").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_169") }, Ui.Messages);
                Assert.Equal(new[] { "1", "1", "250" }, new[] { Setting("Performance Diagnostics"), Setting("Query Analyse"), Setting("Query Analyse Execution Time") });
                DataRow oRow = oDb.Query("SELECT * FROM SYS_CONFIG").Rows[0];
                // SYS_CONFIG has one row, read as Rows[0].
                Assert.Equal(new object[] { 1, 1, 250, dtExpiry }, new[] { oRow["PERFORMANCE_DIAGNOSIS"], oRow["QUERY_DIAGNOSIS"], oRow["QUERY_DIAG_TIME_MILLISEC"], oRow["DIAGNOSIS_EXPIRY_DATE"] });
                Assert.True(Ui.Get<CheckBox>(oForm, "chkPerfDiagnostics").Checked);

                Ui.Messages.Clear();
                // Save writes the changed check box and time: 0 and 500 ms.
                Ui.Get<CheckBox>(oForm, "chkPerfDiagnostics").Checked = false;
                Ui.Get<NumericUpDown>(oForm, "numExecTime").Value = 500;
                Ui.Get<Button>(oForm, "btnSaveDiagnostics").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_169") }, Ui.Messages);
                oRow = oDb.Query("SELECT * FROM SYS_CONFIG").Rows[0];
                Assert.Equal(new object[] { 0, 500 }, new[] { oRow["PERFORMANCE_DIAGNOSIS"], oRow["QUERY_DIAG_TIME_MILLISEC"] });

                Ui.Messages.Clear();
                Ui.Get<Button>(oForm, "btnStopDiagnostic").PerformClick();
                Assert.Equal(new[] { "Diagnosis Stopped Sucessfully" }, Ui.Messages);
            }
            // Stopping clears the expiry to NULL.
            Assert.Equal(DBNull.Value, oDb.Query("SELECT DIAGNOSIS_EXPIRY_DATE FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void PastDiagnosticsExpiryIsRefused()
        {
            // Starts from NULL, so the final assertion shows neither refused attempt wrote an
            // expiry.
            oDb.Exec("UPDATE SYS_CONFIG SET DIAGNOSIS_EXPIRY_DATE = NULL");
            using (frmServerConfig oForm = Open("navBarItemDiagnostics"))
            {
                // An expiry one hour ago is refused on upload. Yesterday is then refused on save,
                // giving the two messages in that order.
                Ui.OpenFile(WriteDiagnostics(DateTime.Now.AddHours(-1)));
                Ui.Get<Button>(oForm, "btnUploadDiagnostics").PerformClick();
                Ui.Get<DateTimePicker>(oForm, "dtpExpDate").Value = DateTime.Today.AddDays(-1);
                Ui.Get<Button>(oForm, "btnSaveDiagnostics").PerformClick();
                Assert.Equal(new[] { "Expiry date should not be less than current date time", ServerMsg.MsgManager.GetMessage("M_167") }, Ui.Messages);
            }
            Assert.Equal(DBNull.Value, oDb.Query("SELECT DIAGNOSIS_EXPIRY_DATE FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void AnAfternoonExpiryIsSavedAsSuchInACultureWithoutAmPm()
        {
            // 15:05 would come back as 03:05 if the afternoon were lost. The culture is restored
            // in finally so later tests on this thread keep theirs.
            DateTime dtExpiry = DateTime.Today.AddDays(3).AddHours(15).AddMinutes(5);
            System.Globalization.CultureInfo oCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("st-ZA");
            try
            {
                using (frmServerConfig oForm = Open("navBarItemDiagnostics"))
                {
                    // Both pickers get the same value, one used for the date and one for the time.
                    Ui.Get<DateTimePicker>(oForm, "dtpExpDate").Value = Ui.Get<DateTimePicker>(oForm, "dtpExpTime").Value = dtExpiry;
                    Ui.Get<Button>(oForm, "btnSaveDiagnostics").PerformClick();
                    Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_169") }, Ui.Messages);
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = oCulture;
            }
            Assert.Equal(dtExpiry, oDb.Query("SELECT DIAGNOSIS_EXPIRY_DATE FROM SYS_CONFIG").Rows[0][0]);
        }

        // ---- Server update, report and workflow configuration ----

        [Fact]
        public void FullUpdateOnALogWithoutUpgradesReachesEveryServerWithAnEmptyClientFile()
        {
            // Upgrade type 0 runs against an empty upgrade log. The zero-byte WrenchBlank.txt must
            // still reach the satellite vault as an empty file.
            using (AppServerStandIn oApp = new AppServerStandIn(oDb.ConnectionString(ScriptedDatabase.Catalog)))
            {
                SetUpServers(oApp.Url("WrenchENTService.asmx"));
                string sPackage = WritePackage("6.0.0.1", "6.0.0.0", "0", new object[] { "WrenchBlank.txt", "", "", "1" });
                Write(Path.Combine(sPackage, "WrenchBlank.txt"), "");
                using (frmServerConfig oForm = Open("navBarItemUpdates"))
                {
                    Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = sPackage;
                    Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                    Assert.Equal(new[] { "Update completed successfully." }, Ui.Messages);
                }
                // The empty client file is indexed with FILE_VERSION "1" and FILE_TYPE 1.
                Assert.Equal(new object[] { "1", 1 }, oDb.Query("SELECT FILE_VERSION, FILE_TYPE FROM VERSION_INDEX WHERE VI_COMPONENT = 'WrenchBlank.txt'").Rows[0].ItemArray);
                Assert.Equal("", File.ReadAllText(Path.Combine(sDir, "satvault", "CLIENT_FILES", "WrenchBlank.txt")));
                oDb.Exec("DROP TABLE UPG_TEST; DELETE FROM SERVER_MST WHERE SERVER_ID = 2");
            }
        }

        [Fact]
        public void ResumedUpdateReportsAStagedBinaryOfAnotherVersion()
        {
            SetUpServers(null);
            // UPGRADED = 0 on the servers and a SERVER_UPGRADES row for WrenchTest.dll make this a
            // run left partway.
            oDb.Exec("UPDATE SERVER_MST SET UPGRADED = 0; INSERT INTO SERVER_UPGRADES (SERVER_ID, FILE_NAME, UPGRADED) VALUES (1, 'WrenchTest.dll', 1)");
            string sBuild = typeof(frmServerConfig).Assembly.Location, sStaged = Path.Combine(sDir, "vault", "CLIENT_FILES", "TEMP_UPGRADE");
            // The package ships this build's assembly as WrenchTest.dll with its file version. The
            // staged TEMP_UPGRADE copy is the xUnit assembly, so the staged binary is of another
            // version.
            string sPackage = WritePackage("6.0.0.1", "6.0.0.0", "1", new object[] { "WrenchTest.dll", System.Diagnostics.FileVersionInfo.GetVersionInfo(sBuild).FileVersion, "", "1" });
            File.Copy(sBuild, Path.Combine(sPackage, "WrenchTest.dll"));
            Directory.CreateDirectory(sStaged);
            File.Copy(typeof(Assert).Assembly.Location, Path.Combine(sStaged, "WrenchTest.dll"));
            using (frmServerConfig oForm = Open("navBarItemUpdates"))
            {
                Ui.Get<TextBox>(oForm, "txtUpdates_UpdateLocation").Text = sPackage;
                Ui.Get<Button>(oForm, "btnUpdates_Update").PerformClick();
                Assert.StartsWith("Irrecoverable operation.Failed to copy ' WrenchTest.dll '", Ui.Messages[0]);
            }
            // The same failure is also written to FileUploadError.txt in the startup folder.
            Assert.StartsWith("Failed to copy ' WrenchTest.dll '", File.ReadAllText(Path.Combine(sStartup, "FileUploadError.txt")));
            oDb.Exec("DROP TABLE UPG_TEST");
        }

        [Fact]
        public void ScriptFileThatDoesNotExistIsRefused()
        {
            // Both script pages give M_044 for a path with no file behind it. Open rewrites the
            // settings for each page.
            foreach (string[] aPage in new[] { new[] { "navBarReportConfiguration", "txtReportFilePathScript", "btnExecuteReportSP", "Reports.xml" },
                new[] { "navBarWorkflowConfigurable", "txtWfConfig", "btnExecConfigWF", "WorkflowConfig.XML" } })
                using (frmServerConfig oForm = Open(aPage[0]))
                {
                    Ui.Get<TextBox>(oForm, aPage[1]).Text = Path.Combine(sDir, aPage[3]);
                    Ui.Get<Button>(oForm, aPage[2]).PerformClick();
                    Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_044") }, Ui.Messages);
                }
        }
    }
}
