/*
 * Sets up and loads the server configuration window: the constructors build the designer controls
 * and fix the window size, and the Load handler fills captions and combo boxes, makes sure the
 * license agreement folder exists, and prepares a Tools instance through
 * CommonFunctions.InitiliseTools. When that succeeds with a login name, the handler reads
 * license_config from the native database to decide whether the agreement link shows, then loads
 * module license rows through the web API. LoadLicenseDetails also stores the server ID and a
 * generated token on the Tools instance it is given, and records the agreement flag in
 * iLicAccepted. The Load handler then wires the satellite event, loads providers and configuration
 * details, and hides the Atom updates and SMS tabs.
 */
namespace ServerConfig
{
    #region Using directives
    
    using System;
    using System.IO;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Security.Cryptography;

    using ServerConfig.Utilities;

    using ServerMsg;
    using Shared;
    using DevExpress.XtraNavBar;
    using System.Data.SqlClient;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;

    using Microsoft.Win32;
    using System.Management;
    using System.Linq;
    using System.Collections.Generic;

    #endregion

    public partial class frmServerConfig : System.Windows.Forms.Form
    {
        #region User defined controls

        /// <summary>
        /// Shared Tools instance, assigned only by the constructor that takes a Tools argument and
        /// left null by the parameterless one; LoadLicenseDetails builds its web API client from
        /// this field.
        /// </summary>
        private Tools oTools;
        private System.Data.SqlClient.SqlTransaction Transaction;

        string sErrFileName = string.Empty;
        string sRetrunMessage = string.Empty;
        bool bConfigFileStatus = false;
        
        DataSet oDsModules = new DataSet();
        DataSet oDsMessages = new DataSet();
        DataSet oDsLicense = new DataSet();
        DataSet oDsServiceProvider = new DataSet();
        DataSet oDsCountryCode = new DataSet();
        DataSet oDsHeader = new DataSet();

        /// <summary>
        /// The agreement documents sit in the "License Agreement" subfolder of the startup folder,
        /// which CreateLicenseFolder creates during Load if it is missing.
        /// </summary>
        string docPath = System.Windows.Forms.Application.StartupPath + "\\License Agreement\\SmartProject License Agreement.docx";
        string htmPath = System.Windows.Forms.Application.StartupPath + "\\License Agreement\\SmartProject License Agreement.htm";
        /// <summary>
        /// Stays -1 until LoadLicenseDetails finds a LICENSE_CONFIG row. It then becomes the parsed
        /// ACCEPT_LICENSE_AGREEMENT value, or 0 when the text does not parse; a NULL value becomes
        /// an empty string, so it also gives 0.
        /// </summary>
        int iLicAccepted = -1;
        int iAuthenticationProtocol = -1;

        private DataSet oDsConfig = new DataSet();
        /// <summary>
        /// Per-step completion flags; each starts false when the form is constructed.
        /// </summary>
        private bool IsCreateDB_Completed = false;
        private bool IsCreateConfig_Completed = false;
        private bool IsSMTP_Completed = false;
        private bool IsVaultSetting_Completed = false;
        private bool IsLicensing_Completed = false;
        private bool IsPostBack = false;
        private bool IsViewerSetting_Completed = false;
        private DevExpress.XtraNavBar.NavBarControl navBarControlCM;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupConfiguration;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSMTP;
        private DevExpress.XtraNavBar.NavBarItem navBarItemVault;
        private DevExpress.XtraNavBar.NavBarItem navBarItemConfigFile;
        private DevExpress.XtraNavBar.NavBarItem navBarItemLicense;
        private DevExpress.XtraNavBar.NavBarItem navBarItemExit;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroupNotes;
        private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainerNotes;
        private Label lblNotes;
        private Button btnPrevious;
        private Button btnNext;
        private Button btnExit;
        private Panel pnlHeader;
        private Label lblHeading;
        private GroupBox gbHeading;
        private Label lblStatus;
        private ImageList imlStatus;
        private Label lblMessage;
        private DataSet oDsComponents = new DataSet();
        private DevExpress.XtraNavBar.NavBarItem navBarItemUpdates;
        private DevExpress.XtraNavBar.NavBarItem navBarItemSatellite;
        private DevExpress.XtraNavBar.NavBarItem navBarItemComponents;
        private DevExpress.XtraNavBar.NavBarItem navBarReportConfiguration;
        private TabPage tpReportConfig;
        private Button btnExecuteReportSP;
        private Label lblExecute;
        private Label lblSelectScriptFile;
        private GroupBox groupBox23;
        private Button btnBrowse;
        private TextBox txtReportFilePathScript;
        private TabPage tpComponents;
        private ListView lstComponents;
        private System.Windows.Forms.ColumnHeader lcComponent;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private PictureBox pictureBox9;
        private PictureBox pictureBox8;
        private Label lblComponentsNote;
        private Button btnComponentInstall;
        private GroupBox groupBox21;
        private Label lblWrenchComponents;
        private GroupBox groupBox20;
        private TabPage tpSatellite;
        private Button btnSatelliteProperties;
        private Button btnSatelliteDelete;
        private Button btnSatelliteNew;
        private DataGrid dgSatelliteServer;
        private Label lblSatelliteServerSettings;
        private GroupBox groupBox19;
        private TabPage tpUpdates;
        private Button btnUpdates_Update;
        private Label lblUploadUpdates;
        private TextBox txtUpdates_UpdateLocation;
        private PictureBox pictureBox6;
        private Label lblVaultPathMessage;
        private Label lblUpdateSourceLocation;
        private Button btnUpdates_Browse;
        private PictureBox pictureBox5;
        private Label lblFolderMessage;
        private TabPage tpFinalPage;
        private System.Windows.Forms.Label lblStatusText;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tpDemoLicense;
        private System.Windows.Forms.TabPage tpVaultSettings;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlSaveVault;
        private System.Windows.Forms.Button btnVaultPath_Save;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button btnBrowseVaultPath;
        private System.Windows.Forms.TextBox txtVaultPath;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tpConfigurationFiles;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.TextBox txtCreateConfig_InitialCatelog;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.TextBox txtCreateConfig_DataSource;
        private System.Windows.Forms.Label lblDataSourcee;
        private System.Windows.Forms.TextBox txtCreateConfig_Password;
        private System.Windows.Forms.TextBox txtCreateConfig_LoginName;
        private System.Windows.Forms.Label lblDBPwd;
        private System.Windows.Forms.Label lblDbLoginName;
        private System.Windows.Forms.Panel pnlSaveConfigurationFile;
        private System.Windows.Forms.Button btnCreateConfig_Save;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Button btnCreateConfig_TestConnection;
        private System.Windows.Forms.Label lblNote1;
        private System.Windows.Forms.Label lblDBConString;
        private System.Windows.Forms.Label lblSchedulerDetails;
        private System.Windows.Forms.NumericUpDown nudTimeOutVIPUser;
        private System.Windows.Forms.Label lblTimeOutVip;
        private System.Windows.Forms.NumericUpDown nudTimeOutNormalUser;
        private System.Windows.Forms.Label lblTimeOutUser;
        private System.Windows.Forms.NumericUpDown nudFrequencyOfScheduler;
        private System.Windows.Forms.Label lblFreqSchedulerInHours;
        private System.Windows.Forms.GroupBox lblMinPoolSize;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TabControl tcCM;
        private PictureBox pictureBox7;
        private Label label40;
        private TabPage tpWorkflowConfig;
        private Button btnExecConfigWF;
        private Label lblWFExecute;
        private Label lblSelectWFScriptFile;
        private GroupBox groupBox22;
        private Button btnWfBrowse;
        private TextBox txtWfConfig;
        private NavBarItem navBarWorkflowConfigurable;
        private NavBarItem nbiViewerConfiguration;
        private TabPage tpViewerConfiguration;
        private ComboBox cboWrenchViewer;
        private Label lblWrenchViewer;
        private Button btnSaveViewer;
        private GroupBox gbFolderConfiguration;
        private Button btnConfigureWatchFolder;
        private Button btnInstallWatchFolder;
        private ComboBox cboDataTransportMode;
        private Label lblDataTransportMode;
        private ComboBox cboFileUploadMode;
        private Label lblFileTransportMode;
        private Label lblFileDataTransport;
        private GroupBox groupBox25;
        private Button btnAddMemberServer;
        private TextBox txtProxyUserName;
        private Label lblProxyUserName;
        private TextBox txtProxyPassword;
        private TextBox txtProxyURL;
        private Label lblProxyPwd;
        private Label lblProxyUrl;
        private Label lblProxySettings;
        private System.Windows.Forms.GroupBox groupBox4;
        private NavBarItem nbiCustomMsg;
        private TabPage tpCustomMsg;
        private DevExpress.XtraGrid.GridControl gcCustomMsg;
        private DevExpress.XtraGrid.Views.Grid.GridView gvCustomMsg;
        private DevExpress.XtraGrid.Columns.GridColumn gcMsg_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gcModuleID;
        private DevExpress.XtraGrid.Columns.GridColumn gcModuleName;
        private DevExpress.XtraGrid.Columns.GridColumn gcOrgMsg;
        private DevExpress.XtraGrid.Columns.GridColumn gcCustMsg;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private GridView gvSpectorUtility;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblModuleName;
        private System.Windows.Forms.ComboBox cboModuleList;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiMessage;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit rpiSysMsg;
        private System.Windows.Forms.Button btnResetMsg;
        private System.Windows.Forms.Button btnSaveMsg;
        private Label lblSelectScript;
        private Label lblExecuteScript;
        private GroupBox groupBox27;
        private GroupBox lblSavConfigurationSettings;
        private TextBox txtCreateDB_ScriptFilePath;
        private Button btnRunDbScript;
        private Button BtnDbScriptBrowse;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNoOfLicense;
        private NavBarItem navBarItemDiagnostics;
        private TabPage tpDiagnostics;
        private Button btnUploadDiagnostics;
        private Label lblUploadDiagnosticsFile;
        private TabControl tcUpdates;
        private TabPage tpServerUpdate;
        private Panel panel8;
        private TabPage tpAtomUpdates;
        private Button btnWebAccessPath;
        private TextBox txtWebAccessServicePath;
        private Label lblWebAccessServicePath;
        private Button btnSaveWebaccessPath;
        private GroupBox groupBox2;
        private Label lblUpgradeFolderPath;
        private TextBox txtUpgradeFolder;
        private Button btnWebAccessUpdatesPath;
        private GroupBox groupBox1;
        private Button btnUpgradeWebAccess;
        private Panel panel10;
        private Panel panel9;
        private Label lblWebAccessApplicationPath;
        private TextBox txtWebAccAppPath;
        private Button btnWebAccAppPath;
        private Label lblUpgWebStatus;
        private TabPage tpExternalNotifications;
        private TabControl tcExternalNotifications;
        private TabPage tpSMTPSettings;
        private TabPage tpSMS;
        private Button btnSMSDefault;
        private Button btnSMSRemove;
        private Button btnSMSEnableDisable;
        private Button btnSMSEdit;
        private Button btnSMSAdd;
        private DevExpress.XtraGrid.GridControl grdSMS;
        private GridView grdvwSMS;
        private DevExpress.XtraGrid.Columns.GridColumn gcSlNo;
        private DevExpress.XtraGrid.Columns.GridColumn gcServiceProvider;
        private DevExpress.XtraGrid.Columns.GridColumn gcDefault;
        private DevExpress.XtraGrid.Columns.GridColumn gcStatus;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private ComboBox cmbAuthentication;
        private Label lblAuthentication;
        private Label lblMinimumPoolSize;
        private Label lblMaxPoolSize;
        private NumericUpDown numericupdownMaximumPoolSize;
        private NumericUpDown numericupdownMinimumPoolSize;
        private CheckBox chkEnableMaxPoolSize;
        private GroupBox groupBox3;
        private DateTimePicker dtpExpTime;
        private DateTimePicker dtpExpDate;
        private Button btnSaveDiagnostics;
        private Label label65;
        private NumericUpDown numExecTime;
        private Label label66;
        private Label label64;
        private CheckBox chkPerfDiagnostics;
        private CheckBox chkQryDiagnostics;
        private System.Windows.Forms.TabControl tabControl1;
        private TabPage tpLicensing;
        private Button btnLicense_UploadLicenceFile;
        private Label lblUploadLicenseFile;
        private Label label36;
        private LinkLabel lnklblLicenseAgreement;
        private Panel panel5;
        private Panel panel7;
        private Panel panel6;
        private Button btnRemove;
        private Button btnAdd;
        private DevExpress.XtraGrid.GridControl grdLicenseList;
        private GridView gvLicenseList;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginType;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginCode;
        private DevExpress.XtraGrid.Columns.GridColumn gcOriginName;
        private DevExpress.XtraGrid.Columns.GridColumn gcNoOfLicense;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit rpiNofLicense;
        private Panel panel4;
        private CheckBox chkAllowAllocatedLicense;
        private Button btnSave;
        private PictureBox pictureBox1;
        private Label lblLicenseDetails;
        private ListBox lstLicensing_MACIDList;
        private GroupBox groupBox14;
        private TextBox txtLicense_LicenseFileStatus;
        private Label lblLicenseFileStatus;
        private TextBox txtLicense_NumberOfLicenses;
        private TextBox txtLicense_MACID;
        private Label lblNoOfLicense;
        private Label lblServerCode;
        private TabPage tpModuleLicenses;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.GridControl grdModuleLicense;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiIsSelected;
        private Panel pnlCreateDemoLicense;
        private Button btnLicense_CreateDemo;
        private Label label37;
        private Label label1;
        private Button btnUploadmoduleLicense;
        private Label label2;
        private Label label4;
        private PictureBox pictureBox2;
        private Button btnStopDiagnostic;
        private Button btnUpdateOTP;
        private Button btnSendLicAgreementForAcceptance;
        private TabControl TabAuthenticationProtocol;
        private TabPage tp_SMTP;
        private Label lblEnableUserAuthentication;
        private CheckBox chkUserAuthEnabled;
        private ComboBox cmbSSLMode;
        private Label lblSslMode;
        private Label lblEnableSmtpAuthentication;
        private CheckBox chkEnableAuthentication;
        private ComboBox cmbMailServerType;
        private Label lblMailServerType;
        private TextBox txtServer_Password;
        private Label lblPwd;
        private TextBox txtSMTP_EmailAddress;
        private Label lblSystemEmailAddress;
        private TextBox txtPOP3_Port;
        private TextBox txtPOP3_Server;
        private Label lblPortNumber;
        private Label lblIncomingMailServer;
        private TextBox txtSMTP_Port;
        private TextBox txtSMTP_Server;
        private Label lblPortNo;
        private Label lblOutgoingMailServer;
        private TabPage tp_OAuth;
        private Panel panel11;
        private Label label13;
        private ComboBox cmbAuthenticationProtocol;
        private RadioButton rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail;
        private RadioButton rdb_SMTP_AuthSendUsingCurrentUserEmail;
        private RadioButton rdb_SMTP_AuthSendUsingAuthEmail;
        private Label label10;
        private GroupBox groupBox11;
        private Label label11;
        private GroupBox groupBox12;
        private CheckBox chkSMTPDefaultProtocol;
        private Label lblGiveMailSettings;
        private GroupBox groupBox7;
        private Label label19;
        private GroupBox groupBox13;
        private TextBox txtAuthenticationMailId;
        private TextBox txtClientSecretValue;
        private TextBox txtLoginUrl;
        private TextBox txtDirectoryTenantId;
        private TextBox txtReplyUrl;
        private TextBox txtApplicationClientId;
        private Label label18;
        private Label label17;
        private Label label21;
        private Label label16;
        private Label label20;
        private Label label15;
        private Label label14;
        private CheckBox chkAuthSetDefaultProtocol;
        private RadioButton rdb_OAth_SendEmailFromCurrentUsersEmail;
        private RadioButton rdb_OAth_SendEmailFromAuthEmail;
        private RadioButton rdbDelegatedAuth;
        private RadioButton rdbAppOnlyAuth;
        private Panel panel12;
        private Panel pnl_settings;
        private Label label9;
        private GroupBox groupBox6;
        private NumericUpDown nudMailsPerDay;
        private Label label8;
        private NumericUpDown nud_ReceipentsMail;
        private Label label7;
        private NumericUpDown nudMailsPerHour;
        private Label label5;
        private Panel panel3;
        private Label lblTestMail;
        private Button btnTestMail;
        private GroupBox groupBox17;
        private Panel pnlSaveSMTP;
        private Button btnSMTP_Save;
        private Label lblSaveMailSettings;
        private GroupBox groupBox10;
        private RadioButton rdbNoAuthentication;
        private RadioButton rdbAuthenticationEmailWithoutAuthentication;
        private System.ComponentModel.IContainer components = null;


        #endregion

        #region Constructor

        /// <summary>
        /// Builds the form without a Tools instance, so oTools stays null. If InitializeComponent
        /// throws, the message is shown and Application.Exit asks the message loops to close, but
        /// the constructor still returns the partly built form to the caller.
        /// </summary>
        public frmServerConfig()
        {
            try
            {
                InitializeComponent();

                // Setting the size after InitializeComponent overrides whatever size the designer
                // code assigned, giving a fixed 900 by 623 starting window.
                this.Width = 900;
                this.Height = 623;
                
                WindowState = FormWindowState.Normal;
                // Set in the constructor, before the form is shown, which is when StartPosition
                // takes effect.
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Same setup as the parameterless constructor, but keeps the caller's Tools object in
        /// oTools. Passing it by ref does not tie the field to the caller's variable: if the caller
        /// later assigns a new Tools to that variable, oTools still points to the old object.
        /// </summary>
        public frmServerConfig(ref Tools roTools)
        {
            try
            {
                InitializeComponent();
                oTools = roTools;

                this.Width = 900;
                this.Height = 623;

                WindowState = FormWindowState.Normal;
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                Application.Exit();
            }
        }

        #endregion

        #region System function

        /// <summary>
        /// Load order matters. Captions and combo items are filled first, because later steps such
        /// as cmbAuthentication.SelectedIndex = 0 need the items to exist. The license folder is
        /// created before anything refers to docPath or htmPath. Database-backed steps then use a
        /// Tools instance built locally here.
        /// </summary>
        private void frmServerConfig_Load(object sender, System.EventArgs e)
        {
            // A new Tools local, separate from the oTools field. InitiliseTools fills it, and
            // every database step in this handler uses it.
            Shared.Tools oTls = new Tools();

            SetLabelText();
            BindComboBoxes();
            CreateLicenseFolder();
            string ssErrorMsg = string.Empty;
            CommonFunctions ofuntion = new CommonFunctions();
            // A return of -1 means initialisation failed and ssErrorMsg holds the reason. The
            // message is shown in a box unless it equals the text of message M_148, which is
            // passed over silently.
            if (ofuntion.InitiliseTools(ref oTls, ref ssErrorMsg) == -1)
            {
                if ((ssErrorMsg != ServerMsg.MsgManager.GetMessage("M_148")))
                {
                    MessageBox.Show(ssErrorMsg, System.Windows.Forms.Application.ProductName,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else if (!string.IsNullOrEmpty(oTls.LoginName))
            {
                // Runs only when initialisation succeeded and produced a login name. Otherwise the
                // link keeps its designer visibility and iLicAccepted stays -1.
                HideUnhideLicenseLink(ref oTls);
                // Passing true makes LoadLicenseDetails skip the box for web API error details, so
                // opening the form stays quiet about them.
                LoadLicenseDetails(true, ref oTls);
            }
            // Subscribed through the frmSatellite type name, so this is a static event. Whichever
            // frmSatellite dialog raises it reaches this form's handler, and the subscription
            // keeps a reference to this form.
            frmSatellite.SatelliteServerApplyEvent += new frmSatellite.SatelliteServerApply(frmSatellite_SatelliteServerApplyEvent);
            string sErrorMsg = string.Empty;

            // These two calls run whether or not InitiliseTools succeeded, so GetConfigDet may
            // receive a Tools object that was never fully initialised.
            GetServiceProvider();
            GetConfigDet(ref oTls);
            // The Atom updates page stays in the designer but is taken out of tcUpdates at
            // runtime, so users see only the server update page.
            tcUpdates.TabPages.Remove(tpAtomUpdates);
            // Index 0 is the first caption added by BindComboBoxes (M_040). Setting the index
            // before that method ran would throw ArgumentOutOfRangeException, because the list
            // would still be empty.
            cmbAuthentication.SelectedIndex = 0;

            // The maximum pool size spinner follows the checkbox: checked gives an enabled control
            // set to 100, unchecked gives a disabled control set to 0. Both values must lie within
            // the spinner's Minimum and Maximum, or setting Value throws
            // ArgumentOutOfRangeException.
            if (chkEnableMaxPoolSize.Checked)
            {
                numericupdownMaximumPoolSize.Enabled = true;
                numericupdownMaximumPoolSize.Value = 100;
            }
            else
            {
                numericupdownMaximumPoolSize.Enabled = false;
                numericupdownMaximumPoolSize.Value = 0;
            }
            // This combo is not filled by BindComboBoxes, so index 0 depends on items the designer
            // supplies.
            cmbAuthenticationProtocol.SelectedIndex = 0;    
            // The SMS provider page is removed from the notifications tab control, leaving the
            // SMTP settings page.
            tcExternalNotifications.TabPages.Remove(tpSMS);
        }

        /// <summary>
        /// Sends two statements to the native database in one GetData call. The first result table
        /// supplies SERVER_ID, which is used to build a token and then to ask the web API for
        /// modules whose LICENSE_REQUIRED equals "1"; those rows are bound to grdModuleLicense. The
        /// second table supplies the agreement flag stored in iLicAccepted. With bFromLoad true,
        /// error details from the web API are not shown. Any exception ends the method with a
        /// message box.
        /// </summary>
        private void LoadLicenseDetails(bool bFromLoad, ref Shared.Tools roTools)
        {
            try
            {
                // Each statement keeps the leading "*," form that GetData takes. The code below
                // reads Tables[0] as the server row and Tables[1] as the agreement flag, so the
                // two entries must stay in this order.
                string[] sSql = new string[2];
                DataSet oResDs = new DataSet();
                DataSet oResDs1 = new DataSet();
                string sErrorMsg = string.Empty;
                CommonFunctions ofuntion = new CommonFunctions();
                int iReturn = -1;
                string sErrDesc = string.Empty;
                string sIpAddress = string.Empty;
                string sToken = string.Empty;
                string sServerAPI = string.Empty;
                System.Windows.Forms.OpenFileDialog fd = new OpenFileDialog();
                // The client is built from the oTools field, not from the roTools parameter used
                // for the queries and the token below.
                cWebAPI objWebApi = new cWebAPI(ref oTools);

                sSql[0] = @"*,SELECT WEB_API_SERVER_PATH,ATOM_SERVICE_URL,SERVER_ID FROM SERVER_MST SM INNER JOIN SYS_CONFIG SC ON SC.NATIVE_SERVER_ID=SM.SERVER_ID";
                sSql[1] = @"*,SELECT ACCEPT_LICENSE_AGREEMENT FROM LICENSE_CONFIG";
                // The return code is not checked; the steps that follow depend only on which
                // tables come back in oResDs.
                iReturn = roTools.GetData(roTools.Native, sSql, ref oResDs, ref sErrDesc);

                if (oResDs != null && oResDs.Tables.Count > 0)
                {
                    if (oResDs.Tables[0].Rows.Count > 0)
                    {
                        // Only the first joined row is used. A NULL SERVER_ID makes
                        // Convert.ToInt32 throw InvalidCastException, which the catch at the end
                        // reports.
                        roTools.ServerID = Convert.ToInt32(oResDs.Tables[0].Rows[0]["SERVER_ID"]);
                        sIpAddress = ofuntion.GetMachineIp();
                        // The token combines the server ID, the fixed "-1", the login name and
                        // this machine's IP. It is stored on roTools.sToken so that later calls
                        // through the same Tools object can reuse it.
                        sToken = ofuntion.GenerateToken(roTools.ServerID.ToString(), "-1", roTools.LoginName, sIpAddress);
                        roTools.sToken = sToken;

                        var request = new DataRequest();
                        var response = new DataResponse();
                        request.filterCriteria = new List<FilterCriteria>();
                        // One filter: LICENSE_REQUIRED equal to "1", compared as a string rather
                        // than as a number.
                        request.filterCriteria.Add(new FilterCriteria() { PROPERTY = "LICENSE_REQUIRED", PROPERTY_VALUE = "1", OPERATOR = (int)WrenchOperator.Equalto, DATA_TYPE = (int)DataType.StringType });
                        request.Token = roTools.sToken;
                        response = objWebApi.Post<DataRequest, DataResponse>("Utilities/GetModuleLicenseDetails", request);
                        // Errors from the API are shown only when the call did not come from Load.
                        // ProcessDetails is indexed at 0 without a count check, so an empty list
                        // raises an exception that the catch below reports.
                        if (!bFromLoad)
                        {
                            if (response != null && response.ProcessDetails != null && response.ProcessDetails[0].ErrorDetails != null && response.ProcessDetails[0].ErrorDetails.Count > 0 && !string.IsNullOrWhiteSpace(response.ProcessDetails[0].ErrorDetails[0].ErrorMsg))
                            {
                                sErrorMsg = response.ProcessDetails[0].ErrorDetails[0].ErrorMsg;
                                MessageBox.Show(sErrorMsg, roTools.ApplicationName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            }
                        }
                        if (response != null)
                        {
                            // The grid is rebound only when the converted data has a first table
                            // with rows. An empty result leaves the previous DataSource in place
                            // rather than clearing the grid.
                            oResDs1 = objWebApi.ConvertDataListToDataSet(response.DataList);
                            if (oResDs1 != null && oResDs1.Tables.Count > 0 && oResDs1.Tables[0].Rows.Count > 0)
                            {
                                grdModuleLicense.DataSource = oResDs1.Tables[0];
                            }
                        }
                    }

                    // This check runs even when the server row was missing, so the agreement flag
                    // is still read.
                    if (oResDs.Tables.Count > 1)
                    {
                        if (oResDs.Tables[1].Rows.Count > 0)
                        {
                            // Worked values: "1" gives 1; "abc" or an empty string gives 0,
                            // because TryParse sets the output to 0 when parsing fails.
                            int.TryParse(oResDs.Tables[1].Rows[0]["ACCEPT_LICENSE_AGREEMENT"].ToString(), out iLicAccepted);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The caption here is a fixed string, while the error box above uses
                // roTools.ApplicationName.
                MessageBox.Show(ex.Message, "Wrench Enterprise", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Ensures the folder that docPath and htmPath point into exists under the application's
        /// startup path.
        /// </summary>
        private void CreateLicenseFolder()
        {
            if (!Directory.Exists(Application.StartupPath + "\\License Agreement"))
                Directory.CreateDirectory(Application.StartupPath + "\\License Agreement");
        }

        /// <summary>
        /// Shows the license agreement link only when license_config's first row has
        /// accept_license_agreement whose text is exactly "1". A query exception is ignored and
        /// leaves ods empty. An empty result, a NULL value (mapped to 0 by isnull) or any other
        /// value hides the link.
        /// </summary>
        private void HideUnhideLicenseLink(ref Shared.Tools roTools)
        {
            string sErrDesc = string.Empty;
            int iRet = -1;
            string[] sSql = new string[1];
            DataSet ods = new DataSet();
            sSql[0] = @"*,select isnull(accept_license_agreement,0)accept_license_agreement from license_config ";
            try
            {
                // The return code is not used. Visibility depends only on whether rows were
                // returned.
                iRet = roTools.GetData(roTools.Native, sSql, ref ods, ref sErrDesc);
            }
            catch (System.Exception)
            {

                // Do Nothing
            }
            // Every path through this method assigns Visible, so the result never depends on the
            // designer default.
            if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
            {
                if (ods.Tables[0].Rows[0]["accept_license_agreement"].ToString() == "1")
                {
                    lnklblLicenseAgreement.Visible = true;
                }
                else
                    lnklblLicenseAgreement.Visible = false;
            }
            else
                lnklblLicenseAgreement.Visible = false;
        }

        /// <summary>
        /// Clears each list before adding captions looked up by message key, so calling the method
        /// again does not duplicate entries. The order of adds fixes the indexes: the file upload
        /// mode list has 0 to 2 (M_033 to M_035), and the data transport mode and authentication
        /// lists have 0 and 1.
        /// </summary>
        private void BindComboBoxes()
        {
            // Only these three combo boxes are reset here. cmbAuthenticationProtocol keeps its
            // designer items.
            cboFileUploadMode.Items.Clear();
            cboDataTransportMode.Items.Clear();
            cmbAuthentication.Items.Clear();
            cboFileUploadMode.Items.Add(ServerMsg.MsgManager.GetCaptions("M_033"));
            cboFileUploadMode.Items.Add(ServerMsg.MsgManager.GetCaptions("M_034"));
            cboFileUploadMode.Items.Add(ServerMsg.MsgManager.GetCaptions("M_035"));

            cboDataTransportMode.Items.Add(ServerMsg.MsgManager.GetCaptions("M_036"));
            cboDataTransportMode.Items.Add(ServerMsg.MsgManager.GetCaptions("M_037"));

            // The Load handler selects index 0 here, the M_040 caption, right after this method
            // runs.
            cmbAuthentication.Items.Add(ServerMsg.MsgManager.GetCaptions("M_040"));
            cmbAuthentication.Items.Add(ServerMsg.MsgManager.GetCaptions("M_041"));        
        }

        #endregion
    }
}
