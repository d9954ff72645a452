/*
 * Opens a form that creates a server record or edits an existing one. It shows its current
 * settings, checks license limits and sets which tabs and controls are available. Load drives
 * everything, in this order: captions, the native server ID, license counts, values from the
 * selected row, content search settings, the client license cap, MAC IDs, then the choice of tabs.
 * The caller passes the connection string, operation mode and member flag to the constructor, and
 * must set oDrSelectedServer before the form loads when it opens in Properties mode. Load leaves
 * its results in fields for later steps, including the server ID, the original vault path, the raw
 * disabled flag, the MAC ID and the decrypted vault credentials.
 */
using System;
using System.Data;
using System.ServiceProcess;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Shared;
using ServerMsg;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;



namespace ServerConfig
{
    public partial class frmSatellite : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so its handlers belong to the class and are shared by every instance of the
        /// form; the SatelliteServerApply delegate sets its signature.
        /// </summary>
        public static event SatelliteServerApply SatelliteServerApplyEvent;
        
        /// <summary>
        /// Set once by the constructor; Load reads license limits when it is New and loads
        /// oDrSelectedServer when it is Properties.
        /// </summary>
        private Enumerators.OperationMode eOperationMode;
        /// <summary>
        /// Public so the caller can assign the selected server's row after construction and before
        /// the form is shown; Load reads it only in Properties mode and skips all row loading when
        /// it is null.
        /// </summary>
        public DataRow oDrSelectedServer;

        /// <summary>
        /// Load calls GetViewerDetails and sets the viewer combo defaults only while this is still
        /// 0.
        /// </summary>
        int iViewerTabVisited = 0;
        /// <summary>
        /// Set in Load from GetNativeServerID before FillContentSearchDetails uses it to pick the
        /// matching SERVER_ID row.
        /// </summary>
        int iNativeServerID = 0;

     #region Global declarations

        DataSet oDsViewerDetails = new DataSet();
        DataSet oDsViewers = new DataSet();
        const string ConfigAppName = "OPTIONS";
		const string UpdateScriptFileName = "UpdateScript.SQL";
		const string UploadFileList="UploadFileList.TXT";
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox gbSatelliteDetails;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpBasicDetails;
		private System.Windows.Forms.GroupBox grpbxViewerDetails;
        private TabPage tpViewerDetails;
        private TabPage tbExcelServer;
        private Button btnPropertiesExcelSer;
        private Button btnDeleteExcelSer;
        private Button btnNewExcelSer;
        private GridControl gcExcelServer;
        private GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private Label label17;
        private Button btnWebAccessGo;
        private TextBox txtWebAccessServiceInternal;
        private Button btnWebAccessValidate;
        private Label lblServiceUrlExternal;
        private Label lblServiceUrlInternal;
        private TextBox txtWebAccessServiceExternal;
        private TabPage tbMemberServer;
        private GroupBox groupBox2;
        private Label lblPublicExternalUrl;
        private TextBox txtMemberPublicURL;
        private TextBox txtMemberExternalAtomURL;
        private Label lblExternalAccessUrl;
        private TextBox txtMemberInternalAtomURL;
        private Label lblInternalAccessUrl;
        private CheckBox chkMemberReplication;
        private Button btnMemberValidate;
        private TextBox txtMemberRemarks;
        private TextBox txtMemberVaultPath;
        private TextBox txtMemberServerURL;
        private TextBox txtMemberName;
        private CheckBox chkMemberDisabled;
        private Label lblServerRemarks;
        private Label lblServerVaultPath;
        private Label lblMemberServerUrl;
        private Label lblConfigureServerName;
        private TabControl tabControl2;
        private TabPage tpServerBasicDetails;
        private GroupBox groupBox8;
        private TextBox textBox4;
        private RadioButton rbSatellite;
        private RadioButton rbMain;
        private CheckBox chkAllowReplication;
        private GroupBox groupBox4;
        private Button btnWebAPIExternalGo;
        private Button btnWebAPIExtValidate;
        private Label lblWebApiExternal;
        private TextBox txtWebAPIUrlExt;
        private Button btnWebAPIGo;
        private Button btnWebAPIValidate;
        private Label lblWebApiInternal;
        private TextBox txtWebAPIUrl;
        private Button btnWebAPIPath;
        private TextBox txtWebAPIPath;
        private Label lblServerPath;
        private LinkLabel lnlImpUserDtls; 
        private CheckBox chkDiffDomain; 
        private GroupBox groupBox3;
        private Button btnATOM;
        private TextBox txtInternalAtomURL;
        private Button btnATOMValidate;
        private Label lblWebUrlExternal;
        private Label lblWebUrlInternal;
        private TextBox txtExternalAtomURL;
        private GroupBox groupBox1;
        private Label lblServerURL;
        private TextBox txtServerURL;
        private Button btnGo;
        private Button btnValidate;
        private TextBox txtExtServerURL;
        private Label lblUrlExternal;
        private NumericUpDown nudClientLicenses;
		private System.Windows.Forms.Label lblNoOfLicenseAlloted;
        private Button btnBrowse;
        private TextBox txtRemarks;
        private TextBox txtServerVaultPath;
        private TextBox txtServerName;
        private Label lblRemarks;
		private System.Windows.Forms.Label lblVaultPath;
		private System.Windows.Forms.Label lblServerType;
        private Label lblServerName;
        private TabPage tpServerAdvancedDetails;
        private Panel pnlHide;
        private Label lblAlternateServerUrl;
        private TextBox txtAlternateServerURL;
        private TextBox txtPdfLicenseKey;
        private Label lblPDFLicenseKey;
        private TextBox txtDriveLetter;
        private Label lblDriveLetter;
        private Button btnWDPath;
        private TextBox txtWrenchDrive;
        private Label lblWrenchDrive;
        private Label lblCloudServerPath;
        private Button btnLocalServerRootPath;
        private Button btnNewPublishSer;
        private TextBox txtLocalServerRootPath;
        private Label lblLocalServerPath;
        private CheckBox chkIsDisabled;
        private GroupBox groupBox10;
        private GroupBox groupBox11;
        private GroupBox groupBox9;
        private Button btnCloudServerRootPath;
        private TextBox txtCloudServerRootPath;
        private Label lblFileManager;
        private TabPage tbContentSearch;
        private GroupBox groupBox13;
        private Label lblWindowsNote;
        private RadioButton rbWindow;
        private GroupBox groupBox12;
        private Label lblDTSearchNote;
        private Label lblDTSearchRepository;
        private Label lblDTSearchPath;
        private Button btnDtSearchIndexingRepositry;
        private TextBox txtSearchIndexingRepositry;
        private Button btnDtSearchIntstallationPath;
        private TextBox txtDTSearchInstallationPath;
        private RadioButton rbDT;
        private Panel panel4;
        private GridView gridView1;
        private Panel panel1;
        private GroupBox grpbxViewer;
        private ComboBox cmbViewers;
        private GroupBox groupBox6;
        private GroupBox gbViewers;
        private GridControl grdViewers;
        private GridView grdvwViewers;
        private GroupBox groupBox15;
        private GridColumn gcName;
        private GridColumn gcStatus;
        private GroupBox grpbxJvuewConfig;
        private Panel pnlWrenchWeb;
        private Panel pnlAutoDeskForge;
        private Panel pnlJvue;
        private Panel pnlRasterx;
        private TextBox txtNoteImagepath;
        private TextBox txtPDFJSpath;
        private TextBox txtRasterixCachePath;
        private TextBox txtRatserisBaseURL;
        private Label label44;
        private Label label43;
        private Label label42;
        private Label label41;
        private Button btnGoURLJvue;
        private Label label13;
        private TextBox txtJVue;
        private Label label11;
        private Label label18;
        private TextBox txtJVueServerIni;
        private Button btnGojre;
        private TextBox txtMarkUp;
        private TextBox txtJrepath;
        private Button btnMarkUp;
        private Label label16;
        private GroupBox groupBox14;
        private Button btnGoURLServelet;
        private GroupBox groupBox7;
        private TextBox txtCODEBASE;
        private Button btnJVueServerIni;
        private Label label15;
        private Label label12;
        private Button btnGoURLCompare;
        private TextBox txtCacheFolder;
        private Button btnGoCreateMarkup;
        private Button btnCacheFolder;
        private Button btnGoURLViewMarkUp;
        private Label label8;
        private Button btnGoURLView;
        private TextBox txtUserProfile;
        private TextBox txtURLCompare;
        private Button btnUserProfile;
        private Label label14;
        private Label label7;
        private TextBox txtCreateMarkup;
        private TextBox txtURLView;
        private Label label10;
        private Label label9;
        private TextBox txtURLViewMarkUp;
        private TextBox txtRedirectURL;
        private TextBox txtAutodeskForgeServerURL;
        private TextBox txtClientSecret;
        private TextBox txtClientId;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Button btnJvueCancel;
        private Button btnJvueOK;
        private Button btnRasterxCancel;
        private Button btnRasterxOK;
        private Button btnAutodeskForgeCancel;
        private Button btnAutodeskForgeOK;
        private Label label51;
        private Label label50;
        private Label lblViewer;
        private Label label53;
        private ComboBox cmbDataRetentionPolicy;
        private Button btnWebAPILocalValidate;
        private Button btnWebAPILocalGo;
        private TextBox txtWebAPILocal;
        private Label label1;
        /// <summary>
        /// Stays -1 unless Properties mode reads SERVER_ID from the selected row, so a new server
        /// keeps -1.
        /// </summary>
        private int iServerID = -1;
        /// <summary>
        /// Copy of the vault path as loaded, taken before the user can edit txtServerVaultPath;
        /// empty for a new server.
        /// </summary>
        private string sOldVaultPath = string.Empty;
        private string ConnectionString = string.Empty;
        /// <summary>
        /// Filled in Load only when IS_VAULT_IN_DIFF_DOMAIN is above 0; the password field then
        /// holds the decrypted text with NUL characters removed.
        /// </summary>
        string sImpUsr_UserName = string.Empty;
        string sImpUsr_Password = string.Empty;
         /// <summary>
         /// Taken from the constructor; when true, Load removes the basic details tab and shows the
         /// member server tab instead.
         /// </summary>
         bool IsCreateMemberServer = false;
        /// <summary>
        /// True only by default: Load sets it from the server type, so only type 1 keeps it true
        /// and a new server, whose type stays 0, ends up false.
        /// </summary>
        private bool IsMainServer = true;
        bool bChanageVaultOfExistingFiles = false;
        /// <summary>
        /// Raw DISABLED value from the row, kept apart from chkIsDisabled, which the user can
        /// change afterwards.
        /// </summary>
        int iWasSateliteDisabled = 0;
        DataSet oDsVaultPathExisting = null;
        DataSet oDsMemberServerDet = null;

        /// <summary>
        /// Filled in Load by GetMACIDsForServerCreation, and only while the list is still empty.
        /// </summary>
        List<string> lstMacIDs = new List<string>();
        /// <summary>
        /// MAC_ID read from the selected row in Properties mode; empty for a new server.
        /// </summary>
        string sMACID = string.Empty;

		#endregion
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// These paths are built from Application.StartupPath, so they point beside the executable
        /// whatever the current directory is.
        /// </summary>
        string ScriptFileName = System.Windows.Forms.Application.StartupPath + "\\WrenchEPC6.sql";
		string ConfigurationFileName = System.Windows.Forms.Application.StartupPath + "\\EPCSysConfig.XML";
		string LicenseFileName = System.Windows.Forms.Application.StartupPath + "\\WrenchLicense.LIC";
		string UpgradeManagerFileName = System.Windows.Forms.Application.StartupPath + "\\UpgradeManager.exe";

		/// <summary>
		/// InitializeComponent runs first so every control exists; the three arguments are only
		/// stored here, and all data reading waits for Load.
		/// </summary>
		public frmSatellite(string sConnetionString,Enumerators.OperationMode veOperationMode,bool vIsCreateMemberServer)
		{
			InitializeComponent();
            
			ConnectionString = sConnetionString;
            eOperationMode = veOperationMode;
            IsCreateMemberServer = vIsCreateMemberServer;
		}
        
		/// <summary>
		/// Any exception raised in this method, including the M_080 license failure, is shown as a
		/// message box and the form is closed.
		/// </summary>
		private void frmSatellite_Load(object sender, System.EventArgs e)
		{
            try
            {
                // Captions are set first, so the type-specific Web API labels written further down
                // replace the generic M_100 and M_101 text.
                SetLabelNames();
                // Stays 0 in New mode and when SERVER_TYPE does not parse, and 0 later counts as
                // not a main server.
                int iSelectedServerType = 0;
                
                iNativeServerID = GetNativeServerID();

                // The Contains checks keep Remove from running on a tab that is not present; these
                // two tabs are taken off in every mode.
                if (tabControl1.TabPages.Contains(tbExcelServer))
                {
                    tabControl1.TabPages.Remove(tbExcelServer);
                }

                if (tabControl1.TabPages.Contains(tpViewerDetails))
                {
                    tabControl1.TabPages.Remove(tpViewerDetails);
                }

                string sResult = string.Empty;
                // Both replication counts are read in every mode, because the Properties branch
                // also uses them to lock the replication checkbox.
                int iReplicationServersExist = GetNumberOfReplicationServersExisting();
                int iAllowedRplicationForms = GetAllowedNumberOfReplicationFormLicenseFile();
                
                if (eOperationMode == Enumerators.OperationMode.New)
                {
                    int iSateliteServersExist = GetNumberOfSatelliteServersExisting();
                    int iAllowedSatelliteServers = GetNumberOfSatelliteServersAllowedFromLicenseFile();

                    // The check uses >= and not ==, so a count already past the license limit is
                    // refused as well. For example, with 3 allowed and 3 existing, the message
                    // reads M_078 + "3" + M_079 and the form closes.
                    if (iSateliteServersExist >= iAllowedSatelliteServers)
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_078") + iAllowedSatelliteServers.ToString() + MsgManager.GetMessage("M_079"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        this.Close();
                        return;
                    }

                    // Uses == rather than >=, so the checkbox is locked only when the counts are
                    // exactly equal; for example 2 existing with 2 allowed clears and disables it,
                    // while 1 with 2 leaves it free.
                    if (iReplicationServersExist == iAllowedRplicationForms)
                    {
                        chkAllowReplication.Checked = false;
                        chkAllowReplication.Enabled = false;
                    }
                }
                if (eOperationMode == Enumerators.OperationMode.Properties)
                {
                    if (oDrSelectedServer != null)
                    {
                        // Convert.ToInt32 throws for an empty or non-numeric SERVER_ID, and the
                        // outer catch then shows the message and closes the form.
                        iServerID = Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString());

                        txtRemarks.Text = oDrSelectedServer["REMARKS"].ToString();

                        // PDF_LICENSE_KEY is read only when the row's table has that column, while
                        // the other columns below are read without such a check.
                        if (oDrSelectedServer.Table.Columns.Contains("PDF_LICENSE_KEY"))
                        {
                            txtPdfLicenseKey.Text = oDrSelectedServer["PDF_LICENSE_KEY"].ToString();
                        }
                        txtWebAPIPath.Text = oDrSelectedServer["WEB_API_SERVER_PATH"].ToString();
                        txtWebAPIUrl.Text = oDrSelectedServer["WEB_API_SERVER_URL"].ToString();
                        txtWebAPIUrlExt.Text = oDrSelectedServer["WEB_API_SERVER_EXTERNAL_URL"].ToString();
                        txtWebAPILocal.Text = oDrSelectedServer["WEB_API_LOCAL_URL"].ToString();
                        txtServerName.Text = oDrSelectedServer["SERVER_DESC"].ToString();
                        txtServerURL.Text = oDrSelectedServer["SERVER_URL"].ToString();
                        txtWrenchDrive.Text = oDrSelectedServer["WRENCH_DRIVE_SHARED_PATH"].ToString();
                        txtDriveLetter.Text = oDrSelectedServer["WRENCH_DRIVE_LETTER"].ToString();
                        txtExtServerURL.Text = oDrSelectedServer["EXT_SERVER_URL"].ToString();
                        txtServerVaultPath.Text = oDrSelectedServer["SERVER_VAULT_PATH"].ToString();
                        txtInternalAtomURL.Text = oDrSelectedServer["INTERNAL_ATOM_URL"].ToString();
                        txtExternalAtomURL.Text = oDrSelectedServer["EXTERNAL_ATOM_URL"].ToString();
                        // These four optional columns are copied only when they are not DBNull, so
                        // a null value leaves the text box as it was.
                        if (!(oDrSelectedServer["LOCAL_SHARED_PATH"] == DBNull.Value))
                            txtLocalServerRootPath.Text = oDrSelectedServer["LOCAL_SHARED_PATH"].ToString();
                        if (!(oDrSelectedServer["CLOUD_SHARED_PATH"] == DBNull.Value))
                            txtCloudServerRootPath.Text = oDrSelectedServer["CLOUD_SHARED_PATH"].ToString();
                        if (!(oDrSelectedServer["ATOM_SERVICE_URL"] == DBNull.Value))
                            txtWebAccessServiceInternal.Text = oDrSelectedServer["ATOM_SERVICE_URL"].ToString();
                        if (!(oDrSelectedServer["EXTERNAL_ATOM_SERVICE_URL"] == DBNull.Value))
                            txtWebAccessServiceExternal.Text = oDrSelectedServer["EXTERNAL_ATOM_SERVICE_URL"].ToString();

                        // Snapshot of the loaded vault path, taken right after the text box is
                        // filled.
                        sOldVaultPath = txtServerVaultPath.Text;

                        // DISABLED is converted twice: once to check the box, which happens only
                        // for the value 1, and once to keep the raw number in
                        // iWasSateliteDisabled.
                        if (!(oDrSelectedServer["DISABLED"] == DBNull.Value))
                        {
                            chkIsDisabled.Checked = (Convert.ToInt32(oDrSelectedServer["DISABLED"].ToString()) == 1);
                            iWasSateliteDisabled = (Convert.ToInt32(oDrSelectedServer["DISABLED"].ToString()));
                        }
                        if (!(oDrSelectedServer["ALLOW_REPLICATION"] == DBNull.Value))
                            chkAllowReplication.Checked = (Convert.ToInt32(oDrSelectedServer["ALLOW_REPLICATION"].ToString()) == 1);

                        // NumericUpDown.Value throws ArgumentOutOfRangeException for a number
                        // outside the control's current Minimum and Maximum, and the outer catch
                        // would then close the form; the license maximum is assigned only further
                        // down.
                        if (!(oDrSelectedServer["CLIENT_LIC_NO"] == DBNull.Value))
                            nudClientLicenses.Value = Convert.ToInt32(oDrSelectedServer["CLIENT_LIC_NO"].ToString());

                        // A box that is already checked stays enabled even at the limit, so it can
                        // still be cleared; an unchecked box is locked once existing equals
                        // allowed.
                        if (chkAllowReplication.Checked == false && iReplicationServersExist == iAllowedRplicationForms)
                            chkAllowReplication.Enabled = false;

                        //Satellite Type
                        int.TryParse(oDrSelectedServer["SERVER_TYPE"].ToString(), out iSelectedServerType);

                        // Type 1 gives the Web API path and URL labels a trailing asterisk and
                        // type 2 leaves it off; any other value leaves both radio buttons
                        // unchecked and the captions from SetLabelNames in place.
                        if (iSelectedServerType == 1)
                        {
                            rbMain.Checked = true;
                            lblServerPath.Text = "Web API Server Path: *";
                            lblWebApiInternal.Text = "Web API Server URL: *";
                        }
                        else if (iSelectedServerType == 2)
                        {
                            rbSatellite.Checked = true;
                            lblServerPath.Text = "Web API Server Path: ";
                            lblWebApiInternal.Text = "Web API Server URL: ";
                        }

                        // Both type buttons are disabled for an existing server, so its type
                        // cannot be switched here.
                        rbMain.Enabled = false;
                        rbSatellite.Enabled = false;

                        int iIsMemberServer = 0;
                        int.TryParse(oDrSelectedServer["MEMBER_SERVER"].ToString(), out iIsMemberServer);
                        // A row flagged as a member server opens with OK disabled, so its values
                        // can be viewed but OK cannot be clicked.
                        if (iIsMemberServer == 1)
                        {
                            btnOk.Enabled = false;
                        }
                        sMACID = oDrSelectedServer["MAC_ID"].ToString();

                        int iIsDiffDomain = 0;
                        int.TryParse(oDrSelectedServer["IS_VAULT_IN_DIFF_DOMAIN"].ToString(), out iIsDiffDomain);

                        // Any positive value counts as a vault in a different domain and loads the
                        // stored user name and password.
                        if (iIsDiffDomain > 0)
                        {
                            chkDiffDomain.Checked = true;
                            string sServVltPwd = string.Empty;
                            sImpUsr_UserName = oDrSelectedServer["VAULT_USER_NAME"].ToString();

                            sServVltPwd = oDrSelectedServer["VAULT_PASSWORD"].ToString();

                            // Decryption runs only for a non-blank stored password; Decrypt_String
                            // returns the plain text through the ref argument.
                            if (sServVltPwd.Trim().Length > 0)
                            {
                                string sDecryptErr = string.Empty;
                                Cryptography.Decrypt_String(sServVltPwd, ref sImpUsr_Password, ref sDecryptErr);

                                // NUL characters are stripped from the decrypted text before it is
                                // kept.
                                sImpUsr_Password = sImpUsr_Password.Replace("\0", "");
                            }
                        }



                    }
                }
                // Runs in both modes; because only Properties mode sets iSelectedServerType, a new
                // server always ends with IsMainServer false and btnBrowse keeps its designer
                // state.
                if (iSelectedServerType == 1)
                {
                    IsMainServer = true;
                    btnBrowse.Enabled = true;
                }
                else
                {
                    IsMainServer = false;
                }

                string sMsg = string.Empty;

                // sMsg collects any message from the Excel server fill by ref and is reused below
                // for the MAC ID call.
                FillExcelServerDetails(ref sMsg);
                FillContentSearchDetails();


                string sLicenseFilePath = string.Empty;
                sLicenseFilePath = System.Windows.Forms.Application.StartupPath + "\\WrenchLicense.LIC";
                Enumerators.LicenseData oLicData = new Enumerators.LicenseData(0, 0, 0, string.Empty, Enumerators.LicenseMode.Trial, string.Empty, Enumerators.ServerType.Both, System.DateTime.Now, string.Empty, 2);
                // GetLicenseData fills oLicData through ref; a return value below 1 is treated as
                // failure and raised with the M_080 text.
                int Ret = LicenseInterpreter.GetLicenseData(ref oLicData, sLicenseFilePath, ref sResult);

                if (Ret < 1)
                    throw (new Exception(MsgManager.GetMessage("M_080")));


                // The license's NumberOfLicenses becomes the highest client license count this
                // server can be given.
                nudClientLicenses.Maximum = oLicData.NumberOfLicenses;

                // MAC IDs are fetched only when the list is empty, so entries already present are
                // not read again.
                if (lstMacIDs.Count == 0)
                {
                    CommonFunctions oCommon = new CommonFunctions();
                    oCommon.GetMACIDsForServerCreation(ref lstMacIDs, ref sMsg);
                    oCommon = null;
                }

                // Member mode drops the basic details tab and keeps the member tab; every other
                // case removes the member tab.
                if (IsCreateMemberServer)
                {
                    this.tabControl1.TabPages.Remove(tpBasicDetails);
                    this.tabControl1.TabPages.Remove(tpViewerDetails);
                    // The member tab is now selected; Mono does not show it by itself.
                    this.tbMemberServer.Show();
                }
                else
                {
                    this.tabControl1.TabPages.Remove(tbMemberServer);
                }

                // A new server has no stored viewer settings and no server ID yet, so the viewer
                // group and the publishing servers are disabled and only the default web panel is
                // shown.
                if (eOperationMode == Enumerators.OperationMode.New)
                {
                    grpbxViewerDetails.Enabled = false;
                    btnNewPublishSer.Enabled = false;

                    pnlAutoDeskForge.Visible = false;
                    pnlRasterx.Visible = false;
                    pnlJvue.Visible = false;
                    pnlWrenchWeb.Visible = true;
                }
                else
                {
                    grpbxViewerDetails.Enabled = true;
                    // Only on the first pass are viewer details loaded and defaults chosen: index
                    // 4 of cmbViewers and index 0 of the retention policy list.
                    if (iViewerTabVisited == 0)
                    {
                        GetViewerDetails();
                        cmbViewers.SelectedIndex = 4;
                        cmbDataRetentionPolicy.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is shown as is, and the form is closed, so a failed load
                // never leaves a half-filled form open.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                this.Close();
            }
		}

        /// <summary>
        /// Each caption comes from MsgManager.GetCaptions by key, and some keys are shared: M_114
        /// labels every Go button and M_115 every Validate button, including the three path check
        /// buttons. chkAllowReplication gets M_111 and then M_125, so M_125 is the caption that
        /// shows.
        /// </summary>
        private void SetLabelNames()
        {
            tpBasicDetails.Text = MsgManager.GetCaptions("M_092");
            tpServerBasicDetails.Text = MsgManager.GetCaptions("M_093");
            lblServerType.Text = MsgManager.GetCaptions("M_094");
            rbMain.Text = MsgManager.GetCaptions("M_095");
            rbSatellite.Text = MsgManager.GetCaptions("M_096");
            lblServerName.Text = MsgManager.GetCaptions("M_097");
            lblServerURL.Text = MsgManager.GetCaptions("M_098");
            lblUrlExternal.Text = MsgManager.GetCaptions("M_099");
            lblServerPath.Text = MsgManager.GetCaptions("M_100");
            lblWebApiInternal.Text = MsgManager.GetCaptions("M_101");
            lblWebApiExternal.Text = MsgManager.GetCaptions("M_102");
            lblWebUrlInternal.Text = MsgManager.GetCaptions("M_103");
            lblWebUrlExternal.Text = MsgManager.GetCaptions("M_104");
            lblServiceUrlInternal.Text = MsgManager.GetCaptions("M_105");
            lblServiceUrlExternal.Text = MsgManager.GetCaptions("M_106");
            lblVaultPath.Text = MsgManager.GetCaptions("M_107");
            chkDiffDomain.Text = MsgManager.GetCaptions("M_108");
            lnlImpUserDtls.Text = MsgManager.GetCaptions("M_109");
            lblRemarks.Text = MsgManager.GetCaptions("M_110");
            chkAllowReplication.Text = MsgManager.GetCaptions("M_111");
            chkIsDisabled.Text = MsgManager.GetCaptions("M_112");
            lblNoOfLicenseAlloted.Text = MsgManager.GetCaptions("M_113");
            btnGo.Text = MsgManager.GetCaptions("M_114");
            btnValidate.Text = MsgManager.GetCaptions("M_115");
            btnWebAPIGo.Text = MsgManager.GetCaptions("M_114");
            btnWebAPIValidate.Text = MsgManager.GetCaptions("M_115");
            btnWebAPIExternalGo.Text = MsgManager.GetCaptions("M_114");
            btnWebAPIExtValidate.Text = MsgManager.GetCaptions("M_115");
            btnATOM.Text = MsgManager.GetCaptions("M_114");
            btnATOMValidate.Text = MsgManager.GetCaptions("M_115");
            btnWebAccessGo.Text = MsgManager.GetCaptions("M_114");
            btnWebAccessValidate.Text = MsgManager.GetCaptions("M_115");
            btnOk.Text = MsgManager.GetCaptions("M_116");
            btnCancel.Text = MsgManager.GetCaptions("M_117");

            lblMemberServerUrl.Text = MsgManager.GetCaptions("M_118");
            lblConfigureServerName.Text = MsgManager.GetCaptions("M_097");
            btnMemberValidate.Text = MsgManager.GetCaptions("M_115");
            lblPublicExternalUrl.Text = MsgManager.GetCaptions("M_119");
            lblInternalAccessUrl.Text = MsgManager.GetCaptions("M_120");
            lblExternalAccessUrl.Text = MsgManager.GetCaptions("M_121");
            lblServerVaultPath.Text = MsgManager.GetCaptions("M_122");
            lblServerRemarks.Text = MsgManager.GetCaptions("M_123");
            chkMemberDisabled.Text = MsgManager.GetCaptions("M_124");
            chkAllowReplication.Text = MsgManager.GetCaptions("M_125");

            tbMemberServer.Text = MsgManager.GetCaptions("M_126");

            tpViewerDetails.Text = MsgManager.GetCaptions("M_127");
            lblViewer.Text = MsgManager.GetCaptions("M_128");

            tbContentSearch.Text = MsgManager.GetCaptions("M_129");
            rbWindow.Text = MsgManager.GetCaptions("M_130");
            lblWindowsNote.Text = MsgManager.GetCaptions("M_131");
            rbDT.Text = MsgManager.GetCaptions("M_132");
            lblDTSearchPath.Text = MsgManager.GetCaptions("M_133");
            btnDtSearchIntstallationPath.Text = MsgManager.GetCaptions("M_012");
            btnDtSearchIndexingRepositry.Text = MsgManager.GetCaptions("M_012");
            lblDTSearchRepository.Text = MsgManager.GetCaptions("M_134");
            lblDTSearchNote.Text = MsgManager.GetCaptions("M_135");
            tpServerAdvancedDetails.Text = MsgManager.GetCaptions("M_136");
            lblPDFLicenseKey.Text = MsgManager.GetCaptions("M_137");
            lblDriveLetter.Text = MsgManager.GetCaptions("M_138");
            lblWrenchDrive.Text = MsgManager.GetCaptions("M_139");
            lblFileManager.Text = MsgManager.GetCaptions("M_140");
            lblCloudServerPath.Text = MsgManager.GetCaptions("M_141");
            lblLocalServerPath.Text = MsgManager.GetCaptions("M_142");
            lblAlternateServerUrl.Text = MsgManager.GetCaptions("M_143");
            btnWDPath.Text = MsgManager.GetCaptions("M_115");
            btnCloudServerRootPath.Text = MsgManager.GetCaptions("M_115");
            btnLocalServerRootPath.Text = MsgManager.GetCaptions("M_115");
            gbViewers.Text = MsgManager.GetCaptions("M_219");
            grpbxJvuewConfig.Text = MsgManager.GetCaptions("M_220");
            gcName.Caption = MsgManager.GetCaptions("M_221");
            gcStatus.Caption = MsgManager.GetCaptions("M_222");
        }
        /// <summary>
        /// Reads the server list through GetListOfServers and copies the dtSearch settings from the
        /// row of the native server; a CONTENT_SEARCH_MODE of "1" selects rbDT, and any other
        /// value, including null, selects rbWindow.
        /// </summary>
        private void FillContentSearchDetails()
        {
            DataSet ods = new DataSet();
            try
            {
                GetListOfServers(ref ods);
                if (ods != null && ods.Tables.Count > 0 && ods.Tables[0].Rows.Count > 0)
                {
                    // The filter is built by joining text, for example SERVER_ID=5 when
                    // iNativeServerID is 5; when no row matches, the controls keep their current
                    // values.
                    DataRow[] dRow = ods.Tables[0].Select("SERVER_ID=" + iNativeServerID.ToString());
                    if (dRow.Length != 0)
                    {
                        txtDTSearchInstallationPath.Text = dRow[0]["DT_SEARCH_APP_PATH"].ToString();
                        txtSearchIndexingRepositry.Text = dRow[0]["DT_SEARCH_INDEX_REPOSITORY"].ToString();
                        // Convert.ToString turns DBNull into an empty string, so a null mode falls
                        // through to the Windows search branch.
                        if (Convert.ToString(dRow[0]["CONTENT_SEARCH_MODE"]) == "1")
                        {
                            rbWindow.Checked = false;
                            rbDT.Checked = true;
                        }
                        else
                        {
                            rbDT.Checked = false;
                            rbWindow.Checked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is shown but not rethrown, so Load carries on with its remaining
                // steps after a failure here.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
    }
}
