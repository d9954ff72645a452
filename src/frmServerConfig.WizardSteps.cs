/*
 * Runs a multi-page setup wizard hosted on a tab control, where each page's settings are checked,
 * saved and tracked by a completion flag. HandleDirection reads the name of the selected tab.
 * Going forward, it saves that page through a page-specific step and SaveConfiguration with a
 * matching write mode, sets the page's flag, calls ShowStatus and selects the next tab. Going
 * back, it only switches tabs. The separate save handlers run the same save sequence without
 * moving and then confirm with a message box. Helpers test the database connection, choose a vault
 * folder either locally or through a remote auxiliary server, and check an update folder against
 * its XML manifest before it is used.
 */
#region Namespace Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Utilities;
using Shared;
using System.Configuration;
using ServerConfig.SatelliteServer;
using DevExpress.XtraNavBar;
using System.Linq;
using System.ComponentModel;
using System.Data.OleDb;
using ServerMsg;

#endregion

namespace ServerConfig
{
    public partial class frmServerConfig : System.Windows.Forms.Form
    {
        #region Handle Direction

        /// <summary>
        /// Within each forward case the steps run in order, and the completion flag and tab change
        /// come last. If any save step throws, control jumps to the catch, so the flag stays unset
        /// and the user stays on the same page.
        /// </summary>
        private void HandleDirection(frmServerConfig.Direction eDirection)
        {
            try
            {
                // The caption is reset on every call, so it reads Finish only straight after the
                // tpVaultSettings forward step; any later move turns it back to Next.
                this.btnNext.Text = "&Next";

                if (eDirection == Direction.Forward)
                {
                    // Pages are matched by their Name string. A tab whose name has no case here is
                    // left where it is, and nothing is saved.
                    switch (this.tcCM.SelectedTab.Name)
                    {
                        case "tpCreateDatabase":
                            // The script must succeed before the configuration is written in
                            // CreateDB mode. An exception here skips the save, the flag and the
                            // page change.
                            RunScript();
                            SaveConfiguration(ConfigurationWriteMode.CreateDB);
                            this.IsCreateDB_Completed = true;
                            ShowStatus();
                            this.tcCM.SelectedTab = this.tpConfigurationFiles;
                            break;

                        case "tpConfigurationFiles":
                            // If the connection test fails by throwing, SaveDBType and the save
                            // never run, and the user stays on this page to correct the entries.
                            CheckConfigurationEntries();  // Test DB connection before save
                            SaveDBType();
                            SaveConfiguration(ConfigurationWriteMode.CreateConfig);
                            this.IsCreateConfig_Completed = true;
                            ShowStatus();
                            // The SMTP and vault navigation items are enabled only after the
                            // configuration has been saved successfully.
                            navBarItemSMTP.Enabled = true;
                            navBarItemVault.Enabled = true;
                            // After saving the configuration, forward moves to the external
                            // notifications page rather than to the vault page.
                            this.tcCM.SelectedTab = tpExternalNotifications;
                            break;

                        case "tpExternalNotifications":
                            SaveSMTPSettings();
                            SaveConfiguration(ConfigurationWriteMode.SMTPSettings);
                            this.IsSMTP_Completed = true;
                            ShowStatus();
                            // Forward from external notifications goes directly to tpDemoLicense,
                            // so the vault page is not part of this forward sequence.
                            this.tcCM.SelectedTab = tpDemoLicense;
                            break;

                        case "tpVaultSettings":
                            SaveVaultSettings();
                            SaveConfiguration(ConfigurationWriteMode.VaultSettings);
                            this.IsVaultSetting_Completed = true;
                            ShowStatus();
                            this.tcCM.SelectedTab = tpDemoLicense;
                            // Forward from the vault page also lands on tpDemoLicense, but it is
                            // the only step that sets the Finish caption.
                            this.btnNext.Text = "&Finish";
                            break;

                        case "tpDemoLicense":
                            CompleteLicensing();
                            SaveConfiguration(ConfigurationWriteMode.Licensing);
                            this.IsLicensing_Completed = true;
                            ShowStatus();
                            this.tcCM.SelectedTab = this.tpFinalPage;
                            ShowFinalScreen();
                            // After licensing the wizard ends on the final page, and both
                            // navigation buttons are hidden so the user cannot step back into
                            // saved pages.
                            this.btnNext.Visible = false;
                            this.btnPrevious.Visible = false;
                            break;

                        // Forward from the components, report and workflow pages saves nothing.
                        // These steps only change the page, call ShowFinalScreen and reveal the
                        // updates and satellite navigation items.
                        case "tpComponents":
                            this.tcCM.SelectedTab = this.tpViewerConfiguration;
                            ShowFinalScreen();
                            this.navBarItemUpdates.Visible = true;
                            this.navBarItemSatellite.Visible = true;
                            break;

                        case "tpReportConfig":
                            this.tcCM.SelectedTab = this.tpWorkflowConfig;
                            ShowFinalScreen();
                            this.navBarItemUpdates.Visible = true;
                            this.navBarItemSatellite.Visible = true;
                            break;

                        case "tpWorkflowConfig":
                            this.tcCM.SelectedTab = this.tpFinalPage;
                            ShowFinalScreen();
                            this.btnNext.Visible = false;
                            this.btnPrevious.Visible = false;
                            this.navBarItemUpdates.Visible = true;
                            this.navBarItemSatellite.Visible = true;
                            break;

                        case "tpViewerConfiguration":
                            // The viewer save must return exactly 1 for anything else to happen.
                            // Any other result skips the save and keeps the user on this tab.
                            if (SaveWrenchViewer() == 1)
                            {
                                SaveConfiguration(ConfigurationWriteMode.ViewerSetting);
                                // Index 0, or -1 when nothing is selected, saves the setting but
                                // marks it incomplete. Only a later entry in the list counts as
                                // done. The page moves on in both cases.
                                if (this.cboWrenchViewer.SelectedIndex > 0)
                                {
                                    this.IsViewerSetting_Completed = true;
                                    ShowStatus();
                                }
                                else
                                {
                                    this.IsViewerSetting_Completed = false;
                                    ShowStatus();
                                }
                                this.tcCM.SelectedTab = this.tpReportConfig;
                            }
                            break;
                    }
                }
                else if (eDirection == Direction.Barkward)
                {
                    // Going back only selects an earlier tab. No saved settings are undone and no
                    // completion flags are cleared. A tab with no case here, such as
                    // tpConfigurationFiles, stays where it is.
                    switch (this.tcCM.SelectedTab.Name)
                    {
                        case "tpExternalNotifications":
                            this.tcCM.SelectedTab = this.tpConfigurationFiles;
                            break;
                        case "tpVaultSettings":
                            // Backward from the vault page selects tpSMTPSettings, which is a
                            // different page from the tpExternalNotifications page used going
                            // forward.
                            this.tcCM.SelectedTab = this.tpSMTPSettings;
                            break;
                        case "tpDemoLicense":
                            this.btnNext.Text = "&Next";
                            this.tcCM.SelectedTab = this.tpExternalNotifications;
                            break;

                        case "tpComponents":
                            this.btnNext.Text = "&Next";
                            this.tcCM.SelectedTab = this.tpDemoLicense;
                            break;

                        case "tpReportConfig":
                            this.btnNext.Text = "&Next";
                            this.tcCM.SelectedTab = this.tpViewerConfiguration;
                            break;

                        case "tpWorkflowConfig":
                            this.btnNext.Text = "&Next";
                            this.tcCM.SelectedTab = this.tpReportConfig;
                            break;

                        case "tpViewerConfiguration":
                            this.btnNext.Text = "&Next";
                            this.tcCM.SelectedTab = this.tpComponents;
                            break;
                    }
                }
                else if (eDirection == Direction.other)
                {
                    switch (this.tcCM.SelectedTab.Name)
                    {
                        case "tpSatellite":
                            // The "other" direction does not navigate at all. On the satellite
                            // page it only writes the satellite settings.
                            SaveConfiguration(ConfigurationWriteMode.SatliteSettings);
                            break;

                    }
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here as a warning showing the exception's text, and the
                // remaining steps of that case are skipped.
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Msg();
            }
        }

        #endregion

        #region Handle Save Config Request

        /// <summary>
        /// Runs the same sequence as the forward step on the configuration page, but stays on the
        /// current page and confirms with a message when every step succeeds.
        /// </summary>
        private void HandleSaveConfigRequest()
        {
            try
            {
                CheckConfigurationEntries();  // Test DB connection before save
                SaveDBType();
                SaveConfiguration(ConfigurationWriteMode.CreateConfig);
                this.IsCreateConfig_Completed = true;
                ShowStatus();
                navBarItemSMTP.Enabled = true;
                navBarItemVault.Enabled = true;
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_152"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Msg();
            }
        }

        #endregion

        #region HandleSMTPSaveRequest

        /// <summary>
        /// Has two independent try blocks. The first saves the SMTP settings and reports any error
        /// itself, so the second block, which sets up the shared tools and calls SendMail on the
        /// license agreement form, runs even when the save failed.
        /// </summary>
        private void HandleSMTPSaveRequest()
        {
            try
            {
                SaveSMTPSettings();
                SaveConfiguration(ConfigurationWriteMode.SMTPSettings);
                this.IsSMTP_Completed = true;
                ShowStatus();
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_153"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Msg();
            }

            Shared.Tools stShared = new Shared.Tools();
            string sErrMsg = string.Empty;
            try
            {
                CommonFunctions acf = new CommonFunctions();
                // A return value of -1 means setup failed. sErrMsg then holds the reason, it is
                // shown, and the mail step is skipped.
                if (acf.InitiliseTools(ref stShared, ref sErrMsg) == -1)
                {
                    MessageBox.Show(sErrMsg, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                frmLicenseAgreement objLicenseDetails = new frmLicenseAgreement(ref stShared);
                // bFromLicense is cleared before SendMail so the form takes its non-license path.
                objLicenseDetails.bFromLicense = false;
                objLicenseDetails.SendMail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Handle Vault Save Request

        /// <summary>
        /// Saves the vault page in place, using the same order as its forward step: read the
        /// fields, write in VaultSettings mode, set the flag, refresh the status, then confirm.
        /// </summary>
        private void HandleVaultpathSaveRequest()
        {
            try
            {
                SaveVaultSettings();
                SaveConfiguration(ConfigurationWriteMode.VaultSettings);
                this.IsVaultSetting_Completed = true;
                ShowStatus();
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_154"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Msg();
            }
        }


        #endregion

        #region Check Configuration Entries

        /// <summary>
        /// Builds the connection string from the trimmed login, password, data source and catalog
        /// boxes. If TestConnection throws, the exception passes to the caller and the closing
        /// Msg() call here is skipped, which is why the callers also call Msg() in their finally
        /// blocks.
        /// </summary>
        private void CheckConfigurationEntries()
        {
            Msg("Testing connection, this may take a minitue or two depending on your LAN setting and the server you want to connect");
            string sConnStr = CreateConnectionString(this.txtCreateConfig_LoginName.Text.Trim(), this.txtCreateConfig_Password.Text.Trim(), this.txtCreateConfig_DataSource.Text.Trim(), this.txtCreateConfig_InitialCatelog.Text.Trim());
            TestConnection(sConnStr);
            Msg();
        }

        #endregion

        #region Manage Heading

        /// <summary>
        /// Sets the heading caption from a message key chosen by the selected tab's name. Tabs with
        /// no case, such as tpCreateDatabase and tpFinalPage, keep the previous heading. Any error
        /// is swallowed so a missing caption never interrupts navigation.
        /// </summary>
        private void ManageHeading()
        {
            try
            {
                switch (this.tcCM.SelectedTab.Name)
                {
                    case "tpConfigurationFiles":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_183");
                        break;

                    case "tpExternalNotifications":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_184");
                        break;

                    case "tpVaultSettings":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_225");
                        break;

                    case "tpDemoLicense":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_185");
                        break;

                    case "tpComponents":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_186");
                        break;

                    case "tpUpdates":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_188");
                        break;

                    case "tpSatellite":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_187");
                        break;

                    case "tpReportConfig":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_190");
                        break;

                    case "tpWorkflowConfig":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_191");
                        break;

                    case "tpViewerConfiguration":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_224");
                        break;

                    case "tpCustomMsg":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_192");
                        break;

                    case "tpDiagnostics":
                        this.lblHeading.Text = MsgManager.GetCaptions("M_193");
                        break;

                }
                // Refresh repaints the label immediately instead of waiting for the next paint
                // cycle.
                this.lblHeading.Refresh();
            }
            catch { }
        }

        #endregion

        #region Browse Vault Path

        /// <summary>
        /// Chooses between two ways to browse. In Indirect transport mode it reads the stored
        /// auxiliary server URL, decrypts it and loads the proxy details, then browses folders on
        /// that server. In any other mode, or when the URL comes out empty, it falls back to the
        /// local folder dialog.
        /// </summary>
        private void BrowseVaultPath()
        {
            try
            {
                string sErrMsg = "", sTranspType = string.Empty, sServerURL = string.Empty, sAuxiliaryServerURL = string.Empty, sProxyURL = string.Empty, sProxyUserName = string.Empty, sProxyPassword = string.Empty;

                Cursor.Current = Cursors.WaitCursor;

                // ReadConfigData signals failure with a negative return value. Converting the mode
                // value to a number throws if it is not numeric, and that error is shown by the
                // catch below.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "File Transport Mode", ref sTranspType, oTools.ConfigurationFileName, ref sErrMsg) < 0) throw new Exception(MsgManager.GetMessage("M_155"));

                if (Convert.ToInt32(sTranspType) == (int)FileTransportModes.Indirect)
                {
                    if (Tools.ReadConfigData(oTools.ConfigAppName, "Auxiliary Server URL", ref sAuxiliaryServerURL, oTools.ConfigurationFileName, ref sErrMsg) < 0)
                        throw new Exception(MsgManager.GetMessage("M_156"));

                    if (Cryptography.Decrypt_String(sAuxiliaryServerURL, ref sServerURL, ref sErrMsg) < 0) throw new Exception(MsgManager.GetMessage("M_156"));
                    // Any NUL characters in the decrypted text are removed, so the empty check and
                    // the URL validation below see only the real characters.
                    sServerURL = sServerURL.Replace("\0", "");

                    oTools.GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                }

                // sServerURL stays empty unless the Indirect branch filled it, so an empty value
                // means the folder is chosen on this machine.
                if (sServerURL.Equals(string.Empty))
                {
                    FolderBrowserDialog fbdVaultPath = new FolderBrowserDialog();
                    fbdVaultPath.Description = "Select a vault path from your system";
                    if (fbdVaultPath.ShowDialog() == DialogResult.OK) this.txtVaultPath.Text = fbdVaultPath.SelectedPath;
                    fbdVaultPath.Dispose();
                }
                else
                {
                    // The remote dialog opens only if the server answers and reports at least one
                    // drive. Otherwise a warning is shown and the path is left unchanged.
                    if (IsValidAuxiliaryPath(sServerURL, sProxyURL, sProxyUserName, sProxyPassword))
                    {
                        frmOpenFileDialog oFileDialog = new frmOpenFileDialog();
                        oFileDialog.DisplayMessage = "Select a vault path from the 'Auxiliary' server";
                        oFileDialog.AuxiliaryServerURL = sServerURL;
                        oFileDialog.ShowDialog();
                        // An empty DirectoryName means nothing was picked, so the existing vault
                        // path is kept.
                        if (oFileDialog.DirectoryName != String.Empty) this.txtVaultPath.Text = oFileDialog.DirectoryName;
                        oFileDialog.Dispose();
                    }
                    else
                    {
                        MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_157"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs in finally so the wait cursor is cleared even when reading the
                // configuration or contacting the server throws.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region BrowseUploadLocation

        /// <summary>
        /// The text box is updated only after the folder passes CheckUploadDirectoryIsValid. Any
        /// failure shows its message and keeps the previous location.
        /// </summary>
        private void BrowseUploadLocation()
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.ShowNewFolderButton = false;
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    if (Directory.Exists(fbd.SelectedPath) == false) throw new Exception(MsgManager.GetMessage("M_158"));
                    CheckUploadDirectoryIsValid(fbd.SelectedPath);
                    this.txtUpdates_UpdateLocation.Text = fbd.SelectedPath;
                }
                fbd.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region CheckUploadDirectoryIsValid

        /// <summary>
        /// Reads the manifest file named by oTools.UpdateFileName from the folder into a DataSet,
        /// and requires its first table to have at least one row. Each section present in the
        /// manifest then requires a matching subfolder. Any failure throws with a message built
        /// from message keys plus the offending path.
        /// </summary>
        private void CheckUploadDirectoryIsValid(string UploadDirectory)
        {
            try
            {
                if (Directory.Exists(UploadDirectory) == false) throw new Exception(MsgManager.GetMessage("M_159"));
                string sFileName = UploadDirectory + "\\" + oTools.UpdateFileName;
                if (File.Exists(sFileName) == false) throw new Exception(MsgManager.GetMessage("M_160") + oTools.UpdateFileName + "'");
                DataSet dsData = new DataSet();
                dsData.ReadXml(sFileName);
                if (dsData == null || dsData.Tables.Count == 0 || dsData.Tables[0].Rows.Count == 0) throw new Exception(MsgManager.GetMessage("M_161"));

                // Check Client Files
                if (dsData.Tables.Contains("CLIENT_FILES"))
                {
                    // The LIKE filter matches FILE_NAME values that start with X86 followed by a
                    // backslash. For example, X86\setup.dll matches and X64\setup.dll does not.
                    // Only when such a row exists must an X86 subfolder hold at least one file
                    // directly; files in its subfolders are not counted.
                    if (dsData.Tables["CLIENT_FILES"].Select("FILE_NAME LIKE 'X86\\%'").Length != 0)
                    {
                        string sPath = UploadDirectory + "\\X86";
                        if (Directory.Exists(sPath) == false) throw new Exception(MsgManager.GetMessage("M_162") + sPath + MsgManager.GetMessage("M_163"));
                        string[] sFiles = Directory.GetFiles(sPath);
                        if (sFiles == null || sFiles.Length == 0) throw new Exception(MsgManager.GetMessage("M_164") + sPath + MsgManager.GetMessage("M_165"));
                    }
                    // The same rule is applied to 64-bit client entries: an X64 subfolder with at
                    // least one file directly inside it.
                    if (dsData.Tables["CLIENT_FILES"].Select("FILE_NAME LIKE 'X64\\%'").Length != 0)
                    {
                        string sPath = UploadDirectory + "\\X64";
                        if (Directory.Exists(sPath) == false) throw new Exception(MsgManager.GetMessage("M_162") + sPath + MsgManager.GetMessage("M_163"));
                        string[] sFiles = Directory.GetFiles(sPath);
                        if (sFiles == null || sFiles.Length == 0) throw new Exception(MsgManager.GetMessage("M_164") + sPath + MsgManager.GetMessage("M_165"));
                    }
                }

                // Check Server Files
                string sPathToCheck = string.Empty;
                if (dsData.Tables.Contains("SERVER_FILES"))
                {
                    // Server entries require a Config Files subfolder.
                    sPathToCheck = Path.Combine(UploadDirectory, "Config Files");
                    if (Directory.Exists(sPathToCheck) == false) throw new Exception(MsgManager.GetMessage("M_162") + sPathToCheck + MsgManager.GetMessage("M_163"));
                    string[] sFiles = Directory.GetFiles(sPathToCheck);
                    string[] sDirs = Directory.GetDirectories(sPathToCheck);
                    // Unlike the client checks, a folder that holds only subfolders passes here;
                    // it fails only when it has neither files nor subfolders.
                    if (sFiles == null || sFiles.Length == 0)
                    {
                        if (sDirs == null || sDirs.Length == 0)
                        {
                            throw new Exception(MsgManager.GetMessage("M_164") + sPathToCheck + MsgManager.GetMessage("M_165"));
                        }
                    }
                }

                if (dsData.Tables.Contains("WEB_API_FILES"))
                {
                    // The Web API section is checked the same way against a Web API Files
                    // subfolder.
                    sPathToCheck = Path.Combine(UploadDirectory, "Web API Files");
                    if (Directory.Exists(sPathToCheck) == false) throw new Exception(MsgManager.GetMessage("M_162") + sPathToCheck + MsgManager.GetMessage("M_163"));
                    string[] sFiles = Directory.GetFiles(sPathToCheck);
                    string[] sDirs = Directory.GetDirectories(sPathToCheck);
                    if (sFiles == null || sFiles.Length == 0)
                    {
                        if (sDirs == null || sDirs.Length == 0)
                        {
                            throw new Exception(MsgManager.GetMessage("M_164") + sPathToCheck + MsgManager.GetMessage("M_165"));
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The callers show the reason and keep the folder out of use.
                throw;
            }
        }
        #endregion

        #region Write Log

        /// <summary>
        /// Appends one line to a log file in the user's temp folder: the time as day, abbreviated
        /// month, four-digit year and 24-hour time, then a tab, then the message. Because it is
        /// static it can be called without a form instance.
        /// </summary>
        public static void WriteLog(string vsMsg)
        {
            try
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "WrenchServerConfigLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\t" + vsMsg + System.Environment.NewLine);
            }
            catch (Exception)
            {//Ignore all exceptions
            }
        }

        #endregion

        #region IsValidAuxiliaryPath


        /// <summary>
        /// Returns true only when the URL passes the pattern check, the remote GetDrives call
        /// returns a non-negative result and the returned drive list is not empty. Any exception,
        /// such as an unreachable server, gives false rather than an error.
        /// </summary>
        private bool IsValidAuxiliaryPath(string SatelliteServerURL, string ProxyURL, string ProxyUserName, string ProxyPassword)
        {
            string sErrMsg = "";
            // This array is passed by ref, so GetDrives can replace it. The checks below use
            // whatever array comes back.
            string[] sDrives = new string[1];

            try
            {
                if (CustomRegularExpressions.IsValidURL(SatelliteServerURL) == false) return false;
                ServerConfig.SatelliteServer.WrenchServer objSatelliteServer = new ServerConfig.SatelliteServer.WrenchServer();
                objSatelliteServer.Url = SatelliteServerURL;
                // The proxy settings are applied before the first remote call so the request goes
                // out through the configured proxy.
                SetProxyForAuxiliaryServer(ref objSatelliteServer, ProxyURL, ProxyUserName, ProxyPassword);
                CommonFunctions oCommonFunctions = new CommonFunctions();
                if (objSatelliteServer.GetDrives(oCommonFunctions.CreateToken(), ref sDrives, ref sErrMsg) < 0) return false;
                if (sDrives == null || sDrives.Length == 0) return false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region TestConnection_CreateConfigFileSection

        /// <summary>
        /// Tests the entered credentials and shows a success message only if TestConnection returns
        /// without throwing. When bConfigFileStatus is false, the catalog is passed as empty, so
        /// only the login, password and data source are tested.
        /// </summary>
        private void TestConnection_CreateConfigFileSection()
        {
            string sConnStr = string.Empty;

            try
            {
                Msg("Validating your connection, this may take a minute or two depending on your LAN settings and the server you want to connect");

                switch (bConfigFileStatus == true)
                {
                    case true:
                        sConnStr = this.CreateConnectionString(this.txtCreateConfig_LoginName.Text.Trim(), this.txtCreateConfig_Password.Text.Trim(), this.txtCreateConfig_DataSource.Text.Trim(), this.txtCreateConfig_InitialCatelog.Text.Trim());
                        break;

                    case false:
                        sConnStr = this.CreateConnectionString(this.txtCreateConfig_LoginName.Text.Trim(), this.txtCreateConfig_Password.Text.Trim(), this.txtCreateConfig_DataSource.Text.Trim(), string.Empty);
                        break;

                }

                this.TestConnection(sConnStr);
                // Msg() is called before the success box as well as in finally, so the in-progress
                // text is handled before the user sees the result.
                Msg();
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_001"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Msg();
            }
        }

        #endregion

        #region Browse Script file

        /// <summary>
        /// Preselects the current script path only when that file still exists. The dialog requires
        /// an existing file, cancelling leaves the text box unchanged, and any error is ignored.
        /// </summary>
        private void BrowseScriptFile()
        {
            try
            {
                OpenFileDialog oOpenFile = new OpenFileDialog();
                oOpenFile.CheckFileExists = true;
                oOpenFile.CheckPathExists = true;
                oOpenFile.Multiselect = false;
                string sPath = this.txtCreateDB_ScriptFilePath.Text.Trim();
                if (!sPath.Equals(string.Empty) && File.Exists(sPath))
                    oOpenFile.FileName = sPath;
                if (oOpenFile.ShowDialog() == DialogResult.OK)
                    this.txtCreateDB_ScriptFilePath.Text = oOpenFile.FileName;
            }
            catch
            {
            }
        }


        #endregion

    }
}
