/*
 * Sets the captions of the server configuration form from message codes, runs a one-time startup
 * load when the form is first activated, and routes navigation-bar clicks, tab changes and button
 * clicks to worker methods of the same form. HandleLoad is the startup path. It lays out the
 * header panel and checks whether the configuration file is valid, and that one flag decides which
 * save panels, wizard buttons and menu items are shown. It then handles the license files and
 * loads configuration, installation and component data. GetConnectionString reads an encrypted
 * value from the configuration file and decrypts it, and the satellite and license-allocation code
 * both call it. The IsPostBack field limits the startup load to the first activation.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Newtonsoft.Json;
using Shared;

namespace ServerConfig
{
    public partial class frmServerConfig : System.Windows.Forms.Form
    {

        /// <summary>
        /// Looks up each caption by message code with ServerMsg.MsgManager.GetCaptions and assigns
        /// it to a label, button, tab page, grid column or navigation item. Several codes are
        /// shared. M_028 is used by four save buttons and M_012 by four browse buttons. M_052
        /// serves both the test-mail label and its button, M_159 serves a label and a grid column,
        /// and M_156, M_157 and M_158 are shared by the report and workflow script pages. Changing
        /// the text of a shared code changes every control that uses it.
        /// </summary>
        private void SetLabelText()
        {
            this.lblAuthentication.Text = ServerMsg.MsgManager.GetCaptions("M_001");
            this.lblDbLoginName.Text = ServerMsg.MsgManager.GetCaptions("M_002");
            this.lblDBPwd.Text = ServerMsg.MsgManager.GetCaptions("M_003");
            this.lblDataSourcee.Text = ServerMsg.MsgManager.GetCaptions("M_004");
            this.lblDatabase.Text = ServerMsg.MsgManager.GetCaptions("M_005");
            this.btnCreateConfig_TestConnection.Text = ServerMsg.MsgManager.GetCaptions("M_006");
            this.lblNote1.Text = ServerMsg.MsgManager.GetCaptions("M_007");
            this.lblMinimumPoolSize.Text = ServerMsg.MsgManager.GetCaptions("M_008");
            this.lblMaxPoolSize.Text = ServerMsg.MsgManager.GetCaptions("M_009");
            this.chkEnableMaxPoolSize.Text = ServerMsg.MsgManager.GetCaptions("M_010");
            this.lblSelectScript.Text = ServerMsg.MsgManager.GetCaptions("M_011");
            this.BtnDbScriptBrowse.Text = ServerMsg.MsgManager.GetCaptions("M_012");
            this.lblExecuteScript.Text = ServerMsg.MsgManager.GetCaptions("M_013");
            this.btnRunDbScript.Text = ServerMsg.MsgManager.GetCaptions("M_014");
            this.lblFileDataTransport.Text = ServerMsg.MsgManager.GetCaptions("M_015");
            this.lblFileTransportMode.Text = ServerMsg.MsgManager.GetCaptions("M_016");
            this.lblDataTransportMode.Text = ServerMsg.MsgManager.GetCaptions("M_017");
            this.lblSchedulerDetails.Text = ServerMsg.MsgManager.GetCaptions("M_018");
            this.lblFreqSchedulerInHours.Text = ServerMsg.MsgManager.GetCaptions("M_019");
            this.lblTimeOutUser.Text = ServerMsg.MsgManager.GetCaptions("M_020");
            this.lblTimeOutVip.Text = ServerMsg.MsgManager.GetCaptions("M_021");
            this.label40.Text = ServerMsg.MsgManager.GetCaptions("M_022");
            this.lblProxySettings.Text = ServerMsg.MsgManager.GetCaptions("M_023");
            this.lblProxyUrl.Text = ServerMsg.MsgManager.GetCaptions("M_024");
            this.lblProxyUserName.Text = ServerMsg.MsgManager.GetCaptions("M_025");
            this.lblProxyPwd.Text = ServerMsg.MsgManager.GetCaptions("M_026");

            this.label12.Text = ServerMsg.MsgManager.GetCaptions("M_027");
            this.btnCreateConfig_Save.Text = ServerMsg.MsgManager.GetCaptions("M_028");
            this.btnPrevious.Text = ServerMsg.MsgManager.GetCaptions("M_029");
            this.btnNext.Text = ServerMsg.MsgManager.GetCaptions("M_030");
            this.btnExit.Text = ServerMsg.MsgManager.GetCaptions("M_031");
            lblDBConString.Text = ServerMsg.MsgManager.GetCaptions("M_039");

            //SMTP Settings
            //Setting label
            this.tpSMTPSettings.Text = ServerMsg.MsgManager.GetCaptions("M_042");
            this.tpSMS.Text = ServerMsg.MsgManager.GetCaptions("M_043");

            this.lblGiveMailSettings.Text = ServerMsg.MsgManager.GetCaptions("M_044");
            this.lblOutgoingMailServer.Text = ServerMsg.MsgManager.GetCaptions("M_045");
            this.lblPortNo.Text = ServerMsg.MsgManager.GetCaptions("M_046");
            this.lblSystemEmailAddress.Text = ServerMsg.MsgManager.GetCaptions("M_047");
            this.lblPwd.Text = ServerMsg.MsgManager.GetCaptions("M_048");
            this.lblSslMode.Text = ServerMsg.MsgManager.GetCaptions("M_049");
            this.lblEnableSmtpAuthentication.Text = ServerMsg.MsgManager.GetCaptions("M_050");
            this.lblEnableUserAuthentication.Text = ServerMsg.MsgManager.GetCaptions("M_051");
            this.lblTestMail.Text = ServerMsg.MsgManager.GetCaptions("M_052");
            this.lblIncomingMailServer.Text = ServerMsg.MsgManager.GetCaptions("M_053");
            this.lblPortNumber.Text = ServerMsg.MsgManager.GetCaptions("M_054");
            this.lblMailServerType.Text = ServerMsg.MsgManager.GetCaptions("M_055");

            this.lblSaveMailSettings.Text = ServerMsg.MsgManager.GetCaptions("M_056");
            this.btnTestMail.Text = ServerMsg.MsgManager.GetCaptions("M_052");

            this.btnSMSAdd.Text = ServerMsg.MsgManager.GetCaptions("M_066");
            this.btnSMSEdit.Text = ServerMsg.MsgManager.GetCaptions("M_067");
            this.btnSMSRemove.Text = ServerMsg.MsgManager.GetCaptions("M_068");
            this.btnSMSDefault.Text = ServerMsg.MsgManager.GetCaptions("M_069");
            this.btnSMSEnableDisable.Text = ServerMsg.MsgManager.GetCaptions("M_070");

            // Column captions of the SMS service provider grid, whose rows are managed by the Add,
            // Edit, Remove, Default and Enable/Disable buttons captioned just above.
            this.gcSlNo.Caption = ServerMsg.MsgManager.GetCaptions("M_071");
            this.gcServiceProvider.Caption = ServerMsg.MsgManager.GetCaptions("M_072");
            this.gcDefault.Caption = ServerMsg.MsgManager.GetCaptions("M_073");
            this.gcStatus.Caption = ServerMsg.MsgManager.GetCaptions("M_074");

            //License
            this.btnSMTP_Save.Text = ServerMsg.MsgManager.GetCaptions("M_028");
            this.lblUploadLicenseFile.Text = ServerMsg.MsgManager.GetCaptions("M_075");
            this.btnLicense_UploadLicenceFile.Text = ServerMsg.MsgManager.GetCaptions("M_086");
            this.groupBox14.Text = ServerMsg.MsgManager.GetCaptions("M_076");
            this.lblServerCode.Text = ServerMsg.MsgManager.GetCaptions("M_077");
            this.lblNoOfLicense.Text = ServerMsg.MsgManager.GetCaptions("M_078");
            this.lblLicenseFileStatus.Text = ServerMsg.MsgManager.GetCaptions("M_079");

            this.lblLicenseDetails.Text = ServerMsg.MsgManager.GetCaptions("M_080");
            // Column captions of the license allocation grid that FillLicenseAllocationDtls binds
            // to the ORIGIN_LICENSE_ALLOCATION query.
            this.gcOriginType.Caption = ServerMsg.MsgManager.GetCaptions("M_081");
            this.gcOriginCode.Caption = ServerMsg.MsgManager.GetCaptions("M_082");
            this.gcOriginName.Caption = ServerMsg.MsgManager.GetCaptions("M_083");
            this.gcNoOfLicense.Caption = ServerMsg.MsgManager.GetCaptions("M_084");
            this.chkAllowAllocatedLicense.Text = ServerMsg.MsgManager.GetCaptions("M_085");
            this.btnSave.Text = ServerMsg.MsgManager.GetCaptions("M_028");

            //Satellite Settings
            this.lblSatelliteServerSettings.Text = ServerMsg.MsgManager.GetCaptions("M_087");
            this.btnSatelliteNew.Text = ServerMsg.MsgManager.GetCaptions("M_088");
            this.btnAddMemberServer.Text = ServerMsg.MsgManager.GetCaptions("M_089");
            this.btnSatelliteDelete.Text = ServerMsg.MsgManager.GetCaptions("M_090");
            this.btnSatelliteProperties.Text = ServerMsg.MsgManager.GetCaptions("M_091");

            //Updates
            this.tpServerUpdate.Text = ServerMsg.MsgManager.GetCaptions("M_144");
            this.lblVaultPathMessage.Text = ServerMsg.MsgManager.GetCaptions("M_145");
            this.lblUpdateSourceLocation.Text = ServerMsg.MsgManager.GetCaptions("M_146");
            this.lblFolderMessage.Text = ServerMsg.MsgManager.GetCaptions("M_147");
            this.lblUploadUpdates.Text = ServerMsg.MsgManager.GetCaptions("M_148");
            this.btnUpdates_Browse.Text = ServerMsg.MsgManager.GetCaptions("M_012");

            //Updates
            this.tpAtomUpdates.Text = ServerMsg.MsgManager.GetCaptions("M_149");

            this.lblWebAccessServicePath.Text = ServerMsg.MsgManager.GetCaptions("M_150");
            this.lblWebAccessApplicationPath.Text = ServerMsg.MsgManager.GetCaptions("M_151");
            this.btnSaveWebaccessPath.Text = ServerMsg.MsgManager.GetCaptions("M_152");
            this.lblUpgradeFolderPath.Text = ServerMsg.MsgManager.GetCaptions("M_153");
            this.btnUpgradeWebAccess.Text = ServerMsg.MsgManager.GetCaptions("M_154");

            //Viewer Configuration
            this.lblWrenchViewer.Text = ServerMsg.MsgManager.GetCaptions("M_155");
            this.btnSaveViewer.Text = ServerMsg.MsgManager.GetCaptions("M_028");

            //Report Configuration
            this.lblSelectScriptFile.Text = ServerMsg.MsgManager.GetCaptions("M_156");
            this.btnBrowse.Text = ServerMsg.MsgManager.GetCaptions("M_012");
            this.lblExecute.Text = ServerMsg.MsgManager.GetCaptions("M_157");
            this.btnExecuteReportSP.Text = ServerMsg.MsgManager.GetCaptions("M_158");

            //Workflow Configuration
            this.lblSelectWFScriptFile.Text = ServerMsg.MsgManager.GetCaptions("M_156");
            this.lblWFExecute.Text = ServerMsg.MsgManager.GetCaptions("M_157");
            this.btnWfBrowse.Text = ServerMsg.MsgManager.GetCaptions("M_012");
            this.btnExecConfigWF.Text = ServerMsg.MsgManager.GetCaptions("M_158");

            //Custom Messages
            this.lblModuleName.Text = ServerMsg.MsgManager.GetCaptions("M_159");
            this.gcModuleName.Caption = ServerMsg.MsgManager.GetCaptions("M_159");
            this.gcOrgMsg.Caption = ServerMsg.MsgManager.GetCaptions("M_160");
            this.gcCustMsg.Caption = ServerMsg.MsgManager.GetCaptions("M_161");

            //Diagnostics
            this.lblUploadDiagnosticsFile.Text = ServerMsg.MsgManager.GetCaptions("M_162");
            this.btnUploadDiagnostics.Text = ServerMsg.MsgManager.GetCaptions("M_163");

            //Components
            this.btnComponentInstall.Text = ServerMsg.MsgManager.GetCaptions("M_174");
            this.lblComponentsNote.Text = ServerMsg.MsgManager.GetCaptions("M_176");
            this.lblWrenchComponents.Text = ServerMsg.MsgManager.GetCaptions("M_175");
            this.lcComponent.Text = ServerMsg.MsgManager.GetCaptions("M_180");
            this.gbFolderConfiguration.Text = ServerMsg.MsgManager.GetCaptions("M_177");
            this.btnInstallWatchFolder.Text = ServerMsg.MsgManager.GetCaptions("M_178");
            this.btnConfigureWatchFolder.Text = ServerMsg.MsgManager.GetCaptions("M_179");

            //Messages
            this.btnSaveMsg.Text = ServerMsg.MsgManager.GetCaptions("M_181");
            this.btnResetMsg.Text = ServerMsg.MsgManager.GetCaptions("M_182");

            //Menu
            this.navBarGroupConfiguration.Caption = ServerMsg.MsgManager.GetCaptions("M_197");
            // Navigation item captions; navBarItemVault, which navBarControlCM_LinkClicked still
            // handles, gets no caption here and keeps whatever text it already has.
            this.navBarItemConfigFile.Caption = ServerMsg.MsgManager.GetCaptions("M_183");
            this.navBarItemSMTP.Caption = ServerMsg.MsgManager.GetCaptions("M_184");
            this.navBarItemLicense.Caption = ServerMsg.MsgManager.GetCaptions("M_185");
            this.navBarItemComponents.Caption = ServerMsg.MsgManager.GetCaptions("M_186");
            this.navBarItemSatellite.Caption = ServerMsg.MsgManager.GetCaptions("M_187");
            this.navBarItemUpdates.Caption = ServerMsg.MsgManager.GetCaptions("M_188");
            this.nbiViewerConfiguration.Caption = ServerMsg.MsgManager.GetCaptions("M_189");
            this.navBarReportConfiguration.Caption = ServerMsg.MsgManager.GetCaptions("M_190");
            this.navBarWorkflowConfigurable.Caption = ServerMsg.MsgManager.GetCaptions("M_191");
            this.nbiCustomMsg.Caption = ServerMsg.MsgManager.GetCaptions("M_192");
            this.navBarItemDiagnostics.Caption = ServerMsg.MsgManager.GetCaptions("M_193");
            this.navBarItemExit.Caption = ServerMsg.MsgManager.GetCaptions("M_194");
            this.navBarGroupNotes.Caption = ServerMsg.MsgManager.GetCaptions("M_195");

            lblMessage.Text = ServerMsg.MsgManager.GetCaptions("M_196");

        }

        /// <summary>
        /// Re-reads the configuration file whenever this satellite event fires, so the form shows
        /// the configuration as it now stands on disk.
        /// </summary>
        private void frmSatellite_SatelliteServerApplyEvent(object sender, EventArgs e)
        {
            this.LoadConfigurationFile();
        }

        /// <summary>
        /// Activated fires every time the form regains focus, so the IsPostBack check restricts the
        /// long HandleLoad to the first activation only.
        /// </summary>
        private void frmServerConfig_Activated(object sender, System.EventArgs e)
        {
            this.Msg("Please wait while we load your start up data");
            // HandleLoad shows its own failures; anything else is swallowed here, and the wait
            // message is always cleared in finally.
            try
            {
                if (this.IsPostBack == false)
                {
                    // The heading and status labels are hidden and a progress note is shown, and
                    // Refresh repaints the form before HandleLoad blocks the UI thread, so the
                    // note is visible during the load.
                    this.lblHeading.Visible = false;
                    this.lblStatus.Visible = false;
                    this.lblNotes.BackColor = System.Drawing.Color.Transparent;
                    this.lblNotes.Text = "We are populating the startup data form the existing configuration file, this may take a minute or two depending on the settings";
                    this.Refresh();
                    this.HandleLoad();
                    this.lblHeading.Visible = true;
                    this.lblStatus.Visible = true;
                    this.Refresh();
                    this.ShowNotes();
                }
                // Runs after the first load and on every later activation; if anything inside the
                // block above throws, this line is skipped and the next activation tries the whole
                // load again.
                this.IsPostBack = true;
            }
            catch { }
            finally
            { this.Msg(); }
        }

        /// <summary>
        /// Keeps every navigation group except the notes group open by expanding it again as soon
        /// as it is collapsed; errors are ignored.
        /// </summary>
        private void navBarControlCM_GroupCollapsed(object sender, NavBarGroupEventArgs e)
        {
            try
            {
                if (e.Group != this.navBarGroupNotes)
                    e.Group.Expanded = true;
            }
            catch { }
        }

        private void navBarControlCM_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                // Maps the clicked link's ItemName string to a tab page, so these strings must
                // match the designer item names exactly. A name with no case leaves the tab
                // unchanged, but ManageHeading still runs. Setting SelectedTab to a different page
                // raises tcCM_SelectedIndexChanged, which reloads the configuration file. The exit
                // item closes the form, and ManageHeading is still called after Close returns.
                switch (e.Link.ItemName)
                {
                    case "navBarItemConfigFile":
                        this.tcCM.SelectedTab = this.tpConfigurationFiles;
                        break;
                    case "navBarItemSMTP":
                        this.tcCM.SelectedTab = this.tpExternalNotifications;
                        break;
                    case "navBarItemVault":
                        this.tcCM.SelectedTab = this.tpVaultSettings;
                        break;
                    case "navBarItemLicense":
                        this.tcCM.SelectedTab = this.tpDemoLicense;
                        break;
                    case "navBarItemComponents":
                        this.tcCM.SelectedTab = this.tpComponents;
                        break;
                    case "navBarItemUpdates":
                        this.tcCM.SelectedTab = this.tpUpdates;
                        break;
                    case "navBarItemSatellite":
                        this.tcCM.SelectedTab = this.tpSatellite;
                        break;
                    case "navBarReportConfiguration":
                        this.tcCM.SelectedTab = this.tpReportConfig;
                        break;
                    case "navBarWorkflowConfigurable":
                        this.tcCM.SelectedTab = this.tpWorkflowConfig;
                        break;
                    case "nbiViewerConfiguration":
                        this.tcCM.SelectedTab = this.tpViewerConfiguration;
                        break;
                    case "nbiCustomMsg":
                        this.tcCM.SelectedTab = this.tpCustomMsg;
                        break;
                    case "navBarItemDiagnostics":
                        this.tcCM.SelectedTab = this.tpDiagnostics;
                        break;
                    case "navBarItemExit":
                        this.Close();
                        break;
                }

                ManageHeading();
            }
            catch { }
        }

        #region "Common Events"

        /// <summary>
        /// Both wizard buttons delegate to HandleDirection, which chooses the target page from the
        /// Direction value.
        /// </summary>
        private void btnPrevious_Click(object sender, System.EventArgs e)
        {
            this.HandleDirection(Direction.Barkward);
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            this.HandleDirection(Direction.Forward);
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every tab change. It shows the notes and reloads the configuration file, then
        /// makes the header panel, heading, status and heading line visible before adjusting them
        /// for the chosen page. Any exception is shown to the user in a message box instead of
        /// being swallowed.
        /// </summary>
        private void tcCM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.ShowNotes();
                this.LoadConfigurationFile();
                this.pnlHeader.Visible = true;
                this.lblHeading.Visible = true;
                this.lblStatus.Visible = true;
                this.gbHeading.Visible = true;
                this.gbHeading.Height = 5;

                // The license page and the default branch enable Previous and Next. The final,
                // updates and satellite pages hide the status label, and the final page hides the
                // heading as well. On those three pages the enabled state of the buttons is left
                // as it was.
                if (this.tcCM.SelectedTab == this.tpDemoLicense)
                {
                    this.btnPrevious.Enabled = true;
                    this.btnNext.Enabled = true;
                }
                else if (this.tcCM.SelectedTab == tpFinalPage)
                {
                    this.lblHeading.Visible = false;
                    this.lblStatus.Visible = false;
                }
                else if (this.tcCM.SelectedTab == tpUpdates)
                {
                    this.lblHeading.Visible = true;
                    this.lblStatus.Visible = false;
                }
                else if (this.tcCM.SelectedTab == this.tpSatellite)
                {
                    this.lblHeading.Visible = true;
                    this.lblStatus.Visible = false;
                }
                else
                {
                    this.btnPrevious.Enabled = true;
                    this.btnNext.Enabled = true;
                }
                
                    // ShowStatus and ManageHeading run for every page, after the per-page
                    // visibility above has been set.
                    this.ShowStatus();

                this.ManageHeading();
            
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion

        #region "Common Connection Section"

        private void btnBrowseVaultPath_Click(object sender, System.EventArgs e)
        {
            this.BrowseVaultPath();
        }

        private void btnCreateConfig_TestConnection_Click(object sender, System.EventArgs e)
        {
            this.TestConnection_CreateConfigFileSection();
        }

        private void btnCreateConfig_BrowseScriptFile_Click(object sender, System.EventArgs e)
        {
            this.BrowseScriptFile();
        }

        #endregion

        #region "SMTP"

        private void btnSMTP_Save_Click(object sender, System.EventArgs e)
        {
            this.HandleSMTPSaveRequest();
        }

        #endregion

        #region "License"

        /// <summary>
        /// A local Tools instance, which hides the form's oTools field in this method, is set up
        /// through CommonFunctions.InitiliseTools. That call reports failure by returning -1 and
        /// putting the message in sReturn; the handler then shows the message and returns before
        /// any upload. On success, the license link visibility is updated from the initialised
        /// tools.
        /// </summary>
        private void btnLicense_UploadLicenceFile_Click(object sender, System.EventArgs e)
        {
            Shared.Tools oTools = new Shared.Tools();
            string sReturn = string.Empty;

            try
            {
                CommonFunctions oCommon = new CommonFunctions();
                if (oCommon.InitiliseTools(ref oTools, ref sReturn) == -1)
                {
                    MessageBox.Show(sReturn, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
  
                this.HideUnhideLicenseLink(ref oTools);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            // Sits outside the try block, so an exception above is shown and the browse-and-upload
            // step still runs; only the -1 result from InitiliseTools stops it.
            this.BrowseAndUploadLicenseFile();
         }

        private void btnLicense_CreateDemo_Click(object sender, System.EventArgs e)
        {
            this.CreateDemoLicense();
        }

        #endregion

        #region "Component"

        /// <summary>
        /// RunScript errors are reported with the form's oTools.ApplicationName as the box title,
        /// while most other handlers here use Application.ProductName.
        /// </summary>
        private void btnRunScript_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.RunScript();
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region "Saving"

        private void btnCreateConfig_Save_Click(object sender, System.EventArgs e)
        {
            this.HandleSaveConfigRequest();
        }

        private void btnVaultPath_Save_Click(object sender, System.EventArgs e)
        {
            this.HandleVaultpathSaveRequest();
        }

        #endregion

        #region "Server Updates"

        private void btnUpdates_Browse_Click(object sender, System.EventArgs e)
        {
            this.BrowseUploadLocation();
        }

        private void btnUpdates_Update_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.HandleUploadUpdates();
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        #region "Satellite Server"

        /// <summary>
        /// Opens the satellite dialog in New mode with the decrypted connection string; an empty
        /// string is passed on as it is if decryption failed. The configuration file is reloaded
        /// only when the dialog returns OK. SaveConfiguration with CreateConfig runs afterwards
        /// whatever the result, including Cancel.
        /// </summary>
        private void btnSatelliteNew_Click(object sender, System.EventArgs e)
        {
            try
            {
                string sConString = this.GetConnectionString();

                frmSatellite SatelliteScreen = new frmSatellite(sConString, Enumerators.OperationMode.New, false);
                DialogResult oRes = SatelliteScreen.ShowDialog();
                if (oRes == DialogResult.OK)
                    this.LoadConfigurationFile();
                this.SaveConfiguration(ConfigurationWriteMode.CreateConfig);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// ShowProperties(true) runs first, outside the try, so it has already finished before
        /// tools initialisation can fail. A local Tools instance is then initialised, and on
        /// success a frmLicenseAgreement is built from it with bFromLicense set to false, and
        /// SendMail is called on it.
        /// </summary>
        private void btnSatelliteProperties_Click(object sender, System.EventArgs e)
        {
            this.ShowProperties(true);

            Shared.Tools oTools = new Shared.Tools();
            string sReturn = string.Empty;

            try
            {
                CommonFunctions oCommon = new CommonFunctions();
                if (oCommon.InitiliseTools(ref oTools, ref sReturn) == -1)
                {
                    MessageBox.Show(sReturn, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                frmLicenseAgreement oInfo = new frmLicenseAgreement(ref oTools);
                oInfo.bFromLicense = false;
                oInfo.SendMail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The Delete button passes true and the Delete key passes false to DeleteSatelliteServer;
        /// what the flag changes is decided inside that method.
        /// </summary>
        private void btnSatelliteDelete_Click(object sender, System.EventArgs e)
        {
            this.DeleteSatelliteServer(true);
        }

        private void dgSatelliteServer_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.DeleteSatelliteServer(false);
        }

        private void dgSatelliteServer_DoubleClick(object sender, System.EventArgs e)
        {
            this.ShowProperties(false);
        }
        #endregion

        #region "Common Functions"

        /// <summary>
        /// Reads the "Native DB Connect String" entry from the file named by
        /// oTools.ConfigurationFileName under oTools.ConfigAppName. ReadConfigData returns 1 on
        /// success and fills sEncKey and sInput, which are then passed to
        /// Cryptography.Decrypt_String. That call must also return 1. The decrypted text has every
        /// '\0' character removed before it is returned. Any other return code from either call
        /// gives an empty string, and FillLicenseAllocationDtls treats that as a reason to stop
        /// early.
        /// </summary>
        private string GetConnectionString()
        {
            string sInput = string.Empty;
            string sOutput = string.Empty;
            string sEncKey = string.Empty;
            string sDecConString = string.Empty;

            if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sEncKey, oTools.ConfigurationFileName, ref sInput) == 1)
            {
                if (Cryptography.Decrypt_String(sEncKey, ref sOutput, ref sInput) == 1)
                    return sOutput.Replace("\0", "");
            }
            return string.Empty;
        }

        #endregion

        #region "Common Functions"

        private void HandleLoad()
        {
            // The flag is reset first, so it only becomes true once the configuration check below
            // passes.
            bConfigFileStatus = false;
            try
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                this.lblNotes.BackColor = System.Drawing.Color.Transparent;

                // Lays the header panel over the top edge of the tab control, 2 pixels in from the
                // left, 3 pixels narrower and 50 high. The labels and the heading line are placed
                // relative to it. For example, with tcCM.Top at 10 the panel spans 10 to 60, the
                // status label sits at 46, the heading at 50 and the heading line at 55.
                this.pnlHeader.Left = this.tcCM.Left + 2;
                this.pnlHeader.Width = this.tcCM.Width - 3;
                this.pnlHeader.Top = this.tcCM.Top;
                this.pnlHeader.Height = 50;
                this.lblHeading.Top = this.pnlHeader.Top + 40;
                this.lblStatus.Top = this.pnlHeader.Top + 36;
                this.gbHeading.Top = pnlHeader.Top + 45;
                this.gbHeading.Left = lblHeading.Left;
                this.gbHeading.Width = pnlHeader.Width - 5;
                this.lblStatus.Left = this.tcCM.Left + 285;


                #region "Config"

                // IsValidConfigFile signals an invalid file only by throwing; its return value is
                // ignored, and any exception leaves bConfigFileStatus false.
                try
                {
                    this.IsValidConfigFile(oTools.ConfigurationFileName);
                    bConfigFileStatus = true;
                }
                catch
                {
                    bConfigFileStatus = false;
                }
                // The custom messages item starts hidden and is shown only for a valid file. A
                // valid file switches the form to edit mode: save panels shown, Previous and Next
                // hidden, Updates and Satellite items shown, SMTP and Vault items enabled, and the
                // database script buttons disabled. Without a valid file the panels and those menu
                // items are hidden and the wizard buttons are shown. The script buttons are
                // changed only in the valid case.
                this.nbiCustomMsg.Visible = false;
                if (bConfigFileStatus)
                {
                    this.btnSaveViewer.Enabled = true;
                    this.nbiViewerConfiguration.Enabled = true;
                    this.nbiCustomMsg.Visible = true;
                    this.BtnDbScriptBrowse.Enabled = false;
                    this.btnRunDbScript.Enabled = false;
                }
                else
                {
                    this.btnSaveViewer.Enabled = false;
                    this.nbiViewerConfiguration.Enabled = false;
                }
                this.pnlSaveConfigurationFile.Visible = bConfigFileStatus;
                this.pnlSaveSMTP.Visible = bConfigFileStatus;
                this.pnlSaveVault.Visible = bConfigFileStatus;

                this.btnPrevious.Visible = !bConfigFileStatus;
                this.btnNext.Visible = !bConfigFileStatus;

                this.navBarItemUpdates.Visible = bConfigFileStatus;
                this.navBarItemSatellite.Visible = bConfigFileStatus;

                this.navBarItemSMTP.Enabled = bConfigFileStatus;
                this.navBarItemVault.Enabled = bConfigFileStatus;

                this.ManageHeading();

                // Pre-fills the script path and, further on, the update location, but only when
                // the file or folder actually exists.
                if (File.Exists(oTools.ScriptFileName))
                    this.txtCreateDB_ScriptFilePath.Text = oTools.ScriptFileName;

                //Set default locations to browse controls

                if (Directory.Exists(Application.StartupPath + "\\CLIENT_FILES"))
                    txtUpdates_UpdateLocation.Text = Application.StartupPath + "\\CLIENT_FILES";

                // When a license file with this fixed name is found in the startup folder,
                // CorrectExistingLicenseFile runs first. CorrectLicenceFile then runs in every
                // case.
                if (File.Exists(Path.Combine(Application.StartupPath, "WrenchLicenseEPC.LIC")))
                    CorrectExistingLicenseFile();

                CorrectLicenceFile();

                // When the license file exists its details are shown, and the demo license panel
                // is hidden unless the file is a demo license; when it does not exist, the demo
                // license status is shown.
                if (File.Exists(oTools.LicenseFileName))
                {
                    this.ShowLicenseDetails();
                    if (!this.IsDemoLicense(oTools.LicenseFileName))
                        this.pnlCreateDemoLicense.Visible = false;
                }
                else
                {
                    this.ShowDemoLicenseFileStatus();
                }

                // The loaders run in this order before the page check below. That check reads
                // IsCreateDB_Completed and IsCreateConfig_Completed and forces the configuration
                // files page only when the configuration is complete and the database is not.
                this.LoadMACIDList();
                this.LoadConfigurationFile();
                this.GetInstallationStatus();
                this.FillComponentDetails();

                //------------------------------------------------------
                //Levels of going to next page in case of 
                //- Freshinstall
                //- Existing installtion
                //------------------------------------------------------
                if ((!IsCreateDB_Completed) && (IsCreateConfig_Completed))
                    tcCM.SelectedTab = tpConfigurationFiles;
                // The status display and the license allocation grid are filled last. The finally
                // block clears the wait message here, and frmServerConfig_Activated clears it
                // again in its own finally block.
                ShowStatus();
                FillLicenseAllocationDtls();
                #endregion
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            { this.Msg(); }

        }

        /// <summary>
        /// Fills the license allocation grid and the allocated-only checkbox from the database. The
        /// checkbox starts disabled and is enabled only when allocation rows are found. An empty
        /// connection string returns at once, which leaves it disabled and the grid unchanged.
        /// </summary>
        private void FillLicenseAllocationDtls()
        {
            string sConString;
            string sQuery = string.Empty;
            DataSet oDSConfig = new DataSet();
            int iValue = -1;
            
            try
            {
                chkAllowAllocatedLicense.Enabled = false;
                sConString = this.GetConnectionString();
                if (sConString.Trim().Length == 0)
                    return;
                // Caps the grid's license spinner one below the licensed count, or at 0 when the
                // count is 1 or less or the text is empty. For example, "5" gives a maximum of 4
                // and "1" gives 0. Text that is not numeric makes Convert.ToInt32 throw, and the
                // catch below shows that error in a message box.
                if (txtLicense_NumberOfLicenses.Text.Trim().Length > 0 && (Convert.ToInt32(txtLicense_NumberOfLicenses.Text)) > 1)
                {
                    rpiNofLicense.MaxValue = Convert.ToInt32(txtLicense_NumberOfLicenses.Text) - 1;
                }
                else
                {
                    rpiNofLicense.MaxValue = 0;
                }
                // Joins each allocation row to ORIGIN on both ORIGIN and ORIGIN_CODE and adds a
                // constant SELECTED column of 1, so every row comes back marked selected.
                // string.Format has no arguments here, so the text is used as written.
                sQuery = string.Format(@"SELECT 1 AS SELECTED ,OLA.ORIGIN,OG.ORIGIN_TYPE ,OG.ORIGIN_CODE,OG.ORIGIN_NAME,OLA.NO_OF_LICENSE
                                       FROM ORIGIN_LICENSE_ALLOCATION OLA INNER JOIN ORIGIN OG ON OG.ORIGIN=OLA.ORIGIN AND  OG.ORIGIN_CODE=OLA.ORIGIN_CODE");
                oDsLicense = this.GetData(sConString, sQuery);

                sQuery = string.Format(@"SELECT USE_ALLOCATED_LICENSE_ONLY FROM SYS_CONFIG");
                oDSConfig = this.GetData(sConString, sQuery);
                // Binds the grid and enables the checkbox only when the allocation query returns
                // rows; otherwise the grid keeps its earlier data source, while oDsLicense is
                // replaced on every call.
                if (oDsLicense != null && oDsLicense.Tables[0].Rows.Count > 0 && oDsLicense.Tables.Count > 0)
                {
                    chkAllowAllocatedLicense.Enabled = true;
                    if (oDSConfig != null && oDSConfig.Tables[0].Rows.Count > 0 && oDSConfig.Tables.Count > 0)
                    {
                        if (oDSConfig.Tables[0].Columns.Contains("USE_ALLOCATED_LICENSE_ONLY"))
                        {
                            // The checkbox is ticked only when the first SYS_CONFIG row parses to
                            // exactly 1. Any other number, or text that TryParse rejects (it then
                            // sets iValue to 0), leaves it unticked.
                            Int32.TryParse(oDSConfig.Tables[0].Rows[0]["USE_ALLOCATED_LICENSE_ONLY"].ToString(), out iValue);
                            if (iValue == 1)
                            {
                                chkAllowAllocatedLicense.Checked = true;
                            }
                            else
                            {
                                chkAllowAllocatedLicense.Checked = false;

                            }
                        }
                    }
                    grdLicenseList.DataSource = oDsLicense.Tables[0];
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
        }
        #endregion 
        }
}
