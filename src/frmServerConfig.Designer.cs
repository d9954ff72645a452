namespace ServerConfig
{
    partial class frmServerConfig
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imlStatus = new System.Windows.Forms.ImageList(this.components);
            this.navBarControlCM = new DevExpress.XtraNavBar.NavBarControl();
            this.navBarGroupConfiguration = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarGroupNotes = new DevExpress.XtraNavBar.NavBarGroup();
            this.navBarItemConfigFile = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSMTP = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemVault = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemLicense = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemComponents = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiViewerConfiguration = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarReportConfiguration = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarWorkflowConfigurable = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemUpdates = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemSatellite = new DevExpress.XtraNavBar.NavBarItem();
            this.nbiCustomMsg = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemDiagnostics = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItemExit = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroupControlContainerNotes = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblHeading = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gbHeading = new System.Windows.Forms.GroupBox();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.tcCM = new System.Windows.Forms.TabControl();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.tpConfigurationFiles = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblDBConString = new System.Windows.Forms.Label();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.cmbAuthentication = new System.Windows.Forms.ComboBox();
            this.lblDbLoginName = new System.Windows.Forms.Label();
            this.txtCreateConfig_LoginName = new System.Windows.Forms.TextBox();
            this.lblDBPwd = new System.Windows.Forms.Label();
            this.txtCreateConfig_Password = new System.Windows.Forms.TextBox();
            this.lblDataSourcee = new System.Windows.Forms.Label();
            this.txtCreateConfig_DataSource = new System.Windows.Forms.TextBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.txtCreateConfig_InitialCatelog = new System.Windows.Forms.TextBox();
            this.btnCreateConfig_TestConnection = new System.Windows.Forms.Button();
            this.lblNote1 = new System.Windows.Forms.Label();
            this.lblMinPoolSize = new System.Windows.Forms.GroupBox();
            this.lblMinimumPoolSize = new System.Windows.Forms.Label();
            this.numericupdownMinimumPoolSize = new System.Windows.Forms.NumericUpDown();
            this.chkEnableMaxPoolSize = new System.Windows.Forms.CheckBox();
            this.lblMaxPoolSize = new System.Windows.Forms.Label();
            this.numericupdownMaximumPoolSize = new System.Windows.Forms.NumericUpDown();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.lblSelectScript = new System.Windows.Forms.Label();
            this.txtCreateDB_ScriptFilePath = new System.Windows.Forms.TextBox();
            this.BtnDbScriptBrowse = new System.Windows.Forms.Button();
            this.lblExecuteScript = new System.Windows.Forms.Label();
            this.btnRunDbScript = new System.Windows.Forms.Button();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.lblFileDataTransport = new System.Windows.Forms.Label();
            this.lblFileTransportMode = new System.Windows.Forms.Label();
            this.cboFileUploadMode = new System.Windows.Forms.ComboBox();
            this.lblDataTransportMode = new System.Windows.Forms.Label();
            this.cboDataTransportMode = new System.Windows.Forms.ComboBox();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.lblSchedulerDetails = new System.Windows.Forms.Label();
            this.lblFreqSchedulerInHours = new System.Windows.Forms.Label();
            this.nudFrequencyOfScheduler = new System.Windows.Forms.NumericUpDown();
            this.lblTimeOutUser = new System.Windows.Forms.Label();
            this.nudTimeOutNormalUser = new System.Windows.Forms.NumericUpDown();
            this.lblTimeOutVip = new System.Windows.Forms.Label();
            this.nudTimeOutVIPUser = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblProxySettings = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.lblProxyUrl = new System.Windows.Forms.Label();
            this.txtProxyURL = new System.Windows.Forms.TextBox();
            this.lblProxyUserName = new System.Windows.Forms.Label();
            this.txtProxyUserName = new System.Windows.Forms.TextBox();
            this.lblProxyPwd = new System.Windows.Forms.Label();
            this.txtProxyPassword = new System.Windows.Forms.TextBox();
            this.pnlSaveConfigurationFile = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.btnCreateConfig_Save = new System.Windows.Forms.Button();
            this.tpExternalNotifications = new System.Windows.Forms.TabPage();
            this.tcExternalNotifications = new System.Windows.Forms.TabControl();
            this.tpSMTPSettings = new System.Windows.Forms.TabPage();
            this.lblGiveMailSettings = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbAuthenticationProtocol = new System.Windows.Forms.ComboBox();
            this.pnl_settings = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.nudMailsPerDay = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.nudMailsPerHour = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.nud_ReceipentsMail = new System.Windows.Forms.NumericUpDown();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblTestMail = new System.Windows.Forms.Label();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.pnlSaveSMTP = new System.Windows.Forms.Panel();
            this.lblSaveMailSettings = new System.Windows.Forms.Label();
            this.btnSMTP_Save = new System.Windows.Forms.Button();
            this.TabAuthenticationProtocol = new System.Windows.Forms.TabControl();
            this.tp_SMTP = new System.Windows.Forms.TabPage();
            this.lblOutgoingMailServer = new System.Windows.Forms.Label();
            this.txtSMTP_Server = new System.Windows.Forms.TextBox();
            this.lblPortNo = new System.Windows.Forms.Label();
            this.txtSMTP_Port = new System.Windows.Forms.TextBox();
            this.lblIncomingMailServer = new System.Windows.Forms.Label();
            this.txtPOP3_Server = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.txtPOP3_Port = new System.Windows.Forms.TextBox();
            this.lblSystemEmailAddress = new System.Windows.Forms.Label();
            this.txtSMTP_EmailAddress = new System.Windows.Forms.TextBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtServer_Password = new System.Windows.Forms.TextBox();
            this.lblMailServerType = new System.Windows.Forms.Label();
            this.cmbMailServerType = new System.Windows.Forms.ComboBox();
            this.lblSslMode = new System.Windows.Forms.Label();
            this.cmbSSLMode = new System.Windows.Forms.ComboBox();
            this.lblEnableSmtpAuthentication = new System.Windows.Forms.Label();
            this.chkEnableAuthentication = new System.Windows.Forms.CheckBox();
            this.lblEnableUserAuthentication = new System.Windows.Forms.Label();
            this.chkUserAuthEnabled = new System.Windows.Forms.CheckBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rdb_SMTP_AuthSendUsingAuthEmail = new System.Windows.Forms.RadioButton();
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail = new System.Windows.Forms.RadioButton();
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail = new System.Windows.Forms.RadioButton();
            this.rdbNoAuthentication = new System.Windows.Forms.RadioButton();
            this.rdbAuthenticationEmailWithoutAuthentication = new System.Windows.Forms.RadioButton();
            this.chkSMTPDefaultProtocol = new System.Windows.Forms.CheckBox();
            this.tp_OAuth = new System.Windows.Forms.TabPage();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.rdbAppOnlyAuth = new System.Windows.Forms.RadioButton();
            this.rdbDelegatedAuth = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.txtApplicationClientId = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txtDirectoryTenantId = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtClientSecretValue = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtReplyUrl = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtLoginUrl = new System.Windows.Forms.TextBox();
            this.chkAuthSetDefaultProtocol = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtAuthenticationMailId = new System.Windows.Forms.TextBox();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.rdb_OAth_SendEmailFromAuthEmail = new System.Windows.Forms.RadioButton();
            this.rdb_OAth_SendEmailFromCurrentUsersEmail = new System.Windows.Forms.RadioButton();
            this.tpSMS = new System.Windows.Forms.TabPage();
            this.grdSMS = new DevExpress.XtraGrid.GridControl();
            this.btnSMSAdd = new System.Windows.Forms.Button();
            this.btnSMSEdit = new System.Windows.Forms.Button();
            this.btnSMSRemove = new System.Windows.Forms.Button();
            this.btnSMSDefault = new System.Windows.Forms.Button();
            this.btnSMSEnableDisable = new System.Windows.Forms.Button();
            this.grdvwSMS = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcSlNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcServiceProvider = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcDefault = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tpVaultSettings = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtVaultPath = new System.Windows.Forms.TextBox();
            this.btnBrowseVaultPath = new System.Windows.Forms.Button();
            this.pnlSaveVault = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.btnVaultPath_Save = new System.Windows.Forms.Button();
            this.tpDemoLicense = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpLicensing = new System.Windows.Forms.TabPage();
            this.lblUploadLicenseFile = new System.Windows.Forms.Label();
            this.btnLicense_UploadLicenceFile = new System.Windows.Forms.Button();
            this.lnklblLicenseAgreement = new System.Windows.Forms.LinkLabel();
            this.btnSendLicAgreementForAcceptance = new System.Windows.Forms.Button();
            this.btnUpdateOTP = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.lblServerCode = new System.Windows.Forms.Label();
            this.txtLicense_MACID = new System.Windows.Forms.TextBox();
            this.lblNoOfLicense = new System.Windows.Forms.Label();
            this.txtLicense_NumberOfLicenses = new System.Windows.Forms.TextBox();
            this.lblLicenseFileStatus = new System.Windows.Forms.Label();
            this.txtLicense_LicenseFileStatus = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lstLicensing_MACIDList = new System.Windows.Forms.ListBox();
            this.pnlCreateDemoLicense = new System.Windows.Forms.Panel();
            this.btnLicense_CreateDemo = new System.Windows.Forms.Button();
            this.lblLicenseDetails = new System.Windows.Forms.Label();
            this.grdLicenseList = new DevExpress.XtraGrid.GridControl();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.chkAllowAllocatedLicense = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.gvLicenseList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcOriginType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOriginName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcNoOfLicense = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiNofLicense = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.tpModuleLicenses = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.btnUploadmoduleLicense = new System.Windows.Forms.Button();
            this.grdModuleLicense = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiIsSelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tpComponents = new System.Windows.Forms.TabPage();
            this.lblWrenchComponents = new System.Windows.Forms.Label();
            this.lstComponents = new System.Windows.Forms.ListView();
            this.lcComponent = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.btnComponentInstall = new System.Windows.Forms.Button();
            this.lblComponentsNote = new System.Windows.Forms.Label();
            this.gbFolderConfiguration = new System.Windows.Forms.GroupBox();
            this.btnInstallWatchFolder = new System.Windows.Forms.Button();
            this.btnConfigureWatchFolder = new System.Windows.Forms.Button();
            this.tpViewerConfiguration = new System.Windows.Forms.TabPage();
            this.lblWrenchViewer = new System.Windows.Forms.Label();
            this.cboWrenchViewer = new System.Windows.Forms.ComboBox();
            this.btnSaveViewer = new System.Windows.Forms.Button();
            this.tpReportConfig = new System.Windows.Forms.TabPage();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.lblSelectScriptFile = new System.Windows.Forms.Label();
            this.txtReportFilePathScript = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblExecute = new System.Windows.Forms.Label();
            this.btnExecuteReportSP = new System.Windows.Forms.Button();
            this.tpWorkflowConfig = new System.Windows.Forms.TabPage();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.lblSelectWFScriptFile = new System.Windows.Forms.Label();
            this.txtWfConfig = new System.Windows.Forms.TextBox();
            this.btnWfBrowse = new System.Windows.Forms.Button();
            this.lblWFExecute = new System.Windows.Forms.Label();
            this.btnExecConfigWF = new System.Windows.Forms.Button();
            this.tpUpdates = new System.Windows.Forms.TabPage();
            this.tcUpdates = new System.Windows.Forms.TabControl();
            this.tpServerUpdate = new System.Windows.Forms.TabPage();
            this.lblVaultPathMessage = new System.Windows.Forms.Label();
            this.lblUpdateSourceLocation = new System.Windows.Forms.Label();
            this.txtUpdates_UpdateLocation = new System.Windows.Forms.TextBox();
            this.btnUpdates_Browse = new System.Windows.Forms.Button();
            this.lblFolderMessage = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.lblUploadUpdates = new System.Windows.Forms.Label();
            this.btnUpdates_Update = new System.Windows.Forms.Button();
            this.tpAtomUpdates = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblWebAccessServicePath = new System.Windows.Forms.Label();
            this.txtWebAccessServicePath = new System.Windows.Forms.TextBox();
            this.btnWebAccessPath = new System.Windows.Forms.Button();
            this.lblWebAccessApplicationPath = new System.Windows.Forms.Label();
            this.txtWebAccAppPath = new System.Windows.Forms.TextBox();
            this.btnWebAccAppPath = new System.Windows.Forms.Button();
            this.btnSaveWebaccessPath = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblUpgradeFolderPath = new System.Windows.Forms.Label();
            this.txtUpgradeFolder = new System.Windows.Forms.TextBox();
            this.btnWebAccessUpdatesPath = new System.Windows.Forms.Button();
            this.btnUpgradeWebAccess = new System.Windows.Forms.Button();
            this.lblUpgWebStatus = new System.Windows.Forms.Label();
            this.tpSatellite = new System.Windows.Forms.TabPage();
            this.lblSatelliteServerSettings = new System.Windows.Forms.Label();
            this.dgSatelliteServer = new System.Windows.Forms.DataGrid();
            this.btnSatelliteNew = new System.Windows.Forms.Button();
            this.btnAddMemberServer = new System.Windows.Forms.Button();
            this.btnSatelliteProperties = new System.Windows.Forms.Button();
            this.btnSatelliteDelete = new System.Windows.Forms.Button();
            this.tpCustomMsg = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblModuleName = new System.Windows.Forms.Label();
            this.cboModuleList = new System.Windows.Forms.ComboBox();
            this.btnSaveMsg = new System.Windows.Forms.Button();
            this.btnResetMsg = new System.Windows.Forms.Button();
            this.gcCustomMsg = new DevExpress.XtraGrid.GridControl();
            this.gvCustomMsg = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcMsg_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModuleID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcModuleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcOrgMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcCustMsg = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rpiSysMsg = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.rpiMessage = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.tpDiagnostics = new System.Windows.Forms.TabPage();
            this.lblUploadDiagnosticsFile = new System.Windows.Forms.Label();
            this.btnUploadDiagnostics = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkPerfDiagnostics = new System.Windows.Forms.CheckBox();
            this.chkQryDiagnostics = new System.Windows.Forms.CheckBox();
            this.label64 = new System.Windows.Forms.Label();
            this.numExecTime = new System.Windows.Forms.NumericUpDown();
            this.label65 = new System.Windows.Forms.Label();
            this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
            this.label66 = new System.Windows.Forms.Label();
            this.dtpExpTime = new System.Windows.Forms.DateTimePicker();
            this.btnSaveDiagnostics = new System.Windows.Forms.Button();
            this.btnStopDiagnostic = new System.Windows.Forms.Button();
            this.tpFinalPage = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.lblStatusText = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlCM)).BeginInit();
            this.navBarGroupControlContainerNotes.SuspendLayout();
            this.gbHeading.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.tcCM.SuspendLayout();
            this.tpConfigurationFiles.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.lblMinPoolSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericupdownMinimumPoolSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericupdownMaximumPoolSize)).BeginInit();
            this.groupBox27.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequencyOfScheduler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOutNormalUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOutVIPUser)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.pnlSaveConfigurationFile.SuspendLayout();
            this.tpExternalNotifications.SuspendLayout();
            this.tcExternalNotifications.SuspendLayout();
            this.tpSMTPSettings.SuspendLayout();
            this.pnl_settings.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailsPerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailsPerHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ReceipentsMail)).BeginInit();
            this.panel3.SuspendLayout();
            this.pnlSaveSMTP.SuspendLayout();
            this.TabAuthenticationProtocol.SuspendLayout();
            this.tp_SMTP.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tp_OAuth.SuspendLayout();
            this.panel12.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.tpSMS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwSMS)).BeginInit();
            this.tpVaultSettings.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.pnlSaveVault.SuspendLayout();
            this.tpDemoLicense.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpLicensing.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.pnlCreateDemoLicense.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdLicenseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLicenseList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNofLicense)).BeginInit();
            this.tpModuleLicenses.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsSelected)).BeginInit();
            this.tpComponents.SuspendLayout();
            this.gbFolderConfiguration.SuspendLayout();
            this.tpViewerConfiguration.SuspendLayout();
            this.tpReportConfig.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.tpWorkflowConfig.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.tpUpdates.SuspendLayout();
            this.tcUpdates.SuspendLayout();
            this.tpServerUpdate.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tpAtomUpdates.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tpSatellite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatelliteServer)).BeginInit();
            this.tpCustomMsg.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSysMsg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMessage)).BeginInit();
            this.tpDiagnostics.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExecTime)).BeginInit();
            this.tpFinalPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // imlStatus
            // 
            this.imlStatus.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlStatus.ImageSize = new System.Drawing.Size(16, 16);
            this.imlStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imlStatus.Images.Add(System.Drawing.SystemIcons.Warning);
            this.imlStatus.Images.Add(System.Drawing.SystemIcons.Information);
            this.imlStatus.Images.Add(System.Drawing.SystemIcons.Question);
            // 
            // navBarControlCM
            // 
            this.navBarControlCM.Controls.Add(this.navBarGroupControlContainerNotes);
            this.navBarControlCM.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navBarGroupConfiguration,
            this.navBarGroupNotes});
            this.navBarControlCM.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navBarItemConfigFile,
            this.navBarItemSMTP,
            this.navBarItemVault,
            this.navBarItemLicense,
            this.navBarItemComponents,
            this.nbiViewerConfiguration,
            this.navBarReportConfiguration,
            this.navBarWorkflowConfigurable,
            this.navBarItemUpdates,
            this.navBarItemSatellite,
            this.nbiCustomMsg,
            this.navBarItemDiagnostics,
            this.navBarItemExit});
            this.navBarControlCM.ActiveGroup = this.navBarGroupConfiguration;
            this.navBarControlCM.Dock = System.Windows.Forms.DockStyle.Left;
            this.navBarControlCM.Location = new System.Drawing.Point(0, 0);
            this.navBarControlCM.Name = "navBarControlCM";
            this.navBarControlCM.Size = new System.Drawing.Size(200, 584);
            this.navBarControlCM.TabIndex = 0;
            this.navBarControlCM.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarControlCM_LinkClicked);
            this.navBarControlCM.GroupCollapsed += new DevExpress.XtraNavBar.NavBarGroupEventHandler(this.navBarControlCM_GroupCollapsed);
            // 
            // navBarGroupConfiguration
            // 
            this.navBarGroupConfiguration.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemConfigFile),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSMTP),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemVault),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemLicense),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemComponents),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiViewerConfiguration),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarReportConfiguration),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarWorkflowConfigurable),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemUpdates),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemSatellite),
            new DevExpress.XtraNavBar.NavBarItemLink(this.nbiCustomMsg),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemDiagnostics),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItemExit)});
            this.navBarGroupConfiguration.Caption = "Configuration";
            this.navBarGroupConfiguration.Expanded = true;
            this.navBarGroupConfiguration.Name = "navBarGroupConfiguration";
            // 
            // navBarGroupNotes
            // 
            this.navBarGroupNotes.Caption = "Notes";
            this.navBarGroupNotes.ControlContainer = this.navBarGroupControlContainerNotes;
            this.navBarGroupNotes.Expanded = true;
            this.navBarGroupNotes.Name = "navBarGroupNotes";
            // 
            // navBarItemConfigFile
            // 
            this.navBarItemConfigFile.Caption = "Configuration File";
            this.navBarItemConfigFile.Name = "navBarItemConfigFile";
            // 
            // navBarItemSMTP
            // 
            this.navBarItemSMTP.Caption = "Mail Settings";
            this.navBarItemSMTP.Name = "navBarItemSMTP";
            // 
            // navBarItemVault
            // 
            this.navBarItemVault.Caption = "Vault Settings";
            this.navBarItemVault.Name = "navBarItemVault";
            // 
            // navBarItemLicense
            // 
            this.navBarItemLicense.Caption = "Licensing";
            this.navBarItemLicense.Name = "navBarItemLicense";
            // 
            // navBarItemComponents
            // 
            this.navBarItemComponents.Caption = "Components";
            this.navBarItemComponents.Name = "navBarItemComponents";
            // 
            // nbiViewerConfiguration
            // 
            this.nbiViewerConfiguration.Caption = "Viewer Configuration";
            this.nbiViewerConfiguration.Name = "nbiViewerConfiguration";
            // 
            // navBarReportConfiguration
            // 
            this.navBarReportConfiguration.Caption = "Report Configuration";
            this.navBarReportConfiguration.Name = "navBarReportConfiguration";
            // 
            // navBarWorkflowConfigurable
            // 
            this.navBarWorkflowConfigurable.Caption = "Workflow Configuration";
            this.navBarWorkflowConfigurable.Name = "navBarWorkflowConfigurable";
            // 
            // navBarItemUpdates
            // 
            this.navBarItemUpdates.Caption = "Updates";
            this.navBarItemUpdates.Name = "navBarItemUpdates";
            // 
            // navBarItemSatellite
            // 
            this.navBarItemSatellite.Caption = "Satellite Servers";
            this.navBarItemSatellite.Name = "navBarItemSatellite";
            // 
            // nbiCustomMsg
            // 
            this.nbiCustomMsg.Caption = "Custom Messages";
            this.nbiCustomMsg.Name = "nbiCustomMsg";
            this.nbiCustomMsg.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.nbiCustomMsg_LinkClicked);
            // 
            // navBarItemDiagnostics
            // 
            this.navBarItemDiagnostics.Caption = "Diagnostics";
            this.navBarItemDiagnostics.Name = "navBarItemDiagnostics";
            // 
            // navBarItemExit
            // 
            this.navBarItemExit.Caption = "Exit";
            this.navBarItemExit.Name = "navBarItemExit";
            // 
            // navBarGroupControlContainerNotes
            // 
            this.navBarGroupControlContainerNotes.Controls.Add(this.lblNotes);
            this.navBarGroupControlContainerNotes.Name = "navBarGroupControlContainerNotes";
            this.navBarGroupControlContainerNotes.Size = new System.Drawing.Size(196, 220);
            // 
            // lblNotes
            // 
            this.lblNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotes.Location = new System.Drawing.Point(0, 0);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(196, 220);
            // 
            // lblHeading
            // 
            this.lblHeading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeading.Location = new System.Drawing.Point(216, 42);
            this.lblHeading.Name = "lblHeading";
            this.lblHeading.Size = new System.Drawing.Size(270, 20);
            // 
            // lblStatus
            // 
            this.lblStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStatus.ImageList = this.imlStatus;
            this.lblStatus.Location = new System.Drawing.Point(491, 38);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(110, 20);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gbHeading
            // 
            this.gbHeading.Location = new System.Drawing.Point(216, 49);
            this.gbHeading.Name = "gbHeading";
            this.gbHeading.Size = new System.Drawing.Size(660, 5);
            this.gbHeading.TabStop = false;
            this.gbHeading.Text = "";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Location = new System.Drawing.Point(208, 4);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(671, 50);
            // 
            // tcCM
            // 
            this.tcCM.Controls.Add(this.tpConfigurationFiles);
            this.tcCM.Controls.Add(this.tpExternalNotifications);
            this.tcCM.Controls.Add(this.tpVaultSettings);
            this.tcCM.Controls.Add(this.tpDemoLicense);
            this.tcCM.Controls.Add(this.tpComponents);
            this.tcCM.Controls.Add(this.tpViewerConfiguration);
            this.tcCM.Controls.Add(this.tpReportConfig);
            this.tcCM.Controls.Add(this.tpWorkflowConfig);
            this.tcCM.Controls.Add(this.tpUpdates);
            this.tcCM.Controls.Add(this.tpSatellite);
            this.tcCM.Controls.Add(this.tpCustomMsg);
            this.tcCM.Controls.Add(this.tpDiagnostics);
            this.tcCM.Controls.Add(this.tpFinalPage);
            this.tcCM.Location = new System.Drawing.Point(206, 4);
            this.tcCM.Name = "tcCM";
            this.tcCM.SelectedIndex = 0;
            this.tcCM.Size = new System.Drawing.Size(674, 536);
            this.tcCM.TabIndex = 1;
            this.tcCM.SelectedIndexChanged += new System.EventHandler(this.tcCM_SelectedIndexChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(210, 551);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(380, 16);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(600, 546);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(88, 26);
            this.btnPrevious.TabIndex = 2;
            this.btnPrevious.Text = "&Previous";
            this.btnPrevious.UseVisualStyleBackColor = true;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(694, 546);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(88, 26);
            this.btnNext.TabIndex = 3;
            this.btnNext.Text = "&Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(788, 546);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 26);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tpConfigurationFiles
            // 
            this.tpConfigurationFiles.Controls.Add(this.groupBox5);
            this.tpConfigurationFiles.Controls.Add(this.lblMinPoolSize);
            this.tpConfigurationFiles.Controls.Add(this.groupBox27);
            this.tpConfigurationFiles.Controls.Add(this.groupBox25);
            this.tpConfigurationFiles.Controls.Add(this.groupBox16);
            this.tpConfigurationFiles.Controls.Add(this.groupBox4);
            this.tpConfigurationFiles.Controls.Add(this.pnlSaveConfigurationFile);
            this.tpConfigurationFiles.AutoScroll = true;
            this.tpConfigurationFiles.Location = new System.Drawing.Point(4, 22);
            this.tpConfigurationFiles.Name = "tpConfigurationFiles";
            this.tpConfigurationFiles.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfigurationFiles.Size = new System.Drawing.Size(666, 510);
            this.tpConfigurationFiles.Text = "Configuration File";
            this.tpConfigurationFiles.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblDBConString);
            this.groupBox5.Controls.Add(this.lblAuthentication);
            this.groupBox5.Controls.Add(this.cmbAuthentication);
            this.groupBox5.Controls.Add(this.lblDbLoginName);
            this.groupBox5.Controls.Add(this.txtCreateConfig_LoginName);
            this.groupBox5.Controls.Add(this.lblDBPwd);
            this.groupBox5.Controls.Add(this.txtCreateConfig_Password);
            this.groupBox5.Controls.Add(this.lblDataSourcee);
            this.groupBox5.Controls.Add(this.txtCreateConfig_DataSource);
            this.groupBox5.Controls.Add(this.lblDatabase);
            this.groupBox5.Controls.Add(this.txtCreateConfig_InitialCatelog);
            this.groupBox5.Controls.Add(this.btnCreateConfig_TestConnection);
            this.groupBox5.Controls.Add(this.lblNote1);
            this.groupBox5.Location = new System.Drawing.Point(8, 40);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(630, 180);
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "";
            // 
            // lblDBConString
            // 
            this.lblDBConString.Location = new System.Drawing.Point(10, 14);
            this.lblDBConString.Name = "lblDBConString";
            this.lblDBConString.Size = new System.Drawing.Size(350, 15);
            this.lblDBConString.Text = "Database connection";
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.Location = new System.Drawing.Point(10, 41);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(145, 15);
            // 
            // cmbAuthentication
            // 
            this.cmbAuthentication.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthentication.FormattingEnabled = true;
            this.cmbAuthentication.Location = new System.Drawing.Point(160, 38);
            this.cmbAuthentication.Name = "cmbAuthentication";
            this.cmbAuthentication.Size = new System.Drawing.Size(200, 21);
            this.cmbAuthentication.TabIndex = 0;
            this.cmbAuthentication.SelectedIndexChanged += new System.EventHandler(this.cmbAuthentication_SelectedIndexChanged);
            // 
            // lblDbLoginName
            // 
            this.lblDbLoginName.Location = new System.Drawing.Point(10, 68);
            this.lblDbLoginName.Name = "lblDbLoginName";
            this.lblDbLoginName.Size = new System.Drawing.Size(145, 15);
            // 
            // txtCreateConfig_LoginName
            // 
            this.txtCreateConfig_LoginName.Location = new System.Drawing.Point(160, 65);
            this.txtCreateConfig_LoginName.Name = "txtCreateConfig_LoginName";
            this.txtCreateConfig_LoginName.Size = new System.Drawing.Size(200, 20);
            this.txtCreateConfig_LoginName.TabIndex = 1;
            // 
            // lblDBPwd
            // 
            this.lblDBPwd.Location = new System.Drawing.Point(10, 95);
            this.lblDBPwd.Name = "lblDBPwd";
            this.lblDBPwd.Size = new System.Drawing.Size(145, 15);
            // 
            // txtCreateConfig_Password
            // 
            this.txtCreateConfig_Password.Location = new System.Drawing.Point(160, 92);
            this.txtCreateConfig_Password.Name = "txtCreateConfig_Password";
            this.txtCreateConfig_Password.PasswordChar = '*';
            this.txtCreateConfig_Password.Size = new System.Drawing.Size(200, 20);
            this.txtCreateConfig_Password.TabIndex = 2;
            // 
            // lblDataSourcee
            // 
            this.lblDataSourcee.Location = new System.Drawing.Point(10, 122);
            this.lblDataSourcee.Name = "lblDataSourcee";
            this.lblDataSourcee.Size = new System.Drawing.Size(145, 15);
            // 
            // txtCreateConfig_DataSource
            // 
            this.txtCreateConfig_DataSource.Location = new System.Drawing.Point(160, 119);
            this.txtCreateConfig_DataSource.Name = "txtCreateConfig_DataSource";
            this.txtCreateConfig_DataSource.Size = new System.Drawing.Size(200, 20);
            this.txtCreateConfig_DataSource.TabIndex = 3;
            // 
            // lblDatabase
            // 
            this.lblDatabase.Location = new System.Drawing.Point(10, 149);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(145, 15);
            // 
            // txtCreateConfig_InitialCatelog
            // 
            this.txtCreateConfig_InitialCatelog.Location = new System.Drawing.Point(160, 146);
            this.txtCreateConfig_InitialCatelog.Name = "txtCreateConfig_InitialCatelog";
            this.txtCreateConfig_InitialCatelog.Size = new System.Drawing.Size(200, 20);
            this.txtCreateConfig_InitialCatelog.TabIndex = 4;
            // 
            // btnCreateConfig_TestConnection
            // 
            this.btnCreateConfig_TestConnection.Location = new System.Drawing.Point(380, 36);
            this.btnCreateConfig_TestConnection.Name = "btnCreateConfig_TestConnection";
            this.btnCreateConfig_TestConnection.Size = new System.Drawing.Size(130, 25);
            this.btnCreateConfig_TestConnection.TabIndex = 5;
            this.btnCreateConfig_TestConnection.Text = "Test Connection";
            this.btnCreateConfig_TestConnection.UseVisualStyleBackColor = true;
            this.btnCreateConfig_TestConnection.Click += new System.EventHandler(this.btnCreateConfig_TestConnection_Click);
            // 
            // lblNote1
            // 
            this.lblNote1.Location = new System.Drawing.Point(380, 68);
            this.lblNote1.Name = "lblNote1";
            this.lblNote1.Size = new System.Drawing.Size(235, 100);
            // 
            // lblMinPoolSize
            // 
            this.lblMinPoolSize.Controls.Add(this.lblMinimumPoolSize);
            this.lblMinPoolSize.Controls.Add(this.numericupdownMinimumPoolSize);
            this.lblMinPoolSize.Controls.Add(this.chkEnableMaxPoolSize);
            this.lblMinPoolSize.Controls.Add(this.lblMaxPoolSize);
            this.lblMinPoolSize.Controls.Add(this.numericupdownMaximumPoolSize);
            this.lblMinPoolSize.Location = new System.Drawing.Point(8, 226);
            this.lblMinPoolSize.Name = "lblMinPoolSize";
            this.lblMinPoolSize.Size = new System.Drawing.Size(630, 75);
            this.lblMinPoolSize.TabStop = false;
            this.lblMinPoolSize.Text = "";
            // 
            // lblMinimumPoolSize
            // 
            this.lblMinimumPoolSize.Location = new System.Drawing.Point(10, 20);
            this.lblMinimumPoolSize.Name = "lblMinimumPoolSize";
            this.lblMinimumPoolSize.Size = new System.Drawing.Size(145, 15);
            // 
            // numericupdownMinimumPoolSize
            // 
            this.numericupdownMinimumPoolSize.Location = new System.Drawing.Point(160, 18);
            this.numericupdownMinimumPoolSize.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numericupdownMinimumPoolSize.Name = "numericupdownMinimumPoolSize";
            this.numericupdownMinimumPoolSize.Size = new System.Drawing.Size(80, 20);
            this.numericupdownMinimumPoolSize.TabIndex = 0;
            this.numericupdownMinimumPoolSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericupdownMinimumPoolSize.Enter += new System.EventHandler(this.numericupdownMinimumPoolSize_Enter);
            this.numericupdownMinimumPoolSize.Leave += new System.EventHandler(this.numericupdownMinimumPoolSize_Leave);
            // 
            // chkEnableMaxPoolSize
            // 
            this.chkEnableMaxPoolSize.Location = new System.Drawing.Point(300, 19);
            this.chkEnableMaxPoolSize.Name = "chkEnableMaxPoolSize";
            this.chkEnableMaxPoolSize.Size = new System.Drawing.Size(300, 17);
            this.chkEnableMaxPoolSize.TabIndex = 1;
            this.chkEnableMaxPoolSize.Text = "Enable maximum pool size";
            this.chkEnableMaxPoolSize.UseVisualStyleBackColor = true;
            this.chkEnableMaxPoolSize.CheckStateChanged += new System.EventHandler(this.chkEnableMaxPoolSize_CheckStateChanged);
            // 
            // lblMaxPoolSize
            // 
            this.lblMaxPoolSize.Enabled = false;
            this.lblMaxPoolSize.Location = new System.Drawing.Point(10, 47);
            this.lblMaxPoolSize.Name = "lblMaxPoolSize";
            this.lblMaxPoolSize.Size = new System.Drawing.Size(145, 15);
            // 
            // numericupdownMaximumPoolSize
            // 
            this.numericupdownMaximumPoolSize.Enabled = false;
            this.numericupdownMaximumPoolSize.Location = new System.Drawing.Point(160, 45);
            this.numericupdownMaximumPoolSize.Maximum = new decimal(new int[] {
            32767,
            0,
            0,
            0});
            this.numericupdownMaximumPoolSize.Name = "numericupdownMaximumPoolSize";
            this.numericupdownMaximumPoolSize.Size = new System.Drawing.Size(80, 20);
            this.numericupdownMaximumPoolSize.TabIndex = 2;
            this.numericupdownMaximumPoolSize.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numericupdownMaximumPoolSize.Enter += new System.EventHandler(this.numericupdownMaximumPoolSize_Enter);
            this.numericupdownMaximumPoolSize.Leave += new System.EventHandler(this.numericupdownMaximumPoolSize_Leave);
            // 
            // groupBox27
            // 
            this.groupBox27.Controls.Add(this.lblSelectScript);
            this.groupBox27.Controls.Add(this.txtCreateDB_ScriptFilePath);
            this.groupBox27.Controls.Add(this.BtnDbScriptBrowse);
            this.groupBox27.Controls.Add(this.lblExecuteScript);
            this.groupBox27.Controls.Add(this.btnRunDbScript);
            this.groupBox27.Location = new System.Drawing.Point(8, 307);
            this.groupBox27.Name = "groupBox27";
            this.groupBox27.Size = new System.Drawing.Size(630, 75);
            this.groupBox27.TabStop = false;
            this.groupBox27.Text = "";
            // 
            // lblSelectScript
            // 
            this.lblSelectScript.Location = new System.Drawing.Point(10, 20);
            this.lblSelectScript.Name = "lblSelectScript";
            this.lblSelectScript.Size = new System.Drawing.Size(145, 15);
            // 
            // txtCreateDB_ScriptFilePath
            // 
            this.txtCreateDB_ScriptFilePath.Location = new System.Drawing.Point(160, 17);
            this.txtCreateDB_ScriptFilePath.Name = "txtCreateDB_ScriptFilePath";
            this.txtCreateDB_ScriptFilePath.Size = new System.Drawing.Size(360, 20);
            this.txtCreateDB_ScriptFilePath.TabIndex = 0;
            // 
            // BtnDbScriptBrowse
            // 
            this.BtnDbScriptBrowse.Location = new System.Drawing.Point(530, 15);
            this.BtnDbScriptBrowse.Name = "BtnDbScriptBrowse";
            this.BtnDbScriptBrowse.Size = new System.Drawing.Size(90, 25);
            this.BtnDbScriptBrowse.TabIndex = 1;
            this.BtnDbScriptBrowse.Text = "Browse...";
            this.BtnDbScriptBrowse.UseVisualStyleBackColor = true;
            this.BtnDbScriptBrowse.Click += new System.EventHandler(this.BtnDbScriptBrowse_Click);
            // 
            // lblExecuteScript
            // 
            this.lblExecuteScript.Location = new System.Drawing.Point(10, 48);
            this.lblExecuteScript.Name = "lblExecuteScript";
            this.lblExecuteScript.Size = new System.Drawing.Size(300, 15);
            // 
            // btnRunDbScript
            // 
            this.btnRunDbScript.Location = new System.Drawing.Point(315, 43);
            this.btnRunDbScript.Name = "btnRunDbScript";
            this.btnRunDbScript.Size = new System.Drawing.Size(120, 25);
            this.btnRunDbScript.TabIndex = 2;
            this.btnRunDbScript.Text = "Run Script";
            this.btnRunDbScript.UseVisualStyleBackColor = true;
            this.btnRunDbScript.Click += new System.EventHandler(this.btnRunScript_Click);
            // 
            // groupBox25
            // 
            this.groupBox25.Controls.Add(this.lblFileDataTransport);
            this.groupBox25.Controls.Add(this.lblFileTransportMode);
            this.groupBox25.Controls.Add(this.cboFileUploadMode);
            this.groupBox25.Controls.Add(this.lblDataTransportMode);
            this.groupBox25.Controls.Add(this.cboDataTransportMode);
            this.groupBox25.Location = new System.Drawing.Point(8, 388);
            this.groupBox25.Name = "groupBox25";
            this.groupBox25.Size = new System.Drawing.Size(630, 70);
            this.groupBox25.TabStop = false;
            this.groupBox25.Text = "";
            // 
            // lblFileDataTransport
            // 
            this.lblFileDataTransport.Location = new System.Drawing.Point(10, 14);
            this.lblFileDataTransport.Name = "lblFileDataTransport";
            this.lblFileDataTransport.Size = new System.Drawing.Size(350, 15);
            this.lblFileDataTransport.Text = "File and data transport";
            // 
            // lblFileTransportMode
            // 
            this.lblFileTransportMode.Location = new System.Drawing.Point(10, 41);
            this.lblFileTransportMode.Name = "lblFileTransportMode";
            this.lblFileTransportMode.Size = new System.Drawing.Size(145, 15);
            // 
            // cboFileUploadMode
            // 
            this.cboFileUploadMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFileUploadMode.FormattingEnabled = true;
            this.cboFileUploadMode.Location = new System.Drawing.Point(160, 38);
            this.cboFileUploadMode.Name = "cboFileUploadMode";
            this.cboFileUploadMode.Size = new System.Drawing.Size(150, 21);
            this.cboFileUploadMode.TabIndex = 0;
            // 
            // lblDataTransportMode
            // 
            this.lblDataTransportMode.Location = new System.Drawing.Point(330, 41);
            this.lblDataTransportMode.Name = "lblDataTransportMode";
            this.lblDataTransportMode.Size = new System.Drawing.Size(140, 15);
            // 
            // cboDataTransportMode
            // 
            this.cboDataTransportMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDataTransportMode.FormattingEnabled = true;
            this.cboDataTransportMode.Location = new System.Drawing.Point(475, 38);
            this.cboDataTransportMode.Name = "cboDataTransportMode";
            this.cboDataTransportMode.Size = new System.Drawing.Size(145, 21);
            this.cboDataTransportMode.TabIndex = 1;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.lblSchedulerDetails);
            this.groupBox16.Controls.Add(this.lblFreqSchedulerInHours);
            this.groupBox16.Controls.Add(this.nudFrequencyOfScheduler);
            this.groupBox16.Controls.Add(this.lblTimeOutUser);
            this.groupBox16.Controls.Add(this.nudTimeOutNormalUser);
            this.groupBox16.Controls.Add(this.lblTimeOutVip);
            this.groupBox16.Controls.Add(this.nudTimeOutVIPUser);
            this.groupBox16.Location = new System.Drawing.Point(8, 464);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(630, 98);
            this.groupBox16.TabStop = false;
            this.groupBox16.Text = "";
            // 
            // lblSchedulerDetails
            // 
            this.lblSchedulerDetails.Location = new System.Drawing.Point(10, 14);
            this.lblSchedulerDetails.Name = "lblSchedulerDetails";
            this.lblSchedulerDetails.Size = new System.Drawing.Size(350, 15);
            this.lblSchedulerDetails.Text = "Scheduler and time-outs";
            // 
            // lblFreqSchedulerInHours
            // 
            this.lblFreqSchedulerInHours.Location = new System.Drawing.Point(10, 41);
            this.lblFreqSchedulerInHours.Name = "lblFreqSchedulerInHours";
            this.lblFreqSchedulerInHours.Size = new System.Drawing.Size(220, 15);
            // 
            // nudFrequencyOfScheduler
            // 
            this.nudFrequencyOfScheduler.Location = new System.Drawing.Point(235, 38);
            this.nudFrequencyOfScheduler.Maximum = new decimal(new int[] {
            168,
            0,
            0,
            0});
            this.nudFrequencyOfScheduler.Name = "nudFrequencyOfScheduler";
            this.nudFrequencyOfScheduler.Size = new System.Drawing.Size(80, 20);
            this.nudFrequencyOfScheduler.TabIndex = 0;
            this.nudFrequencyOfScheduler.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFrequencyOfScheduler.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudFrequencyOfScheduler_KeyDown);
            this.nudFrequencyOfScheduler.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudFrequencyOfScheduler_KeyPress);
            // 
            // lblTimeOutUser
            // 
            this.lblTimeOutUser.Location = new System.Drawing.Point(10, 68);
            this.lblTimeOutUser.Name = "lblTimeOutUser";
            this.lblTimeOutUser.Size = new System.Drawing.Size(220, 15);
            // 
            // nudTimeOutNormalUser
            // 
            this.nudTimeOutNormalUser.Location = new System.Drawing.Point(235, 65);
            this.nudTimeOutNormalUser.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudTimeOutNormalUser.Name = "nudTimeOutNormalUser";
            this.nudTimeOutNormalUser.Size = new System.Drawing.Size(80, 20);
            this.nudTimeOutNormalUser.TabIndex = 1;
            this.nudTimeOutNormalUser.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudTimeOutNormalUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudTimeOutNormalUser_KeyPress);
            // 
            // lblTimeOutVip
            // 
            this.lblTimeOutVip.Location = new System.Drawing.Point(330, 68);
            this.lblTimeOutVip.Name = "lblTimeOutVip";
            this.lblTimeOutVip.Size = new System.Drawing.Size(140, 15);
            // 
            // nudTimeOutVIPUser
            // 
            this.nudTimeOutVIPUser.Location = new System.Drawing.Point(475, 65);
            this.nudTimeOutVIPUser.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudTimeOutVIPUser.Name = "nudTimeOutVIPUser";
            this.nudTimeOutVIPUser.Size = new System.Drawing.Size(80, 20);
            this.nudTimeOutVIPUser.TabIndex = 2;
            this.nudTimeOutVIPUser.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudTimeOutVIPUser.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudTimeOutVIPUser_KeyPress);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblProxySettings);
            this.groupBox4.Controls.Add(this.label40);
            this.groupBox4.Controls.Add(this.lblProxyUrl);
            this.groupBox4.Controls.Add(this.txtProxyURL);
            this.groupBox4.Controls.Add(this.lblProxyUserName);
            this.groupBox4.Controls.Add(this.txtProxyUserName);
            this.groupBox4.Controls.Add(this.lblProxyPwd);
            this.groupBox4.Controls.Add(this.txtProxyPassword);
            this.groupBox4.Location = new System.Drawing.Point(8, 568);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(630, 120);
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "";
            // 
            // lblProxySettings
            // 
            this.lblProxySettings.Location = new System.Drawing.Point(10, 14);
            this.lblProxySettings.Name = "lblProxySettings";
            this.lblProxySettings.Size = new System.Drawing.Size(350, 15);
            this.lblProxySettings.Text = "Proxy settings";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 36);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(610, 15);
            // 
            // lblProxyUrl
            // 
            this.lblProxyUrl.Location = new System.Drawing.Point(10, 63);
            this.lblProxyUrl.Name = "lblProxyUrl";
            this.lblProxyUrl.Size = new System.Drawing.Size(145, 15);
            // 
            // txtProxyURL
            // 
            this.txtProxyURL.Location = new System.Drawing.Point(160, 60);
            this.txtProxyURL.Name = "txtProxyURL";
            this.txtProxyURL.Size = new System.Drawing.Size(460, 20);
            this.txtProxyURL.TabIndex = 0;
            // 
            // lblProxyUserName
            // 
            this.lblProxyUserName.Location = new System.Drawing.Point(10, 90);
            this.lblProxyUserName.Name = "lblProxyUserName";
            this.lblProxyUserName.Size = new System.Drawing.Size(145, 15);
            // 
            // txtProxyUserName
            // 
            this.txtProxyUserName.Location = new System.Drawing.Point(160, 87);
            this.txtProxyUserName.Name = "txtProxyUserName";
            this.txtProxyUserName.Size = new System.Drawing.Size(150, 20);
            this.txtProxyUserName.TabIndex = 1;
            // 
            // lblProxyPwd
            // 
            this.lblProxyPwd.Location = new System.Drawing.Point(330, 90);
            this.lblProxyPwd.Name = "lblProxyPwd";
            this.lblProxyPwd.Size = new System.Drawing.Size(140, 15);
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Location = new System.Drawing.Point(475, 87);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(145, 20);
            this.txtProxyPassword.TabIndex = 2;
            // 
            // pnlSaveConfigurationFile
            // 
            this.pnlSaveConfigurationFile.Controls.Add(this.label12);
            this.pnlSaveConfigurationFile.Controls.Add(this.btnCreateConfig_Save);
            this.pnlSaveConfigurationFile.Location = new System.Drawing.Point(8, 694);
            this.pnlSaveConfigurationFile.Name = "pnlSaveConfigurationFile";
            this.pnlSaveConfigurationFile.Size = new System.Drawing.Size(630, 40);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 12);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(400, 15);
            // 
            // btnCreateConfig_Save
            // 
            this.btnCreateConfig_Save.Location = new System.Drawing.Point(530, 7);
            this.btnCreateConfig_Save.Name = "btnCreateConfig_Save";
            this.btnCreateConfig_Save.Size = new System.Drawing.Size(90, 25);
            this.btnCreateConfig_Save.TabIndex = 0;
            this.btnCreateConfig_Save.Text = "&Save";
            this.btnCreateConfig_Save.UseVisualStyleBackColor = true;
            this.btnCreateConfig_Save.Click += new System.EventHandler(this.btnCreateConfig_Save_Click);
            // 
            // tpExternalNotifications
            // 
            this.tpExternalNotifications.Controls.Add(this.tcExternalNotifications);
            this.tpExternalNotifications.Location = new System.Drawing.Point(4, 22);
            this.tpExternalNotifications.Name = "tpExternalNotifications";
            this.tpExternalNotifications.Padding = new System.Windows.Forms.Padding(3);
            this.tpExternalNotifications.Size = new System.Drawing.Size(666, 510);
            this.tpExternalNotifications.Text = "Mail Settings";
            this.tpExternalNotifications.UseVisualStyleBackColor = true;
            // 
            // tcExternalNotifications
            // 
            this.tcExternalNotifications.Controls.Add(this.tpSMTPSettings);
            this.tcExternalNotifications.Controls.Add(this.tpSMS);
            this.tcExternalNotifications.Location = new System.Drawing.Point(8, 40);
            this.tcExternalNotifications.Name = "tcExternalNotifications";
            this.tcExternalNotifications.SelectedIndex = 0;
            this.tcExternalNotifications.Size = new System.Drawing.Size(650, 462);
            this.tcExternalNotifications.TabIndex = 0;
            // 
            // tpSMTPSettings
            // 
            this.tpSMTPSettings.Controls.Add(this.lblGiveMailSettings);
            this.tpSMTPSettings.Controls.Add(this.label13);
            this.tpSMTPSettings.Controls.Add(this.cmbAuthenticationProtocol);
            this.tpSMTPSettings.Controls.Add(this.pnl_settings);
            this.tpSMTPSettings.Controls.Add(this.TabAuthenticationProtocol);
            this.tpSMTPSettings.AutoScroll = true;
            this.tpSMTPSettings.Location = new System.Drawing.Point(4, 22);
            this.tpSMTPSettings.Name = "tpSMTPSettings";
            this.tpSMTPSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpSMTPSettings.Size = new System.Drawing.Size(642, 436);
            this.tpSMTPSettings.Text = "Mail";
            this.tpSMTPSettings.UseVisualStyleBackColor = true;
            this.tpSMTPSettings.Click += new System.EventHandler(this.tpSMTPSettings_Click);
            // 
            // lblGiveMailSettings
            // 
            this.lblGiveMailSettings.Location = new System.Drawing.Point(8, 8);
            this.lblGiveMailSettings.Name = "lblGiveMailSettings";
            this.lblGiveMailSettings.Size = new System.Drawing.Size(600, 15);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(140, 15);
            this.label13.Text = "Authentication protocol";
            // 
            // cmbAuthenticationProtocol
            // 
            this.cmbAuthenticationProtocol.Items.AddRange(new object[] {
            "SMTP",
            "OAuth 2.0"});
            this.cmbAuthenticationProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAuthenticationProtocol.FormattingEnabled = true;
            this.cmbAuthenticationProtocol.Location = new System.Drawing.Point(155, 32);
            this.cmbAuthenticationProtocol.Name = "cmbAuthenticationProtocol";
            this.cmbAuthenticationProtocol.Size = new System.Drawing.Size(200, 21);
            this.cmbAuthenticationProtocol.TabIndex = 0;
            this.cmbAuthenticationProtocol.SelectedIndexChanged += new System.EventHandler(this.cmbAuthenticationProtocol_SelectedIndexChanged);
            // 
            // pnl_settings
            // 
            this.pnl_settings.Controls.Add(this.groupBox6);
            this.pnl_settings.Controls.Add(this.panel3);
            this.pnl_settings.Controls.Add(this.pnlSaveSMTP);
            this.pnl_settings.Location = new System.Drawing.Point(8, 483);
            this.pnl_settings.Name = "pnl_settings";
            this.pnl_settings.Size = new System.Drawing.Size(592, 150);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label9);
            this.groupBox6.Controls.Add(this.label5);
            this.groupBox6.Controls.Add(this.nudMailsPerDay);
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.nudMailsPerHour);
            this.groupBox6.Controls.Add(this.label8);
            this.groupBox6.Controls.Add(this.nud_ReceipentsMail);
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(592, 80);
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(350, 15);
            this.label9.Text = "Mail limits";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 15);
            this.label5.Text = "Mails per day";
            // 
            // nudMailsPerDay
            // 
            this.nudMailsPerDay.Location = new System.Drawing.Point(118, 39);
            this.nudMailsPerDay.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudMailsPerDay.Name = "nudMailsPerDay";
            this.nudMailsPerDay.Size = new System.Drawing.Size(75, 20);
            this.nudMailsPerDay.TabIndex = 0;
            this.nudMailsPerDay.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(205, 41);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(105, 15);
            this.label7.Text = "Mails per hour";
            // 
            // nudMailsPerHour
            // 
            this.nudMailsPerHour.Location = new System.Drawing.Point(313, 39);
            this.nudMailsPerHour.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudMailsPerHour.Name = "nudMailsPerHour";
            this.nudMailsPerHour.Size = new System.Drawing.Size(75, 20);
            this.nudMailsPerHour.TabIndex = 1;
            this.nudMailsPerHour.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(400, 41);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 15);
            this.label8.Text = "Max. recipients";
            // 
            // nud_ReceipentsMail
            // 
            this.nud_ReceipentsMail.Location = new System.Drawing.Point(512, 39);
            this.nud_ReceipentsMail.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nud_ReceipentsMail.Name = "nud_ReceipentsMail";
            this.nud_ReceipentsMail.Size = new System.Drawing.Size(70, 20);
            this.nud_ReceipentsMail.TabIndex = 2;
            this.nud_ReceipentsMail.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblTestMail);
            this.panel3.Controls.Add(this.btnTestMail);
            this.panel3.Location = new System.Drawing.Point(0, 84);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(592, 32);
            // 
            // lblTestMail
            // 
            this.lblTestMail.Location = new System.Drawing.Point(10, 9);
            this.lblTestMail.Name = "lblTestMail";
            this.lblTestMail.Size = new System.Drawing.Size(400, 15);
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(490, 3);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(95, 25);
            this.btnTestMail.TabIndex = 0;
            this.btnTestMail.Text = "Test Mail";
            this.btnTestMail.UseVisualStyleBackColor = true;
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // pnlSaveSMTP
            // 
            this.pnlSaveSMTP.Controls.Add(this.lblSaveMailSettings);
            this.pnlSaveSMTP.Controls.Add(this.btnSMTP_Save);
            this.pnlSaveSMTP.Location = new System.Drawing.Point(0, 118);
            this.pnlSaveSMTP.Name = "pnlSaveSMTP";
            this.pnlSaveSMTP.Size = new System.Drawing.Size(592, 32);
            // 
            // lblSaveMailSettings
            // 
            this.lblSaveMailSettings.Location = new System.Drawing.Point(10, 9);
            this.lblSaveMailSettings.Name = "lblSaveMailSettings";
            this.lblSaveMailSettings.Size = new System.Drawing.Size(400, 15);
            // 
            // btnSMTP_Save
            // 
            this.btnSMTP_Save.Location = new System.Drawing.Point(490, 3);
            this.btnSMTP_Save.Name = "btnSMTP_Save";
            this.btnSMTP_Save.Size = new System.Drawing.Size(95, 25);
            this.btnSMTP_Save.TabIndex = 0;
            this.btnSMTP_Save.Text = "&Save";
            this.btnSMTP_Save.UseVisualStyleBackColor = true;
            this.btnSMTP_Save.Click += new System.EventHandler(this.btnSMTP_Save_Click);
            // 
            // TabAuthenticationProtocol
            // 
            this.TabAuthenticationProtocol.Controls.Add(this.tp_SMTP);
            this.TabAuthenticationProtocol.Controls.Add(this.tp_OAuth);
            this.TabAuthenticationProtocol.Location = new System.Drawing.Point(8, 60);
            this.TabAuthenticationProtocol.Name = "TabAuthenticationProtocol";
            this.TabAuthenticationProtocol.SelectedIndex = 0;
            this.TabAuthenticationProtocol.Size = new System.Drawing.Size(592, 418);
            this.TabAuthenticationProtocol.TabIndex = 1;
            // 
            // tp_SMTP
            // 
            this.tp_SMTP.Controls.Add(this.lblOutgoingMailServer);
            this.tp_SMTP.Controls.Add(this.txtSMTP_Server);
            this.tp_SMTP.Controls.Add(this.lblPortNo);
            this.tp_SMTP.Controls.Add(this.txtSMTP_Port);
            this.tp_SMTP.Controls.Add(this.lblIncomingMailServer);
            this.tp_SMTP.Controls.Add(this.txtPOP3_Server);
            this.tp_SMTP.Controls.Add(this.lblPortNumber);
            this.tp_SMTP.Controls.Add(this.txtPOP3_Port);
            this.tp_SMTP.Controls.Add(this.lblSystemEmailAddress);
            this.tp_SMTP.Controls.Add(this.txtSMTP_EmailAddress);
            this.tp_SMTP.Controls.Add(this.lblPwd);
            this.tp_SMTP.Controls.Add(this.txtServer_Password);
            this.tp_SMTP.Controls.Add(this.lblMailServerType);
            this.tp_SMTP.Controls.Add(this.cmbMailServerType);
            this.tp_SMTP.Controls.Add(this.lblSslMode);
            this.tp_SMTP.Controls.Add(this.cmbSSLMode);
            this.tp_SMTP.Controls.Add(this.lblEnableSmtpAuthentication);
            this.tp_SMTP.Controls.Add(this.chkEnableAuthentication);
            this.tp_SMTP.Controls.Add(this.lblEnableUserAuthentication);
            this.tp_SMTP.Controls.Add(this.chkUserAuthEnabled);
            this.tp_SMTP.Controls.Add(this.groupBox11);
            this.tp_SMTP.Controls.Add(this.chkSMTPDefaultProtocol);
            this.tp_SMTP.Location = new System.Drawing.Point(4, 22);
            this.tp_SMTP.Name = "tp_SMTP";
            this.tp_SMTP.Padding = new System.Windows.Forms.Padding(3);
            this.tp_SMTP.Size = new System.Drawing.Size(584, 392);
            this.tp_SMTP.Text = "SMTP";
            this.tp_SMTP.UseVisualStyleBackColor = true;
            // 
            // lblOutgoingMailServer
            // 
            this.lblOutgoingMailServer.Location = new System.Drawing.Point(10, 15);
            this.lblOutgoingMailServer.Name = "lblOutgoingMailServer";
            this.lblOutgoingMailServer.Size = new System.Drawing.Size(200, 15);
            // 
            // txtSMTP_Server
            // 
            this.txtSMTP_Server.Location = new System.Drawing.Point(215, 12);
            this.txtSMTP_Server.Name = "txtSMTP_Server";
            this.txtSMTP_Server.Size = new System.Drawing.Size(160, 20);
            this.txtSMTP_Server.TabIndex = 0;
            this.txtSMTP_Server.Leave += new System.EventHandler(this.txtSMTP_Server_Leave);
            // 
            // lblPortNo
            // 
            this.lblPortNo.Location = new System.Drawing.Point(385, 15);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(85, 15);
            // 
            // txtSMTP_Port
            // 
            this.txtSMTP_Port.Location = new System.Drawing.Point(470, 12);
            this.txtSMTP_Port.Name = "txtSMTP_Port";
            this.txtSMTP_Port.Size = new System.Drawing.Size(100, 20);
            this.txtSMTP_Port.TabIndex = 1;
            // 
            // lblIncomingMailServer
            // 
            this.lblIncomingMailServer.Location = new System.Drawing.Point(10, 42);
            this.lblIncomingMailServer.Name = "lblIncomingMailServer";
            this.lblIncomingMailServer.Size = new System.Drawing.Size(200, 15);
            // 
            // txtPOP3_Server
            // 
            this.txtPOP3_Server.Location = new System.Drawing.Point(215, 39);
            this.txtPOP3_Server.Name = "txtPOP3_Server";
            this.txtPOP3_Server.Size = new System.Drawing.Size(160, 20);
            this.txtPOP3_Server.TabIndex = 2;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.Location = new System.Drawing.Point(385, 42);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(85, 15);
            this.lblPortNumber.Text = "Port";
            // 
            // txtPOP3_Port
            // 
            this.txtPOP3_Port.Location = new System.Drawing.Point(470, 39);
            this.txtPOP3_Port.Name = "txtPOP3_Port";
            this.txtPOP3_Port.Size = new System.Drawing.Size(100, 20);
            this.txtPOP3_Port.TabIndex = 3;
            // 
            // lblSystemEmailAddress
            // 
            this.lblSystemEmailAddress.Location = new System.Drawing.Point(10, 69);
            this.lblSystemEmailAddress.Name = "lblSystemEmailAddress";
            this.lblSystemEmailAddress.Size = new System.Drawing.Size(200, 15);
            // 
            // txtSMTP_EmailAddress
            // 
            this.txtSMTP_EmailAddress.Location = new System.Drawing.Point(215, 66);
            this.txtSMTP_EmailAddress.Name = "txtSMTP_EmailAddress";
            this.txtSMTP_EmailAddress.Size = new System.Drawing.Size(355, 20);
            this.txtSMTP_EmailAddress.TabIndex = 4;
            // 
            // lblPwd
            // 
            this.lblPwd.Location = new System.Drawing.Point(10, 96);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(200, 15);
            // 
            // txtServer_Password
            // 
            this.txtServer_Password.Location = new System.Drawing.Point(215, 93);
            this.txtServer_Password.Name = "txtServer_Password";
            this.txtServer_Password.PasswordChar = '*';
            this.txtServer_Password.Size = new System.Drawing.Size(160, 20);
            this.txtServer_Password.TabIndex = 5;
            // 
            // lblMailServerType
            // 
            this.lblMailServerType.Location = new System.Drawing.Point(10, 123);
            this.lblMailServerType.Name = "lblMailServerType";
            this.lblMailServerType.Size = new System.Drawing.Size(200, 15);
            // 
            // cmbMailServerType
            // 
            this.cmbMailServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMailServerType.FormattingEnabled = true;
            this.cmbMailServerType.Location = new System.Drawing.Point(215, 120);
            this.cmbMailServerType.Name = "cmbMailServerType";
            this.cmbMailServerType.Size = new System.Drawing.Size(160, 21);
            this.cmbMailServerType.TabIndex = 6;
            // 
            // lblSslMode
            // 
            this.lblSslMode.Location = new System.Drawing.Point(10, 150);
            this.lblSslMode.Name = "lblSslMode";
            this.lblSslMode.Size = new System.Drawing.Size(200, 15);
            // 
            // cmbSSLMode
            // 
            this.cmbSSLMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSSLMode.FormattingEnabled = true;
            this.cmbSSLMode.Location = new System.Drawing.Point(215, 147);
            this.cmbSSLMode.Name = "cmbSSLMode";
            this.cmbSSLMode.Size = new System.Drawing.Size(160, 21);
            this.cmbSSLMode.TabIndex = 7;
            // 
            // lblEnableSmtpAuthentication
            // 
            this.lblEnableSmtpAuthentication.Location = new System.Drawing.Point(10, 177);
            this.lblEnableSmtpAuthentication.Name = "lblEnableSmtpAuthentication";
            this.lblEnableSmtpAuthentication.Size = new System.Drawing.Size(200, 15);
            // 
            // chkEnableAuthentication
            // 
            this.chkEnableAuthentication.Location = new System.Drawing.Point(215, 176);
            this.chkEnableAuthentication.Name = "chkEnableAuthentication";
            this.chkEnableAuthentication.Size = new System.Drawing.Size(100, 17);
            this.chkEnableAuthentication.TabIndex = 8;
            this.chkEnableAuthentication.Text = "";
            this.chkEnableAuthentication.UseVisualStyleBackColor = true;
            // 
            // lblEnableUserAuthentication
            // 
            this.lblEnableUserAuthentication.Location = new System.Drawing.Point(10, 200);
            this.lblEnableUserAuthentication.Name = "lblEnableUserAuthentication";
            this.lblEnableUserAuthentication.Size = new System.Drawing.Size(200, 15);
            // 
            // chkUserAuthEnabled
            // 
            this.chkUserAuthEnabled.Location = new System.Drawing.Point(215, 199);
            this.chkUserAuthEnabled.Name = "chkUserAuthEnabled";
            this.chkUserAuthEnabled.Size = new System.Drawing.Size(100, 17);
            this.chkUserAuthEnabled.TabIndex = 9;
            this.chkUserAuthEnabled.Text = "";
            this.chkUserAuthEnabled.UseVisualStyleBackColor = true;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label10);
            this.groupBox11.Controls.Add(this.rdb_SMTP_AuthSendUsingAuthEmail);
            this.groupBox11.Controls.Add(this.rdb_SMTP_AuthSendUsingCurrentUserEmail);
            this.groupBox11.Controls.Add(this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail);
            this.groupBox11.Controls.Add(this.rdbNoAuthentication);
            this.groupBox11.Controls.Add(this.rdbAuthenticationEmailWithoutAuthentication);
            this.groupBox11.Location = new System.Drawing.Point(10, 223);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(565, 135);
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 12);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(350, 15);
            this.label10.Text = "Sending and authentication";
            // 
            // rdb_SMTP_AuthSendUsingAuthEmail
            // 
            this.rdb_SMTP_AuthSendUsingAuthEmail.Location = new System.Drawing.Point(10, 32);
            this.rdb_SMTP_AuthSendUsingAuthEmail.Name = "rdb_SMTP_AuthSendUsingAuthEmail";
            this.rdb_SMTP_AuthSendUsingAuthEmail.Size = new System.Drawing.Size(540, 17);
            this.rdb_SMTP_AuthSendUsingAuthEmail.TabIndex = 0;
            this.rdb_SMTP_AuthSendUsingAuthEmail.Text = "Authenticate with the system e-mail address and send from it";
            this.rdb_SMTP_AuthSendUsingAuthEmail.UseVisualStyleBackColor = true;
            // 
            // rdb_SMTP_AuthSendUsingCurrentUserEmail
            // 
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.Location = new System.Drawing.Point(10, 52);
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.Name = "rdb_SMTP_AuthSendUsingCurrentUserEmail";
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.Size = new System.Drawing.Size(540, 17);
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.TabIndex = 1;
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.Text = "Authenticate as the current user and send from the user's e-mail address";
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.UseVisualStyleBackColor = true;
            this.rdb_SMTP_AuthSendUsingCurrentUserEmail.CheckedChanged += new System.EventHandler(this.rdb_SMTP_AuthSendUsingCurrentUserEmail_CheckedChanged);
            // 
            // rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail
            // 
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Location = new System.Drawing.Point(10, 72);
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Name = "rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail";
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Size = new System.Drawing.Size(540, 17);
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.TabIndex = 2;
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Text = "Authenticate with the system e-mail address, send from the current user's e-mail address";
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.UseVisualStyleBackColor = true;
            this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.CheckedChanged += new System.EventHandler(this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail_CheckedChanged);
            // 
            // rdbNoAuthentication
            // 
            this.rdbNoAuthentication.Location = new System.Drawing.Point(10, 92);
            this.rdbNoAuthentication.Name = "rdbNoAuthentication";
            this.rdbNoAuthentication.Size = new System.Drawing.Size(540, 17);
            this.rdbNoAuthentication.TabIndex = 3;
            this.rdbNoAuthentication.Text = "No authentication, send from the current user's e-mail address";
            this.rdbNoAuthentication.UseVisualStyleBackColor = true;
            // 
            // rdbAuthenticationEmailWithoutAuthentication
            // 
            this.rdbAuthenticationEmailWithoutAuthentication.Location = new System.Drawing.Point(10, 112);
            this.rdbAuthenticationEmailWithoutAuthentication.Name = "rdbAuthenticationEmailWithoutAuthentication";
            this.rdbAuthenticationEmailWithoutAuthentication.Size = new System.Drawing.Size(540, 17);
            this.rdbAuthenticationEmailWithoutAuthentication.TabIndex = 4;
            this.rdbAuthenticationEmailWithoutAuthentication.Text = "No authentication, send from the system e-mail address";
            this.rdbAuthenticationEmailWithoutAuthentication.UseVisualStyleBackColor = true;
            // 
            // chkSMTPDefaultProtocol
            // 
            this.chkSMTPDefaultProtocol.Location = new System.Drawing.Point(10, 364);
            this.chkSMTPDefaultProtocol.Name = "chkSMTPDefaultProtocol";
            this.chkSMTPDefaultProtocol.Size = new System.Drawing.Size(300, 17);
            this.chkSMTPDefaultProtocol.TabIndex = 10;
            this.chkSMTPDefaultProtocol.Text = "Set as default protocol";
            this.chkSMTPDefaultProtocol.UseVisualStyleBackColor = true;
            this.chkSMTPDefaultProtocol.CheckedChanged += new System.EventHandler(this.chkSMTPDefaultProtocol_CheckedChanged);
            // 
            // tp_OAuth
            // 
            this.tp_OAuth.Controls.Add(this.panel12);
            this.tp_OAuth.Controls.Add(this.label15);
            this.tp_OAuth.Controls.Add(this.txtApplicationClientId);
            this.tp_OAuth.Controls.Add(this.label16);
            this.tp_OAuth.Controls.Add(this.txtDirectoryTenantId);
            this.tp_OAuth.Controls.Add(this.label17);
            this.tp_OAuth.Controls.Add(this.txtClientSecretValue);
            this.tp_OAuth.Controls.Add(this.label20);
            this.tp_OAuth.Controls.Add(this.txtReplyUrl);
            this.tp_OAuth.Controls.Add(this.label21);
            this.tp_OAuth.Controls.Add(this.txtLoginUrl);
            this.tp_OAuth.Controls.Add(this.chkAuthSetDefaultProtocol);
            this.tp_OAuth.Controls.Add(this.label18);
            this.tp_OAuth.Controls.Add(this.txtAuthenticationMailId);
            this.tp_OAuth.Controls.Add(this.groupBox13);
            this.tp_OAuth.Location = new System.Drawing.Point(4, 22);
            this.tp_OAuth.Name = "tp_OAuth";
            this.tp_OAuth.Padding = new System.Windows.Forms.Padding(3);
            this.tp_OAuth.Size = new System.Drawing.Size(584, 392);
            this.tp_OAuth.Text = "OAuth 2.0";
            this.tp_OAuth.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label14);
            this.panel12.Controls.Add(this.rdbAppOnlyAuth);
            this.panel12.Controls.Add(this.rdbDelegatedAuth);
            this.panel12.Location = new System.Drawing.Point(6, 4);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(570, 52);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(4, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(300, 15);
            this.label14.Text = "Authentication type";
            // 
            // rdbAppOnlyAuth
            // 
            this.rdbAppOnlyAuth.Location = new System.Drawing.Point(4, 28);
            this.rdbAppOnlyAuth.Name = "rdbAppOnlyAuth";
            this.rdbAppOnlyAuth.Size = new System.Drawing.Size(240, 17);
            this.rdbAppOnlyAuth.TabIndex = 0;
            this.rdbAppOnlyAuth.Text = "App-only authentication";
            this.rdbAppOnlyAuth.UseVisualStyleBackColor = true;
            this.rdbAppOnlyAuth.CheckedChanged += new System.EventHandler(this.rdbAppOnlyAuth_CheckedChanged);
            // 
            // rdbDelegatedAuth
            // 
            this.rdbDelegatedAuth.Location = new System.Drawing.Point(250, 28);
            this.rdbDelegatedAuth.Name = "rdbDelegatedAuth";
            this.rdbDelegatedAuth.Size = new System.Drawing.Size(240, 17);
            this.rdbDelegatedAuth.TabIndex = 1;
            this.rdbDelegatedAuth.Text = "Delegated authentication";
            this.rdbDelegatedAuth.UseVisualStyleBackColor = true;
            this.rdbDelegatedAuth.CheckedChanged += new System.EventHandler(this.rdbDelegatedAuth_CheckedChanged);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 66);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(180, 15);
            this.label15.Text = "Application (client) ID";
            // 
            // txtApplicationClientId
            // 
            this.txtApplicationClientId.Location = new System.Drawing.Point(195, 63);
            this.txtApplicationClientId.Name = "txtApplicationClientId";
            this.txtApplicationClientId.Size = new System.Drawing.Size(370, 20);
            this.txtApplicationClientId.TabIndex = 0;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 93);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(180, 15);
            this.label16.Text = "Directory (tenant) ID";
            // 
            // txtDirectoryTenantId
            // 
            this.txtDirectoryTenantId.Location = new System.Drawing.Point(195, 90);
            this.txtDirectoryTenantId.Name = "txtDirectoryTenantId";
            this.txtDirectoryTenantId.Size = new System.Drawing.Size(370, 20);
            this.txtDirectoryTenantId.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(180, 15);
            this.label17.Text = "Client secret value";
            // 
            // txtClientSecretValue
            // 
            this.txtClientSecretValue.Location = new System.Drawing.Point(195, 118);
            this.txtClientSecretValue.Name = "txtClientSecretValue";
            this.txtClientSecretValue.PasswordChar = '*';
            this.txtClientSecretValue.Size = new System.Drawing.Size(370, 20);
            this.txtClientSecretValue.TabIndex = 2;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 66);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(180, 15);
            this.label20.Text = "Reply URL";
            this.label20.Visible = false;
            // 
            // txtReplyUrl
            // 
            this.txtReplyUrl.Location = new System.Drawing.Point(195, 63);
            this.txtReplyUrl.Name = "txtReplyUrl";
            this.txtReplyUrl.Size = new System.Drawing.Size(370, 20);
            this.txtReplyUrl.TabIndex = 3;
            this.txtReplyUrl.Visible = false;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 93);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(180, 15);
            this.label21.Text = "Login URL";
            this.label21.Visible = false;
            // 
            // txtLoginUrl
            // 
            this.txtLoginUrl.Location = new System.Drawing.Point(195, 90);
            this.txtLoginUrl.Name = "txtLoginUrl";
            this.txtLoginUrl.Size = new System.Drawing.Size(370, 20);
            this.txtLoginUrl.TabIndex = 4;
            this.txtLoginUrl.Visible = false;
            // 
            // chkAuthSetDefaultProtocol
            // 
            this.chkAuthSetDefaultProtocol.Location = new System.Drawing.Point(10, 198);
            this.chkAuthSetDefaultProtocol.Name = "chkAuthSetDefaultProtocol";
            this.chkAuthSetDefaultProtocol.Size = new System.Drawing.Size(300, 17);
            this.chkAuthSetDefaultProtocol.TabIndex = 5;
            this.chkAuthSetDefaultProtocol.Text = "Set as default protocol";
            this.chkAuthSetDefaultProtocol.UseVisualStyleBackColor = true;
            this.chkAuthSetDefaultProtocol.CheckedChanged += new System.EventHandler(this.chkAuthSetDefaultProtocol_CheckedChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 224);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(180, 15);
            this.label18.Text = "Authentication e-mail ID";
            // 
            // txtAuthenticationMailId
            // 
            this.txtAuthenticationMailId.Location = new System.Drawing.Point(195, 224);
            this.txtAuthenticationMailId.Name = "txtAuthenticationMailId";
            this.txtAuthenticationMailId.Size = new System.Drawing.Size(370, 20);
            this.txtAuthenticationMailId.TabIndex = 6;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.label19);
            this.groupBox13.Controls.Add(this.rdb_OAth_SendEmailFromAuthEmail);
            this.groupBox13.Controls.Add(this.rdb_OAth_SendEmailFromCurrentUsersEmail);
            this.groupBox13.Location = new System.Drawing.Point(10, 252);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(560, 80);
            this.groupBox13.TabStop = false;
            this.groupBox13.Text = "";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(10, 14);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(350, 15);
            this.label19.Text = "Send e-mail";
            // 
            // rdb_OAth_SendEmailFromAuthEmail
            // 
            this.rdb_OAth_SendEmailFromAuthEmail.Location = new System.Drawing.Point(10, 35);
            this.rdb_OAth_SendEmailFromAuthEmail.Name = "rdb_OAth_SendEmailFromAuthEmail";
            this.rdb_OAth_SendEmailFromAuthEmail.Size = new System.Drawing.Size(530, 17);
            this.rdb_OAth_SendEmailFromAuthEmail.TabIndex = 0;
            this.rdb_OAth_SendEmailFromAuthEmail.Text = "Send from the authentication e-mail ID";
            this.rdb_OAth_SendEmailFromAuthEmail.UseVisualStyleBackColor = true;
            // 
            // rdb_OAth_SendEmailFromCurrentUsersEmail
            // 
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.Location = new System.Drawing.Point(10, 56);
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.Name = "rdb_OAth_SendEmailFromCurrentUsersEmail";
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.Size = new System.Drawing.Size(530, 17);
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.TabIndex = 1;
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.Text = "Send from the current user's e-mail ID";
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.UseVisualStyleBackColor = true;
            this.rdb_OAth_SendEmailFromCurrentUsersEmail.CheckedChanged += new System.EventHandler(this.rdb_OAth_SendEmailFromCurrentUsersEmail_CheckedChanged);
            // 
            // tpSMS
            // 
            this.tpSMS.Controls.Add(this.grdSMS);
            this.tpSMS.Controls.Add(this.btnSMSAdd);
            this.tpSMS.Controls.Add(this.btnSMSEdit);
            this.tpSMS.Controls.Add(this.btnSMSRemove);
            this.tpSMS.Controls.Add(this.btnSMSDefault);
            this.tpSMS.Controls.Add(this.btnSMSEnableDisable);
            this.tpSMS.Location = new System.Drawing.Point(4, 22);
            this.tpSMS.Name = "tpSMS";
            this.tpSMS.Padding = new System.Windows.Forms.Padding(3);
            this.tpSMS.Size = new System.Drawing.Size(642, 436);
            this.tpSMS.Text = "SMS";
            this.tpSMS.UseVisualStyleBackColor = true;
            // 
            // grdSMS
            // 
            this.grdSMS.Location = new System.Drawing.Point(8, 10);
            this.grdSMS.Name = "grdSMS";
            this.grdSMS.Size = new System.Drawing.Size(520, 400);
            this.grdSMS.TabIndex = 0;
            this.grdSMS.MainView = this.grdvwSMS;
            this.grdSMS.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvwSMS});
            this.grdSMS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdSMS_MouseDown);
            this.grdSMS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdSMS_KeyDown);
            this.grdSMS.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grdSMS_MouseClick);
            // 
            // btnSMSAdd
            // 
            this.btnSMSAdd.Location = new System.Drawing.Point(535, 10);
            this.btnSMSAdd.Name = "btnSMSAdd";
            this.btnSMSAdd.Size = new System.Drawing.Size(95, 25);
            this.btnSMSAdd.TabIndex = 1;
            this.btnSMSAdd.Text = "Add";
            this.btnSMSAdd.UseVisualStyleBackColor = true;
            this.btnSMSAdd.Click += new System.EventHandler(this.btnSMSAdd_Click);
            // 
            // btnSMSEdit
            // 
            this.btnSMSEdit.Location = new System.Drawing.Point(535, 40);
            this.btnSMSEdit.Name = "btnSMSEdit";
            this.btnSMSEdit.Size = new System.Drawing.Size(95, 25);
            this.btnSMSEdit.TabIndex = 2;
            this.btnSMSEdit.Text = "Edit";
            this.btnSMSEdit.UseVisualStyleBackColor = true;
            this.btnSMSEdit.Click += new System.EventHandler(this.btnSMSEdit_Click);
            // 
            // btnSMSRemove
            // 
            this.btnSMSRemove.Location = new System.Drawing.Point(535, 70);
            this.btnSMSRemove.Name = "btnSMSRemove";
            this.btnSMSRemove.Size = new System.Drawing.Size(95, 25);
            this.btnSMSRemove.TabIndex = 3;
            this.btnSMSRemove.Text = "Remove";
            this.btnSMSRemove.UseVisualStyleBackColor = true;
            this.btnSMSRemove.Click += new System.EventHandler(this.btnSMSRemove_Click);
            // 
            // btnSMSDefault
            // 
            this.btnSMSDefault.Location = new System.Drawing.Point(535, 100);
            this.btnSMSDefault.Name = "btnSMSDefault";
            this.btnSMSDefault.Size = new System.Drawing.Size(95, 25);
            this.btnSMSDefault.TabIndex = 4;
            this.btnSMSDefault.Text = "Default";
            this.btnSMSDefault.UseVisualStyleBackColor = true;
            this.btnSMSDefault.Click += new System.EventHandler(this.btnSMSDefault_Click);
            // 
            // btnSMSEnableDisable
            // 
            this.btnSMSEnableDisable.Location = new System.Drawing.Point(535, 130);
            this.btnSMSEnableDisable.Name = "btnSMSEnableDisable";
            this.btnSMSEnableDisable.Size = new System.Drawing.Size(95, 25);
            this.btnSMSEnableDisable.TabIndex = 5;
            this.btnSMSEnableDisable.Text = "Enable";
            this.btnSMSEnableDisable.UseVisualStyleBackColor = true;
            this.btnSMSEnableDisable.Click += new System.EventHandler(this.btnSMSEnableDisable_Click);
            // 
            // grdvwSMS
            // 
            this.grdvwSMS.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcSlNo,
            this.gcServiceProvider,
            this.gcDefault,
            this.gcStatus});
            this.grdvwSMS.GridControl = this.grdSMS;
            this.grdvwSMS.Name = "grdvwSMS";
            this.grdvwSMS.OptionsBehavior.Editable = false;
            this.grdvwSMS.OptionsView.ShowGroupPanel = false;
            // 
            // gcSlNo
            // 
            this.gcSlNo.Caption = "Sl. No.";
            this.gcSlNo.FieldName = "SL_NO";
            this.gcSlNo.Name = "gcSlNo";
            this.gcSlNo.OptionsColumn.AllowEdit = false;
            this.gcSlNo.Visible = true;
            this.gcSlNo.VisibleIndex = 0;
            this.gcSlNo.Width = 60;
            // 
            // gcServiceProvider
            // 
            this.gcServiceProvider.Caption = "Service Provider";
            this.gcServiceProvider.FieldName = "PROVIDER_NAME";
            this.gcServiceProvider.Name = "gcServiceProvider";
            this.gcServiceProvider.OptionsColumn.AllowEdit = false;
            this.gcServiceProvider.Visible = true;
            this.gcServiceProvider.VisibleIndex = 1;
            this.gcServiceProvider.Width = 250;
            // 
            // gcDefault
            // 
            this.gcDefault.Caption = "Default";
            this.gcDefault.FieldName = "IS_DEFAULT";
            this.gcDefault.Name = "gcDefault";
            this.gcDefault.OptionsColumn.AllowEdit = false;
            this.gcDefault.Visible = true;
            this.gcDefault.VisibleIndex = 2;
            this.gcDefault.Width = 80;
            // 
            // gcStatus
            // 
            this.gcStatus.Caption = "Status";
            this.gcStatus.FieldName = "IS_ENABLED";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.OptionsColumn.AllowEdit = false;
            this.gcStatus.Visible = true;
            this.gcStatus.VisibleIndex = 3;
            this.gcStatus.Width = 80;
            // 
            // tpVaultSettings
            // 
            this.tpVaultSettings.Controls.Add(this.groupBox8);
            this.tpVaultSettings.Controls.Add(this.pnlSaveVault);
            this.tpVaultSettings.Location = new System.Drawing.Point(4, 22);
            this.tpVaultSettings.Name = "tpVaultSettings";
            this.tpVaultSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpVaultSettings.Size = new System.Drawing.Size(666, 510);
            this.tpVaultSettings.Text = "Vault Settings";
            this.tpVaultSettings.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Controls.Add(this.txtVaultPath);
            this.groupBox8.Controls.Add(this.btnBrowseVaultPath);
            this.groupBox8.Location = new System.Drawing.Point(8, 40);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(630, 60);
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(10, 24);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(145, 15);
            this.label23.Text = "Vault path";
            // 
            // txtVaultPath
            // 
            this.txtVaultPath.Location = new System.Drawing.Point(160, 21);
            this.txtVaultPath.Name = "txtVaultPath";
            this.txtVaultPath.Size = new System.Drawing.Size(360, 20);
            this.txtVaultPath.TabIndex = 0;
            // 
            // btnBrowseVaultPath
            // 
            this.btnBrowseVaultPath.Location = new System.Drawing.Point(530, 19);
            this.btnBrowseVaultPath.Name = "btnBrowseVaultPath";
            this.btnBrowseVaultPath.Size = new System.Drawing.Size(90, 25);
            this.btnBrowseVaultPath.TabIndex = 1;
            this.btnBrowseVaultPath.Text = "Browse...";
            this.btnBrowseVaultPath.UseVisualStyleBackColor = true;
            this.btnBrowseVaultPath.Click += new System.EventHandler(this.btnBrowseVaultPath_Click);
            // 
            // pnlSaveVault
            // 
            this.pnlSaveVault.Controls.Add(this.label27);
            this.pnlSaveVault.Controls.Add(this.btnVaultPath_Save);
            this.pnlSaveVault.Location = new System.Drawing.Point(8, 106);
            this.pnlSaveVault.Name = "pnlSaveVault";
            this.pnlSaveVault.Size = new System.Drawing.Size(630, 40);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(400, 15);
            this.label27.Text = "Save the vault settings";
            // 
            // btnVaultPath_Save
            // 
            this.btnVaultPath_Save.Location = new System.Drawing.Point(530, 7);
            this.btnVaultPath_Save.Name = "btnVaultPath_Save";
            this.btnVaultPath_Save.Size = new System.Drawing.Size(90, 25);
            this.btnVaultPath_Save.TabIndex = 0;
            this.btnVaultPath_Save.Text = "&Save";
            this.btnVaultPath_Save.UseVisualStyleBackColor = true;
            this.btnVaultPath_Save.Click += new System.EventHandler(this.btnVaultPath_Save_Click);
            // 
            // tpDemoLicense
            // 
            this.tpDemoLicense.Controls.Add(this.tabControl1);
            this.tpDemoLicense.Location = new System.Drawing.Point(4, 22);
            this.tpDemoLicense.Name = "tpDemoLicense";
            this.tpDemoLicense.Padding = new System.Windows.Forms.Padding(3);
            this.tpDemoLicense.Size = new System.Drawing.Size(666, 510);
            this.tpDemoLicense.Text = "Licensing";
            this.tpDemoLicense.UseVisualStyleBackColor = true;
            this.tpDemoLicense.Click += new System.EventHandler(this.tpDemoLicense_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpLicensing);
            this.tabControl1.Controls.Add(this.tpModuleLicenses);
            this.tabControl1.Location = new System.Drawing.Point(8, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(650, 462);
            this.tabControl1.TabIndex = 0;
            // 
            // tpLicensing
            // 
            this.tpLicensing.Controls.Add(this.lblUploadLicenseFile);
            this.tpLicensing.Controls.Add(this.btnLicense_UploadLicenceFile);
            this.tpLicensing.Controls.Add(this.lnklblLicenseAgreement);
            this.tpLicensing.Controls.Add(this.btnSendLicAgreementForAcceptance);
            this.tpLicensing.Controls.Add(this.btnUpdateOTP);
            this.tpLicensing.Controls.Add(this.groupBox14);
            this.tpLicensing.Controls.Add(this.lblLicenseDetails);
            this.tpLicensing.Controls.Add(this.grdLicenseList);
            this.tpLicensing.Controls.Add(this.btnAdd);
            this.tpLicensing.Controls.Add(this.btnRemove);
            this.tpLicensing.Controls.Add(this.chkAllowAllocatedLicense);
            this.tpLicensing.Controls.Add(this.btnSave);
            this.tpLicensing.AutoScroll = true;
            this.tpLicensing.Location = new System.Drawing.Point(4, 22);
            this.tpLicensing.Name = "tpLicensing";
            this.tpLicensing.Padding = new System.Windows.Forms.Padding(3);
            this.tpLicensing.Size = new System.Drawing.Size(642, 436);
            this.tpLicensing.Text = "Licence";
            this.tpLicensing.UseVisualStyleBackColor = true;
            // 
            // lblUploadLicenseFile
            // 
            this.lblUploadLicenseFile.Location = new System.Drawing.Point(8, 12);
            this.lblUploadLicenseFile.Name = "lblUploadLicenseFile";
            this.lblUploadLicenseFile.Size = new System.Drawing.Size(420, 15);
            // 
            // btnLicense_UploadLicenceFile
            // 
            this.btnLicense_UploadLicenceFile.Location = new System.Drawing.Point(440, 7);
            this.btnLicense_UploadLicenceFile.Name = "btnLicense_UploadLicenceFile";
            this.btnLicense_UploadLicenceFile.Size = new System.Drawing.Size(130, 25);
            this.btnLicense_UploadLicenceFile.TabIndex = 0;
            this.btnLicense_UploadLicenceFile.Text = "Upload Licence File";
            this.btnLicense_UploadLicenceFile.UseVisualStyleBackColor = true;
            this.btnLicense_UploadLicenceFile.Click += new System.EventHandler(this.btnLicense_UploadLicenceFile_Click);
            // 
            // lnklblLicenseAgreement
            // 
            this.lnklblLicenseAgreement.Location = new System.Drawing.Point(8, 41);
            this.lnklblLicenseAgreement.Name = "lnklblLicenseAgreement";
            this.lnklblLicenseAgreement.Size = new System.Drawing.Size(235, 15);
            this.lnklblLicenseAgreement.TabIndex = 1;
            this.lnklblLicenseAgreement.Text = "Licence agreement";
            this.lnklblLicenseAgreement.Visible = false;
            this.lnklblLicenseAgreement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblLicenseAgreement_LinkClicked);
            // 
            // btnSendLicAgreementForAcceptance
            // 
            this.btnSendLicAgreementForAcceptance.Enabled = false;
            this.btnSendLicAgreementForAcceptance.Location = new System.Drawing.Point(250, 36);
            this.btnSendLicAgreementForAcceptance.Name = "btnSendLicAgreementForAcceptance";
            this.btnSendLicAgreementForAcceptance.Size = new System.Drawing.Size(200, 25);
            this.btnSendLicAgreementForAcceptance.TabIndex = 2;
            this.btnSendLicAgreementForAcceptance.Text = "Send Agreement for Acceptance";
            this.btnSendLicAgreementForAcceptance.UseVisualStyleBackColor = true;
            this.btnSendLicAgreementForAcceptance.Click += new System.EventHandler(this.btnSendLicAgreementForAcceptance_Click);
            // 
            // btnUpdateOTP
            // 
            this.btnUpdateOTP.Enabled = false;
            this.btnUpdateOTP.Location = new System.Drawing.Point(455, 36);
            this.btnUpdateOTP.Name = "btnUpdateOTP";
            this.btnUpdateOTP.Size = new System.Drawing.Size(115, 25);
            this.btnUpdateOTP.TabIndex = 3;
            this.btnUpdateOTP.Text = "Update OTP";
            this.btnUpdateOTP.UseVisualStyleBackColor = true;
            this.btnUpdateOTP.Click += new System.EventHandler(this.btnUpdateOTP_Click);
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.lblServerCode);
            this.groupBox14.Controls.Add(this.txtLicense_MACID);
            this.groupBox14.Controls.Add(this.lblNoOfLicense);
            this.groupBox14.Controls.Add(this.txtLicense_NumberOfLicenses);
            this.groupBox14.Controls.Add(this.lblLicenseFileStatus);
            this.groupBox14.Controls.Add(this.txtLicense_LicenseFileStatus);
            this.groupBox14.Controls.Add(this.label1);
            this.groupBox14.Controls.Add(this.lstLicensing_MACIDList);
            this.groupBox14.Controls.Add(this.pnlCreateDemoLicense);
            this.groupBox14.Location = new System.Drawing.Point(8, 66);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(600, 175);
            this.groupBox14.TabStop = false;
            this.groupBox14.Text = "Licence details";
            // 
            // lblServerCode
            // 
            this.lblServerCode.Location = new System.Drawing.Point(10, 22);
            this.lblServerCode.Name = "lblServerCode";
            this.lblServerCode.Size = new System.Drawing.Size(145, 15);
            // 
            // txtLicense_MACID
            // 
            this.txtLicense_MACID.Location = new System.Drawing.Point(155, 19);
            this.txtLicense_MACID.Name = "txtLicense_MACID";
            this.txtLicense_MACID.ReadOnly = true;
            this.txtLicense_MACID.Size = new System.Drawing.Size(200, 20);
            this.txtLicense_MACID.TabIndex = 0;
            // 
            // lblNoOfLicense
            // 
            this.lblNoOfLicense.Location = new System.Drawing.Point(10, 49);
            this.lblNoOfLicense.Name = "lblNoOfLicense";
            this.lblNoOfLicense.Size = new System.Drawing.Size(145, 15);
            // 
            // txtLicense_NumberOfLicenses
            // 
            this.txtLicense_NumberOfLicenses.Location = new System.Drawing.Point(155, 46);
            this.txtLicense_NumberOfLicenses.Name = "txtLicense_NumberOfLicenses";
            this.txtLicense_NumberOfLicenses.ReadOnly = true;
            this.txtLicense_NumberOfLicenses.Size = new System.Drawing.Size(80, 20);
            this.txtLicense_NumberOfLicenses.TabIndex = 1;
            // 
            // lblLicenseFileStatus
            // 
            this.lblLicenseFileStatus.Location = new System.Drawing.Point(10, 76);
            this.lblLicenseFileStatus.Name = "lblLicenseFileStatus";
            this.lblLicenseFileStatus.Size = new System.Drawing.Size(145, 15);
            // 
            // txtLicense_LicenseFileStatus
            // 
            this.txtLicense_LicenseFileStatus.Location = new System.Drawing.Point(155, 73);
            this.txtLicense_LicenseFileStatus.Multiline = true;
            this.txtLicense_LicenseFileStatus.Name = "txtLicense_LicenseFileStatus";
            this.txtLicense_LicenseFileStatus.ReadOnly = true;
            this.txtLicense_LicenseFileStatus.Size = new System.Drawing.Size(430, 40);
            this.txtLicense_LicenseFileStatus.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 122);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 15);
            this.label1.Text = "MAC ID";
            // 
            // lstLicensing_MACIDList
            // 
            this.lstLicensing_MACIDList.FormattingEnabled = true;
            this.lstLicensing_MACIDList.Location = new System.Drawing.Point(155, 119);
            this.lstLicensing_MACIDList.Name = "lstLicensing_MACIDList";
            this.lstLicensing_MACIDList.Size = new System.Drawing.Size(200, 43);
            this.lstLicensing_MACIDList.TabIndex = 3;
            // 
            // pnlCreateDemoLicense
            // 
            this.pnlCreateDemoLicense.Controls.Add(this.btnLicense_CreateDemo);
            this.pnlCreateDemoLicense.Location = new System.Drawing.Point(365, 119);
            this.pnlCreateDemoLicense.Name = "pnlCreateDemoLicense";
            this.pnlCreateDemoLicense.Size = new System.Drawing.Size(225, 45);
            // 
            // btnLicense_CreateDemo
            // 
            this.btnLicense_CreateDemo.Location = new System.Drawing.Point(5, 10);
            this.btnLicense_CreateDemo.Name = "btnLicense_CreateDemo";
            this.btnLicense_CreateDemo.Size = new System.Drawing.Size(150, 25);
            this.btnLicense_CreateDemo.TabIndex = 0;
            this.btnLicense_CreateDemo.Text = "Create Demo Licence";
            this.btnLicense_CreateDemo.UseVisualStyleBackColor = true;
            this.btnLicense_CreateDemo.Click += new System.EventHandler(this.btnLicense_CreateDemo_Click);
            // 
            // lblLicenseDetails
            // 
            this.lblLicenseDetails.Location = new System.Drawing.Point(8, 248);
            this.lblLicenseDetails.Name = "lblLicenseDetails";
            this.lblLicenseDetails.Size = new System.Drawing.Size(400, 15);
            // 
            // grdLicenseList
            // 
            this.grdLicenseList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiNofLicense});
            this.grdLicenseList.Location = new System.Drawing.Point(8, 268);
            this.grdLicenseList.Name = "grdLicenseList";
            this.grdLicenseList.Size = new System.Drawing.Size(500, 150);
            this.grdLicenseList.TabIndex = 4;
            this.grdLicenseList.MainView = this.gvLicenseList;
            this.grdLicenseList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLicenseList});
            this.grdLicenseList.Click += new System.EventHandler(this.grdLicenseList_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(515, 268);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(515, 298);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(90, 25);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // chkAllowAllocatedLicense
            // 
            this.chkAllowAllocatedLicense.Enabled = false;
            this.chkAllowAllocatedLicense.Location = new System.Drawing.Point(8, 424);
            this.chkAllowAllocatedLicense.Name = "chkAllowAllocatedLicense";
            this.chkAllowAllocatedLicense.Size = new System.Drawing.Size(400, 17);
            this.chkAllowAllocatedLicense.TabIndex = 7;
            this.chkAllowAllocatedLicense.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(515, 420);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 25);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gvLicenseList
            // 
            this.gvLicenseList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcOriginType,
            this.gcOriginCode,
            this.gcOriginName,
            this.gcNoOfLicense});
            this.gvLicenseList.GridControl = this.grdLicenseList;
            this.gvLicenseList.Name = "gvLicenseList";
            this.gvLicenseList.OptionsView.ShowGroupPanel = false;
            // 
            // gcOriginType
            // 
            this.gcOriginType.Caption = "Origin Type";
            this.gcOriginType.FieldName = "ORIGIN_TYPE";
            this.gcOriginType.Name = "gcOriginType";
            this.gcOriginType.OptionsColumn.AllowEdit = false;
            this.gcOriginType.Visible = true;
            this.gcOriginType.VisibleIndex = 0;
            // 
            // gcOriginCode
            // 
            this.gcOriginCode.Caption = "Origin Code";
            this.gcOriginCode.FieldName = "ORIGIN_CODE";
            this.gcOriginCode.Name = "gcOriginCode";
            this.gcOriginCode.OptionsColumn.AllowEdit = false;
            this.gcOriginCode.Visible = true;
            this.gcOriginCode.VisibleIndex = 1;
            // 
            // gcOriginName
            // 
            this.gcOriginName.Caption = "Origin Name";
            this.gcOriginName.FieldName = "ORIGIN_NAME";
            this.gcOriginName.Name = "gcOriginName";
            this.gcOriginName.OptionsColumn.AllowEdit = false;
            this.gcOriginName.Visible = true;
            this.gcOriginName.VisibleIndex = 2;
            // 
            // gcNoOfLicense
            // 
            this.gcNoOfLicense.Caption = "No. of Licences";
            this.gcNoOfLicense.ColumnEdit = this.rpiNofLicense;
            this.gcNoOfLicense.FieldName = "NO_OF_LICENSE";
            this.gcNoOfLicense.Name = "gcNoOfLicense";
            this.gcNoOfLicense.Visible = true;
            this.gcNoOfLicense.VisibleIndex = 3;
            // 
            // rpiNofLicense
            // 
            this.rpiNofLicense.Name = "rpiNofLicense";
            // 
            // tpModuleLicenses
            // 
            this.tpModuleLicenses.Controls.Add(this.label2);
            this.tpModuleLicenses.Controls.Add(this.btnUploadmoduleLicense);
            this.tpModuleLicenses.Controls.Add(this.grdModuleLicense);
            this.tpModuleLicenses.Location = new System.Drawing.Point(4, 22);
            this.tpModuleLicenses.Name = "tpModuleLicenses";
            this.tpModuleLicenses.Padding = new System.Windows.Forms.Padding(3);
            this.tpModuleLicenses.Size = new System.Drawing.Size(642, 436);
            this.tpModuleLicenses.Text = "Module Licences";
            this.tpModuleLicenses.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(450, 15);
            this.label2.Text = "Modules that need a licence";
            // 
            // btnUploadmoduleLicense
            // 
            this.btnUploadmoduleLicense.Location = new System.Drawing.Point(470, 7);
            this.btnUploadmoduleLicense.Name = "btnUploadmoduleLicense";
            this.btnUploadmoduleLicense.Size = new System.Drawing.Size(150, 25);
            this.btnUploadmoduleLicense.TabIndex = 0;
            this.btnUploadmoduleLicense.Text = "Upload Module Licence";
            this.btnUploadmoduleLicense.UseVisualStyleBackColor = true;
            this.btnUploadmoduleLicense.Click += new System.EventHandler(this.btnUploadmoduleLicense_Click);
            // 
            // grdModuleLicense
            // 
            this.grdModuleLicense.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiIsSelected});
            this.grdModuleLicense.Location = new System.Drawing.Point(8, 40);
            this.grdModuleLicense.Name = "grdModuleLicense";
            this.grdModuleLicense.Size = new System.Drawing.Size(620, 380);
            this.grdModuleLicense.TabIndex = 1;
            this.grdModuleLicense.MainView = this.gridView1;
            this.grdModuleLicense.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3});
            this.gridView1.GridControl = this.grdModuleLicense;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Module";
            this.gridColumn1.FieldName = "MODULE_NAME";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 400;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Licensed";
            this.gridColumn3.ColumnEdit = this.rpiIsSelected;
            this.gridColumn3.FieldName = "IS_LICENSED";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 100;
            // 
            // rpiIsSelected
            // 
            this.rpiIsSelected.Name = "rpiIsSelected";
            // 
            // tpComponents
            // 
            this.tpComponents.Controls.Add(this.lblWrenchComponents);
            this.tpComponents.Controls.Add(this.lstComponents);
            this.tpComponents.Controls.Add(this.btnComponentInstall);
            this.tpComponents.Controls.Add(this.lblComponentsNote);
            this.tpComponents.Controls.Add(this.gbFolderConfiguration);
            this.tpComponents.Location = new System.Drawing.Point(4, 22);
            this.tpComponents.Name = "tpComponents";
            this.tpComponents.Padding = new System.Windows.Forms.Padding(3);
            this.tpComponents.Size = new System.Drawing.Size(666, 510);
            this.tpComponents.Text = "Components";
            this.tpComponents.UseVisualStyleBackColor = true;
            // 
            // lblWrenchComponents
            // 
            this.lblWrenchComponents.Location = new System.Drawing.Point(8, 40);
            this.lblWrenchComponents.Name = "lblWrenchComponents";
            this.lblWrenchComponents.Size = new System.Drawing.Size(600, 15);
            // 
            // lstComponents
            // 
            this.lstComponents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lcComponent,
            this.columnHeader1});
            this.lstComponents.CheckBoxes = true;
            this.lstComponents.FullRowSelect = true;
            this.lstComponents.HideSelection = false;
            this.lstComponents.Location = new System.Drawing.Point(8, 60);
            this.lstComponents.Name = "lstComponents";
            this.lstComponents.Size = new System.Drawing.Size(520, 220);
            this.lstComponents.TabIndex = 0;
            this.lstComponents.UseCompatibleStateImageBehavior = false;
            this.lstComponents.View = System.Windows.Forms.View.Details;
            // 
            // lcComponent
            // 
            this.lcComponent.Name = "lcComponent";
            this.lcComponent.Text = "Component";
            this.lcComponent.Width = 360;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Name = "columnHeader1";
            this.columnHeader1.Text = "Value";
            this.columnHeader1.Width = 80;
            // 
            // btnComponentInstall
            // 
            this.btnComponentInstall.Location = new System.Drawing.Point(535, 60);
            this.btnComponentInstall.Name = "btnComponentInstall";
            this.btnComponentInstall.Size = new System.Drawing.Size(95, 25);
            this.btnComponentInstall.TabIndex = 1;
            this.btnComponentInstall.Text = "Install";
            this.btnComponentInstall.UseVisualStyleBackColor = true;
            this.btnComponentInstall.Click += new System.EventHandler(this.btnComponentInstall_Click);
            // 
            // lblComponentsNote
            // 
            this.lblComponentsNote.Location = new System.Drawing.Point(8, 286);
            this.lblComponentsNote.Name = "lblComponentsNote";
            this.lblComponentsNote.Size = new System.Drawing.Size(620, 30);
            // 
            // gbFolderConfiguration
            // 
            this.gbFolderConfiguration.Controls.Add(this.btnInstallWatchFolder);
            this.gbFolderConfiguration.Controls.Add(this.btnConfigureWatchFolder);
            this.gbFolderConfiguration.Location = new System.Drawing.Point(8, 322);
            this.gbFolderConfiguration.Name = "gbFolderConfiguration";
            this.gbFolderConfiguration.Size = new System.Drawing.Size(620, 60);
            this.gbFolderConfiguration.TabStop = false;
            this.gbFolderConfiguration.Text = "Watch folders";
            // 
            // btnInstallWatchFolder
            // 
            this.btnInstallWatchFolder.Location = new System.Drawing.Point(10, 22);
            this.btnInstallWatchFolder.Name = "btnInstallWatchFolder";
            this.btnInstallWatchFolder.Size = new System.Drawing.Size(150, 25);
            this.btnInstallWatchFolder.TabIndex = 0;
            this.btnInstallWatchFolder.Text = "Install";
            this.btnInstallWatchFolder.UseVisualStyleBackColor = true;
            this.btnInstallWatchFolder.Click += new System.EventHandler(this.btnInstallWatchFolder_Click);
            // 
            // btnConfigureWatchFolder
            // 
            this.btnConfigureWatchFolder.Location = new System.Drawing.Point(170, 22);
            this.btnConfigureWatchFolder.Name = "btnConfigureWatchFolder";
            this.btnConfigureWatchFolder.Size = new System.Drawing.Size(150, 25);
            this.btnConfigureWatchFolder.TabIndex = 1;
            this.btnConfigureWatchFolder.Text = "Configure";
            this.btnConfigureWatchFolder.UseVisualStyleBackColor = true;
            this.btnConfigureWatchFolder.Click += new System.EventHandler(this.btnConfigureWatchFolder_Click);
            // 
            // tpViewerConfiguration
            // 
            this.tpViewerConfiguration.Controls.Add(this.lblWrenchViewer);
            this.tpViewerConfiguration.Controls.Add(this.cboWrenchViewer);
            this.tpViewerConfiguration.Controls.Add(this.btnSaveViewer);
            this.tpViewerConfiguration.Location = new System.Drawing.Point(4, 22);
            this.tpViewerConfiguration.Name = "tpViewerConfiguration";
            this.tpViewerConfiguration.Padding = new System.Windows.Forms.Padding(3);
            this.tpViewerConfiguration.Size = new System.Drawing.Size(666, 510);
            this.tpViewerConfiguration.Text = "Viewer Configuration";
            this.tpViewerConfiguration.UseVisualStyleBackColor = true;
            // 
            // lblWrenchViewer
            // 
            this.lblWrenchViewer.Location = new System.Drawing.Point(8, 43);
            this.lblWrenchViewer.Name = "lblWrenchViewer";
            this.lblWrenchViewer.Size = new System.Drawing.Size(150, 15);
            // 
            // cboWrenchViewer
            // 
            this.cboWrenchViewer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWrenchViewer.FormattingEnabled = true;
            this.cboWrenchViewer.Location = new System.Drawing.Point(165, 40);
            this.cboWrenchViewer.Name = "cboWrenchViewer";
            this.cboWrenchViewer.Size = new System.Drawing.Size(250, 21);
            this.cboWrenchViewer.TabIndex = 0;
            // 
            // btnSaveViewer
            // 
            this.btnSaveViewer.Location = new System.Drawing.Point(425, 38);
            this.btnSaveViewer.Name = "btnSaveViewer";
            this.btnSaveViewer.Size = new System.Drawing.Size(90, 25);
            this.btnSaveViewer.TabIndex = 1;
            this.btnSaveViewer.Text = "&Save";
            this.btnSaveViewer.UseVisualStyleBackColor = true;
            this.btnSaveViewer.Click += new System.EventHandler(this.btnSaveViewer_Click);
            // 
            // tpReportConfig
            // 
            this.tpReportConfig.Controls.Add(this.groupBox23);
            this.tpReportConfig.Location = new System.Drawing.Point(4, 22);
            this.tpReportConfig.Name = "tpReportConfig";
            this.tpReportConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpReportConfig.Size = new System.Drawing.Size(666, 510);
            this.tpReportConfig.Text = "Report Configuration";
            this.tpReportConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox23
            // 
            this.groupBox23.Controls.Add(this.lblSelectScriptFile);
            this.groupBox23.Controls.Add(this.txtReportFilePathScript);
            this.groupBox23.Controls.Add(this.btnBrowse);
            this.groupBox23.Controls.Add(this.lblExecute);
            this.groupBox23.Controls.Add(this.btnExecuteReportSP);
            this.groupBox23.Location = new System.Drawing.Point(8, 40);
            this.groupBox23.Name = "groupBox23";
            this.groupBox23.Size = new System.Drawing.Size(630, 80);
            this.groupBox23.TabStop = false;
            this.groupBox23.Text = "";
            // 
            // lblSelectScriptFile
            // 
            this.lblSelectScriptFile.Location = new System.Drawing.Point(10, 22);
            this.lblSelectScriptFile.Name = "lblSelectScriptFile";
            this.lblSelectScriptFile.Size = new System.Drawing.Size(145, 15);
            // 
            // txtReportFilePathScript
            // 
            this.txtReportFilePathScript.Location = new System.Drawing.Point(160, 19);
            this.txtReportFilePathScript.Name = "txtReportFilePathScript";
            this.txtReportFilePathScript.Size = new System.Drawing.Size(360, 20);
            this.txtReportFilePathScript.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(530, 17);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(90, 25);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblExecute
            // 
            this.lblExecute.Location = new System.Drawing.Point(10, 52);
            this.lblExecute.Name = "lblExecute";
            this.lblExecute.Size = new System.Drawing.Size(320, 15);
            // 
            // btnExecuteReportSP
            // 
            this.btnExecuteReportSP.Location = new System.Drawing.Point(335, 47);
            this.btnExecuteReportSP.Name = "btnExecuteReportSP";
            this.btnExecuteReportSP.Size = new System.Drawing.Size(120, 25);
            this.btnExecuteReportSP.TabIndex = 2;
            this.btnExecuteReportSP.Text = "Execute";
            this.btnExecuteReportSP.UseVisualStyleBackColor = true;
            this.btnExecuteReportSP.Click += new System.EventHandler(this.btnExecuteReportSP_Click);
            // 
            // tpWorkflowConfig
            // 
            this.tpWorkflowConfig.Controls.Add(this.groupBox22);
            this.tpWorkflowConfig.Location = new System.Drawing.Point(4, 22);
            this.tpWorkflowConfig.Name = "tpWorkflowConfig";
            this.tpWorkflowConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpWorkflowConfig.Size = new System.Drawing.Size(666, 510);
            this.tpWorkflowConfig.Text = "Workflow Configuration";
            this.tpWorkflowConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox22
            // 
            this.groupBox22.Controls.Add(this.lblSelectWFScriptFile);
            this.groupBox22.Controls.Add(this.txtWfConfig);
            this.groupBox22.Controls.Add(this.btnWfBrowse);
            this.groupBox22.Controls.Add(this.lblWFExecute);
            this.groupBox22.Controls.Add(this.btnExecConfigWF);
            this.groupBox22.Location = new System.Drawing.Point(8, 40);
            this.groupBox22.Name = "groupBox22";
            this.groupBox22.Size = new System.Drawing.Size(630, 80);
            this.groupBox22.TabStop = false;
            this.groupBox22.Text = "";
            // 
            // lblSelectWFScriptFile
            // 
            this.lblSelectWFScriptFile.Location = new System.Drawing.Point(10, 22);
            this.lblSelectWFScriptFile.Name = "lblSelectWFScriptFile";
            this.lblSelectWFScriptFile.Size = new System.Drawing.Size(145, 15);
            // 
            // txtWfConfig
            // 
            this.txtWfConfig.Location = new System.Drawing.Point(160, 19);
            this.txtWfConfig.Name = "txtWfConfig";
            this.txtWfConfig.Size = new System.Drawing.Size(360, 20);
            this.txtWfConfig.TabIndex = 0;
            // 
            // btnWfBrowse
            // 
            this.btnWfBrowse.Location = new System.Drawing.Point(530, 17);
            this.btnWfBrowse.Name = "btnWfBrowse";
            this.btnWfBrowse.Size = new System.Drawing.Size(90, 25);
            this.btnWfBrowse.TabIndex = 1;
            this.btnWfBrowse.Text = "Browse...";
            this.btnWfBrowse.UseVisualStyleBackColor = true;
            this.btnWfBrowse.Click += new System.EventHandler(this.btnWfBrowse_Click);
            // 
            // lblWFExecute
            // 
            this.lblWFExecute.Location = new System.Drawing.Point(10, 52);
            this.lblWFExecute.Name = "lblWFExecute";
            this.lblWFExecute.Size = new System.Drawing.Size(320, 15);
            // 
            // btnExecConfigWF
            // 
            this.btnExecConfigWF.Location = new System.Drawing.Point(335, 47);
            this.btnExecConfigWF.Name = "btnExecConfigWF";
            this.btnExecConfigWF.Size = new System.Drawing.Size(120, 25);
            this.btnExecConfigWF.TabIndex = 2;
            this.btnExecConfigWF.Text = "Execute";
            this.btnExecConfigWF.UseVisualStyleBackColor = true;
            this.btnExecConfigWF.Click += new System.EventHandler(this.btnExecConfigWF_Click);
            // 
            // tpUpdates
            // 
            this.tpUpdates.Controls.Add(this.tcUpdates);
            this.tpUpdates.Location = new System.Drawing.Point(4, 22);
            this.tpUpdates.Name = "tpUpdates";
            this.tpUpdates.Padding = new System.Windows.Forms.Padding(3);
            this.tpUpdates.Size = new System.Drawing.Size(666, 510);
            this.tpUpdates.Text = "Updates";
            this.tpUpdates.UseVisualStyleBackColor = true;
            // 
            // tcUpdates
            // 
            this.tcUpdates.Controls.Add(this.tpServerUpdate);
            this.tcUpdates.Controls.Add(this.tpAtomUpdates);
            this.tcUpdates.Location = new System.Drawing.Point(8, 40);
            this.tcUpdates.Name = "tcUpdates";
            this.tcUpdates.SelectedIndex = 0;
            this.tcUpdates.Size = new System.Drawing.Size(650, 462);
            this.tcUpdates.TabIndex = 0;
            // 
            // tpServerUpdate
            // 
            this.tpServerUpdate.Controls.Add(this.lblVaultPathMessage);
            this.tpServerUpdate.Controls.Add(this.lblUpdateSourceLocation);
            this.tpServerUpdate.Controls.Add(this.txtUpdates_UpdateLocation);
            this.tpServerUpdate.Controls.Add(this.btnUpdates_Browse);
            this.tpServerUpdate.Controls.Add(this.lblFolderMessage);
            this.tpServerUpdate.Controls.Add(this.panel8);
            this.tpServerUpdate.Location = new System.Drawing.Point(4, 22);
            this.tpServerUpdate.Name = "tpServerUpdate";
            this.tpServerUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.tpServerUpdate.Size = new System.Drawing.Size(642, 436);
            this.tpServerUpdate.Text = "Server Update";
            this.tpServerUpdate.UseVisualStyleBackColor = true;
            // 
            // lblVaultPathMessage
            // 
            this.lblVaultPathMessage.Location = new System.Drawing.Point(8, 10);
            this.lblVaultPathMessage.Name = "lblVaultPathMessage";
            this.lblVaultPathMessage.Size = new System.Drawing.Size(620, 30);
            // 
            // lblUpdateSourceLocation
            // 
            this.lblUpdateSourceLocation.Location = new System.Drawing.Point(8, 48);
            this.lblUpdateSourceLocation.Name = "lblUpdateSourceLocation";
            this.lblUpdateSourceLocation.Size = new System.Drawing.Size(165, 15);
            // 
            // txtUpdates_UpdateLocation
            // 
            this.txtUpdates_UpdateLocation.Location = new System.Drawing.Point(175, 45);
            this.txtUpdates_UpdateLocation.Name = "txtUpdates_UpdateLocation";
            this.txtUpdates_UpdateLocation.Size = new System.Drawing.Size(345, 20);
            this.txtUpdates_UpdateLocation.TabIndex = 0;
            // 
            // btnUpdates_Browse
            // 
            this.btnUpdates_Browse.Location = new System.Drawing.Point(530, 43);
            this.btnUpdates_Browse.Name = "btnUpdates_Browse";
            this.btnUpdates_Browse.Size = new System.Drawing.Size(90, 25);
            this.btnUpdates_Browse.TabIndex = 1;
            this.btnUpdates_Browse.Text = "Browse...";
            this.btnUpdates_Browse.UseVisualStyleBackColor = true;
            this.btnUpdates_Browse.Click += new System.EventHandler(this.btnUpdates_Browse_Click);
            // 
            // lblFolderMessage
            // 
            this.lblFolderMessage.Location = new System.Drawing.Point(8, 75);
            this.lblFolderMessage.Name = "lblFolderMessage";
            this.lblFolderMessage.Size = new System.Drawing.Size(620, 30);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.lblUploadUpdates);
            this.panel8.Controls.Add(this.btnUpdates_Update);
            this.panel8.Location = new System.Drawing.Point(8, 110);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(620, 40);
            // 
            // lblUploadUpdates
            // 
            this.lblUploadUpdates.Location = new System.Drawing.Point(0, 12);
            this.lblUploadUpdates.Name = "lblUploadUpdates";
            this.lblUploadUpdates.Size = new System.Drawing.Size(400, 15);
            // 
            // btnUpdates_Update
            // 
            this.btnUpdates_Update.Location = new System.Drawing.Point(520, 7);
            this.btnUpdates_Update.Name = "btnUpdates_Update";
            this.btnUpdates_Update.Size = new System.Drawing.Size(100, 25);
            this.btnUpdates_Update.TabIndex = 0;
            this.btnUpdates_Update.Text = "Update";
            this.btnUpdates_Update.UseVisualStyleBackColor = true;
            this.btnUpdates_Update.Click += new System.EventHandler(this.btnUpdates_Update_Click);
            // 
            // tpAtomUpdates
            // 
            this.tpAtomUpdates.Controls.Add(this.groupBox1);
            this.tpAtomUpdates.Controls.Add(this.groupBox2);
            this.tpAtomUpdates.Location = new System.Drawing.Point(4, 22);
            this.tpAtomUpdates.Name = "tpAtomUpdates";
            this.tpAtomUpdates.Padding = new System.Windows.Forms.Padding(3);
            this.tpAtomUpdates.Size = new System.Drawing.Size(642, 436);
            this.tpAtomUpdates.Text = "Web Access";
            this.tpAtomUpdates.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblWebAccessServicePath);
            this.groupBox1.Controls.Add(this.txtWebAccessServicePath);
            this.groupBox1.Controls.Add(this.btnWebAccessPath);
            this.groupBox1.Controls.Add(this.lblWebAccessApplicationPath);
            this.groupBox1.Controls.Add(this.txtWebAccAppPath);
            this.groupBox1.Controls.Add(this.btnWebAccAppPath);
            this.groupBox1.Controls.Add(this.btnSaveWebaccessPath);
            this.groupBox1.Location = new System.Drawing.Point(8, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(620, 115);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "";
            // 
            // lblWebAccessServicePath
            // 
            this.lblWebAccessServicePath.Location = new System.Drawing.Point(10, 22);
            this.lblWebAccessServicePath.Name = "lblWebAccessServicePath";
            this.lblWebAccessServicePath.Size = new System.Drawing.Size(200, 15);
            // 
            // txtWebAccessServicePath
            // 
            this.txtWebAccessServicePath.Location = new System.Drawing.Point(210, 19);
            this.txtWebAccessServicePath.Name = "txtWebAccessServicePath";
            this.txtWebAccessServicePath.Size = new System.Drawing.Size(305, 20);
            this.txtWebAccessServicePath.TabIndex = 0;
            // 
            // btnWebAccessPath
            // 
            this.btnWebAccessPath.Location = new System.Drawing.Point(525, 17);
            this.btnWebAccessPath.Name = "btnWebAccessPath";
            this.btnWebAccessPath.Size = new System.Drawing.Size(90, 25);
            this.btnWebAccessPath.TabIndex = 1;
            this.btnWebAccessPath.Text = "Browse...";
            this.btnWebAccessPath.UseVisualStyleBackColor = true;
            this.btnWebAccessPath.Click += new System.EventHandler(this.btnWebAccessPath_Click);
            // 
            // lblWebAccessApplicationPath
            // 
            this.lblWebAccessApplicationPath.Location = new System.Drawing.Point(10, 52);
            this.lblWebAccessApplicationPath.Name = "lblWebAccessApplicationPath";
            this.lblWebAccessApplicationPath.Size = new System.Drawing.Size(200, 15);
            // 
            // txtWebAccAppPath
            // 
            this.txtWebAccAppPath.Location = new System.Drawing.Point(210, 49);
            this.txtWebAccAppPath.Name = "txtWebAccAppPath";
            this.txtWebAccAppPath.Size = new System.Drawing.Size(305, 20);
            this.txtWebAccAppPath.TabIndex = 2;
            // 
            // btnWebAccAppPath
            // 
            this.btnWebAccAppPath.Location = new System.Drawing.Point(525, 47);
            this.btnWebAccAppPath.Name = "btnWebAccAppPath";
            this.btnWebAccAppPath.Size = new System.Drawing.Size(90, 25);
            this.btnWebAccAppPath.TabIndex = 3;
            this.btnWebAccAppPath.Text = "Browse...";
            this.btnWebAccAppPath.UseVisualStyleBackColor = true;
            this.btnWebAccAppPath.Click += new System.EventHandler(this.btnWebAccAppPath_Click);
            // 
            // btnSaveWebaccessPath
            // 
            this.btnSaveWebaccessPath.Location = new System.Drawing.Point(515, 80);
            this.btnSaveWebaccessPath.Name = "btnSaveWebaccessPath";
            this.btnSaveWebaccessPath.Size = new System.Drawing.Size(100, 25);
            this.btnSaveWebaccessPath.TabIndex = 4;
            this.btnSaveWebaccessPath.Text = "&Save";
            this.btnSaveWebaccessPath.UseVisualStyleBackColor = true;
            this.btnSaveWebaccessPath.Click += new System.EventHandler(this.btnSaveWebaccessPath_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblUpgradeFolderPath);
            this.groupBox2.Controls.Add(this.txtUpgradeFolder);
            this.groupBox2.Controls.Add(this.btnWebAccessUpdatesPath);
            this.groupBox2.Controls.Add(this.btnUpgradeWebAccess);
            this.groupBox2.Controls.Add(this.lblUpgWebStatus);
            this.groupBox2.Location = new System.Drawing.Point(8, 131);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(620, 105);
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "";
            // 
            // lblUpgradeFolderPath
            // 
            this.lblUpgradeFolderPath.Location = new System.Drawing.Point(10, 22);
            this.lblUpgradeFolderPath.Name = "lblUpgradeFolderPath";
            this.lblUpgradeFolderPath.Size = new System.Drawing.Size(200, 15);
            // 
            // txtUpgradeFolder
            // 
            this.txtUpgradeFolder.Location = new System.Drawing.Point(210, 19);
            this.txtUpgradeFolder.Name = "txtUpgradeFolder";
            this.txtUpgradeFolder.Size = new System.Drawing.Size(305, 20);
            this.txtUpgradeFolder.TabIndex = 0;
            // 
            // btnWebAccessUpdatesPath
            // 
            this.btnWebAccessUpdatesPath.Location = new System.Drawing.Point(525, 17);
            this.btnWebAccessUpdatesPath.Name = "btnWebAccessUpdatesPath";
            this.btnWebAccessUpdatesPath.Size = new System.Drawing.Size(90, 25);
            this.btnWebAccessUpdatesPath.TabIndex = 1;
            this.btnWebAccessUpdatesPath.Text = "Browse...";
            this.btnWebAccessUpdatesPath.UseVisualStyleBackColor = true;
            this.btnWebAccessUpdatesPath.Click += new System.EventHandler(this.btnWebAccessUpdatesPath_Click);
            // 
            // btnUpgradeWebAccess
            // 
            this.btnUpgradeWebAccess.Location = new System.Drawing.Point(515, 47);
            this.btnUpgradeWebAccess.Name = "btnUpgradeWebAccess";
            this.btnUpgradeWebAccess.Size = new System.Drawing.Size(100, 25);
            this.btnUpgradeWebAccess.TabIndex = 2;
            this.btnUpgradeWebAccess.Text = "Upgrade";
            this.btnUpgradeWebAccess.UseVisualStyleBackColor = true;
            this.btnUpgradeWebAccess.Click += new System.EventHandler(this.btnUpgradeWebAccess_Click);
            // 
            // lblUpgWebStatus
            // 
            this.lblUpgWebStatus.Location = new System.Drawing.Point(10, 80);
            this.lblUpgWebStatus.Name = "lblUpgWebStatus";
            this.lblUpgWebStatus.Size = new System.Drawing.Size(500, 15);
            // 
            // tpSatellite
            // 
            this.tpSatellite.Controls.Add(this.lblSatelliteServerSettings);
            this.tpSatellite.Controls.Add(this.dgSatelliteServer);
            this.tpSatellite.Controls.Add(this.btnSatelliteNew);
            this.tpSatellite.Controls.Add(this.btnAddMemberServer);
            this.tpSatellite.Controls.Add(this.btnSatelliteProperties);
            this.tpSatellite.Controls.Add(this.btnSatelliteDelete);
            this.tpSatellite.Location = new System.Drawing.Point(4, 22);
            this.tpSatellite.Name = "tpSatellite";
            this.tpSatellite.Padding = new System.Windows.Forms.Padding(3);
            this.tpSatellite.Size = new System.Drawing.Size(666, 510);
            this.tpSatellite.Text = "Satellite Servers";
            this.tpSatellite.UseVisualStyleBackColor = true;
            // 
            // lblSatelliteServerSettings
            // 
            this.lblSatelliteServerSettings.Location = new System.Drawing.Point(8, 40);
            this.lblSatelliteServerSettings.Name = "lblSatelliteServerSettings";
            this.lblSatelliteServerSettings.Size = new System.Drawing.Size(600, 15);
            // 
            // dgSatelliteServer
            // 
            this.dgSatelliteServer.DataMember = "";
            this.dgSatelliteServer.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgSatelliteServer.Location = new System.Drawing.Point(8, 60);
            this.dgSatelliteServer.Name = "dgSatelliteServer";
            this.dgSatelliteServer.ReadOnly = true;
            this.dgSatelliteServer.Size = new System.Drawing.Size(520, 400);
            this.dgSatelliteServer.TabIndex = 0;
            this.dgSatelliteServer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgSatelliteServer_KeyDown);
            this.dgSatelliteServer.DoubleClick += new System.EventHandler(this.dgSatelliteServer_DoubleClick);
            // 
            // btnSatelliteNew
            // 
            this.btnSatelliteNew.Location = new System.Drawing.Point(535, 60);
            this.btnSatelliteNew.Name = "btnSatelliteNew";
            this.btnSatelliteNew.Size = new System.Drawing.Size(120, 25);
            this.btnSatelliteNew.TabIndex = 1;
            this.btnSatelliteNew.Text = "New";
            this.btnSatelliteNew.UseVisualStyleBackColor = true;
            this.btnSatelliteNew.Click += new System.EventHandler(this.btnSatelliteNew_Click);
            // 
            // btnAddMemberServer
            // 
            this.btnAddMemberServer.Location = new System.Drawing.Point(535, 90);
            this.btnAddMemberServer.Name = "btnAddMemberServer";
            this.btnAddMemberServer.Size = new System.Drawing.Size(120, 25);
            this.btnAddMemberServer.TabIndex = 2;
            this.btnAddMemberServer.Text = "Add Member Server";
            this.btnAddMemberServer.UseVisualStyleBackColor = true;
            this.btnAddMemberServer.Click += new System.EventHandler(this.btnAddMemberServer_Click);
            // 
            // btnSatelliteProperties
            // 
            this.btnSatelliteProperties.Location = new System.Drawing.Point(535, 120);
            this.btnSatelliteProperties.Name = "btnSatelliteProperties";
            this.btnSatelliteProperties.Size = new System.Drawing.Size(120, 25);
            this.btnSatelliteProperties.TabIndex = 3;
            this.btnSatelliteProperties.Text = "Properties";
            this.btnSatelliteProperties.UseVisualStyleBackColor = true;
            this.btnSatelliteProperties.Click += new System.EventHandler(this.btnSatelliteProperties_Click);
            // 
            // btnSatelliteDelete
            // 
            this.btnSatelliteDelete.Location = new System.Drawing.Point(535, 150);
            this.btnSatelliteDelete.Name = "btnSatelliteDelete";
            this.btnSatelliteDelete.Size = new System.Drawing.Size(120, 25);
            this.btnSatelliteDelete.TabIndex = 4;
            this.btnSatelliteDelete.Text = "Delete";
            this.btnSatelliteDelete.UseVisualStyleBackColor = true;
            this.btnSatelliteDelete.Click += new System.EventHandler(this.btnSatelliteDelete_Click);
            // 
            // tpCustomMsg
            // 
            this.tpCustomMsg.Controls.Add(this.panel1);
            this.tpCustomMsg.Controls.Add(this.gcCustomMsg);
            this.tpCustomMsg.Location = new System.Drawing.Point(4, 22);
            this.tpCustomMsg.Name = "tpCustomMsg";
            this.tpCustomMsg.Padding = new System.Windows.Forms.Padding(3);
            this.tpCustomMsg.Size = new System.Drawing.Size(666, 510);
            this.tpCustomMsg.Text = "Custom Messages";
            this.tpCustomMsg.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblModuleName);
            this.panel1.Controls.Add(this.cboModuleList);
            this.panel1.Controls.Add(this.btnSaveMsg);
            this.panel1.Controls.Add(this.btnResetMsg);
            this.panel1.Location = new System.Drawing.Point(8, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(650, 32);
            // 
            // lblModuleName
            // 
            this.lblModuleName.Location = new System.Drawing.Point(0, 9);
            this.lblModuleName.Name = "lblModuleName";
            this.lblModuleName.Size = new System.Drawing.Size(120, 15);
            // 
            // cboModuleList
            // 
            this.cboModuleList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModuleList.FormattingEnabled = true;
            this.cboModuleList.Location = new System.Drawing.Point(125, 6);
            this.cboModuleList.Name = "cboModuleList";
            this.cboModuleList.Size = new System.Drawing.Size(250, 21);
            this.cboModuleList.TabIndex = 0;
            this.cboModuleList.SelectedIndexChanged += new System.EventHandler(this.cboModuleList_SelectedIndexChanged);
            // 
            // btnSaveMsg
            // 
            this.btnSaveMsg.Location = new System.Drawing.Point(440, 4);
            this.btnSaveMsg.Name = "btnSaveMsg";
            this.btnSaveMsg.Size = new System.Drawing.Size(100, 25);
            this.btnSaveMsg.TabIndex = 1;
            this.btnSaveMsg.Text = "&Save";
            this.btnSaveMsg.UseVisualStyleBackColor = true;
            this.btnSaveMsg.Click += new System.EventHandler(this.btnSaveMsg_Click);
            // 
            // btnResetMsg
            // 
            this.btnResetMsg.Location = new System.Drawing.Point(545, 4);
            this.btnResetMsg.Name = "btnResetMsg";
            this.btnResetMsg.Size = new System.Drawing.Size(100, 25);
            this.btnResetMsg.TabIndex = 2;
            this.btnResetMsg.Text = "Reset";
            this.btnResetMsg.UseVisualStyleBackColor = true;
            this.btnResetMsg.Click += new System.EventHandler(this.btnResetMsg_Click);
            // 
            // gcCustomMsg
            // 
            this.gcCustomMsg.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rpiSysMsg,
            this.rpiMessage});
            this.gcCustomMsg.Location = new System.Drawing.Point(8, 78);
            this.gcCustomMsg.Name = "gcCustomMsg";
            this.gcCustomMsg.Size = new System.Drawing.Size(650, 424);
            this.gcCustomMsg.TabIndex = 0;
            this.gcCustomMsg.MainView = this.gvCustomMsg;
            this.gcCustomMsg.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvCustomMsg});
            this.gcCustomMsg.Click += new System.EventHandler(this.gcCustomMsg_Click);
            // 
            // gvCustomMsg
            // 
            this.gvCustomMsg.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcMsg_ID,
            this.gcModuleID,
            this.gcModuleName,
            this.gcOrgMsg,
            this.gcCustMsg});
            this.gvCustomMsg.GridControl = this.gcCustomMsg;
            this.gvCustomMsg.Name = "gvCustomMsg";
            this.gvCustomMsg.OptionsView.ShowGroupPanel = false;
            this.gvCustomMsg.ValidateRow += new DevExpress.XtraGrid.Views.Base.ValidateRowEventHandler(this.gvCustomMsg_ValidateRow);
            // 
            // gcMsg_ID
            // 
            this.gcMsg_ID.Caption = "Message ID";
            this.gcMsg_ID.FieldName = "MSG_ID";
            this.gcMsg_ID.Name = "gcMsg_ID";
            // 
            // gcModuleID
            // 
            this.gcModuleID.Caption = "Module ID";
            this.gcModuleID.FieldName = "MODULE_ID";
            this.gcModuleID.Name = "gcModuleID";
            // 
            // gcModuleName
            // 
            this.gcModuleName.Caption = "Module";
            this.gcModuleName.FieldName = "MODULE_NAME";
            this.gcModuleName.Name = "gcModuleName";
            this.gcModuleName.OptionsColumn.AllowEdit = false;
            this.gcModuleName.Visible = true;
            this.gcModuleName.VisibleIndex = 0;
            this.gcModuleName.Width = 120;
            // 
            // gcOrgMsg
            // 
            this.gcOrgMsg.Caption = "System Message";
            this.gcOrgMsg.ColumnEdit = this.rpiSysMsg;
            this.gcOrgMsg.FieldName = "MESSAGE";
            this.gcOrgMsg.Name = "gcOrgMsg";
            this.gcOrgMsg.OptionsColumn.AllowEdit = false;
            this.gcOrgMsg.Visible = true;
            this.gcOrgMsg.VisibleIndex = 1;
            this.gcOrgMsg.Width = 250;
            // 
            // gcCustMsg
            // 
            this.gcCustMsg.Caption = "Custom Message";
            this.gcCustMsg.ColumnEdit = this.rpiMessage;
            this.gcCustMsg.FieldName = "CUSTOM_MSG";
            this.gcCustMsg.Name = "gcCustMsg";
            this.gcCustMsg.Visible = true;
            this.gcCustMsg.VisibleIndex = 2;
            this.gcCustMsg.Width = 250;
            // 
            // rpiSysMsg
            // 
            this.rpiSysMsg.Name = "rpiSysMsg";
            // 
            // rpiMessage
            // 
            this.rpiMessage.Name = "rpiMessage";
            // 
            // tpDiagnostics
            // 
            this.tpDiagnostics.Controls.Add(this.lblUploadDiagnosticsFile);
            this.tpDiagnostics.Controls.Add(this.btnUploadDiagnostics);
            this.tpDiagnostics.Controls.Add(this.groupBox3);
            this.tpDiagnostics.Location = new System.Drawing.Point(4, 22);
            this.tpDiagnostics.Name = "tpDiagnostics";
            this.tpDiagnostics.Padding = new System.Windows.Forms.Padding(3);
            this.tpDiagnostics.Size = new System.Drawing.Size(666, 510);
            this.tpDiagnostics.Text = "Diagnostics";
            this.tpDiagnostics.UseVisualStyleBackColor = true;
            // 
            // lblUploadDiagnosticsFile
            // 
            this.lblUploadDiagnosticsFile.Location = new System.Drawing.Point(8, 43);
            this.lblUploadDiagnosticsFile.Name = "lblUploadDiagnosticsFile";
            this.lblUploadDiagnosticsFile.Size = new System.Drawing.Size(420, 15);
            // 
            // btnUploadDiagnostics
            // 
            this.btnUploadDiagnostics.Location = new System.Drawing.Point(440, 38);
            this.btnUploadDiagnostics.Name = "btnUploadDiagnostics";
            this.btnUploadDiagnostics.Size = new System.Drawing.Size(130, 25);
            this.btnUploadDiagnostics.TabIndex = 0;
            this.btnUploadDiagnostics.Text = "Upload";
            this.btnUploadDiagnostics.UseVisualStyleBackColor = true;
            this.btnUploadDiagnostics.Click += new System.EventHandler(this.btnUploadDiagnostics_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chkPerfDiagnostics);
            this.groupBox3.Controls.Add(this.chkQryDiagnostics);
            this.groupBox3.Controls.Add(this.label64);
            this.groupBox3.Controls.Add(this.numExecTime);
            this.groupBox3.Controls.Add(this.label65);
            this.groupBox3.Controls.Add(this.dtpExpDate);
            this.groupBox3.Controls.Add(this.label66);
            this.groupBox3.Controls.Add(this.dtpExpTime);
            this.groupBox3.Controls.Add(this.btnSaveDiagnostics);
            this.groupBox3.Controls.Add(this.btnStopDiagnostic);
            this.groupBox3.Location = new System.Drawing.Point(8, 75);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(630, 165);
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Diagnostics";
            // 
            // chkPerfDiagnostics
            // 
            this.chkPerfDiagnostics.Location = new System.Drawing.Point(10, 22);
            this.chkPerfDiagnostics.Name = "chkPerfDiagnostics";
            this.chkPerfDiagnostics.Size = new System.Drawing.Size(300, 17);
            this.chkPerfDiagnostics.TabIndex = 0;
            this.chkPerfDiagnostics.Text = "Performance diagnostics";
            this.chkPerfDiagnostics.UseVisualStyleBackColor = true;
            // 
            // chkQryDiagnostics
            // 
            this.chkQryDiagnostics.Location = new System.Drawing.Point(10, 47);
            this.chkQryDiagnostics.Name = "chkQryDiagnostics";
            this.chkQryDiagnostics.Size = new System.Drawing.Size(300, 17);
            this.chkQryDiagnostics.TabIndex = 1;
            this.chkQryDiagnostics.Text = "Query diagnostics";
            this.chkQryDiagnostics.UseVisualStyleBackColor = true;
            this.chkQryDiagnostics.CheckedChanged += new System.EventHandler(this.chkQryDiagnostics_CheckedChanged);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(10, 75);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(185, 15);
            this.label64.Text = "Query execution time (ms)";
            // 
            // numExecTime
            // 
            this.numExecTime.Location = new System.Drawing.Point(200, 72);
            this.numExecTime.Maximum = new decimal(new int[] {
            3600000,
            0,
            0,
            0});
            this.numExecTime.Name = "numExecTime";
            this.numExecTime.Size = new System.Drawing.Size(100, 20);
            this.numExecTime.TabIndex = 2;
            this.numExecTime.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(10, 102);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(185, 15);
            this.label65.Text = "Expiry date";
            // 
            // dtpExpDate
            // 
            this.dtpExpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpDate.Location = new System.Drawing.Point(200, 99);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.Size = new System.Drawing.Size(120, 20);
            this.dtpExpDate.TabIndex = 3;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(330, 102);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(45, 15);
            this.label66.Text = "Time";
            // 
            // dtpExpTime
            // 
            this.dtpExpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpExpTime.Location = new System.Drawing.Point(380, 99);
            this.dtpExpTime.Name = "dtpExpTime";
            this.dtpExpTime.ShowUpDown = true;
            this.dtpExpTime.Size = new System.Drawing.Size(100, 20);
            this.dtpExpTime.TabIndex = 4;
            // 
            // btnSaveDiagnostics
            // 
            this.btnSaveDiagnostics.Location = new System.Drawing.Point(10, 130);
            this.btnSaveDiagnostics.Name = "btnSaveDiagnostics";
            this.btnSaveDiagnostics.Size = new System.Drawing.Size(100, 25);
            this.btnSaveDiagnostics.TabIndex = 5;
            this.btnSaveDiagnostics.Text = "&Save";
            this.btnSaveDiagnostics.UseVisualStyleBackColor = true;
            this.btnSaveDiagnostics.Click += new System.EventHandler(this.btnSaveDiagnostics_Click);
            // 
            // btnStopDiagnostic
            // 
            this.btnStopDiagnostic.Enabled = false;
            this.btnStopDiagnostic.Location = new System.Drawing.Point(115, 130);
            this.btnStopDiagnostic.Name = "btnStopDiagnostic";
            this.btnStopDiagnostic.Size = new System.Drawing.Size(100, 25);
            this.btnStopDiagnostic.TabIndex = 6;
            this.btnStopDiagnostic.Text = "Stop";
            this.btnStopDiagnostic.UseVisualStyleBackColor = true;
            this.btnStopDiagnostic.Click += new System.EventHandler(this.btnStopDiagnostic_Click);
            // 
            // tpFinalPage
            // 
            this.tpFinalPage.Controls.Add(this.label6);
            this.tpFinalPage.Controls.Add(this.lblStatusText);
            this.tpFinalPage.Location = new System.Drawing.Point(4, 22);
            this.tpFinalPage.Name = "tpFinalPage";
            this.tpFinalPage.Padding = new System.Windows.Forms.Padding(3);
            this.tpFinalPage.Size = new System.Drawing.Size(666, 510);
            this.tpFinalPage.Text = "Finish";
            this.tpFinalPage.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(620, 30);
            this.label6.Text = "The configuration is complete.";
            // 
            // lblStatusText
            // 
            this.lblStatusText.Location = new System.Drawing.Point(8, 80);
            this.lblStatusText.Name = "lblStatusText";
            this.lblStatusText.Size = new System.Drawing.Size(620, 60);
            // 
            // frmServerConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 584);
            this.Controls.Add(this.navBarControlCM);
            this.Controls.Add(this.lblHeading);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.gbHeading);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.tcCM);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmServerConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Configuration";
            this.Activated += new System.EventHandler(this.frmServerConfig_Activated);
            this.Load += new System.EventHandler(this.frmServerConfig_Load);
            this.tpFinalPage.ResumeLayout(false);
            this.tpFinalPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numExecTime)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tpDiagnostics.ResumeLayout(false);
            this.tpDiagnostics.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpiMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rpiSysMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvCustomMsg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcCustomMsg)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tpCustomMsg.ResumeLayout(false);
            this.tpCustomMsg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSatelliteServer)).EndInit();
            this.tpSatellite.ResumeLayout(false);
            this.tpSatellite.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tpAtomUpdates.ResumeLayout(false);
            this.tpAtomUpdates.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.tpServerUpdate.ResumeLayout(false);
            this.tpServerUpdate.PerformLayout();
            this.tcUpdates.ResumeLayout(false);
            this.tpUpdates.ResumeLayout(false);
            this.tpUpdates.PerformLayout();
            this.groupBox22.ResumeLayout(false);
            this.groupBox22.PerformLayout();
            this.tpWorkflowConfig.ResumeLayout(false);
            this.tpWorkflowConfig.PerformLayout();
            this.groupBox23.ResumeLayout(false);
            this.groupBox23.PerformLayout();
            this.tpReportConfig.ResumeLayout(false);
            this.tpReportConfig.PerformLayout();
            this.tpViewerConfiguration.ResumeLayout(false);
            this.tpViewerConfiguration.PerformLayout();
            this.gbFolderConfiguration.ResumeLayout(false);
            this.gbFolderConfiguration.PerformLayout();
            this.tpComponents.ResumeLayout(false);
            this.tpComponents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpiIsSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdModuleLicense)).EndInit();
            this.tpModuleLicenses.ResumeLayout(false);
            this.tpModuleLicenses.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rpiNofLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvLicenseList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdLicenseList)).EndInit();
            this.pnlCreateDemoLicense.ResumeLayout(false);
            this.pnlCreateDemoLicense.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.tpLicensing.ResumeLayout(false);
            this.tpLicensing.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpDemoLicense.ResumeLayout(false);
            this.tpDemoLicense.PerformLayout();
            this.pnlSaveVault.ResumeLayout(false);
            this.pnlSaveVault.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.tpVaultSettings.ResumeLayout(false);
            this.tpVaultSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwSMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSMS)).EndInit();
            this.tpSMS.ResumeLayout(false);
            this.tpSMS.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.tp_OAuth.ResumeLayout(false);
            this.tp_OAuth.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tp_SMTP.ResumeLayout(false);
            this.tp_SMTP.PerformLayout();
            this.TabAuthenticationProtocol.ResumeLayout(false);
            this.pnlSaveSMTP.ResumeLayout(false);
            this.pnlSaveSMTP.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ReceipentsMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailsPerHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMailsPerDay)).EndInit();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.pnl_settings.ResumeLayout(false);
            this.pnl_settings.PerformLayout();
            this.tpSMTPSettings.ResumeLayout(false);
            this.tpSMTPSettings.PerformLayout();
            this.tcExternalNotifications.ResumeLayout(false);
            this.tpExternalNotifications.ResumeLayout(false);
            this.tpExternalNotifications.PerformLayout();
            this.pnlSaveConfigurationFile.ResumeLayout(false);
            this.pnlSaveConfigurationFile.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOutVIPUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOutNormalUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFrequencyOfScheduler)).EndInit();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox25.ResumeLayout(false);
            this.groupBox25.PerformLayout();
            this.groupBox27.ResumeLayout(false);
            this.groupBox27.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericupdownMaximumPoolSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericupdownMinimumPoolSize)).EndInit();
            this.lblMinPoolSize.ResumeLayout(false);
            this.lblMinPoolSize.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tpConfigurationFiles.ResumeLayout(false);
            this.tpConfigurationFiles.PerformLayout();
            this.tcCM.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            this.gbHeading.ResumeLayout(false);
            this.gbHeading.PerformLayout();
            this.navBarGroupControlContainerNotes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControlCM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
