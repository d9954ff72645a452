/*
 * Drives the server configuration window against the scripted database and an AppServerStandIn.
 * The ApplicationServers fixture points row SERVER_ID 1 of SERVER_MST at that server's SOAP and
 * Web API addresses, and Configure rewrites the settings file that each test starts from. Each
 * test opens frmServerConfig, or frmOpenFileDialog on its own, through Ui. It queues handlers with
 * Ui.WhenOpen before the click that opens a dialog. It then checks grids, text boxes, files or
 * database rows together with the messages Ui collected.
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
    /// <summary>
    /// The scripted database and the application server stand-in, with the main server's addresses
    /// pointing at that stand-in, and the settings files of a configured server.
    /// </summary>
    public class ApplicationServers : ScriptedDatabase
    {
        /// <summary>
        /// Built from the scripted catalog's connection string; its Url(path) gives every address
        /// written into SERVER_MST and the settings below.
        /// </summary>
        public readonly AppServerStandIn AppServer;

        public ApplicationServers()
        {
            // The ScriptedDatabase base constructor has already run here, so the catalog and its
            // SERVER_MST row 1 exist before this update.
            AppServer = new AppServerStandIn(ConnectionString(Catalog));
            // The trailing SELECT 1 gives Query a result table to return, because Query reads
            // Tables[0] and an UPDATE alone fills none.
            Query("UPDATE SERVER_MST SET SERVER_URL = '" + AppServer.Url("WrenchENTService.asmx") + "', WEB_API_SERVER_URL = '"
                + AppServer.Url("api/") + "' WHERE SERVER_ID = 1; SELECT 1");
        }

        /// <summary>Writes the settings a saved configuration page leaves.</summary>
        public Tools Configure()
        {
            Tools oTools = new Tools();
            // Deleting the file first keeps settings written by an earlier test, such as transport
            // mode 1 and an auxiliary URL, from carrying over.
            File.Delete(oTools.ConfigurationFileName);
            string sErr = "";
            // The connection string is stored in the encrypted form that Encrypt produces, under
            // the same section name oTools uses.
            Tools.WriteConfigData(oTools.ConfigAppName, "Native DB Connect String", Encrypt(ConnectionString(Catalog)), oTools.ConfigurationFileName, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "File Transport Mode", "0", oTools.ConfigurationFileName, ref sErr);
            // Called after both writes so that oTools loads the connection string just stored.
            oTools.SetConnectionString();
            oTools.WebAPIURL = AppServer.Url("api/");
            return oTools;
        }

        public static string Encrypt(string sValue)
        {
            // sErr is never examined, so the caller gets whatever sCipher holds after the call.
            string sCipher = "", sErr = "";
            Cryptography.Encrypt_String(sValue, ref sCipher, ref sErr);
            return sCipher;
        }

        public override void Dispose()
        {
            // Stops the app server before the base releases the database, which is the reverse of
            // the order they were built in.
            AppServer.Dispose();
            base.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one ApplicationServers for the whole class and passes it to each test, so
    /// catalog changes made by one test are seen by the next.
    /// </summary>
    public class AppServerTests : IClassFixture<ApplicationServers>
    {
        private readonly ApplicationServers oServers;

        public AppServerTests(ApplicationServers servers)
        {
            oServers = servers;
        }

        private frmServerConfig OpenMainWindow(Tools oTools)
        {
            // Message boxes are closed before the new window is built; the caller owns and
            // disposes the returned form.
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            return oForm;
        }

        [Fact]
        public void CustomMessagesLoadSaveReloadAndReset()
        {
            Tools oTools = oServers.Configure();
            string sVault = Path.Combine(oServers.DataDir, "mainvault");
            Directory.CreateDirectory(sVault);
            // UnreachableServiceAndFailedCallsReachTheUser writes a refused SERVER_URL into this
            // file, so it is removed before the window opens.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchConfig.xml"));
            using (frmServerConfig oForm = OpenMainWindow(oTools))
            {
                // The main server's Properties, saved, tell the Utilities client the server's URL.
                NavBarControl oNavBar = Ui.Get<NavBarControl>(oForm, "navBarControlCM");
                Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemLicense")));
                // Creating a demo licence leaves oTools.LicenseFileName behind, and that file is
                // deleted once the window closes.
                Ui.Get<Button>(oForm, "btnLicense_CreateDemo").PerformClick();
                Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemSatellite")));
                // The handler is registered before the link click that opens frmSatellite, so it
                // is ready when the dialog appears.
                Ui.WhenOpen<frmSatellite>(f =>
                {
                    Ui.Get<TextBox>(f, "txtServerVaultPath").Text = Ui.Get<TextBox>(f, "txtWebAPIPath").Text = sVault;
                    Ui.Get<Button>(f, "btnOk").PerformClick();
                });
                // Row 1 is the server the fixture pointed at the app server.
                SatelliteTests.SelectServer(oForm, 1);
                Ui.Get<Button>(oForm, "btnSatelliteProperties").PerformClick();

                NavBarItem nbiCustomMsg = Ui.Get<NavBarItem>(oForm, "nbiCustomMsg");
                Assert.True(nbiCustomMsg.Visible);
                Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(nbiCustomMsg));
                ComboBox cboModuleList = Ui.Get<ComboBox>(oForm, "cboModuleList");
                // Selecting module 2 starts the message load, and Pump(100) gives it time to fill
                // oDsMessages.
                cboModuleList.SelectedValue = 2;
                Ui.Pump(100);

                DataTable oMessages = Ui.Get<DataSet>(oForm, "oDsMessages").Tables[0];
                Assert.True(oMessages.Rows.Count > 0);
                Assert.All(oMessages.Rows.Cast<DataRow>(), r => Assert.Equal(2, r["MODULE_ID"]));
                object oMsgId = oMessages.Rows[0]["MSG_ID"];
                oMessages.Rows[0]["CUSTOM_MSG"] = "Our own words";
                Ui.Get<Button>(oForm, "btnSaveMsg").PerformClick();
                Assert.Equal(ServerMsg.MsgManager.GetMessage("M_050"), Ui.Messages.Last());

                // Switching to module 3 and back reloads the table, so the check below reads the
                // saved text and not the edited row.
                cboModuleList.SelectedValue = 3;
                cboModuleList.SelectedValue = 2;
                Ui.Pump(100);
                oMessages = Ui.Get<DataSet>(oForm, "oDsMessages").Tables[0];
                // The row is looked up by MSG_ID because the reloaded table need not keep the
                // earlier row order.
                Assert.Equal("Our own words", oMessages.Select("MSG_ID = " + oMsgId)[0]["CUSTOM_MSG"]);

                Ui.Get<Button>(oForm, "btnResetMsg").PerformClick();
                Ui.Pump(100);
                oMessages = Ui.Get<DataSet>(oForm, "oDsMessages").Tables[0];
                // ToString turns both DBNull and an empty string into "", so either way of
                // clearing the column passes.
                Assert.Equal("", oMessages.Select("MSG_ID = " + oMsgId)[0]["CUSTOM_MSG"].ToString());
            }
            File.Delete(oTools.LicenseFileName);
        }

        [Fact]
        public void ModuleLicenceGridShowsTheModulesOfTheWebApi()
        {
            Tools oTools = oServers.Configure();
            using (frmServerConfig oForm = OpenMainWindow(oTools))
            {
                DataTable oModules = (DataTable)Ui.Get<GridControl>(oForm, "grdModuleLicense").DataSource;
                // Sorting makes the check independent of the order in which the Web API returns
                // the modules.
                Assert.Equal(new[] { "Reports", "Web Access", "Workflow" }, oModules.Rows.Cast<DataRow>().Select(r => r["MODULE_NAME"].ToString()).OrderBy(s => s));
                Assert.Equal(new string[0], Ui.Messages);
            }
        }

        [Fact]
        public void RemoteVaultFolderIsBrowsedThroughTheFileService()
        {
            Tools oTools = oServers.Configure();
            string sErr = "", sRoot = Path.Combine(oServers.DataDir, "vaults");
            Directory.CreateDirectory(sRoot);
            // Written after Configure, which stored mode 0; mode 1 sends folder browsing through
            // the service at the auxiliary URL below.
            Tools.WriteConfigData(oTools.ConfigAppName, "File Transport Mode", "1", oTools.ConfigurationFileName, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "Auxiliary Server URL", ApplicationServers.Encrypt(oServers.AppServer.Url("WrenchServer.asmx")), oTools.ConfigurationFileName, ref sErr);
            using (frmServerConfig oForm = OpenMainWindow(oTools))
            {
                Ui.WhenOpen<frmOpenFileDialog>(oDialog =>
                {
                    TreeView tvSystem = Ui.Get<TreeView>(oDialog, "tvSystem");
                    // The node tagged "/" is searched among the children of every root node.
                    TreeNode oFolder = tvSystem.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => (string)n.Tag == "/");
                    // Trim('/') drops the leading slash so the first part is not empty; for
                    // example "/tmp/d/vaults" is walked as tmp, d, vaults, and each level is
                    // selected before its children are searched.
                    foreach (string sPart in sRoot.Trim('/').Split('/'))
                    {
                        tvSystem.SelectedNode = oFolder;
                        oFolder = oFolder.Nodes.Cast<TreeNode>().First(n => n.Text == sPart);
                    }
                    tvSystem.SelectedNode = oFolder;
                    Ui.WhenOpen<frmGetNewFolderName>(oAsk =>
                    {
                        oAsk.Controls.Find("txtName", true)[0].Text = "Vault1";
                        oAsk.AcceptButton.PerformClick();
                    });
                    // The frmGetNewFolderName handler above supplies the name Vault1 when this
                    // click asks for one.
                    Ui.Get<Button>(oDialog, "btnMakeNewFolder").PerformClick();
                    tvSystem.SelectedNode = oFolder.Nodes.Cast<TreeNode>().First(n => n.Text == "Vault1");
                    Ui.Get<Button>(oDialog, "btnOk").PerformClick();
                });
                Ui.Call(Ui.Get<NavBarControl>(oForm, "navBarControlCM"), "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemVault")));
                Ui.Get<Button>(oForm, "btnBrowseVaultPath").PerformClick();

                Assert.True(Directory.Exists(Path.Combine(sRoot, "Vault1")), string.Join(" | ", Ui.Messages));
                // The text box shows the path with backslashes: "/tmp/d/vaults" becomes
                // "\tmp\d\vaults\Vault1".
                Assert.Equal(sRoot.Replace('/', '\\') + "\\Vault1", Ui.Get<TextBox>(oForm, "txtVaultPath").Text);
            }
        }

        [Fact]
        public void UnreachableServiceAndFailedCallsReachTheUser()
        {
            Tools oTools = oServers.Configure();
            string sErr = "";
            // Nothing listens on port 1, so the load below fails with a refused connection.
            Tools.WriteConfigData("SERVER", "SERVER_URL", ApplicationServers.Encrypt("http://127.0.0.1:1/WrenchENTService.asmx"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchConfig.xml"), ref sErr);
            using (frmServerConfig oForm = OpenMainWindow(oTools))
            {
                Ui.Call(Ui.Get<NavBarControl>(oForm, "navBarControlCM"), "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "nbiCustomMsg")));
                // Messages raised while opening the page are cleared so that Single counts only
                // the load's error.
                Ui.Messages.Clear();
                Ui.Get<ComboBox>(oForm, "cboModuleList").SelectedValue = 2;
                Assert.Contains("Connection refused", Assert.Single(Ui.Messages));
            }

            oTools.WebAPIURL = oServers.AppServer.Url("api/");
            DataRequest oRequest = new DataRequest { Token = "" };
            // The Web API is called directly with an empty token to see the error a failed call
            // returns.
            ServerConfig.Utilities.DataResponse oResponse = new cWebAPI(ref oTools).Post<DataRequest, ServerConfig.Utilities.DataResponse>("Utilities/GetModuleLicenseDetails", oRequest);
            Assert.NotEqual(1, oResponse.ProcessDetails[0].ProcessStatus);
            Assert.Equal("Invalid token.", oResponse.ProcessDetails[0].ErrorDetails[0].ErrorMsg);
        }

        [Fact]
        public void NewFileIsMadeInTheRemoteFolderAndLeavesItsLocalCopyFree()
        {
            oServers.Configure();
            string sRoot = Path.Combine(oServers.DataDir, "files"), sFile = Guid.NewGuid() + ".txt";
            Directory.CreateDirectory(sRoot);
            Ui.CloseMessageBoxes();
            using (frmOpenFileDialog oDialog = new frmOpenFileDialog { AuxiliaryServerURL = oServers.AppServer.Url("WrenchServer.asmx"), SelectFilesAlso = 1 })
            {
                Ui.Show(oDialog);
                TreeView tvSystem = Ui.Get<TreeView>(oDialog, "tvSystem");
                // Only the first root node is searched here, unlike the walk through the main
                // window.
                TreeNode oNode = tvSystem.Nodes[0].Nodes.Cast<TreeNode>().First(n => (string)n.Tag == "/");
                foreach (string sPart in sRoot.Trim('/').Split('/'))
                {
                    tvSystem.SelectedNode = oNode;
                    oNode = oNode.Nodes.Cast<TreeNode>().First(n => n.Text == sPart);
                }
                tvSystem.SelectedNode = oNode;
                Ui.WhenOpen<frmGetNewFolderName>(oAsk =>
                {
                    // The same name dialog supplies the new file's name.
                    oAsk.Controls.Find("txtName", true)[0].Text = sFile;
                    oAsk.AcceptButton.PerformClick();
                });
                Ui.Get<Button>(oDialog, "btnNewFile").PerformClick();
                // Opening with FileShare.None succeeds only if nothing still holds the local copy
                // in the temp folder; the copy is then deleted.
                File.Open(CommonFunctions.sTempFolder + sFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
                File.Delete(CommonFunctions.sTempFolder + sFile);
            }
            Assert.Equal(new string[0], Ui.Messages);
            Assert.True(File.Exists(Path.Combine(sRoot, sFile)));
        }

        [Fact]
        public void ServerGridIsFilledWhereServerListTxtCannotBeWritten()
        {
            // A folder of that name stands for a folder the user may not write to (the tests run as root).
            string sList = Path.Combine(Application.StartupPath, "ServerList.txt");
            File.Delete(sList);
            // A directory named ServerList.txt makes any attempt to write that file fail.
            Directory.CreateDirectory(sList);
            try
            {
                using (frmServerConfig oForm = OpenMainWindow(oServers.Configure()))
                {
                    Assert.NotNull(Ui.Get<DataGrid>(oForm, "dgSatelliteServer").DataSource);
                    Assert.Empty(Ui.Messages);
                }
            }
            finally
            {
                // Removed in finally so that later tests can write ServerList.txt even if an
                // assertion fails.
                Directory.Delete(sList);
            }
        }
    }
}
