/*
 * Drives the main window of a configured server through the vault, component, watch-folder and
 * viewer pages, then checks the files and database rows written. Each test opens the window with
 * Open, which configures settings through the ApplicationServers fixture that all tests in the
 * class share. The tests use Ui helpers to click buttons and read private controls by reflection.
 * Handlers for modal windows (Ui.Answer, Ui.WhenOpen) must be registered before the click that
 * opens the window, because PerformClick does not return until the modal closes, and the Ui timer
 * performs the registered steps meanwhile. Database state carries over between tests, so tests
 * reset the tables they assert on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    /// <summary>Vault settings, components, watch folders and the viewer, from the main window of a configured server.</summary>
    public class VaultTests : IClassFixture<ApplicationServers>, IDisposable
    {
        /// <summary>
        /// Created once for the class by xUnit and passed to the constructor, so every test works
        /// against the same database and app server.
        /// </summary>
        private readonly ApplicationServers oServers;
        /// <summary>
        /// CLIENT_FILES beside the running program is where NewFolder places Client.dll, and
        /// component install copies PartIntegration.dll there too.
        /// </summary>
        private readonly string sClientFiles = Path.Combine(Application.StartupPath, "CLIENT_FILES");

        public VaultTests(ApplicationServers servers)
        {
            oServers = servers;
        }

        /// <summary>The client files beside the program are shared with other tests: ours go.</summary>
        public void Dispose()
        {
            File.Delete(Path.Combine(sClientFiles, "Client.dll"));
            File.Delete(Path.Combine(sClientFiles, "PartIntegration.dll"));
            // The folder is removed only when empty, so entries other tests put there stay.
            if (Directory.Exists(sClientFiles) && !Directory.EnumerateFileSystemEntries(sClientFiles).Any())
                Directory.Delete(sClientFiles);
        }

        /// <summary>The main window as the program opens it after login, on the page of the nav bar item.</summary>
        private frmServerConfig Open(string sNavBarItem, params string[] sSettings)
        {
            Tools oTools = oServers.Configure();
            string sErr = "";
            // sSettings is a flat list of name/value pairs, e.g. ("File Transport Mode", "1"),
            // written under ConfigAppName, so it must hold an even count.
            for (int i = 0; i < sSettings.Length; i += 2)
                Tools.WriteConfigData(oTools.ConfigAppName, sSettings[i], sSettings[i + 1], oTools.ConfigurationFileName, ref sErr);
            // Forgets messages and answers from earlier tests before the window opens, so
            // Ui.Messages holds only this window's boxes.
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            // Clicks the nav-bar item by reflection to bring up its page, just as the start test
            // reaches each page.
            Ui.Call(Ui.Get<NavBarControl>(oForm, "navBarControlCM"), "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, sNavBarItem)));
            return oForm;
        }

        /// <summary>A folder of the test's own under the stand-ins' data folder, and a client file beside the program.</summary>
        private string NewFolder(string sName)
        {
            // Each call rewrites Client.dll with the text "client", which the vault tests then
            // expect to find copied into the vault's CLIENT_FILES.
            Directory.CreateDirectory(sClientFiles);
            File.WriteAllText(Path.Combine(sClientFiles, "Client.dll"), "client");
            // The new folder sits under the fixture's DataDir, and its full path is returned for
            // the folder picker and the asserts.
            return Directory.CreateDirectory(Path.Combine(oServers.DataDir, sName)).FullName;
        }

        /// <summary>In the (Mono) folder dialog the user opens My Computer, goes down to the folder and presses OK.</summary>
        private static void PickFolder(string sFolder)
        {
            // The answer is registered for the next DialogForm and runs from the message loop once
            // the browse click opens that dialog.
            Ui.Answer("DialogForm", f =>
            {
                TreeView oTree = f.Controls.OfType<TreeView>().First();
                // Under the tree's first root, the node titled My Computer leads to the file
                // system.
                TreeNode oNode = oTree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
                oNode.Expand();
                // The first child of My Computer is taken as the file-system root, and each path
                // segment is followed from there, e.g. "/tmp/a/vault" goes to tmp, then a, then
                // vault.
                oNode = oNode.Nodes[0];
                foreach (string sPart in sFolder.Trim('/').Split('/'))
                {
                    // Each node is expanded before its children are searched, so those children
                    // are filled in first.
                    oNode.Expand();
                    oNode = oNode.Nodes.Cast<TreeNode>().First(n => n.Text == sPart);
                }
                oTree.SelectedNode = oNode;
                f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
        }

        [Fact]
        public void LocalVaultIsBrowsedAndSaved()
        {
            string sVault = NewFolder("vault");
            using (frmServerConfig oForm = Open("navBarItemVault"))
            {
                Ui.Get<Button>(oForm, "btnVaultPath_Save").PerformClick();
                // Saving with an empty path shows exactly this one message.
                Assert.Equal(new[] { "Please enter a vault path" }, Ui.Messages);

                // The picker answer is set before the browse click, because that click blocks
                // inside the modal folder dialog.
                PickFolder(sVault);
                Ui.Get<Button>(oForm, "btnBrowseVaultPath").PerformClick();
                Assert.Equal(sVault, Ui.Get<TextBox>(oForm, "txtVaultPath").Text);
                Ui.Get<Button>(oForm, "btnVaultPath_Save").PerformClick();
                Assert.Equal(ServerMsg.MsgManager.GetMessage("M_154"), Ui.Messages.Last());
                Assert.Equal("Completed", Ui.Get<Label>(oForm, "lblStatus").Text);
            }
            // Checked after the window is disposed: saving creates these four subfolders in the
            // vault.
            foreach (string sDir in new[] { "ASSOCIATED", "FILES", "REVISIONS", "VERSIONS" })
                Assert.True(Directory.Exists(Path.Combine(sVault, sDir)), sDir);
            Assert.Equal("client", File.ReadAllText(Path.Combine(sVault, "CLIENT_FILES", "Client.dll")));
            // The stored path carries a trailing backslash, e.g. "/tmp/a/vault" is stored as
            // "/tmp/a/vault\".
            Assert.Equal(sVault + "\\", oServers.Query("SELECT SYSTEM_VAULT_PATH FROM SYS_CONFIG").Rows[0][0]);
            // Version-index row 1 must point at the upgrade program inside the vault's
            // CLIENT_FILES, joined with backslashes.
            Assert.Equal(sVault + "\\CLIENT_FILES\\UpgradeAngel.exe", oServers.Query("SELECT VI_VAULT_PATH FROM VERSION_INDEX WHERE VI_ID = 1").Rows[0][0]);
        }

        [Fact]
        public void RemoteVaultIsSavedThroughTheFileService()
        {
            // sRemote is the same folder with slashes turned to backslashes, e.g.
            // "/tmp/a/remotevault" becomes "\tmp\a\remotevault". The files must still appear under
            // sVault.
            string sVault = NewFolder("remotevault"), sRemote = sVault.Replace('/', '\\');
            // Transport mode 1 and the encrypted auxiliary URL of the app server's
            // WrenchServer.asmx are written as settings, and the test expects the save to go
            // through the app server with them.
            using (frmServerConfig oForm = Open("navBarItemVault", "File Transport Mode", "1",
                "Auxiliary Server URL", ApplicationServers.Encrypt(oServers.AppServer.Url("WrenchServer.asmx"))))
            {
                // The path as the remote browser gives it (AppServerTests browse it).
                Ui.Get<TextBox>(oForm, "txtVaultPath").Text = sRemote;
                Ui.Get<Button>(oForm, "btnVaultPath_Save").PerformClick();
                // Exactly one message is expected: success, with no error box.
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_154") }, Ui.Messages);
            }
            foreach (string sDir in new[] { "ASSOCIATED", "FILES", "REVISIONS", "VERSIONS" })
                Assert.True(Directory.Exists(Path.Combine(sVault, sDir)), sDir);
            Assert.Equal("client", File.ReadAllText(Path.Combine(sVault, "CLIENT_FILES", "Client.dll")));
            // The database keeps the backslash form given in the text box, plus a trailing
            // backslash.
            Assert.Equal(sRemote + "\\", oServers.Query("SELECT SYSTEM_VAULT_PATH FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void ComponentIsInstalledFromItsPackageAndUninstalled()
        {
            // Two folders: the package that holds the component files and XML, and the server
            // vault that receives them.
            string sPackage = NewFolder("package"), sVault = NewFolder("componentvault");
            File.WriteAllText(Path.Combine(sPackage, "PartIntegration.dll"), "part");
            // The package declares one component, Part, with one file, PartIntegration.dll, at
            // version 6.1.0.0.
            File.WriteAllText(Path.Combine(sPackage, "Wrench Components.XML"), "<COMPONENTS>"
                + "<COMPONENT><COMPONENT_NAME>Part</COMPONENT_NAME><COMPONENT_DESC>Parts</COMPONENT_DESC></COMPONENT>"
                + "<COMPONENT_FILE><COMPONENT_NAME>Part</COMPONENT_NAME><DLL_NAME>PartIntegration.dll</DLL_NAME>"
                + "<DLL_FOLDER>PartIntegration.dll</DLL_FOLDER><VERSION_NO>6.1.0.0</VERSION_NO></COMPONENT_FILE></COMPONENTS>");
            // Points server 1's vault at the new folder. The trailing SELECT 1 gives the batch a
            // result set for Query to return.
            oServers.Query("UPDATE SERVER_MST SET SERVER_VAULT_PATH = '" + sVault + "' WHERE SERVER_ID = 1; SELECT 1");
            using (frmServerConfig oForm = Open("navBarItemComponents"))
            {
                ListView lstComponents = Ui.Get<ListView>(oForm, "lstComponents");
                // Checking the first listed component marks it for install when
                // btnComponentInstall is pressed.
                lstComponents.Items[0].Checked = true;
                // The file dialog answer is registered first, because the install click opens the
                // dialog modally to pick the package XML.
                Ui.OpenFile(Path.Combine(sPackage, "Wrench Components.XML"));
                Ui.Get<Button>(oForm, "btnComponentInstall").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_041") }, Ui.Messages);
                // After install, the row shows the component name and "1".
                Assert.Equal(new[] { "Part", "1" }, lstComponents.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

                // The component file is copied both beside the program and into the server vault's
                // CLIENT_FILES.
                Assert.Equal("part", File.ReadAllText(Path.Combine(Application.StartupPath, "CLIENT_FILES", "PartIntegration.dll")));
                Assert.Equal("part", File.ReadAllText(Path.Combine(sVault, "CLIENT_FILES", "PartIntegration.dll")));
                DataRow oRow = oServers.Query("SELECT VI_VAULT_PATH, FILE_VERSION, IS_COMPONENT FROM VERSION_INDEX WHERE VI_COMPONENT = 'PartIntegration.dll'").Rows[0];
                // The version-index row records the vault path with backslashes, the version from
                // the package XML and IS_COMPONENT 1.
                Assert.Equal(new object[] { sVault + "\\CLIENT_FILES\\PartIntegration.dll", "6.1.0.0", 1 }, oRow.ItemArray);
                Assert.Equal("Part", oServers.Query("SELECT COMPONENT_NAME FROM CONFIG_INTEGRATION_DTL WHERE DLL_NAME = 'PartIntegration.dll'").Rows[0][0]);
                Assert.Equal(1, oServers.Query("SELECT INTEGRATE_PART FROM CONFIG_INTEGRATION").Rows[0][0]);

                // Cleared so the uninstall phase is checked against its own messages only.
                Ui.Messages.Clear();
                // Pressing install again with the item unchecked uninstalls the component, and the
                // test expects the same M_041 message for that.
                lstComponents.Items[0].Checked = false;
                Ui.Get<Button>(oForm, "btnComponentInstall").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_041") }, Ui.Messages);
                Assert.False(lstComponents.Items[0].Checked);
            }
            // Checked after the window closes: the component's version-index row, the integration
            // detail rows and the INTEGRATE_PART flag are all reset.
            Assert.Equal(0, oServers.Query("SELECT COUNT(*) FROM VERSION_INDEX WHERE VI_COMPONENT = 'PartIntegration.dll'").Rows[0][0]);
            Assert.Equal(0, oServers.Query("SELECT COUNT(*) FROM CONFIG_INTEGRATION_DTL").Rows[0][0]);
            Assert.Equal(0, oServers.Query("SELECT INTEGRATE_PART FROM CONFIG_INTEGRATION").Rows[0][0]);
        }

        /// <summary>In the entry window: a genealogy found by search, a folder, OK (the window stays open when refused).</summary>
        private static void EnterWatchFolder(string sFolder, bool bPickGenealogy)
        {
            // Registered before the caller's click that opens frmWatchFolderEntry. The nested
            // WhenOpen for frmGenealogySearch is likewise registered before btnGenealogy is
            // pressed, and searching "doc" then OK picks the genealogy the test expects to be
            // "Documents".
            Ui.WhenOpen<frmWatchFolderEntry>(oEntry =>
            {
                if (bPickGenealogy)
                {
                    Ui.WhenOpen<frmGenealogySearch>(oSearch =>
                    {
                        Ui.Get<TextBox>(oSearch, "txtSearch").Text = "doc";
                        Ui.Get<Button>(oSearch, "btnSearch").PerformClick();
                        Ui.Get<Button>(oSearch, "btnOK").PerformClick();
                    });
                    Ui.Get<Button>(oEntry, "btnGenealogy").PerformClick();
                }
                // A null folder skips the picker, which leaves the entry without a folder so OK is
                // refused.
                if (sFolder != null)
                {
                    PickFolder(sFolder);
                    Ui.Get<Button>(oEntry, "btnFolder").PerformClick();
                }
                Ui.Get<Button>(oEntry, "btnOk").PerformClick();
                // A refused OK leaves the entry window open, so Cancel closes it and the caller's
                // click can return.
                if (oEntry.Visible)
                    Ui.Get<Button>(oEntry, "btnCancel").PerformClick();
            });
        }

        [Fact]
        public void WatchFoldersAreListedAddedEditedAndRemoved()
        {
            // All three folders exist at first, then sGone is listed in the table and deleted from
            // disk, so its row points at a missing folder.
            string sFirst = NewFolder("watch1"), sSecond = NewFolder("watch2"), sGone = NewFolder("watch3");
            // Empties the table and inserts one row with ID 100, so the grid starts with a known
            // single row.
            oServers.Query("DELETE FROM WATCH_FOLDER_MST; INSERT INTO WATCH_FOLDER_MST (ID, GENO_KEY, WATCH_FOLDER_PATH, SERVER_ID, STATUS_ID) VALUES (100, 1, '" + sGone + "', 1, 0); SELECT 1");
            Directory.Delete(sGone);
            DataTable oList = null;
            using (frmServerConfig oForm = Open("navBarItemComponents"))
            {
                // Set up before btnConfigureWatchFolder is clicked, because that click blocks
                // while frmWatchFolders is shown modally.
                Ui.WhenOpen<frmWatchFolders>(oWatch =>
                {
                    GridView gridView1 = Ui.Get<GridView>(oWatch, "gridView1");
                    // The grid's DataView table is captured here so its rows can be checked after
                    // the window closes.
                    oList = ((DataView)Ui.Get<GridControl>(oWatch, "grdWatch").DataSource).Table;
                    Assert.Equal(new object[] { 100, "Documents", 1, sGone, 0 }, oList.Rows[0].ItemArray);

                    // The listed folder no longer exists: its edit is refused.
                    gridView1.FocusedRowHandle = 0;
                    // With no folder or genealogy given, the edit is refused with "Please select a
                    // genealogy and folder", and the entry is cancelled.
                    EnterWatchFolder(null, false);
                    Ui.Get<ToolStripButton>(oWatch, "tsbEdit").PerformClick();

                    // The same folder is added twice: the first add succeeds, and the second is
                    // refused because the folder already has a genealogy.
                    EnterWatchFolder(sFirst, true);
                    Ui.Get<ToolStripButton>(oWatch, "tSBNew").PerformClick();
                    EnterWatchFolder(sFirst, true);
                    Ui.Get<ToolStripButton>(oWatch, "tSBNew").PerformClick();

                    // Row 1 is the row just added, and editing it moves it to sSecond.
                    gridView1.FocusedRowHandle = 1;
                    EnterWatchFolder(sSecond, false);
                    Ui.Get<ToolStripButton>(oWatch, "tsbEdit").PerformClick();

                    // Row 0, the missing folder, is removed. Press answers the confirmation box
                    // with Yes.
                    gridView1.FocusedRowHandle = 0;
                    Ui.Press = "Yes";
                    Ui.Get<ToolStripButton>(oWatch, "tsbRemove").PerformClick();
                    // Closing the watch-folder window lets the blocked btnConfigureWatchFolder
                    // click return.
                    oWatch.Close();
                });
                Ui.Get<Button>(oForm, "btnConfigureWatchFolder").PerformClick();
            }
            // Messages appear in the order of the steps above: refused edit, add, refused
            // duplicate, edit, delete confirmation, then the restart notice.
            Assert.Equal(new[] { "Please select a genealogy and folder",
                "Watch Folder Configured Successfully. If the service is running please restart the service for the changes to take effect",
                "The folder selected has already another genealogy attached to it. Please check and try again",
                "Watch Folder Configured Successfully. If the service is running please restart the service for the changes to take effect",
                "Are you sure to delete the associated document?", "If the service is running please restart the service for the changes to take effect" }, Ui.Messages);
            // One row is left. Skip(1) leaves out the ID, which is generated rather than known in
            // advance.
            Assert.Equal(new object[] { "Documents", 1, sSecond, 1 }, oList.Rows.Cast<DataRow>().Single().ItemArray.Skip(1));
            DataRow oRow = oServers.Query("SELECT ID, GENO_KEY, WATCH_FOLDER_PATH, SERVER_ID, STATUS_ID FROM WATCH_FOLDER_MST").Rows.Cast<DataRow>().Single();
            // The database row must match the grid row's ID and hold sSecond with STATUS_ID 1.
            Assert.Equal(new object[] { oList.Rows[0]["ID"], 1, sSecond, 1, 1 }, oRow.ItemArray);
        }

        [Fact]
        public void ViewerIsSavedAndLoadsBack()
        {
            using (frmServerConfig oForm = Open("nbiViewerConfiguration"))
            {
                ComboBox cboWrenchViewer = Ui.Get<ComboBox>(oForm, "cboWrenchViewer");
                // The combo is bound to rows of viewer types, and exactly these four are expected
                // in this order.
                Assert.Equal(new[] { "None", "AutoView Desktop", "AutoView Web", "PDF Viewer" }, cboWrenchViewer.Items.Cast<DataRowView>().Select(r => r["VIEWER_TYPE"].ToString()));
                // Index 2 is "AutoView Web", and the save below must store VIEWER_TYPE "2".
                cboWrenchViewer.SelectedIndex = 2;
                Ui.Get<Button>(oForm, "btnSaveViewer").PerformClick();
                Assert.Equal(new[] { "Viewer Settings are saved." }, Ui.Messages);
                Assert.Equal("Completed", Ui.Get<Label>(oForm, "lblStatus").Text);
            }
            Assert.Equal("2", oServers.Query("SELECT VIEWER_TYPE FROM SYS_CONFIG").Rows[0][0].ToString());
            // A second window reads the saved type back and must show the same viewer.
            using (frmServerConfig oForm = Open("nbiViewerConfiguration"))
                Assert.Equal("AutoView Web", Ui.Get<ComboBox>(oForm, "cboWrenchViewer").Text);
        }

        [Fact]
        public void WatchFolderThatFailsToSaveIsNotListed()
        {
            // NewFolder is used only for the folder; the failing insert comes from the row set up
            // next.
            string sFolder = NewFolder("watch4");
            // A folder already holds the ID the counter gives next, so the insert fails.
            oServers.Query("DELETE FROM WATCH_FOLDER_MST; INSERT INTO WATCH_FOLDER_MST (ID, GENO_KEY, WATCH_FOLDER_PATH, SERVER_ID, STATUS_ID) "
                + "SELECT NEXT_WATCH_ID, 1, 'taken', 1, 1 FROM SYS_COUNTERS; SELECT 1");
            DataTable oList = null;
            // The flow matches the add step of the watch-folder test, but this time the add is
            // expected to fail.
            using (frmServerConfig oForm = Open("navBarItemComponents"))
            {
                Ui.WhenOpen<frmWatchFolders>(oWatch =>
                {
                    oList = ((DataView)Ui.Get<GridControl>(oWatch, "grdWatch").DataSource).Table;
                    EnterWatchFolder(sFolder, true);
                    Ui.Get<ToolStripButton>(oWatch, "tSBNew").PerformClick();
                    oWatch.Close();
                });
                Ui.Get<Button>(oForm, "btnConfigureWatchFolder").PerformClick();
            }
            // Only the failure message is expected, with no success message.
            Assert.Equal(new[] { "Watch folder configuration failed" }, Ui.Messages);
            // The grid keeps only the pre-existing "taken" row, so the failed entry was never
            // added to the list.
            Assert.Equal(new object[] { "taken" }, oList.Rows.Cast<DataRow>().Select(r => r["WATCH_FOLDER_PATH"]));
        }
    }
}
