/*
 * UI tests of the satellite servers page in the main configuration window, driven through the Ui
 * helper against a scripted database and an application server run by the fixture. The fixture
 * runs the first-run configuration once and keeps the settings file it writes. Each test's
 * constructor resets the database to the single main server 1, and OpenSatellitePage restores the
 * settings, makes a demo licence and opens the page. Tests register dialog handlers with
 * Ui.WhenOpen before pressing the button that opens that dialog, because the modal dialog holds
 * the click until it closes. They then check Ui.Messages and the rows written.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    /// <summary>
    /// The scripted database and the application server stand-in, and the settings file the program's
    /// first run writes (Next on the configuration page), which the main window saves again after the
    /// server dialog. (IDisposable is named again so that disposing it ends the application server too.)
    /// </summary>
    public class SatelliteServers : ApplicationServers, IDisposable
    {
        /// <summary>
        /// Bytes of the settings file just after the first run; OpenSatellitePage writes them back
        /// so every test starts from them, even after an earlier test's main window saved the file
        /// again.
        /// </summary>
        public readonly byte[] Settings;

        public SatelliteServers()
        {
            // Next on the configuration page, opened with the fixture's password, writes the
            // settings file that is read below.
            using (frmServerConfig oForm = DatabaseTests.OpenConfigPage(this, Password))
                Ui.Get<Button>(oForm, "btnNext").PerformClick();
            Settings = File.ReadAllBytes(new Tools().ConfigurationFileName);
        }
    }

    /// <summary>The satellite servers page and the server dialog, from the main window of a configured server.</summary>
    public class SatelliteTests : IClassFixture<SatelliteServers>, IDisposable
    {
        /// <summary>
        /// Shared fixture: xUnit builds it once for the class but builds a new SatelliteTests for
        /// each test, so the constructor's reset runs before every test.
        /// </summary>
        private readonly SatelliteServers oDb;
        /// <summary>
        /// Folder for this test instance, made unique by a new GUID; Dir creates it and Dispose
        /// removes it.
        /// </summary>
        private readonly string sTemp = Path.Combine(Path.GetTempPath(), "sat-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This machine's MAC ids joined with commas, stored for server 1 and expected on a new
        /// main server.
        /// </summary>
        private readonly string sMacs;
        private readonly string sClientFiles = Path.Combine(Application.StartupPath, "CLIENT_FILES");

        /// <summary>
        /// The seeded main server (1) with this machine's MAC ids, the stand-in's URL, a vault and a Web API
        /// path; no other server. The client files that ship beside the program are put beside it (the
        /// tests' host runs from the SDK's folder).
        /// </summary>
        public SatelliteTests(SatelliteServers db)
        {
            oDb = db;
            List<string> lstMacs = new List<string>();
            string sErr = "";
            // Errors go to sErr, which is not checked; an empty list gives an empty sMacs.
            new CommonFunctions().GetMACIDsForServerCreation(ref lstMacs, ref sErr);
            sMacs = string.Join(",", lstMacs);
            // CreateDirectory also succeeds on an existing folder and Copy overwrites, so files
            // left by an earlier test are replaced.
            Directory.CreateDirectory(sClientFiles);
            foreach (string sFile in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CLIENT_FILES")))
                File.Copy(sFile, Path.Combine(sClientFiles, Path.GetFileName(sFile)), true);
            // Removes whatever an earlier test added beyond server 1, sets the next server id to 2
            // so a new server gets id 2, and points server 1 at the fixture's application server,
            // a "main" folder as vault and Web API path, and this machine's MAC ids. The arguments
            // bind to @P0, @P1 and @P2 in order, with @P1 used twice.
            oDb.Exec("DELETE FROM SERVER_MST WHERE SERVER_ID <> 1; DELETE FROM WF_DEFAULTS WHERE SERVER_ID <> 1; DELETE FROM VAULT_MASTER WHERE SERVER_ID <> 1;"
                + " DELETE FROM FILE_INDEX; DELETE FROM PUBLISH_MST; DELETE FROM EXCEL_SERVER_MST; DELETE FROM VERSION_INDEX WHERE VI_ID <> 1;"
                + " UPDATE SYS_CONFIG SET NATIVE_SERVER_ID = 1; UPDATE SYS_COUNTERS SET NEXT_SERVER_ID = 2;"
                + " UPDATE SERVER_MST SET SERVER_URL = @P0, SERVER_VAULT_PATH = @P1, MAC_ID = @P2, WEB_API_SERVER_PATH = @P1, PUBLISHER_SERVER_ID = NULL WHERE SERVER_ID = 1",
                oDb.AppServer.Url(""), Dir("main"), sMacs);
        }

        /// <summary>The licence, the client files beside the program and the test's folders go.</summary>
        public void Dispose()
        {
            // The licence file is the one made by btnLicense_CreateDemo in OpenSatellitePage.
            File.Delete(new Tools().LicenseFileName);
            if (Directory.Exists(sClientFiles))
                Directory.Delete(sClientFiles, true);
            // Recursive, so the whole tree built through Dir goes; Dir("main") in the constructor
            // has already created sTemp.
            Directory.Delete(sTemp, true);
        }

        /// <summary>
        /// Folder under the test's temp folder built from the parts and created. The same parts
        /// always give the same path, so an assertion such as Dir("main") names the folder made
        /// earlier.
        /// </summary>
        private string Dir(params string[] sParts)
        {
            string sDir = Path.Combine(new[] { sTemp }.Concat(sParts).ToArray());
            Directory.CreateDirectory(sDir);
            return sDir;
        }

        private void AddSatellite(int iId)
        {
            // A satellite (SERVER_TYPE 2) under server 1 with its own vault folder, "site" plus
            // the id, and a WF_DEFAULTS row; the delete test expects both to go.
            oDb.Exec("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, SERVER_URL, SERVER_VAULT_PATH, SERVER_TYPE, PARENT_SERVER_ID, GUI_ID) VALUES (@P0, 'Site', @P1, @P2, 2, 1, NEWID());"
                + " INSERT INTO WF_DEFAULTS (SERVER_ID, DRAW_WIDTH, LAST_EDITED_BY) VALUES (@P0, 1, 'ADMIN')", iId, oDb.AppServer.Url(""), Dir("site" + iId));
        }

        /// <summary>
        /// The main window as the program opens it after the login, a demo licence made on its licence
        /// page, then its satellite servers page.
        /// </summary>
        private frmServerConfig OpenSatellitePage()
        {
            Tools oTools = new Tools();
            // The first-run settings are restored before the connection string is built from them.
            File.WriteAllBytes(oTools.ConfigurationFileName, oDb.Settings);
            oTools.SetConnectionString();
            // Closes any message box still open from before the window appears.
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            NavBarControl oNavBar = Ui.Get<NavBarControl>(oForm, "navBarControlCM");
            // The navigation bar's ClickLink is invoked with a link to the licence item, which
            // opens the licence page.
            Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemLicense")));
            // A demo licence; NoNewServerOnceTheLicenceCountIsReached shows five servers reaching
            // its limit.
            Ui.Get<Button>(oForm, "btnLicense_CreateDemo").PerformClick();
            Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemSatellite")));
            // Lets the page settle before the messages from the licence step are cleared, so
            // Ui.Messages then holds only what the test itself causes.
            Ui.Pump(50);
            Ui.Messages.Clear();
            return oForm;
        }

        /// <summary>Presses OK; a dialog that stays open (a refusal) is then closed.</summary>
        private static void Ok(Form oDialog)
        {
            Ui.Get<Button>(oDialog, "btnOk").PerformClick();
            // DialogResult stays None when the dialog refused the input and stayed open; closing
            // it lets the caller's modal call return.
            if (oDialog.DialogResult == DialogResult.None)
                oDialog.Close();
        }

        /// <summary>Main Server → Properties → OK: its vault receives the client files beside the program.</summary>
        private static void SaveMainServer(frmServerConfig oForm)
        {
            // Registered before the click, because Properties shows the dialog modally and the
            // click returns only once it is closed.
            Ui.WhenOpen<frmSatellite>(Ok);
            SelectServer(oForm, 1);
            Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();
            // Messages from this save are dropped, so callers check only their own step.
            Ui.Messages.Clear();
        }

        internal static void SelectServer(frmServerConfig oForm, int iServerId)
        {
            DataGrid dgGrid = Ui.Get<DataGrid>(oForm, "dgSatelliteServer");
            // The row index comes from a table copied from the grid's view, so it follows the
            // view's row order.
            DataTable oTable = ((DataView)dgGrid.DataSource).ToTable();
            // Select(...)[0] throws when no row has that server id.
            dgGrid.CurrentCell = new DataGridCell(oTable.Rows.IndexOf(oTable.Select("SERVER_ID = " + iServerId)[0]), 0);
        }

        private DataRow Server(int iServerId)
        {
            // Reads the database, not the grid; it returns null when the row is missing, which the
            // delete test relies on.
            DataTable oTable = oDb.Query("SELECT * FROM SERVER_MST WHERE SERVER_ID = " + iServerId);
            return oTable.Rows.Count == 0 ? null : oTable.Rows[0];
        }

        private int Count(string sSql)
        {
            // First column of the first row, such as the value of a COUNT(*).
            return Convert.ToInt32(oDb.Query(sSql).Rows[0][0]);
        }

        [Fact]
        public void NewSatelliteServerIsStoredAndReceivesTheClientFiles()
        {
            // The new server's vault folder and its local root folder.
            string sVault = Dir("site", "vault"), sRoot = Dir("root");
            // The main server is its own publisher, as configuring a member server leaves it.
            oDb.Exec("UPDATE SERVER_MST SET PUBLISHER_SERVER_ID = 1 WHERE SERVER_ID = 1");
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                SaveMainServer(oForm);
                // The vault path is picked on the new server through its file service.
                Ui.WhenOpen<frmOpenFileDialog>(d =>
                {
                    TreeView tvSystem = Ui.Get<TreeView>(d, "tvSystem");
                    // The walk starts at the first child of the first root node in the dialog's
                    // tree.
                    TreeNode oNode = tvSystem.Nodes[0].Nodes[0];
                    // The leading empty part keeps that start node, and each further part picks
                    // the child with that text. For example, /tmp/sat-1/site/vault is walked as
                    // "", tmp, sat-1, site and vault. The split on '/' expects a path written with
                    // forward slashes.
                    foreach (string sPart in sVault.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Prepend(""))
                    {
                        oNode = sPart.Length == 0 ? oNode : oNode.Nodes.Cast<TreeNode>().First(n => n.Text == sPart);
                        tvSystem.SelectedNode = oNode;
                        // Pumps after each selection so the dialog can handle it before the next
                        // child is looked up.
                        Ui.Pump(50);
                    }
                    Ui.Get<Button>(d, "btnOk").PerformClick();
                });
                // The credentials entered here are read back from VAULT_USER_NAME and the
                // encrypted VAULT_PASSWORD.
                Ui.WhenOpen<frmImpersonateUserDtls>(d =>
                {
                    Ui.Get<TextBox>(d, "txtUserName").Text = "vaultuser";
                    Ui.Get<TextBox>(d, "txtPassword").Text = "s3cret";
                    Ui.Get<Button>(d, "btnOK").PerformClick();
                });
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<TextBox>(f, "txtServerName").Text = "Site B";
                    Ui.Get<TextBox>(f, "txtServerURL").Text = oDb.AppServer.Url("site");
                    // Browse opens the file dialog answered above, which picks the vault path.
                    Ui.Get<Button>(f, "btnBrowse").PerformClick();
                    // The different-domain box is checked and a local root path given; the
                    // assertions expect W_FolderKey.XML in that folder.
                    Ui.Get<CheckBox>(f, "chkDiffDomain").Checked = true;
                    Ui.Get<TextBox>(f, "txtLocalServerRootPath").Text = sRoot;
                    Ok(f);
                });
                Ui.Get<Button>(oForm, "btnSatelliteNew").PerformClick();
            }

            // The whole add shows no message.
            Assert.Equal(new string[0], Ui.Messages);
            DataRow oRow = Server(2);
            // The vault path is stored with backslashes in place of the forward slashes.
            Assert.Equal(new object[] { "Site B", 2, 1, sVault.Replace('/', '\\'), "vaultuser" },
                new[] { oRow["SERVER_DESC"], oRow["SERVER_TYPE"], oRow["PARENT_SERVER_ID"], oRow["SERVER_VAULT_PATH"], oRow["VAULT_USER_NAME"] });
            string sPassword = "", sErr = "";
            Cryptography.Decrypt_String(oRow["VAULT_PASSWORD"].ToString(), ref sPassword, ref sErr);
            // The decrypted text is compared after trailing NUL characters are cut off.
            Assert.Equal("s3cret", sPassword.TrimEnd('\0'));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM WF_DEFAULTS WHERE SERVER_ID = 2"));
            Assert.Equal(sVault.Replace('/', '\\'), oDb.Query("SELECT VAULT_PATH FROM VAULT_MASTER WHERE SERVER_ID = 2").Rows[0][0]);
            Assert.True(File.Exists(sRoot + "/W_FolderKey.XML"));
            // The client file beside the program is copied into the new vault's CLIENT_FILES
            // folder.
            Assert.Equal(File.ReadAllText(sClientFiles + "/UpgradeAngel.exe"), File.ReadAllText(sVault + "/CLIENT_FILES/UpgradeAngel.exe"));
        }

        [Fact]
        public void NewMainServerBecomesTheNativeServer()
        {
            string sVault = Dir("main2");
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                SaveMainServer(oForm);
                // After its save, server 1 gets a MAC id other than this machine's.
                // SecondMainServerOfThisMachineIsRefused shows M_094 when server 1 keeps this
                // machine's ids.
                oDb.Exec("UPDATE SERVER_MST SET MAC_ID = '00:00:5E:00:53:01' WHERE SERVER_ID = 1");
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<RadioButton>(f, "rbMain").Checked = true;
                    Ui.Get<TextBox>(f, "txtServerName").Text = "Second site";
                    Ui.Get<TextBox>(f, "txtServerURL").Text = oDb.AppServer.Url("");
                    Ui.Get<TextBox>(f, "txtServerVaultPath").Text = sVault;
                    Ui.Get<TextBox>(f, "txtWebAPIPath").Text = sVault;
                    Ui.Get<TextBox>(f, "txtWebAPIUrl").Text = oDb.AppServer.Url("api");
                    Ok(f);
                });
                Ui.Get<Button>(oForm, "btnSatelliteNew").PerformClick();
            }

            Assert.Equal(new string[0], Ui.Messages);
            DataRow oRow = Server(2);
            // SERVER_TYPE 1 for a main server, this machine's MAC ids, and the Web API address
            // entered as "api" stored as "api/".
            Assert.Equal(new object[] { 1, sMacs, oDb.AppServer.Url("api/") }, new[] { oRow["SERVER_TYPE"], oRow["MAC_ID"], oRow["WEB_API_SERVER_URL"] });
            // The new main server, id 2, becomes the native server.
            Assert.Equal(2, oDb.Query("SELECT NATIVE_SERVER_ID FROM SYS_CONFIG").Rows[0][0]);
            // The product of the two counts is 1 only when each count is exactly 1.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM WF_DEFAULTS WHERE SERVER_ID = 2") * Count("SELECT COUNT(*) FROM VAULT_MASTER WHERE SERVER_ID = 2"));
            Assert.True(File.Exists(sVault + "/CLIENT_FILES/UpgradeAngel.exe"));
        }

        [Fact]
        public void SecondMainServerOfThisMachineIsRefused()
        {
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<RadioButton>(f, "rbMain").Checked = true;
                    Ui.Get<TextBox>(f, "txtServerName").Text = "Another main";
                    Ui.Get<TextBox>(f, "txtServerURL").Text = oDb.AppServer.Url("");
                    Ui.Get<TextBox>(f, "txtServerVaultPath").Text = Dir("other");
                    Ok(f);
                });
                Ui.Get<Button>(oForm, "btnSatelliteNew").PerformClick();
            }

            // Only M_094 is shown and no row is added; server 1 still holds this machine's MAC ids
            // from the constructor.
            Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_094") }, Ui.Messages);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM SERVER_MST"));
        }

        [Fact]
        public void NoNewServerOnceTheLicenceCountIsReached()
        {
            // Servers 2 to 5 join server 1, five in all.
            for (int i = 2; i <= 5; i++)
                AddSatellite(i);
            bool bStayed = false;
            using (frmServerConfig oForm = OpenSatellitePage())
            using (Timer oLate = new Timer { Interval = 2000 })
            {
                // The window must close by itself once its message is answered.
                oLate.Tick += (s, e) =>
                {
                    oLate.Stop();
                    foreach (frmSatellite f in Application.OpenForms.OfType<frmSatellite>().ToList())
                    {
                        bStayed = true;
                        f.Close();
                    }
                };
                oLate.Start();
                Ui.Get<Button>(oForm, "btnSatelliteNew").PerformClick();
            }

            Assert.False(bStayed);
            // The message places the count 5 between the texts M_078 and M_079.
            Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_078") + "5" + ServerMsg.MsgManager.GetMessage("M_079") }, Ui.Messages);
            Assert.Equal(5, Count("SELECT COUNT(*) FROM SERVER_MST"));
        }

        [Fact]
        public void MainServerPropertiesMoveTheVaultAndSaveTheClientFiles()
        {
            string sOld = Dir("main"), sNew = Dir("moved");
            // X64.zip beside the program, holding one entry X64/Client64.dll with the text "x64".
            using (ZipArchive oZip = ZipFile.Open(Path.Combine(sClientFiles, "X64.zip"), ZipArchiveMode.Create))
            using (StreamWriter oEntry = new StreamWriter(oZip.CreateEntry("X64/Client64.dll").Open()))
                oEntry.Write("x64");
            // A file and a version entry under the old vault; the assertions expect both paths to
            // be rewritten to the new vault.
            oDb.Exec("INSERT INTO FILE_INDEX (FILE_ID, SERVER_ID, VAULT_PATH, VAULT_TYPE) VALUES (1, 1, @P0, 0);"
                + " INSERT INTO VERSION_INDEX (VI_ID, VI_COMPONENT, VI_VAULT_PATH) VALUES (2, 'Client64.dll', @P1)", sOld + "/doc.pdf", sOld + "/CLIENT_FILES/X64/Client64.dll");

            using (frmServerConfig oForm = OpenSatellitePage())
            {
                // The vault path is picked on this machine: the folder dialog gets the new folder.
                Ui.Answer("DialogForm", d =>
                {
                    Ui.Get<FolderBrowserDialog>(d, "owner").SelectedPath = sNew;
                    d.DialogResult = DialogResult.OK;
                });
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    // The assertions later read this external address, encrypted, as
                    // PUBLIC_SERVER_URL in WrenchConfig.xml.
                    Ui.Get<TextBox>(f, "txtExtServerURL").Text = oDb.AppServer.Url("public");
                    Ui.Get<Button>(f, "btnBrowse").PerformClick();
                    Ok(f);
                });
                SelectServer(oForm, 1);
                // Yes answers the confirmation that this save raises; M_086 is expected as the
                // first message.
                Ui.Press = "Yes";
                Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();
            }

            Assert.Equal(ServerMsg.MsgManager.GetMessage("M_086"), Ui.Messages[0]);
            Assert.Equal(sNew, Server(1)["SERVER_VAULT_PATH"]);
            // Only the vault prefix changes: sOld/doc.pdf becomes sNew/doc.pdf.
            Assert.Equal(sNew + "/doc.pdf", oDb.Query("SELECT VAULT_PATH FROM FILE_INDEX").Rows[0][0]);
            Assert.Equal(sNew + "/CLIENT_FILES/X64/Client64.dll", oDb.Query("SELECT VI_VAULT_PATH FROM VERSION_INDEX WHERE VI_ID = 2").Rows[0][0]);
            string sValue = "", sUrl = "", sErr = "";
            Tools.ReadConfigData("SERVER", "PUBLIC_SERVER_URL", ref sValue, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchConfig.xml"), ref sErr);
            Cryptography.Decrypt_String(sValue, ref sUrl, ref sErr);
            Assert.Equal(oDb.AppServer.Url("public"), sUrl.TrimEnd('\0'));
            Assert.Equal("x64", File.ReadAllText(sNew + "/CLIENT_FILES/X64/Client64.dll"));
            Assert.True(File.Exists(sNew + "/CLIENT_FILES/UpgradeAngel.exe"));
            // The zip is gone from beside the program once its entry is in the new vault.
            Assert.False(File.Exists(Path.Combine(sClientFiles, "X64.zip")));
        }

        [Fact]
        public void ValidateChecksTheServerAndTheWebAddresses()
        {
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<TextBox>(f, "txtServerURL").Text = oDb.AppServer.Url("");
                    Ui.Get<Button>(f, "btnValidate").PerformClick();
                    // The second validation goes to an address where the check is expected to
                    // fail.
                    Ui.Get<TextBox>(f, "txtServerURL").Text = "http://127.0.0.1:1/";
                    Ui.Get<Button>(f, "btnValidate").PerformClick();
                    // The stand-in answers a plain GET with an error: a Web API is there, a web page is not.
                    Ui.Get<TextBox>(f, "txtWebAPIUrl").Text = Ui.Get<TextBox>(f, "txtInternalAtomURL").Text = oDb.AppServer.Url("api/");
                    Ui.Get<Button>(f, "btnWebAPIValidate").PerformClick();
                    Ui.Get<Button>(f, "btnATOMValidate").PerformClick();
                    f.Close();
                });
                Ui.Get<Button>(oForm, "btnSatelliteNew").PerformClick();
            }

            string sValid = ServerMsg.MsgManager.GetMessage("M_108"), sFailed = ServerMsg.MsgManager.GetMessage("M_109");
            // The messages come in pairs of valid and failed: first the two server addresses, then
            // the Web API and the ATOM address. Failures are matched by prefix because more text
            // follows.
            Assert.Equal(4, Ui.Messages.Count);
            Assert.Equal(sValid, Ui.Messages[0]);
            Assert.StartsWith(sFailed, Ui.Messages[1]);
            Assert.Equal(sValid, Ui.Messages[2]);
            Assert.StartsWith(sFailed, Ui.Messages[3]);
        }

        [Fact]
        public void ContentSearchSettingsGoToTheNativeServer()
        {
            // The executable only has to exist, so it is written empty.
            string sExe = Dir("dt") + "/dtsearch.exe", sIndex = Dir("dt", "index");
            File.WriteAllText(sExe, "");
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<TabControl>(f, "tabControl1").SelectedTab = Ui.Get<TabPage>(f, "tbContentSearch");
                    Ui.Get<RadioButton>(f, "rbDT").Checked = true;
                    Ui.Get<TextBox>(f, "txtDTSearchInstallationPath").Text = sExe;
                    Ui.Get<TextBox>(f, "txtSearchIndexingRepositry").Text = sIndex;
                    Ok(f);
                });
                SelectServer(oForm, 1);
                Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();
            }

            DataRow oRow = Server(1);
            // Choosing rbDT stores mode 1 and both paths on server 1, the selected server.
            Assert.Equal(new object[] { 1, sExe, sIndex }, new[] { oRow["CONTENT_SEARCH_MODE"], oRow["DT_SEARCH_APP_PATH"], oRow["DT_SEARCH_INDEX_REPOSITORY"] });
        }

        [Fact]
        public void MemberServerIsValidatedAndConfigured()
        {
            // The member's installation: its own database made by the script (naming it), whose server
            // is registered here as satellite 2, and its own application server.
            const string sMemberDb = "MemberEPC";
            // The copied script has [WrenchEPC] replaced, so running it creates MemberEPC instead.
            string sScript = Dir("member") + "/WrenchEPC6.XML";
            File.WriteAllText(sScript, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchEPC6.XML")).Replace("[WrenchEPC]", "[" + sMemberDb + "]"));
            using (frmServerConfig oConfig = DatabaseTests.OpenConfigPage(oDb, SqlServerStandIn.Password))
            {
                Ui.Get<TextBox>(oConfig, "txtCreateDB_ScriptFilePath").Text = sScript;
                // Runs the copied script from the configuration page.
                Ui.Get<Button>(oConfig, "btnRunDbScript").PerformClick();
            }
            using (AppServerStandIn oMember = new AppServerStandIn(oDb.ConnectionString(sMemberDb)))
            {
                // The main database gets satellite 2 and next id 3.
                AddSatellite(2);
                oDb.Exec("UPDATE SYS_COUNTERS SET NEXT_SERVER_ID = 3");
                // The member database gets server 2, with its own URL and the GUI_ID of the main
                // database's row for server 2, and becomes its own native server.
                oDb.ExecIn(sMemberDb, "UPDATE SERVER_MST SET SERVER_ID = 2, SERVER_DESC = 'Member', SERVER_URL = @P0, GUI_ID = @P1; UPDATE SYS_CONFIG SET NATIVE_SERVER_ID = 2",
                    oMember.Url(""), Server(2)["GUI_ID"]);
                string sName = null;
                using (frmServerConfig oForm = OpenSatellitePage())
                {
                    Ui.WhenOpen<frmSatellite>(f =>
                    {
                        Ui.Get<TextBox>(f, "txtMemberServerURL").Text = oMember.Url("");
                        Ui.Get<Button>(f, "btnMemberValidate").PerformClick();
                        // The name is read after validation, from what the member's database
                        // holds.
                        sName = Ui.Get<TextBox>(f, "txtMemberName").Text;
                        Ok(f);
                    });
                    Ui.Get<Button>(oForm, "btnAddMemberServer").PerformClick();
                }

                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_115") }, Ui.Messages);
                Assert.Equal("Member", sName);
                // The add takes id 3 from NEXT_SERVER_ID, which then moves to 4. The member's
                // server row and its native id become 3 with publisher 1, and server 1 becomes its
                // own publisher.
                Assert.Equal(4, oDb.Query("SELECT NEXT_SERVER_ID FROM SYS_COUNTERS").Rows[0][0]);
                Assert.Equal(1, Server(1)["PUBLISHER_SERVER_ID"]);
                DataSet oMemberDs = new DataSet();
                // Two result sets fill two tables: the member's SERVER_MST rows and its SYS_CONFIG
                // row.
                new SqlDataAdapter("SELECT SERVER_ID, PUBLISHER_SERVER_ID FROM SERVER_MST; SELECT NATIVE_SERVER_ID FROM SYS_CONFIG", oDb.ConnectionString(sMemberDb)).Fill(oMemberDs);
                Assert.Equal(new object[] { 3, 1, 3 }, new[] { oMemberDs.Tables[0].Rows[0][0], oMemberDs.Tables[0].Rows[0][1], oMemberDs.Tables[1].Rows[0][0] });
            }
        }

        [Fact]
        public void DeleteRemovesTheSelectedServer()
        {
            AddSatellite(2);
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                SelectServer(oForm, 2);
                // Yes confirms the delete; M_033 is the only message expected.
                Ui.Press = "Yes";
                Ui.Get<Button>(oForm, "btnSatelliteDelete").PerformClick();
            }

            Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_033") }, Ui.Messages);
            Assert.Null(Server(2));
            // The server's WF_DEFAULTS row goes with it.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM WF_DEFAULTS WHERE SERVER_ID = 2"));
        }

        [Fact]
        public void Server1IsNotDeleted()
        {
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                SelectServer(oForm, 1);
                // Yes is set, yet server 1 is kept and M_032 is shown.
                Ui.Press = "Yes";
                Ui.Get<Button>(oForm, "btnSatelliteDelete").PerformClick();
            }

            Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_032") }, Ui.Messages);
            Assert.NotNull(Server(1));
        }

        [Fact]
        public void PublishingServerOfASatelliteIsAdded()
        {
            AddSatellite(2);
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                Ui.WhenOpen<frmPublishingServerLists>(p =>
                {
                    Ui.Get<TextBox>(p, "txtPublishSerURL").Text = oDb.AppServer.Url("publish");
                    Ui.Get<TextBox>(p, "txtToBePublishedFoldr").Text = "docs";
                    Ui.Get<TextBox>(p, "txtPublishedFolder").Text = "pdf";
                    Ui.Get<CheckBox>(p, "chkRepublish").Checked = true;
                    Ui.Get<Button>(p, "btnOK").PerformClick();
                });
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<TabControl>(f, "tabControl2").SelectedTab = Ui.Get<TabPage>(f, "tpServerAdvancedDetails");
                    Ui.Get<Button>(f, "btnNewPublishSer").PerformClick();
                    // The satellite dialog is closed without OK, so the PUBLISH_MST row comes from
                    // the publishing dialog's own OK.
                    f.Close();
                });
                SelectServer(oForm, 2);
                Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();
            }

            DataRow oRow = oDb.Query("SELECT * FROM PUBLISH_MST").Rows[0];
            // The row is on server 2, and IS_REPUBLISH is 1 from the checked box.
            Assert.Equal(new object[] { 2, oDb.AppServer.Url("publish"), "docs", "pdf", 1 },
                new[] { oRow["SERVER_ID"], oRow["PUBLISH_SERVER_URL"], oRow["DOC_PUBLISH_FOLDER"], oRow["PDF_PUBLISH_FOLDER"], oRow["IS_REPUBLISH"] });
        }

        [Fact]
        public void ExcelServerIsAddedAndEdited()
        {
            string sConn = oDb.ConnectionString(ScriptedDatabase.Catalog);
            // The dialog is built straight from the connection string, outside the page, in New
            // mode for server 1.
            using (frmExcelServerList oNew = new frmExcelServerList(sConn, Enumerators.OperationMode.New, 1))
            {
                Ui.Show(oNew);
                Ui.Get<TextBox>(oNew, "txtURL").Text = oDb.AppServer.Url("excel");
                Ui.Get<Button>(oNew, "btnOK").PerformClick();
            }
            using (frmExcelServerList oEdit = new frmExcelServerList(sConn, Enumerators.OperationMode.Properties, 1))
            {
                // Properties mode edits the row handed in.
                oEdit.oDrSelectedServer = oDb.Query("SELECT * FROM EXCEL_SERVER_MST").Rows[0];
                Ui.Show(oEdit);
                Ui.Get<TextBox>(oEdit, "txtURL").Text = oDb.AppServer.Url("excel2");
                Ui.Get<Button>(oEdit, "btnOK").PerformClick();
            }

            DataRow oRow = oDb.Query("SELECT * FROM EXCEL_SERVER_MST").Rows[0];
            // Still a single row with id 1: the edit changed the URL in place.
            Assert.Equal(new object[] { 1, 1, oDb.AppServer.Url("excel2"), 0 }, new[] { oRow["EXCEL_SERV_ID"], oRow["SERVER_ID"], oRow["EXCEL_SERVER_URL"], oRow["IS_DELETED"] });
        }

        /// <summary>OK in the publishing server dialog with the URL text given (null: as loaded); its result.</summary>
        private static DialogResult PublishOk(string sConn, Enumerators.OperationMode eMode, DataRow oRow, string sUrl)
        {
            // The server id is fixed at 2; oRow is null for a new server.
            using (frmPublishingServerLists oForm = new frmPublishingServerLists(sConn, eMode, 2) { oDrSelectedServer = oRow })
            {
                Ui.Show(oForm);
                if (sUrl != null) Ui.Get<TextBox>(oForm, "txtPublishSerURL").Text = sUrl;
                Ui.Get<Button>(oForm, "btnOK").PerformClick();
                // Read before the dialog is disposed; the test expects Cancel when the dialog
                // refused.
                return oForm.DialogResult;
            }
        }

        [Fact]
        public void PublishingServerNotSavedIsToldAndNotOk()
        {
            AddSatellite(2);
            oDb.Exec("INSERT INTO PUBLISH_MST (PUBLISH_SERV_ID, SERVER_ID, PUBLISH_SERVER_URL, DOC_PUBLISH_FOLDER, PDF_PUBLISH_FOLDER, IS_REPUBLISH) VALUES (1, 2, @P0, 'docs', 'pdf', 0)", oDb.AppServer.Url("publish"));
            DataRow oRow = oDb.Query("SELECT * FROM PUBLISH_MST").Rows[0];
            // The same connection string with the password swapped, so SQL Server turns the login
            // down.
            string sConn = oDb.ConnectionString(ScriptedDatabase.Catalog), sRefused = sConn.Replace(SqlServerStandIn.Password, "wrong");
            // No page is opened here, so leftover message boxes are closed directly.
            Ui.CloseMessageBoxes();

            // A blank URL, then a database that refuses the login, on an edit and on a new server.
            Assert.Equal(new[] { DialogResult.Cancel, DialogResult.Cancel, DialogResult.Cancel }, new[] {
                PublishOk(sConn, Enumerators.OperationMode.Properties, oRow, ""),
                PublishOk(sRefused, Enumerators.OperationMode.Properties, oRow, null),
                PublishOk(sRefused, Enumerators.OperationMode.New, null, null) });
            // One message per attempt: the blank URL gives the mandatory-fields text, and both
            // refused logins give SQL Server's "Login failed" text.
            Assert.Equal(3, Ui.Messages.Count);
            Assert.Equal("Some of the mandatory fields not entered.", Ui.Messages[0]);
            Assert.All(Ui.Messages.Skip(1), m => Assert.StartsWith("Login failed", m));
        }

        [Fact]
        public void SavingAServerMakesTheFirstVaultRow()
        {
            // No vault rows remain, so the save must create the first one.
            oDb.Exec("DELETE FROM VAULT_MASTER");
            using (frmServerConfig oForm = OpenSatellitePage())
                SaveMainServer(oForm);

            DataRow oRow = oDb.Query("SELECT * FROM VAULT_MASTER").Rows[0];
            // The first row gets id 1, on server 1, with the Dir("main") path set in the
            // constructor.
            Assert.Equal(new object[] { 1, 1, Dir("main") }, new[] { oRow["VAULT_ID"], oRow["SERVER_ID"], oRow["VAULT_PATH"] });
        }

        [Fact]
        public void ViewerPathsLeftEmptyAllTakeTheirDefaults()
        {
            AddSatellite(2);
            using (frmServerConfig oForm = OpenSatellitePage())
            {
                // The viewer tab is taken out at load; its OK is pressed with every field empty.
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    // The handler is called by name, with the form as sender and empty event
                    // arguments.
                    Ui.Call(f, "btnJvueOK_Click", f, EventArgs.Empty);
                    f.Close();
                });
                SelectServer(oForm, 2);
                Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();
            }

            DataRow oRow = oDb.Query("SELECT * FROM CONFIG_JVUE WHERE SERVER_ID = 2").Rows[0];
            // All three paths stored on server 2 are the defaults.
            Assert.Equal(new object[] { @"C:\Oracle\AutoVue\bin\Markups\marukups.map", @"C:\Oracle\AutoVue\bin\Profiles", @"C:\Oracle\AutoVue\bin\VueServer.ini" },
                new[] { oRow["MARKUP_PATH"], oRow["USER_PROFILE_FILE_PATH"], oRow["SERVER_SETTINGS_INI_PATH"] });
        }
    }
}
