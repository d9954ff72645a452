using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;


namespace ServerConfig {
    /// <summary>
    ///  This is the class for viewing the satellte server details.
    /// </summary>
    public partial class frmSatellite :Form {
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSatellite));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gbSatelliteDetails = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tpServerBasicDetails = new System.Windows.Forms.TabPage();
            this.chkIsDisabled = new System.Windows.Forms.CheckBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.btnWebAccessGo = new System.Windows.Forms.Button();
            this.txtWebAccessServiceInternal = new System.Windows.Forms.TextBox();
            this.btnWebAccessValidate = new System.Windows.Forms.Button();
            this.lblServiceUrlExternal = new System.Windows.Forms.Label();
            this.lblServiceUrlInternal = new System.Windows.Forms.Label();
            this.txtWebAccessServiceExternal = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnWebAPILocalValidate = new System.Windows.Forms.Button();
            this.btnWebAPILocalGo = new System.Windows.Forms.Button();
            this.txtWebAPILocal = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnWebAPIExternalGo = new System.Windows.Forms.Button();
            this.btnWebAPIExtValidate = new System.Windows.Forms.Button();
            this.lblWebApiExternal = new System.Windows.Forms.Label();
            this.txtWebAPIUrlExt = new System.Windows.Forms.TextBox();
            this.btnWebAPIGo = new System.Windows.Forms.Button();
            this.btnWebAPIValidate = new System.Windows.Forms.Button();
            this.lblWebApiInternal = new System.Windows.Forms.Label();
            this.txtWebAPIUrl = new System.Windows.Forms.TextBox();
            this.btnWebAPIPath = new System.Windows.Forms.Button();
            this.txtWebAPIPath = new System.Windows.Forms.TextBox();
            this.lblServerPath = new System.Windows.Forms.Label();
            this.lnlImpUserDtls = new System.Windows.Forms.LinkLabel();
            this.chkDiffDomain = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnATOM = new System.Windows.Forms.Button();
            this.txtInternalAtomURL = new System.Windows.Forms.TextBox();
            this.btnATOMValidate = new System.Windows.Forms.Button();
            this.lblWebUrlExternal = new System.Windows.Forms.Label();
            this.lblWebUrlInternal = new System.Windows.Forms.Label();
            this.txtExternalAtomURL = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblServerURL = new System.Windows.Forms.Label();
            this.txtServerURL = new System.Windows.Forms.TextBox();
            this.btnGo = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            this.txtExtServerURL = new System.Windows.Forms.TextBox();
            this.lblUrlExternal = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.rbSatellite = new System.Windows.Forms.RadioButton();
            this.rbMain = new System.Windows.Forms.RadioButton();
            this.chkAllowReplication = new System.Windows.Forms.CheckBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtServerVaultPath = new System.Windows.Forms.TextBox();
            this.txtServerName = new System.Windows.Forms.TextBox();
            this.nudClientLicenses = new System.Windows.Forms.NumericUpDown();
            this.lblNoOfLicenseAlloted = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblVaultPath = new System.Windows.Forms.Label();
            this.lblServerType = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.tpServerAdvancedDetails = new System.Windows.Forms.TabPage();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.txtPdfLicenseKey = new System.Windows.Forms.TextBox();
            this.lblPDFLicenseKey = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.txtDriveLetter = new System.Windows.Forms.TextBox();
            this.lblWrenchDrive = new System.Windows.Forms.Label();
            this.txtWrenchDrive = new System.Windows.Forms.TextBox();
            this.lblDriveLetter = new System.Windows.Forms.Label();
            this.btnWDPath = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtCloudServerRootPath = new System.Windows.Forms.TextBox();
            this.lblFileManager = new System.Windows.Forms.Label();
            this.btnCloudServerRootPath = new System.Windows.Forms.Button();
            this.txtLocalServerRootPath = new System.Windows.Forms.TextBox();
            this.lblCloudServerPath = new System.Windows.Forms.Label();
            this.btnLocalServerRootPath = new System.Windows.Forms.Button();
            this.btnNewPublishSer = new System.Windows.Forms.Button();
            this.lblLocalServerPath = new System.Windows.Forms.Label();
            this.pnlHide = new System.Windows.Forms.Panel();
            this.lblAlternateServerUrl = new System.Windows.Forms.Label();
            this.txtAlternateServerURL = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpBasicDetails = new System.Windows.Forms.TabPage();
            this.tbMemberServer = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblPublicExternalUrl = new System.Windows.Forms.Label();
            this.txtMemberPublicURL = new System.Windows.Forms.TextBox();
            this.txtMemberExternalAtomURL = new System.Windows.Forms.TextBox();
            this.lblExternalAccessUrl = new System.Windows.Forms.Label();
            this.txtMemberInternalAtomURL = new System.Windows.Forms.TextBox();
            this.lblInternalAccessUrl = new System.Windows.Forms.Label();
            this.chkMemberReplication = new System.Windows.Forms.CheckBox();
            this.btnMemberValidate = new System.Windows.Forms.Button();
            this.txtMemberRemarks = new System.Windows.Forms.TextBox();
            this.txtMemberVaultPath = new System.Windows.Forms.TextBox();
            this.txtMemberServerURL = new System.Windows.Forms.TextBox();
            this.txtMemberName = new System.Windows.Forms.TextBox();
            this.chkMemberDisabled = new System.Windows.Forms.CheckBox();
            this.lblServerRemarks = new System.Windows.Forms.Label();
            this.lblServerVaultPath = new System.Windows.Forms.Label();
            this.lblMemberServerUrl = new System.Windows.Forms.Label();
            this.lblConfigureServerName = new System.Windows.Forms.Label();
            this.tpViewerDetails = new System.Windows.Forms.TabPage();
            this.grpbxViewerDetails = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpbxViewer = new System.Windows.Forms.GroupBox();
            this.lblViewer = new System.Windows.Forms.Label();
            this.cmbViewers = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.gbViewers = new System.Windows.Forms.GroupBox();
            this.grdViewers = new DevExpress.XtraGrid.GridControl();
            this.grdvwViewers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grpbxJvuewConfig = new System.Windows.Forms.GroupBox();
            this.pnlRasterx = new System.Windows.Forms.Panel();
            this.label50 = new System.Windows.Forms.Label();
            this.btnRasterxCancel = new System.Windows.Forms.Button();
            this.btnRasterxOK = new System.Windows.Forms.Button();
            this.txtNoteImagepath = new System.Windows.Forms.TextBox();
            this.txtPDFJSpath = new System.Windows.Forms.TextBox();
            this.txtRasterixCachePath = new System.Windows.Forms.TextBox();
            this.txtRatserisBaseURL = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.pnlAutoDeskForge = new System.Windows.Forms.Panel();
            this.label53 = new System.Windows.Forms.Label();
            this.cmbDataRetentionPolicy = new System.Windows.Forms.ComboBox();
            this.label51 = new System.Windows.Forms.Label();
            this.btnAutodeskForgeCancel = new System.Windows.Forms.Button();
            this.btnAutodeskForgeOK = new System.Windows.Forms.Button();
            this.txtRedirectURL = new System.Windows.Forms.TextBox();
            this.txtAutodeskForgeServerURL = new System.Windows.Forms.TextBox();
            this.txtClientSecret = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.pnlJvue = new System.Windows.Forms.Panel();
            this.label49 = new System.Windows.Forms.Label();
            this.btnJvueCancel = new System.Windows.Forms.Button();
            this.btnJvueOK = new System.Windows.Forms.Button();
            this.btnGoURLJvue = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtJVue = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtJVueServerIni = new System.Windows.Forms.TextBox();
            this.btnGojre = new System.Windows.Forms.Button();
            this.txtMarkUp = new System.Windows.Forms.TextBox();
            this.txtJrepath = new System.Windows.Forms.TextBox();
            this.btnMarkUp = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.btnGoURLServelet = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.txtCODEBASE = new System.Windows.Forms.TextBox();
            this.btnJVueServerIni = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnGoURLCompare = new System.Windows.Forms.Button();
            this.txtCacheFolder = new System.Windows.Forms.TextBox();
            this.btnGoCreateMarkup = new System.Windows.Forms.Button();
            this.btnCacheFolder = new System.Windows.Forms.Button();
            this.btnGoURLViewMarkUp = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnGoURLView = new System.Windows.Forms.Button();
            this.txtUserProfile = new System.Windows.Forms.TextBox();
            this.txtURLCompare = new System.Windows.Forms.TextBox();
            this.btnUserProfile = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCreateMarkup = new System.Windows.Forms.TextBox();
            this.txtURLView = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtURLViewMarkUp = new System.Windows.Forms.TextBox();
            this.pnlWrenchWeb = new System.Windows.Forms.Panel();
            this.tbExcelServer = new System.Windows.Forms.TabPage();
            this.btnPropertiesExcelSer = new System.Windows.Forms.Button();
            this.btnDeleteExcelSer = new System.Windows.Forms.Button();
            this.btnNewExcelSer = new System.Windows.Forms.Button();
            this.gcExcelServer = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.label17 = new System.Windows.Forms.Label();
            this.tbContentSearch = new System.Windows.Forms.TabPage();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lblWindowsNote = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.lblDTSearchNote = new System.Windows.Forms.Label();
            this.rbWindow = new System.Windows.Forms.RadioButton();
            this.lblDTSearchRepository = new System.Windows.Forms.Label();
            this.lblDTSearchPath = new System.Windows.Forms.Label();
            this.btnDtSearchIndexingRepositry = new System.Windows.Forms.Button();
            this.txtSearchIndexingRepositry = new System.Windows.Forms.TextBox();
            this.btnDtSearchIntstallationPath = new System.Windows.Forms.Button();
            this.txtDTSearchInstallationPath = new System.Windows.Forms.TextBox();
            this.rbDT = new System.Windows.Forms.RadioButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gbSatelliteDetails.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tpServerBasicDetails.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientLicenses)).BeginInit();
            this.tpServerAdvancedDetails.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.pnlHide.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tpBasicDetails.SuspendLayout();
            this.tbMemberServer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tpViewerDetails.SuspendLayout();
            this.grpbxViewerDetails.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpbxViewer.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.gbViewers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwViewers)).BeginInit();
            this.grpbxJvuewConfig.SuspendLayout();
            this.pnlRasterx.SuspendLayout();
            this.pnlAutoDeskForge.SuspendLayout();
            this.pnlJvue.SuspendLayout();
            this.tbExcelServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.tbContentSearch.SuspendLayout();
            this.groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(611, 590);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(702, 590);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gbSatelliteDetails
            // 
            this.gbSatelliteDetails.Controls.Add(this.tabControl2);
            this.gbSatelliteDetails.Location = new System.Drawing.Point(2, 3);
            this.gbSatelliteDetails.Name = "gbSatelliteDetails";
            this.gbSatelliteDetails.Padding = new System.Windows.Forms.Padding(6);
            this.gbSatelliteDetails.Size = new System.Drawing.Size(774, 544);
            this.gbSatelliteDetails.TabIndex = 0;
            this.gbSatelliteDetails.TabStop = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tpServerBasicDetails);
            this.tabControl2.Controls.Add(this.tpServerAdvancedDetails);
            this.tabControl2.Location = new System.Drawing.Point(2, 9);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(774, 533);
            this.tabControl2.TabIndex = 32;
            // 
            // tpServerBasicDetails
            // 
            this.tpServerBasicDetails.Controls.Add(this.chkIsDisabled);
            this.tpServerBasicDetails.Controls.Add(this.groupBox8);
            this.tpServerBasicDetails.Controls.Add(this.groupBox4);
            this.tpServerBasicDetails.Controls.Add(this.lnlImpUserDtls);
            this.tpServerBasicDetails.Controls.Add(this.chkDiffDomain);
            this.tpServerBasicDetails.Controls.Add(this.groupBox3);
            this.tpServerBasicDetails.Controls.Add(this.groupBox1);
            this.tpServerBasicDetails.Controls.Add(this.textBox4);
            this.tpServerBasicDetails.Controls.Add(this.rbSatellite);
            this.tpServerBasicDetails.Controls.Add(this.rbMain);
            this.tpServerBasicDetails.Controls.Add(this.chkAllowReplication);
            this.tpServerBasicDetails.Controls.Add(this.btnBrowse);
            this.tpServerBasicDetails.Controls.Add(this.txtRemarks);
            this.tpServerBasicDetails.Controls.Add(this.txtServerVaultPath);
            this.tpServerBasicDetails.Controls.Add(this.txtServerName);
            this.tpServerBasicDetails.Controls.Add(this.nudClientLicenses);
            this.tpServerBasicDetails.Controls.Add(this.lblNoOfLicenseAlloted);
            this.tpServerBasicDetails.Controls.Add(this.lblRemarks);
            this.tpServerBasicDetails.Controls.Add(this.lblVaultPath);
            this.tpServerBasicDetails.Controls.Add(this.lblServerType);
            this.tpServerBasicDetails.Controls.Add(this.lblServerName);
            this.tpServerBasicDetails.Location = new System.Drawing.Point(4, 26);
            this.tpServerBasicDetails.Name = "tpServerBasicDetails";
            this.tpServerBasicDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpServerBasicDetails.Size = new System.Drawing.Size(766, 503);
            this.tpServerBasicDetails.TabIndex = 0;
            this.tpServerBasicDetails.Text = "Basic Details";
            this.tpServerBasicDetails.UseVisualStyleBackColor = true;
            // 
            // chkIsDisabled
            // 
            this.chkIsDisabled.AutoSize = true;
            this.chkIsDisabled.Location = new System.Drawing.Point(182, 451);
            this.chkIsDisabled.Name = "chkIsDisabled";
            this.chkIsDisabled.Size = new System.Drawing.Size(523, 21);
            this.chkIsDisabled.TabIndex = 57;
            this.chkIsDisabled.Text = "Disabled  (You can disable the file access from this server by selecting this opt" +
    "ion)";
            this.chkIsDisabled.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.btnWebAccessGo);
            this.groupBox8.Controls.Add(this.txtWebAccessServiceInternal);
            this.groupBox8.Controls.Add(this.btnWebAccessValidate);
            this.groupBox8.Controls.Add(this.lblServiceUrlExternal);
            this.groupBox8.Controls.Add(this.lblServiceUrlInternal);
            this.groupBox8.Controls.Add(this.txtWebAccessServiceExternal);
            this.groupBox8.Location = new System.Drawing.Point(-1, 278);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(748, 70);
            this.groupBox8.TabIndex = 54;
            this.groupBox8.TabStop = false;
            // 
            // btnWebAccessGo
            // 
            this.btnWebAccessGo.Location = new System.Drawing.Point(650, 15);
            this.btnWebAccessGo.Name = "btnWebAccessGo";
            this.btnWebAccessGo.Size = new System.Drawing.Size(28, 23);
            this.btnWebAccessGo.TabIndex = 23;
            this.btnWebAccessGo.Text = "&Go";
            this.btnWebAccessGo.UseVisualStyleBackColor = true;
            this.btnWebAccessGo.Click += new System.EventHandler(this.btnWebAccessGo_Click);
            // 
            // txtWebAccessServiceInternal
            // 
            this.txtWebAccessServiceInternal.Location = new System.Drawing.Point(183, 17);
            this.txtWebAccessServiceInternal.MaxLength = 250;
            this.txtWebAccessServiceInternal.Name = "txtWebAccessServiceInternal";
            this.txtWebAccessServiceInternal.Size = new System.Drawing.Size(456, 24);
            this.txtWebAccessServiceInternal.TabIndex = 24;
            this.txtWebAccessServiceInternal.TextChanged += new System.EventHandler(this.txtWebAccessServiceInternal_TextChanged);
            // 
            // btnWebAccessValidate
            // 
            this.btnWebAccessValidate.Location = new System.Drawing.Point(680, 15);
            this.btnWebAccessValidate.Name = "btnWebAccessValidate";
            this.btnWebAccessValidate.Size = new System.Drawing.Size(56, 23);
            this.btnWebAccessValidate.TabIndex = 24;
            this.btnWebAccessValidate.Text = "&Validate";
            this.btnWebAccessValidate.UseVisualStyleBackColor = true;
            this.btnWebAccessValidate.Click += new System.EventHandler(this.btnWebAccessValidate_Click);
            // 
            // lblServiceUrlExternal
            // 
            this.lblServiceUrlExternal.AutoSize = true;
            this.lblServiceUrlExternal.Location = new System.Drawing.Point(5, 42);
            this.lblServiceUrlExternal.Name = "lblServiceUrlExternal";
            this.lblServiceUrlExternal.Size = new System.Drawing.Size(222, 17);
            this.lblServiceUrlExternal.TabIndex = 23;
            this.lblServiceUrlExternal.Text = "Web Access Service URL External :";
            // 
            // lblServiceUrlInternal
            // 
            this.lblServiceUrlInternal.AutoSize = true;
            this.lblServiceUrlInternal.Location = new System.Drawing.Point(5, 20);
            this.lblServiceUrlInternal.Name = "lblServiceUrlInternal";
            this.lblServiceUrlInternal.Size = new System.Drawing.Size(218, 17);
            this.lblServiceUrlInternal.TabIndex = 19;
            this.lblServiceUrlInternal.Text = "Web Access Service URL Internal :";
            // 
            // txtWebAccessServiceExternal
            // 
            this.txtWebAccessServiceExternal.Location = new System.Drawing.Point(183, 42);
            this.txtWebAccessServiceExternal.MaxLength = 255;
            this.txtWebAccessServiceExternal.Name = "txtWebAccessServiceExternal";
            this.txtWebAccessServiceExternal.Size = new System.Drawing.Size(456, 24);
            this.txtWebAccessServiceExternal.TabIndex = 20;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnWebAPILocalValidate);
            this.groupBox4.Controls.Add(this.btnWebAPILocalGo);
            this.groupBox4.Controls.Add(this.txtWebAPILocal);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.btnWebAPIExternalGo);
            this.groupBox4.Controls.Add(this.btnWebAPIExtValidate);
            this.groupBox4.Controls.Add(this.lblWebApiExternal);
            this.groupBox4.Controls.Add(this.txtWebAPIUrlExt);
            this.groupBox4.Controls.Add(this.btnWebAPIGo);
            this.groupBox4.Controls.Add(this.btnWebAPIValidate);
            this.groupBox4.Controls.Add(this.lblWebApiInternal);
            this.groupBox4.Controls.Add(this.txtWebAPIUrl);
            this.groupBox4.Controls.Add(this.btnWebAPIPath);
            this.groupBox4.Controls.Add(this.txtWebAPIPath);
            this.groupBox4.Controls.Add(this.lblServerPath);
            this.groupBox4.Location = new System.Drawing.Point(-2, 115);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(748, 113);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            // 
            // btnWebAPILocalValidate
            // 
            this.btnWebAPILocalValidate.Location = new System.Drawing.Point(681, 88);
            this.btnWebAPILocalValidate.Name = "btnWebAPILocalValidate";
            this.btnWebAPILocalValidate.Size = new System.Drawing.Size(56, 23);
            this.btnWebAPILocalValidate.TabIndex = 34;
            this.btnWebAPILocalValidate.Text = "&Validate";
            this.btnWebAPILocalValidate.UseVisualStyleBackColor = true;
            this.btnWebAPILocalValidate.Click += new System.EventHandler(this.btnWebAPILocalValidate_Click);
            // 
            // btnWebAPILocalGo
            // 
            this.btnWebAPILocalGo.Location = new System.Drawing.Point(651, 88);
            this.btnWebAPILocalGo.Name = "btnWebAPILocalGo";
            this.btnWebAPILocalGo.Size = new System.Drawing.Size(28, 23);
            this.btnWebAPILocalGo.TabIndex = 33;
            this.btnWebAPILocalGo.Text = "&Go";
            this.btnWebAPILocalGo.UseVisualStyleBackColor = true;
            this.btnWebAPILocalGo.Click += new System.EventHandler(this.btnWebAPILocalGo_Click);
            // 
            // txtWebAPILocal
            // 
            this.txtWebAPILocal.Location = new System.Drawing.Point(184, 89);
            this.txtWebAPILocal.MaxLength = 255;
            this.txtWebAPILocal.Name = "txtWebAPILocal";
            this.txtWebAPILocal.Size = new System.Drawing.Size(456, 24);
            this.txtWebAPILocal.TabIndex = 32;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 17);
            this.label1.TabIndex = 31;
            this.label1.Text = "Web API Server URL (localhost) :";
            // 
            // btnWebAPIExternalGo
            // 
            this.btnWebAPIExternalGo.Location = new System.Drawing.Point(651, 65);
            this.btnWebAPIExternalGo.Name = "btnWebAPIExternalGo";
            this.btnWebAPIExternalGo.Size = new System.Drawing.Size(28, 23);
            this.btnWebAPIExternalGo.TabIndex = 29;
            this.btnWebAPIExternalGo.Text = "&Go";
            this.btnWebAPIExternalGo.UseVisualStyleBackColor = true;
            this.btnWebAPIExternalGo.Click += new System.EventHandler(this.btnWebAPIExternalGo_Click);
            // 
            // btnWebAPIExtValidate
            // 
            this.btnWebAPIExtValidate.Location = new System.Drawing.Point(681, 65);
            this.btnWebAPIExtValidate.Name = "btnWebAPIExtValidate";
            this.btnWebAPIExtValidate.Size = new System.Drawing.Size(56, 23);
            this.btnWebAPIExtValidate.TabIndex = 30;
            this.btnWebAPIExtValidate.Text = "&Validate";
            this.btnWebAPIExtValidate.UseVisualStyleBackColor = true;
            this.btnWebAPIExtValidate.Click += new System.EventHandler(this.btnWebAPIExtValidate_Click);
            // 
            // lblWebApiExternal
            // 
            this.lblWebApiExternal.Location = new System.Drawing.Point(5, 64);
            this.lblWebApiExternal.Name = "lblWebApiExternal";
            this.lblWebApiExternal.Size = new System.Drawing.Size(160, 17);
            this.lblWebApiExternal.TabIndex = 28;
            this.lblWebApiExternal.Text = "Web API Server URL External : ";
            // 
            // txtWebAPIUrlExt
            // 
            this.txtWebAPIUrlExt.Location = new System.Drawing.Point(184, 65);
            this.txtWebAPIUrlExt.MaxLength = 255;
            this.txtWebAPIUrlExt.Name = "txtWebAPIUrlExt";
            this.txtWebAPIUrlExt.Size = new System.Drawing.Size(456, 24);
            this.txtWebAPIUrlExt.TabIndex = 27;
            // 
            // btnWebAPIGo
            // 
            this.btnWebAPIGo.Location = new System.Drawing.Point(651, 38);
            this.btnWebAPIGo.Name = "btnWebAPIGo";
            this.btnWebAPIGo.Size = new System.Drawing.Size(28, 23);
            this.btnWebAPIGo.TabIndex = 25;
            this.btnWebAPIGo.Text = "&Go";
            this.btnWebAPIGo.UseVisualStyleBackColor = true;
            this.btnWebAPIGo.Click += new System.EventHandler(this.btnWebAPIGo_Click);
            // 
            // btnWebAPIValidate
            // 
            this.btnWebAPIValidate.Location = new System.Drawing.Point(681, 38);
            this.btnWebAPIValidate.Name = "btnWebAPIValidate";
            this.btnWebAPIValidate.Size = new System.Drawing.Size(56, 23);
            this.btnWebAPIValidate.TabIndex = 26;
            this.btnWebAPIValidate.Text = "&Validate";
            this.btnWebAPIValidate.UseVisualStyleBackColor = true;
            this.btnWebAPIValidate.Click += new System.EventHandler(this.btnWebAPIValidate_Click);
            // 
            // lblWebApiInternal
            // 
            this.lblWebApiInternal.Location = new System.Drawing.Point(5, 41);
            this.lblWebApiInternal.Name = "lblWebApiInternal";
            this.lblWebApiInternal.Size = new System.Drawing.Size(163, 17);
            this.lblWebApiInternal.TabIndex = 17;
            this.lblWebApiInternal.Text = "Web API Server URL Internal : *";
            // 
            // txtWebAPIUrl
            // 
            this.txtWebAPIUrl.Location = new System.Drawing.Point(184, 40);
            this.txtWebAPIUrl.MaxLength = 255;
            this.txtWebAPIUrl.Name = "txtWebAPIUrl";
            this.txtWebAPIUrl.Size = new System.Drawing.Size(456, 24);
            this.txtWebAPIUrl.TabIndex = 16;
            // 
            // btnWebAPIPath
            // 
            this.btnWebAPIPath.Location = new System.Drawing.Point(651, 12);
            this.btnWebAPIPath.Name = "btnWebAPIPath";
            this.btnWebAPIPath.Size = new System.Drawing.Size(28, 23);
            this.btnWebAPIPath.TabIndex = 15;
            this.btnWebAPIPath.Text = "...";
            this.btnWebAPIPath.UseVisualStyleBackColor = true;
            this.btnWebAPIPath.Click += new System.EventHandler(this.btnWebAPIPath_Click);
            // 
            // txtWebAPIPath
            // 
            this.txtWebAPIPath.Enabled = false;
            this.txtWebAPIPath.Location = new System.Drawing.Point(184, 15);
            this.txtWebAPIPath.MaxLength = 128;
            this.txtWebAPIPath.Name = "txtWebAPIPath";
            this.txtWebAPIPath.Size = new System.Drawing.Size(456, 24);
            this.txtWebAPIPath.TabIndex = 14;
            // 
            // lblServerPath
            // 
            this.lblServerPath.Location = new System.Drawing.Point(5, 17);
            this.lblServerPath.Name = "lblServerPath";
            this.lblServerPath.Size = new System.Drawing.Size(123, 17);
            this.lblServerPath.TabIndex = 13;
            this.lblServerPath.Text = "Web API Server Path: *";
            // 
            // lnlImpUserDtls
            // 
            this.lnlImpUserDtls.AutoSize = true;
            this.lnlImpUserDtls.Enabled = false;
            this.lnlImpUserDtls.Location = new System.Drawing.Point(380, 378);
            this.lnlImpUserDtls.Name = "lnlImpUserDtls";
            this.lnlImpUserDtls.Size = new System.Drawing.Size(197, 17);
            this.lnlImpUserDtls.TabIndex = 55;
            this.lnlImpUserDtls.TabStop = true;
            this.lnlImpUserDtls.Text = "Set Vault Authentication Details";
            this.lnlImpUserDtls.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnlImpUserDtls_LinkClicked);
            // 
            // chkDiffDomain
            // 
            this.chkDiffDomain.AutoSize = true;
            this.chkDiffDomain.Location = new System.Drawing.Point(182, 378);
            this.chkDiffDomain.Name = "chkDiffDomain";
            this.chkDiffDomain.Size = new System.Drawing.Size(177, 21);
            this.chkDiffDomain.TabIndex = 54;
            this.chkDiffDomain.Text = "Vault in different domain";
            this.chkDiffDomain.UseVisualStyleBackColor = true;
            this.chkDiffDomain.CheckedChanged += new System.EventHandler(this.chkDiffDomain_CheckedChanged);
            this.chkDiffDomain.CheckStateChanged += new System.EventHandler(this.chkDiffDomain_CheckStateChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnATOM);
            this.groupBox3.Controls.Add(this.txtInternalAtomURL);
            this.groupBox3.Controls.Add(this.btnATOMValidate);
            this.groupBox3.Controls.Add(this.lblWebUrlExternal);
            this.groupBox3.Controls.Add(this.lblWebUrlInternal);
            this.groupBox3.Controls.Add(this.txtExternalAtomURL);
            this.groupBox3.Location = new System.Drawing.Point(-2, 209);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(748, 73);
            this.groupBox3.TabIndex = 53;
            this.groupBox3.TabStop = false;
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // btnATOM
            // 
            this.btnATOM.Location = new System.Drawing.Point(651, 20);
            this.btnATOM.Name = "btnATOM";
            this.btnATOM.Size = new System.Drawing.Size(28, 23);
            this.btnATOM.TabIndex = 23;
            this.btnATOM.Text = "&Go";
            this.btnATOM.UseVisualStyleBackColor = true;
            this.btnATOM.Click += new System.EventHandler(this.btnATOM_Click);
            // 
            // txtInternalAtomURL
            // 
            this.txtInternalAtomURL.Location = new System.Drawing.Point(184, 22);
            this.txtInternalAtomURL.Name = "txtInternalAtomURL";
            this.txtInternalAtomURL.Size = new System.Drawing.Size(456, 24);
            this.txtInternalAtomURL.TabIndex = 24;
            // 
            // btnATOMValidate
            // 
            this.btnATOMValidate.Location = new System.Drawing.Point(681, 20);
            this.btnATOMValidate.Name = "btnATOMValidate";
            this.btnATOMValidate.Size = new System.Drawing.Size(56, 23);
            this.btnATOMValidate.TabIndex = 24;
            this.btnATOMValidate.Text = "&Validate";
            this.btnATOMValidate.UseVisualStyleBackColor = true;
            this.btnATOMValidate.Click += new System.EventHandler(this.btnATOMValidate_Click);
            // 
            // lblWebUrlExternal
            // 
            this.lblWebUrlExternal.AutoSize = true;
            this.lblWebUrlExternal.Location = new System.Drawing.Point(5, 47);
            this.lblWebUrlExternal.Name = "lblWebUrlExternal";
            this.lblWebUrlExternal.Size = new System.Drawing.Size(174, 17);
            this.lblWebUrlExternal.TabIndex = 23;
            this.lblWebUrlExternal.Text = "Web Access URL External :";
            // 
            // lblWebUrlInternal
            // 
            this.lblWebUrlInternal.AutoSize = true;
            this.lblWebUrlInternal.Location = new System.Drawing.Point(5, 25);
            this.lblWebUrlInternal.Name = "lblWebUrlInternal";
            this.lblWebUrlInternal.Size = new System.Drawing.Size(170, 17);
            this.lblWebUrlInternal.TabIndex = 19;
            this.lblWebUrlInternal.Text = "Web Access URL Internal :";
            // 
            // txtExternalAtomURL
            // 
            this.txtExternalAtomURL.Location = new System.Drawing.Point(184, 47);
            this.txtExternalAtomURL.MaxLength = 255;
            this.txtExternalAtomURL.Name = "txtExternalAtomURL";
            this.txtExternalAtomURL.Size = new System.Drawing.Size(456, 24);
            this.txtExternalAtomURL.TabIndex = 20;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblServerURL);
            this.groupBox1.Controls.Add(this.txtServerURL);
            this.groupBox1.Controls.Add(this.btnGo);
            this.groupBox1.Controls.Add(this.btnValidate);
            this.groupBox1.Controls.Add(this.txtExtServerURL);
            this.groupBox1.Controls.Add(this.lblUrlExternal);
            this.groupBox1.Location = new System.Drawing.Point(-2, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(748, 68);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            // 
            // lblServerURL
            // 
            this.lblServerURL.AutoSize = true;
            this.lblServerURL.Location = new System.Drawing.Point(5, 22);
            this.lblServerURL.Name = "lblServerURL";
            this.lblServerURL.Size = new System.Drawing.Size(159, 17);
            this.lblServerURL.TabIndex = 3;
            this.lblServerURL.Text = "Desktop URL Internal : *";
            // 
            // txtServerURL
            // 
            this.txtServerURL.Location = new System.Drawing.Point(184, 17);
            this.txtServerURL.MaxLength = 255;
            this.txtServerURL.Name = "txtServerURL";
            this.txtServerURL.Size = new System.Drawing.Size(456, 24);
            this.txtServerURL.TabIndex = 4;
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(651, 17);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(28, 23);
            this.btnGo.TabIndex = 5;
            this.btnGo.Text = "&Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(681, 17);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(56, 23);
            this.btnValidate.TabIndex = 6;
            this.btnValidate.Text = "&Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // txtExtServerURL
            // 
            this.txtExtServerURL.Location = new System.Drawing.Point(184, 43);
            this.txtExtServerURL.Name = "txtExtServerURL";
            this.txtExtServerURL.Size = new System.Drawing.Size(456, 24);
            this.txtExtServerURL.TabIndex = 21;
            // 
            // lblUrlExternal
            // 
            this.lblUrlExternal.AutoSize = true;
            this.lblUrlExternal.Location = new System.Drawing.Point(5, 46);
            this.lblUrlExternal.Name = "lblUrlExternal";
            this.lblUrlExternal.Size = new System.Drawing.Size(151, 17);
            this.lblUrlExternal.TabIndex = 22;
            this.lblUrlExternal.Text = "Desktop URL External :";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(170, 150);
            this.textBox4.MaxLength = 255;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(439, 24);
            this.textBox4.TabIndex = 47;
            // 
            // rbSatellite
            // 
            this.rbSatellite.AutoSize = true;
            this.rbSatellite.Checked = true;
            this.rbSatellite.Location = new System.Drawing.Point(246, 7);
            this.rbSatellite.Name = "rbSatellite";
            this.rbSatellite.Size = new System.Drawing.Size(74, 21);
            this.rbSatellite.TabIndex = 50;
            this.rbSatellite.TabStop = true;
            this.rbSatellite.Text = "Satellite";
            this.rbSatellite.UseVisualStyleBackColor = true;
            // 
            // rbMain
            // 
            this.rbMain.AutoSize = true;
            this.rbMain.Location = new System.Drawing.Point(182, 7);
            this.rbMain.Name = "rbMain";
            this.rbMain.Size = new System.Drawing.Size(56, 21);
            this.rbMain.TabIndex = 51;
            this.rbMain.Text = "Main";
            this.rbMain.UseVisualStyleBackColor = true;
            // 
            // chkAllowReplication
            // 
            this.chkAllowReplication.AutoSize = true;
            this.chkAllowReplication.Location = new System.Drawing.Point(182, 428);
            this.chkAllowReplication.Name = "chkAllowReplication";
            this.chkAllowReplication.Size = new System.Drawing.Size(129, 21);
            this.chkAllowReplication.TabIndex = 46;
            this.chkAllowReplication.Text = "Allow Replication";
            this.chkAllowReplication.UseVisualStyleBackColor = true;
            this.chkAllowReplication.CheckedChanged += new System.EventHandler(this.chkAllowReplication_CheckedChanged);
            this.chkAllowReplication.CheckStateChanged += new System.EventHandler(this.chkAllowReplication_CheckStateChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(649, 349);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnBrowse.TabIndex = 43;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Location = new System.Drawing.Point(182, 401);
            this.txtRemarks.MaxLength = 255;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(456, 24);
            this.txtRemarks.TabIndex = 45;
            // 
            // txtServerVaultPath
            // 
            this.txtServerVaultPath.Location = new System.Drawing.Point(182, 352);
            this.txtServerVaultPath.MaxLength = 128;
            this.txtServerVaultPath.Name = "txtServerVaultPath";
            this.txtServerVaultPath.Size = new System.Drawing.Size(456, 24);
            this.txtServerVaultPath.TabIndex = 42;
            // 
            // txtServerName
            // 
            this.txtServerName.Location = new System.Drawing.Point(182, 27);
            this.txtServerName.MaxLength = 255;
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Size = new System.Drawing.Size(456, 24);
            this.txtServerName.TabIndex = 39;
            // 
            // nudClientLicenses
            // 
            this.nudClientLicenses.Location = new System.Drawing.Point(182, 474);
            this.nudClientLicenses.Name = "nudClientLicenses";
            this.nudClientLicenses.Size = new System.Drawing.Size(65, 24);
            this.nudClientLicenses.TabIndex = 49;
            this.nudClientLicenses.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // lblNoOfLicenseAlloted
            // 
            this.lblNoOfLicenseAlloted.AutoSize = true;
            this.lblNoOfLicenseAlloted.Location = new System.Drawing.Point(3, 474);
            this.lblNoOfLicenseAlloted.Name = "lblNoOfLicenseAlloted";
            this.lblNoOfLicenseAlloted.Size = new System.Drawing.Size(217, 17);
            this.lblNoOfLicenseAlloted.TabIndex = 48;
            this.lblNoOfLicenseAlloted.Text = "Number of client licenses alloted: *";
            // 
            // lblRemarks
            // 
            this.lblRemarks.Location = new System.Drawing.Point(3, 407);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(99, 16);
            this.lblRemarks.TabIndex = 44;
            this.lblRemarks.Text = "Remarks: *";
            // 
            // lblVaultPath
            // 
            this.lblVaultPath.Location = new System.Drawing.Point(3, 356);
            this.lblVaultPath.Name = "lblVaultPath";
            this.lblVaultPath.Size = new System.Drawing.Size(108, 17);
            this.lblVaultPath.TabIndex = 41;
            this.lblVaultPath.Text = " Vault Path: *";
            // 
            // lblServerType
            // 
            this.lblServerType.AutoSize = true;
            this.lblServerType.Location = new System.Drawing.Point(3, 11);
            this.lblServerType.Name = "lblServerType";
            this.lblServerType.Size = new System.Drawing.Size(100, 17);
            this.lblServerType.TabIndex = 40;
            this.lblServerType.Text = "Server Type: *";
            // 
            // lblServerName
            // 
            this.lblServerName.Location = new System.Drawing.Point(3, 30);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(94, 18);
            this.lblServerName.TabIndex = 38;
            this.lblServerName.Text = "Server Name: *";
            // 
            // tpServerAdvancedDetails
            // 
            this.tpServerAdvancedDetails.Controls.Add(this.groupBox10);
            this.tpServerAdvancedDetails.Controls.Add(this.groupBox11);
            this.tpServerAdvancedDetails.Controls.Add(this.groupBox9);
            this.tpServerAdvancedDetails.Controls.Add(this.pnlHide);
            this.tpServerAdvancedDetails.Controls.Add(this.btnNewPublishSer);
            this.tpServerAdvancedDetails.Location = new System.Drawing.Point(4, 26);
            this.tpServerAdvancedDetails.Name = "tpServerAdvancedDetails";
            this.tpServerAdvancedDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpServerAdvancedDetails.Size = new System.Drawing.Size(766, 566);
            this.tpServerAdvancedDetails.TabIndex = 1;
            this.tpServerAdvancedDetails.Text = "Advanced Details";
            this.tpServerAdvancedDetails.UseVisualStyleBackColor = true;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.txtPdfLicenseKey);
            this.groupBox10.Controls.Add(this.lblPDFLicenseKey);
            this.groupBox10.Location = new System.Drawing.Point(1, -6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(743, 49);
            this.groupBox10.TabIndex = 47;
            this.groupBox10.TabStop = false;
            // 
            // txtPdfLicenseKey
            // 
            this.txtPdfLicenseKey.Location = new System.Drawing.Point(173, 18);
            this.txtPdfLicenseKey.MaxLength = 1000;
            this.txtPdfLicenseKey.Multiline = true;
            this.txtPdfLicenseKey.Name = "txtPdfLicenseKey";
            this.txtPdfLicenseKey.Size = new System.Drawing.Size(461, 21);
            this.txtPdfLicenseKey.TabIndex = 39;
            // 
            // lblPDFLicenseKey
            // 
            this.lblPDFLicenseKey.AutoSize = true;
            this.lblPDFLicenseKey.Location = new System.Drawing.Point(6, 21);
            this.lblPDFLicenseKey.Name = "lblPDFLicenseKey";
            this.lblPDFLicenseKey.Size = new System.Drawing.Size(117, 17);
            this.lblPDFLicenseKey.TabIndex = 38;
            this.lblPDFLicenseKey.Text = "PDF License Key :";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.txtDriveLetter);
            this.groupBox11.Controls.Add(this.lblWrenchDrive);
            this.groupBox11.Controls.Add(this.txtWrenchDrive);
            this.groupBox11.Controls.Add(this.lblDriveLetter);
            this.groupBox11.Controls.Add(this.btnWDPath);
            this.groupBox11.Location = new System.Drawing.Point(1, 34);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(743, 73);
            this.groupBox11.TabIndex = 47;
            this.groupBox11.TabStop = false;
            // 
            // txtDriveLetter
            // 
            this.txtDriveLetter.Enabled = false;
            this.txtDriveLetter.Location = new System.Drawing.Point(173, 17);
            this.txtDriveLetter.MaxLength = 2;
            this.txtDriveLetter.Name = "txtDriveLetter";
            this.txtDriveLetter.Size = new System.Drawing.Size(121, 24);
            this.txtDriveLetter.TabIndex = 37;
            // 
            // lblWrenchDrive
            // 
            this.lblWrenchDrive.Location = new System.Drawing.Point(6, 42);
            this.lblWrenchDrive.Name = "lblWrenchDrive";
            this.lblWrenchDrive.Size = new System.Drawing.Size(133, 16);
            this.lblWrenchDrive.TabIndex = 33;
            this.lblWrenchDrive.Text = "Wrench Drive Root Path:";
            this.lblWrenchDrive.Click += new System.EventHandler(this.lblWrenchDrive_Click);
            // 
            // txtWrenchDrive
            // 
            this.txtWrenchDrive.Location = new System.Drawing.Point(173, 42);
            this.txtWrenchDrive.MaxLength = 255;
            this.txtWrenchDrive.Name = "txtWrenchDrive";
            this.txtWrenchDrive.Size = new System.Drawing.Size(461, 24);
            this.txtWrenchDrive.TabIndex = 34;
            // 
            // lblDriveLetter
            // 
            this.lblDriveLetter.Location = new System.Drawing.Point(6, 17);
            this.lblDriveLetter.Name = "lblDriveLetter";
            this.lblDriveLetter.Size = new System.Drawing.Size(109, 16);
            this.lblDriveLetter.TabIndex = 36;
            this.lblDriveLetter.Text = "Wrench Drive Letter:";
            // 
            // btnWDPath
            // 
            this.btnWDPath.Location = new System.Drawing.Point(660, 42);
            this.btnWDPath.Name = "btnWDPath";
            this.btnWDPath.Size = new System.Drawing.Size(56, 23);
            this.btnWDPath.TabIndex = 35;
            this.btnWDPath.Text = "V&alidate";
            this.btnWDPath.UseVisualStyleBackColor = true;
            this.btnWDPath.Click += new System.EventHandler(this.btnWDPath_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.txtCloudServerRootPath);
            this.groupBox9.Controls.Add(this.lblFileManager);
            this.groupBox9.Controls.Add(this.btnCloudServerRootPath);
            this.groupBox9.Controls.Add(this.txtLocalServerRootPath);
            this.groupBox9.Controls.Add(this.lblCloudServerPath);
            this.groupBox9.Controls.Add(this.btnLocalServerRootPath);
            this.groupBox9.Controls.Add(this.lblLocalServerPath);
            this.groupBox9.Location = new System.Drawing.Point(1, 99);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(743, 103);
            this.groupBox9.TabIndex = 46;
            this.groupBox9.TabStop = false;
            // 
            // txtCloudServerRootPath
            // 
            this.txtCloudServerRootPath.Location = new System.Drawing.Point(173, 40);
            this.txtCloudServerRootPath.MaxLength = 255;
            this.txtCloudServerRootPath.Name = "txtCloudServerRootPath";
            this.txtCloudServerRootPath.Size = new System.Drawing.Size(461, 24);
            this.txtCloudServerRootPath.TabIndex = 48;
            // 
            // lblFileManager
            // 
            this.lblFileManager.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFileManager.Location = new System.Drawing.Point(6, 14);
            this.lblFileManager.Name = "lblFileManager";
            this.lblFileManager.Size = new System.Drawing.Size(133, 16);
            this.lblFileManager.TabIndex = 47;
            this.lblFileManager.Text = "File Manager";
            // 
            // btnCloudServerRootPath
            // 
            this.btnCloudServerRootPath.Location = new System.Drawing.Point(660, 38);
            this.btnCloudServerRootPath.Name = "btnCloudServerRootPath";
            this.btnCloudServerRootPath.Size = new System.Drawing.Size(56, 23);
            this.btnCloudServerRootPath.TabIndex = 46;
            this.btnCloudServerRootPath.Text = "V&alidate";
            this.btnCloudServerRootPath.UseVisualStyleBackColor = true;
            this.btnCloudServerRootPath.Click += new System.EventHandler(this.btnCloudServerRootPath_Click);
            // 
            // txtLocalServerRootPath
            // 
            this.txtLocalServerRootPath.Location = new System.Drawing.Point(173, 68);
            this.txtLocalServerRootPath.MaxLength = 255;
            this.txtLocalServerRootPath.Name = "txtLocalServerRootPath";
            this.txtLocalServerRootPath.Size = new System.Drawing.Size(461, 24);
            this.txtLocalServerRootPath.TabIndex = 42;
            // 
            // lblCloudServerPath
            // 
            this.lblCloudServerPath.Location = new System.Drawing.Point(6, 43);
            this.lblCloudServerPath.Name = "lblCloudServerPath";
            this.lblCloudServerPath.Size = new System.Drawing.Size(133, 16);
            this.lblCloudServerPath.TabIndex = 44;
            this.lblCloudServerPath.Text = "Cloud Server Root Path:";
            this.lblCloudServerPath.Click += new System.EventHandler(this.lblCloudServerPath_Click);
            // 
            // btnLocalServerRootPath
            // 
            this.btnLocalServerRootPath.Location = new System.Drawing.Point(660, 68);
            this.btnLocalServerRootPath.Name = "btnLocalServerRootPath";
            this.btnLocalServerRootPath.Size = new System.Drawing.Size(56, 23);
            this.btnLocalServerRootPath.TabIndex = 43;
            this.btnLocalServerRootPath.Text = "V&alidate";
            this.btnLocalServerRootPath.UseVisualStyleBackColor = true;
            this.btnLocalServerRootPath.Click += new System.EventHandler(this.btnLocalServerRootPath_Click);
            // 
            // lblLocalServerPath
            // 
            this.lblLocalServerPath.Location = new System.Drawing.Point(6, 68);
            this.lblLocalServerPath.Name = "lblLocalServerPath";
            this.lblLocalServerPath.Size = new System.Drawing.Size(133, 16);
            this.lblLocalServerPath.TabIndex = 41;
            this.lblLocalServerPath.Text = "Local Server Root Path:";
            this.btnNewPublishSer.Location = new System.Drawing.Point(7, 212);
            this.btnNewPublishSer.Name = "btnNewPublishSer";
            this.btnNewPublishSer.Size = new System.Drawing.Size(160, 23);
            this.btnNewPublishSer.Text = "Publishing Server...";
            this.btnNewPublishSer.Click += new System.EventHandler(this.btnNewPublishSer_Click);
            // 
            // pnlHide
            // 
            this.pnlHide.Controls.Add(this.lblAlternateServerUrl);
            this.pnlHide.Controls.Add(this.txtAlternateServerURL);
            this.pnlHide.Location = new System.Drawing.Point(549, 227);
            this.pnlHide.Name = "pnlHide";
            this.pnlHide.Size = new System.Drawing.Size(139, 59);
            this.pnlHide.TabIndex = 40;
            this.pnlHide.Visible = false;
            // 
            // lblAlternateServerUrl
            // 
            this.lblAlternateServerUrl.AutoSize = true;
            this.lblAlternateServerUrl.Location = new System.Drawing.Point(23, 14);
            this.lblAlternateServerUrl.Name = "lblAlternateServerUrl";
            this.lblAlternateServerUrl.Size = new System.Drawing.Size(140, 17);
            this.lblAlternateServerUrl.TabIndex = 7;
            this.lblAlternateServerUrl.Text = "Alternate Server URL:";
            // 
            // txtAlternateServerURL
            // 
            this.txtAlternateServerURL.Location = new System.Drawing.Point(53, 30);
            this.txtAlternateServerURL.MaxLength = 255;
            this.txtAlternateServerURL.Name = "txtAlternateServerURL";
            this.txtAlternateServerURL.Size = new System.Drawing.Size(55, 24);
            this.txtAlternateServerURL.TabIndex = 8;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.SystemColors.Highlight;
            this.lblMessage.Location = new System.Drawing.Point(7, 587);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(391, 24);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Message";
            this.lblMessage.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpBasicDetails);
            this.tabControl1.Controls.Add(this.tbMemberServer);
            this.tabControl1.Controls.Add(this.tpViewerDetails);
            this.tabControl1.Controls.Add(this.tbExcelServer);
            this.tabControl1.Controls.Add(this.tbContentSearch);
            this.tabControl1.Location = new System.Drawing.Point(7, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(791, 575);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tpBasicDetails
            // 
            this.tpBasicDetails.Controls.Add(this.gbSatelliteDetails);
            this.tpBasicDetails.Location = new System.Drawing.Point(4, 26);
            this.tpBasicDetails.Name = "tpBasicDetails";
            this.tpBasicDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpBasicDetails.Size = new System.Drawing.Size(783, 545);
            this.tpBasicDetails.TabIndex = 0;
            this.tpBasicDetails.Text = "Server Details";
            this.tpBasicDetails.UseVisualStyleBackColor = true;
            // 
            // tbMemberServer
            // 
            this.tbMemberServer.Controls.Add(this.groupBox2);
            this.tbMemberServer.Location = new System.Drawing.Point(4, 26);
            this.tbMemberServer.Name = "tbMemberServer";
            this.tbMemberServer.Padding = new System.Windows.Forms.Padding(3);
            this.tbMemberServer.Size = new System.Drawing.Size(783, 551);
            this.tbMemberServer.TabIndex = 4;
            this.tbMemberServer.Text = "Configure Member Server";
            this.tbMemberServer.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblPublicExternalUrl);
            this.groupBox2.Controls.Add(this.txtMemberPublicURL);
            this.groupBox2.Controls.Add(this.txtMemberExternalAtomURL);
            this.groupBox2.Controls.Add(this.lblExternalAccessUrl);
            this.groupBox2.Controls.Add(this.txtMemberInternalAtomURL);
            this.groupBox2.Controls.Add(this.lblInternalAccessUrl);
            this.groupBox2.Controls.Add(this.chkMemberReplication);
            this.groupBox2.Controls.Add(this.btnMemberValidate);
            this.groupBox2.Controls.Add(this.txtMemberRemarks);
            this.groupBox2.Controls.Add(this.txtMemberVaultPath);
            this.groupBox2.Controls.Add(this.txtMemberServerURL);
            this.groupBox2.Controls.Add(this.txtMemberName);
            this.groupBox2.Controls.Add(this.chkMemberDisabled);
            this.groupBox2.Controls.Add(this.lblServerRemarks);
            this.groupBox2.Controls.Add(this.lblServerVaultPath);
            this.groupBox2.Controls.Add(this.lblMemberServerUrl);
            this.groupBox2.Controls.Add(this.lblConfigureServerName);
            this.groupBox2.Location = new System.Drawing.Point(10, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(651, 510);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // lblPublicExternalUrl
            // 
            this.lblPublicExternalUrl.AutoSize = true;
            this.lblPublicExternalUrl.Location = new System.Drawing.Point(14, 147);
            this.lblPublicExternalUrl.Name = "lblPublicExternalUrl";
            this.lblPublicExternalUrl.Size = new System.Drawing.Size(179, 17);
            this.lblPublicExternalUrl.TabIndex = 22;
            this.lblPublicExternalUrl.Text = "Public Server External URL :";
            // 
            // txtMemberPublicURL
            // 
            this.txtMemberPublicURL.Location = new System.Drawing.Point(14, 163);
            this.txtMemberPublicURL.Name = "txtMemberPublicURL";
            this.txtMemberPublicURL.ReadOnly = true;
            this.txtMemberPublicURL.Size = new System.Drawing.Size(601, 24);
            this.txtMemberPublicURL.TabIndex = 21;
            // 
            // txtMemberExternalAtomURL
            // 
            this.txtMemberExternalAtomURL.Location = new System.Drawing.Point(14, 268);
            this.txtMemberExternalAtomURL.MaxLength = 255;
            this.txtMemberExternalAtomURL.Name = "txtMemberExternalAtomURL";
            this.txtMemberExternalAtomURL.ReadOnly = true;
            this.txtMemberExternalAtomURL.Size = new System.Drawing.Size(601, 24);
            this.txtMemberExternalAtomURL.TabIndex = 20;
            // 
            // lblExternalAccessUrl
            // 
            this.lblExternalAccessUrl.AutoSize = true;
            this.lblExternalAccessUrl.Location = new System.Drawing.Point(14, 252);
            this.lblExternalAccessUrl.Name = "lblExternalAccessUrl";
            this.lblExternalAccessUrl.Size = new System.Drawing.Size(652, 17);
            this.lblExternalAccessUrl.TabIndex = 19;
            this.lblExternalAccessUrl.Text = "External Web Access URL (This is local to the satellite server and may not be abl" +
    "e to validate from server):";
            // 
            // txtMemberInternalAtomURL
            // 
            this.txtMemberInternalAtomURL.Location = new System.Drawing.Point(14, 216);
            this.txtMemberInternalAtomURL.MaxLength = 255;
            this.txtMemberInternalAtomURL.Name = "txtMemberInternalAtomURL";
            this.txtMemberInternalAtomURL.ReadOnly = true;
            this.txtMemberInternalAtomURL.Size = new System.Drawing.Size(601, 24);
            this.txtMemberInternalAtomURL.TabIndex = 8;
            // 
            // lblInternalAccessUrl
            // 
            this.lblInternalAccessUrl.AutoSize = true;
            this.lblInternalAccessUrl.Location = new System.Drawing.Point(14, 200);
            this.lblInternalAccessUrl.Name = "lblInternalAccessUrl";
            this.lblInternalAccessUrl.Size = new System.Drawing.Size(648, 17);
            this.lblInternalAccessUrl.TabIndex = 7;
            this.lblInternalAccessUrl.Text = "Internal Web Access URL (This is local to the satellite server and may not be abl" +
    "e to validate from server):";
            // 
            // chkMemberReplication
            // 
            this.chkMemberReplication.AutoSize = true;
            this.chkMemberReplication.Enabled = false;
            this.chkMemberReplication.Location = new System.Drawing.Point(13, 425);
            this.chkMemberReplication.Name = "chkMemberReplication";
            this.chkMemberReplication.Size = new System.Drawing.Size(129, 21);
            this.chkMemberReplication.TabIndex = 16;
            this.chkMemberReplication.Text = "Allow Replication";
            this.chkMemberReplication.UseVisualStyleBackColor = true;
            // 
            // btnMemberValidate
            // 
            this.btnMemberValidate.Location = new System.Drawing.Point(539, 59);
            this.btnMemberValidate.Name = "btnMemberValidate";
            this.btnMemberValidate.Size = new System.Drawing.Size(76, 23);
            this.btnMemberValidate.TabIndex = 6;
            this.btnMemberValidate.Text = "&Validate";
            this.btnMemberValidate.UseVisualStyleBackColor = true;
            this.btnMemberValidate.Click += new System.EventHandler(this.btnMemberValidate_Click);
            // 
            // txtMemberRemarks
            // 
            this.txtMemberRemarks.Location = new System.Drawing.Point(14, 374);
            this.txtMemberRemarks.MaxLength = 255;
            this.txtMemberRemarks.Name = "txtMemberRemarks";
            this.txtMemberRemarks.ReadOnly = true;
            this.txtMemberRemarks.Size = new System.Drawing.Size(601, 24);
            this.txtMemberRemarks.TabIndex = 14;
            // 
            // txtMemberVaultPath
            // 
            this.txtMemberVaultPath.Location = new System.Drawing.Point(14, 319);
            this.txtMemberVaultPath.MaxLength = 128;
            this.txtMemberVaultPath.Name = "txtMemberVaultPath";
            this.txtMemberVaultPath.ReadOnly = true;
            this.txtMemberVaultPath.Size = new System.Drawing.Size(601, 24);
            this.txtMemberVaultPath.TabIndex = 11;
            // 
            // txtMemberServerURL
            // 
            this.txtMemberServerURL.Location = new System.Drawing.Point(14, 33);
            this.txtMemberServerURL.MaxLength = 255;
            this.txtMemberServerURL.Name = "txtMemberServerURL";
            this.txtMemberServerURL.Size = new System.Drawing.Size(601, 24);
            this.txtMemberServerURL.TabIndex = 4;
            // 
            // txtMemberName
            // 
            this.txtMemberName.Location = new System.Drawing.Point(14, 113);
            this.txtMemberName.MaxLength = 255;
            this.txtMemberName.Name = "txtMemberName";
            this.txtMemberName.ReadOnly = true;
            this.txtMemberName.Size = new System.Drawing.Size(601, 24);
            this.txtMemberName.TabIndex = 1;
            // 
            // chkMemberDisabled
            // 
            this.chkMemberDisabled.AutoSize = true;
            this.chkMemberDisabled.Enabled = false;
            this.chkMemberDisabled.Location = new System.Drawing.Point(13, 401);
            this.chkMemberDisabled.Name = "chkMemberDisabled";
            this.chkMemberDisabled.Size = new System.Drawing.Size(523, 21);
            this.chkMemberDisabled.TabIndex = 15;
            this.chkMemberDisabled.Text = "Disabled  (You can disable the file access from this server by selecting this opt" +
    "ion)";
            this.chkMemberDisabled.UseVisualStyleBackColor = true;
            // 
            // lblServerRemarks
            // 
            this.lblServerRemarks.Location = new System.Drawing.Point(14, 354);
            this.lblServerRemarks.Name = "lblServerRemarks";
            this.lblServerRemarks.Size = new System.Drawing.Size(209, 17);
            this.lblServerRemarks.TabIndex = 13;
            this.lblServerRemarks.Text = "Remarks about the server: ";
            // 
            // lblServerVaultPath
            // 
            this.lblServerVaultPath.Location = new System.Drawing.Point(14, 301);
            this.lblServerVaultPath.Name = "lblServerVaultPath";
            this.lblServerVaultPath.Size = new System.Drawing.Size(209, 17);
            this.lblServerVaultPath.TabIndex = 10;
            this.lblServerVaultPath.Text = "Server Vault Path: ";
            // 
            // lblMemberServerUrl
            // 
            this.lblMemberServerUrl.AutoSize = true;
            this.lblMemberServerUrl.Location = new System.Drawing.Point(14, 17);
            this.lblMemberServerUrl.Name = "lblMemberServerUrl";
            this.lblMemberServerUrl.Size = new System.Drawing.Size(147, 17);
            this.lblMemberServerUrl.TabIndex = 3;
            this.lblMemberServerUrl.Text = "Member Server URL: *";
            // 
            // lblConfigureServerName
            // 
            this.lblConfigureServerName.Location = new System.Drawing.Point(14, 96);
            this.lblConfigureServerName.Name = "lblConfigureServerName";
            this.lblConfigureServerName.Size = new System.Drawing.Size(209, 17);
            this.lblConfigureServerName.TabIndex = 0;
            this.lblConfigureServerName.Text = "Server Name:";
            // 
            // tpViewerDetails
            // 
            this.tpViewerDetails.Controls.Add(this.grpbxViewerDetails);
            this.tpViewerDetails.Location = new System.Drawing.Point(4, 26);
            this.tpViewerDetails.Name = "tpViewerDetails";
            this.tpViewerDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpViewerDetails.Size = new System.Drawing.Size(783, 551);
            this.tpViewerDetails.TabIndex = 1;
            this.tpViewerDetails.Text = "Viewer Details";
            this.tpViewerDetails.UseVisualStyleBackColor = true;
            // 
            // grpbxViewerDetails
            // 
            this.grpbxViewerDetails.Controls.Add(this.panel4);
            this.grpbxViewerDetails.Location = new System.Drawing.Point(9, 7);
            this.grpbxViewerDetails.Name = "grpbxViewerDetails";
            this.grpbxViewerDetails.Size = new System.Drawing.Size(771, 526);
            this.grpbxViewerDetails.TabIndex = 1;
            this.grpbxViewerDetails.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(3, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(765, 503);
            this.panel4.TabIndex = 95;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.grpbxViewer);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(763, 501);
            this.panel1.TabIndex = 137;
            // 
            // grpbxViewer
            // 
            this.grpbxViewer.Controls.Add(this.lblViewer);
            this.grpbxViewer.Controls.Add(this.cmbViewers);
            this.grpbxViewer.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpbxViewer.Location = new System.Drawing.Point(0, 0);
            this.grpbxViewer.Name = "grpbxViewer";
            this.grpbxViewer.Size = new System.Drawing.Size(763, 42);
            this.grpbxViewer.TabIndex = 135;
            this.grpbxViewer.TabStop = false;
            // 
            // lblViewer
            // 
            this.lblViewer.AutoSize = true;
            this.lblViewer.Location = new System.Drawing.Point(8, 16);
            this.lblViewer.Name = "lblViewer";
            this.lblViewer.Size = new System.Drawing.Size(47, 17);
            this.lblViewer.TabIndex = 19;
            this.lblViewer.Text = "Viewer";
            // 
            // cmbViewers
            // 
            this.cmbViewers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewers.FormattingEnabled = true;
            this.cmbViewers.Items.AddRange(new object[] {
            "Autodesk Forge Viewer",
            "Jvue",
            "Rasterex",
            "Web Browser",
            "Wrench Viewer"});
            this.cmbViewers.Location = new System.Drawing.Point(70, 14);
            this.cmbViewers.Name = "cmbViewers";
            this.cmbViewers.Size = new System.Drawing.Size(261, 25);
            this.cmbViewers.TabIndex = 0;
            this.cmbViewers.SelectedIndexChanged += new System.EventHandler(this.cmbViewers_SelectedIndexChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.groupBox15);
            this.groupBox6.Location = new System.Drawing.Point(0, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(760, 472);
            this.groupBox6.TabIndex = 137;
            this.groupBox6.TabStop = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.gbViewers);
            this.groupBox15.Controls.Add(this.grpbxJvuewConfig);
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox15.Location = new System.Drawing.Point(3, 20);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(754, 449);
            this.groupBox15.TabIndex = 134;
            this.groupBox15.TabStop = false;
            // 
            // gbViewers
            // 
            this.gbViewers.Controls.Add(this.grdViewers);
            this.gbViewers.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbViewers.Location = new System.Drawing.Point(3, 20);
            this.gbViewers.Name = "gbViewers";
            this.gbViewers.Size = new System.Drawing.Size(304, 426);
            this.gbViewers.TabIndex = 133;
            this.gbViewers.TabStop = false;
            this.gbViewers.Text = "Viewers";
            // 
            // grdViewers
            // 
            this.grdViewers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdViewers.Location = new System.Drawing.Point(3, 20);
            this.grdViewers.MainView = this.grdvwViewers;
            this.grdViewers.Name = "grdViewers";
            this.grdViewers.Size = new System.Drawing.Size(298, 403);
            this.grdViewers.TabIndex = 131;
            this.grdViewers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvwViewers});
            // 
            // grdvwViewers
            // 
            this.grdvwViewers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcStatus});
            this.grdvwViewers.GridControl = this.grdViewers;
            this.grdvwViewers.Name = "grdvwViewers";
            this.grdvwViewers.OptionsBehavior.Editable = false;
            this.grdvwViewers.OptionsBehavior.ReadOnly = true;
            this.grdvwViewers.OptionsCustomization.AllowColumnMoving = false;
            this.grdvwViewers.OptionsCustomization.AllowFilter = false;
            this.grdvwViewers.OptionsCustomization.AllowGroup = false;
            this.grdvwViewers.OptionsFilter.AllowColumnMRUFilterList = false;
            this.grdvwViewers.OptionsFilter.AllowFilterEditor = false;
            this.grdvwViewers.OptionsFilter.AllowMRUFilterList = false;
            this.grdvwViewers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdvwViewers.OptionsView.ShowGroupPanel = false;
            // 
            // gcName
            // 
            this.gcName.Caption = "Name";
            this.gcName.FieldName = "NAME";
            this.gcName.Name = "gcName";
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            // 
            // gcStatus
            // 
            this.gcStatus.Caption = "Status";
            this.gcStatus.FieldName = "STATUS";
            this.gcStatus.Name = "gcStatus";
            this.gcStatus.Visible = true;
            this.gcStatus.VisibleIndex = 1;
            // 
            // grpbxJvuewConfig
            // 
            this.grpbxJvuewConfig.Controls.Add(this.pnlRasterx);
            this.grpbxJvuewConfig.Controls.Add(this.pnlAutoDeskForge);
            this.grpbxJvuewConfig.Controls.Add(this.pnlJvue);
            this.grpbxJvuewConfig.Controls.Add(this.pnlWrenchWeb);
            this.grpbxJvuewConfig.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpbxJvuewConfig.Location = new System.Drawing.Point(305, 20);
            this.grpbxJvuewConfig.Name = "grpbxJvuewConfig";
            this.grpbxJvuewConfig.Size = new System.Drawing.Size(446, 426);
            this.grpbxJvuewConfig.TabIndex = 128;
            this.grpbxJvuewConfig.TabStop = false;
            this.grpbxJvuewConfig.Text = "Configurations";
            // 
            // pnlRasterx
            // 
            this.pnlRasterx.Controls.Add(this.label50);
            this.pnlRasterx.Controls.Add(this.btnRasterxCancel);
            this.pnlRasterx.Controls.Add(this.btnRasterxOK);
            this.pnlRasterx.Controls.Add(this.txtNoteImagepath);
            this.pnlRasterx.Controls.Add(this.txtPDFJSpath);
            this.pnlRasterx.Controls.Add(this.txtRasterixCachePath);
            this.pnlRasterx.Controls.Add(this.txtRatserisBaseURL);
            this.pnlRasterx.Controls.Add(this.label44);
            this.pnlRasterx.Controls.Add(this.label43);
            this.pnlRasterx.Controls.Add(this.label42);
            this.pnlRasterx.Controls.Add(this.label41);
            this.pnlRasterx.Location = new System.Drawing.Point(227, 229);
            this.pnlRasterx.Name = "pnlRasterx";
            this.pnlRasterx.Size = new System.Drawing.Size(185, 186);
            this.pnlRasterx.TabIndex = 0;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.Location = new System.Drawing.Point(15, 10);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(120, 17);
            this.label50.TabIndex = 10;
            this.label50.Text = "Rasterex Viewer";
            // 
            // btnRasterxCancel
            // 
            this.btnRasterxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRasterxCancel.Location = new System.Drawing.Point(345, 344);
            this.btnRasterxCancel.Name = "btnRasterxCancel";
            this.btnRasterxCancel.Size = new System.Drawing.Size(85, 23);
            this.btnRasterxCancel.TabIndex = 9;
            this.btnRasterxCancel.Text = "Cancel";
            this.btnRasterxCancel.UseVisualStyleBackColor = true;
            this.btnRasterxCancel.Visible = false;
            this.btnRasterxCancel.Click += new System.EventHandler(this.btnRasterxCancel_Click);
            // 
            // btnRasterxOK
            // 
            this.btnRasterxOK.Location = new System.Drawing.Point(344, 376);
            this.btnRasterxOK.Name = "btnRasterxOK";
            this.btnRasterxOK.Size = new System.Drawing.Size(85, 23);
            this.btnRasterxOK.TabIndex = 8;
            this.btnRasterxOK.Text = "Save";
            this.btnRasterxOK.UseVisualStyleBackColor = true;
            this.btnRasterxOK.Click += new System.EventHandler(this.btnRasterxOK_Click);
            // 
            // txtNoteImagepath
            // 
            this.txtNoteImagepath.Location = new System.Drawing.Point(141, 141);
            this.txtNoteImagepath.MaxLength = 1024;
            this.txtNoteImagepath.Name = "txtNoteImagepath";
            this.txtNoteImagepath.Size = new System.Drawing.Size(288, 24);
            this.txtNoteImagepath.TabIndex = 7;
            // 
            // txtPDFJSpath
            // 
            this.txtPDFJSpath.Location = new System.Drawing.Point(141, 108);
            this.txtPDFJSpath.MaxLength = 1024;
            this.txtPDFJSpath.Name = "txtPDFJSpath";
            this.txtPDFJSpath.Size = new System.Drawing.Size(288, 24);
            this.txtPDFJSpath.TabIndex = 6;
            // 
            // txtRasterixCachePath
            // 
            this.txtRasterixCachePath.Location = new System.Drawing.Point(141, 76);
            this.txtRasterixCachePath.MaxLength = 1024;
            this.txtRasterixCachePath.Name = "txtRasterixCachePath";
            this.txtRasterixCachePath.Size = new System.Drawing.Size(288, 24);
            this.txtRasterixCachePath.TabIndex = 5;
            // 
            // txtRatserisBaseURL
            // 
            this.txtRatserisBaseURL.Location = new System.Drawing.Point(141, 45);
            this.txtRatserisBaseURL.MaxLength = 255;
            this.txtRatserisBaseURL.Name = "txtRatserisBaseURL";
            this.txtRatserisBaseURL.Size = new System.Drawing.Size(288, 24);
            this.txtRatserisBaseURL.TabIndex = 4;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 147);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(113, 17);
            this.label44.TabIndex = 3;
            this.label44.Text = "Noteimage Path*";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 114);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(87, 17);
            this.label43.TabIndex = 2;
            this.label43.Text = "PDFJS Path*";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 82);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(144, 17);
            this.label42.TabIndex = 1;
            this.label42.Text = "Rasterex Cache path*";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 46);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(73, 17);
            this.label41.TabIndex = 0;
            this.label41.Text = "Base URL*";
            // 
            // pnlAutoDeskForge
            // 
            this.pnlAutoDeskForge.Controls.Add(this.label53);
            this.pnlAutoDeskForge.Controls.Add(this.cmbDataRetentionPolicy);
            this.pnlAutoDeskForge.Controls.Add(this.label51);
            this.pnlAutoDeskForge.Controls.Add(this.btnAutodeskForgeCancel);
            this.pnlAutoDeskForge.Controls.Add(this.btnAutodeskForgeOK);
            this.pnlAutoDeskForge.Controls.Add(this.txtRedirectURL);
            this.pnlAutoDeskForge.Controls.Add(this.txtAutodeskForgeServerURL);
            this.pnlAutoDeskForge.Controls.Add(this.txtClientSecret);
            this.pnlAutoDeskForge.Controls.Add(this.txtClientId);
            this.pnlAutoDeskForge.Controls.Add(this.label45);
            this.pnlAutoDeskForge.Controls.Add(this.label46);
            this.pnlAutoDeskForge.Controls.Add(this.label47);
            this.pnlAutoDeskForge.Controls.Add(this.label48);
            this.pnlAutoDeskForge.Location = new System.Drawing.Point(204, 17);
            this.pnlAutoDeskForge.Name = "pnlAutoDeskForge";
            this.pnlAutoDeskForge.Size = new System.Drawing.Size(224, 206);
            this.pnlAutoDeskForge.TabIndex = 0;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(6, 183);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(135, 17);
            this.label53.TabIndex = 21;
            this.label53.Text = "DataRetention Policy";
            // 
            // cmbDataRetentionPolicy
            // 
            this.cmbDataRetentionPolicy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataRetentionPolicy.FormattingEnabled = true;
            this.cmbDataRetentionPolicy.Items.AddRange(new object[] {
            "Transient",
            "Temporary",
            "Persistent"});
            this.cmbDataRetentionPolicy.Location = new System.Drawing.Point(158, 177);
            this.cmbDataRetentionPolicy.Name = "cmbDataRetentionPolicy";
            this.cmbDataRetentionPolicy.Size = new System.Drawing.Size(268, 25);
            this.cmbDataRetentionPolicy.TabIndex = 20;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(9, 14);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(169, 17);
            this.label51.TabIndex = 18;
            this.label51.Text = "Autodesk Forge Viewer";
            // 
            // btnAutodeskForgeCancel
            // 
            this.btnAutodeskForgeCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAutodeskForgeCancel.Location = new System.Drawing.Point(342, 351);
            this.btnAutodeskForgeCancel.Name = "btnAutodeskForgeCancel";
            this.btnAutodeskForgeCancel.Size = new System.Drawing.Size(85, 23);
            this.btnAutodeskForgeCancel.TabIndex = 17;
            this.btnAutodeskForgeCancel.Text = "Cancel";
            this.btnAutodeskForgeCancel.UseVisualStyleBackColor = true;
            this.btnAutodeskForgeCancel.Visible = false;
            this.btnAutodeskForgeCancel.Click += new System.EventHandler(this.btnAutodeskForgeCancel_Click);
            // 
            // btnAutodeskForgeOK
            // 
            this.btnAutodeskForgeOK.Location = new System.Drawing.Point(341, 376);
            this.btnAutodeskForgeOK.Name = "btnAutodeskForgeOK";
            this.btnAutodeskForgeOK.Size = new System.Drawing.Size(85, 23);
            this.btnAutodeskForgeOK.TabIndex = 16;
            this.btnAutodeskForgeOK.Text = "Save";
            this.btnAutodeskForgeOK.UseVisualStyleBackColor = true;
            this.btnAutodeskForgeOK.Click += new System.EventHandler(this.btnAutodeskForgeOK_Click);
            // 
            // txtRedirectURL
            // 
            this.txtRedirectURL.Location = new System.Drawing.Point(158, 145);
            this.txtRedirectURL.Name = "txtRedirectURL";
            this.txtRedirectURL.Size = new System.Drawing.Size(268, 24);
            this.txtRedirectURL.TabIndex = 15;
            // 
            // txtAutodeskForgeServerURL
            // 
            this.txtAutodeskForgeServerURL.Location = new System.Drawing.Point(158, 112);
            this.txtAutodeskForgeServerURL.MaxLength = 255;
            this.txtAutodeskForgeServerURL.Name = "txtAutodeskForgeServerURL";
            this.txtAutodeskForgeServerURL.Size = new System.Drawing.Size(268, 24);
            this.txtAutodeskForgeServerURL.TabIndex = 14;
            // 
            // txtClientSecret
            // 
            this.txtClientSecret.Location = new System.Drawing.Point(158, 80);
            this.txtClientSecret.MaxLength = 255;
            this.txtClientSecret.Name = "txtClientSecret";
            this.txtClientSecret.Size = new System.Drawing.Size(268, 24);
            this.txtClientSecret.TabIndex = 13;
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(158, 49);
            this.txtClientId.MaxLength = 255;
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(268, 24);
            this.txtClientId.TabIndex = 12;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 151);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(95, 17);
            this.label45.TabIndex = 11;
            this.label45.Text = "Redirect URL*";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(6, 118);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(185, 17);
            this.label46.TabIndex = 10;
            this.label46.Text = "Autodesk Forge Server URL*";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 86);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(92, 17);
            this.label47.TabIndex = 9;
            this.label47.Text = "Client Secret*";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(9, 55);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(67, 17);
            this.label48.TabIndex = 8;
            this.label48.Text = "Client ID*";
            // 
            // pnlJvue
            // 
            this.pnlJvue.Controls.Add(this.label49);
            this.pnlJvue.Controls.Add(this.btnJvueCancel);
            this.pnlJvue.Controls.Add(this.btnJvueOK);
            this.pnlJvue.Controls.Add(this.btnGoURLJvue);
            this.pnlJvue.Controls.Add(this.label13);
            this.pnlJvue.Controls.Add(this.txtJVue);
            this.pnlJvue.Controls.Add(this.label11);
            this.pnlJvue.Controls.Add(this.label18);
            this.pnlJvue.Controls.Add(this.txtJVueServerIni);
            this.pnlJvue.Controls.Add(this.btnGojre);
            this.pnlJvue.Controls.Add(this.txtMarkUp);
            this.pnlJvue.Controls.Add(this.txtJrepath);
            this.pnlJvue.Controls.Add(this.btnMarkUp);
            this.pnlJvue.Controls.Add(this.label16);
            this.pnlJvue.Controls.Add(this.groupBox14);
            this.pnlJvue.Controls.Add(this.btnGoURLServelet);
            this.pnlJvue.Controls.Add(this.groupBox7);
            this.pnlJvue.Controls.Add(this.txtCODEBASE);
            this.pnlJvue.Controls.Add(this.btnJVueServerIni);
            this.pnlJvue.Controls.Add(this.label15);
            this.pnlJvue.Controls.Add(this.label12);
            this.pnlJvue.Controls.Add(this.btnGoURLCompare);
            this.pnlJvue.Controls.Add(this.txtCacheFolder);
            this.pnlJvue.Controls.Add(this.btnGoCreateMarkup);
            this.pnlJvue.Controls.Add(this.btnCacheFolder);
            this.pnlJvue.Controls.Add(this.btnGoURLViewMarkUp);
            this.pnlJvue.Controls.Add(this.label8);
            this.pnlJvue.Controls.Add(this.btnGoURLView);
            this.pnlJvue.Controls.Add(this.txtUserProfile);
            this.pnlJvue.Controls.Add(this.txtURLCompare);
            this.pnlJvue.Controls.Add(this.btnUserProfile);
            this.pnlJvue.Controls.Add(this.label14);
            this.pnlJvue.Controls.Add(this.label7);
            this.pnlJvue.Controls.Add(this.txtCreateMarkup);
            this.pnlJvue.Controls.Add(this.txtURLView);
            this.pnlJvue.Controls.Add(this.label10);
            this.pnlJvue.Controls.Add(this.label9);
            this.pnlJvue.Controls.Add(this.txtURLViewMarkUp);
            this.pnlJvue.Location = new System.Drawing.Point(8, 198);
            this.pnlJvue.Name = "pnlJvue";
            this.pnlJvue.Size = new System.Drawing.Size(174, 167);
            this.pnlJvue.TabIndex = 163;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label49.Location = new System.Drawing.Point(6, 10);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(46, 17);
            this.label49.TabIndex = 233;
            this.label49.Text = "J Vue";
            // 
            // btnJvueCancel
            // 
            this.btnJvueCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnJvueCancel.Location = new System.Drawing.Point(254, 377);
            this.btnJvueCancel.Name = "btnJvueCancel";
            this.btnJvueCancel.Size = new System.Drawing.Size(85, 23);
            this.btnJvueCancel.TabIndex = 6;
            this.btnJvueCancel.Text = "Cancel";
            this.btnJvueCancel.UseVisualStyleBackColor = true;
            this.btnJvueCancel.Visible = false;
            this.btnJvueCancel.Click += new System.EventHandler(this.btnJvueCancel_Click);
            // 
            // btnJvueOK
            // 
            this.btnJvueOK.Location = new System.Drawing.Point(344, 377);
            this.btnJvueOK.Name = "btnJvueOK";
            this.btnJvueOK.Size = new System.Drawing.Size(85, 23);
            this.btnJvueOK.TabIndex = 5;
            this.btnJvueOK.Text = "Save";
            this.btnJvueOK.UseVisualStyleBackColor = true;
            this.btnJvueOK.Click += new System.EventHandler(this.btnJvueOK_Click);
            // 
            // btnGoURLJvue
            // 
            this.btnGoURLJvue.Location = new System.Drawing.Point(377, 199);
            this.btnGoURLJvue.Name = "btnGoURLJvue";
            this.btnGoURLJvue.Size = new System.Drawing.Size(52, 23);
            this.btnGoURLJvue.TabIndex = 232;
            this.btnGoURLJvue.Text = "&Go";
            this.btnGoURLJvue.UseVisualStyleBackColor = true;
            this.btnGoURLJvue.Click += new System.EventHandler(this.btnGoURLJvue_Click);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(5, 37);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 17);
            this.label13.TabIndex = 198;
            this.label13.Text = "J Vue Server Ini: ";
            // 
            // txtJVue
            // 
            this.txtJVue.Location = new System.Drawing.Point(125, 199);
            this.txtJVue.MaxLength = 120;
            this.txtJVue.Name = "txtJVue";
            this.txtJVue.Size = new System.Drawing.Size(247, 24);
            this.txtJVue.TabIndex = 231;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(5, 133);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(115, 17);
            this.label11.TabIndex = 201;
            this.label11.Text = "Markup File Path: ";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(4, 200);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(209, 17);
            this.label18.TabIndex = 230;
            this.label18.Text = "JVue Codebase:";
            // 
            // txtJVueServerIni
            // 
            this.txtJVueServerIni.Location = new System.Drawing.Point(126, 36);
            this.txtJVueServerIni.MaxLength = 120;
            this.txtJVueServerIni.Name = "txtJVueServerIni";
            this.txtJVueServerIni.Size = new System.Drawing.Size(247, 24);
            this.txtJVueServerIni.TabIndex = 199;
            // 
            // btnGojre
            // 
            this.btnGojre.Location = new System.Drawing.Point(312, 308);
            this.btnGojre.Name = "btnGojre";
            this.btnGojre.Size = new System.Drawing.Size(61, 23);
            this.btnGojre.TabIndex = 229;
            this.btnGojre.Text = "&Go";
            this.btnGojre.UseVisualStyleBackColor = true;
            this.btnGojre.Visible = false;
            this.btnGojre.Click += new System.EventHandler(this.btnGojre_Click);
            // 
            // txtMarkUp
            // 
            this.txtMarkUp.Location = new System.Drawing.Point(126, 132);
            this.txtMarkUp.MaxLength = 120;
            this.txtMarkUp.Name = "txtMarkUp";
            this.txtMarkUp.Size = new System.Drawing.Size(247, 24);
            this.txtMarkUp.TabIndex = 202;
            // 
            // txtJrepath
            // 
            this.txtJrepath.Location = new System.Drawing.Point(125, 310);
            this.txtJrepath.MaxLength = 120;
            this.txtJrepath.Name = "txtJrepath";
            this.txtJrepath.Size = new System.Drawing.Size(247, 24);
            this.txtJrepath.TabIndex = 228;
            this.txtJrepath.Visible = false;
            // 
            // btnMarkUp
            // 
            this.btnMarkUp.Location = new System.Drawing.Point(378, 132);
            this.btnMarkUp.Name = "btnMarkUp";
            this.btnMarkUp.Size = new System.Drawing.Size(52, 23);
            this.btnMarkUp.TabIndex = 203;
            this.btnMarkUp.Text = "&Browse...";
            this.btnMarkUp.UseVisualStyleBackColor = true;
            this.btnMarkUp.Click += new System.EventHandler(this.btnMarkUp_Click);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(34, 310);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(209, 17);
            this.label16.TabIndex = 227;
            this.label16.Text = "JRE path:";
            this.label16.Visible = false;
            // 
            // groupBox14
            // 
            this.groupBox14.Location = new System.Drawing.Point(231, 155);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(142, 8);
            this.groupBox14.TabIndex = 200;
            this.groupBox14.TabStop = false;
            this.groupBox14.Visible = false;
            // 
            // btnGoURLServelet
            // 
            this.btnGoURLServelet.Location = new System.Drawing.Point(378, 166);
            this.btnGoURLServelet.Name = "btnGoURLServelet";
            this.btnGoURLServelet.Size = new System.Drawing.Size(52, 23);
            this.btnGoURLServelet.TabIndex = 226;
            this.btnGoURLServelet.Text = "&Go";
            this.btnGoURLServelet.UseVisualStyleBackColor = true;
            this.btnGoURLServelet.Click += new System.EventHandler(this.btnGoURLServelet_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(231, 121);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(142, 10);
            this.groupBox7.TabIndex = 204;
            this.groupBox7.TabStop = false;
            this.groupBox7.Visible = false;
            // 
            // txtCODEBASE
            // 
            this.txtCODEBASE.Location = new System.Drawing.Point(126, 166);
            this.txtCODEBASE.MaxLength = 120;
            this.txtCODEBASE.Name = "txtCODEBASE";
            this.txtCODEBASE.Size = new System.Drawing.Size(247, 24);
            this.txtCODEBASE.TabIndex = 225;
            // 
            // btnJVueServerIni
            // 
            this.btnJVueServerIni.Location = new System.Drawing.Point(378, 36);
            this.btnJVueServerIni.Name = "btnJVueServerIni";
            this.btnJVueServerIni.Size = new System.Drawing.Size(51, 23);
            this.btnJVueServerIni.TabIndex = 205;
            this.btnJVueServerIni.Text = "&Browse...";
            this.btnJVueServerIni.UseVisualStyleBackColor = true;
            this.btnJVueServerIni.Click += new System.EventHandler(this.btnJVueServerIni_Click);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(5, 167);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(209, 17);
            this.label15.TabIndex = 224;
            this.label15.Text = "Servlet URL:";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(5, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(115, 17);
            this.label12.TabIndex = 206;
            this.label12.Text = "Server Cache Folder: ";
            // 
            // btnGoURLCompare
            // 
            this.btnGoURLCompare.Location = new System.Drawing.Point(379, 330);
            this.btnGoURLCompare.Name = "btnGoURLCompare";
            this.btnGoURLCompare.Size = new System.Drawing.Size(50, 23);
            this.btnGoURLCompare.TabIndex = 223;
            this.btnGoURLCompare.Text = "&Go";
            this.btnGoURLCompare.UseVisualStyleBackColor = true;
            this.btnGoURLCompare.Click += new System.EventHandler(this.btnGoURLCompare_Click);
            // 
            // txtCacheFolder
            // 
            this.txtCacheFolder.Location = new System.Drawing.Point(126, 67);
            this.txtCacheFolder.MaxLength = 120;
            this.txtCacheFolder.Name = "txtCacheFolder";
            this.txtCacheFolder.Size = new System.Drawing.Size(247, 24);
            this.txtCacheFolder.TabIndex = 207;
            // 
            // btnGoCreateMarkup
            // 
            this.btnGoCreateMarkup.Location = new System.Drawing.Point(378, 300);
            this.btnGoCreateMarkup.Name = "btnGoCreateMarkup";
            this.btnGoCreateMarkup.Size = new System.Drawing.Size(52, 23);
            this.btnGoCreateMarkup.TabIndex = 222;
            this.btnGoCreateMarkup.Text = "&Go";
            this.btnGoCreateMarkup.UseVisualStyleBackColor = true;
            this.btnGoCreateMarkup.Click += new System.EventHandler(this.btnGoCreateMarkup_Click);
            // 
            // btnCacheFolder
            // 
            this.btnCacheFolder.Location = new System.Drawing.Point(378, 67);
            this.btnCacheFolder.Name = "btnCacheFolder";
            this.btnCacheFolder.Size = new System.Drawing.Size(52, 23);
            this.btnCacheFolder.TabIndex = 208;
            this.btnCacheFolder.Text = "&Browse...";
            this.btnCacheFolder.UseVisualStyleBackColor = true;
            this.btnCacheFolder.Click += new System.EventHandler(this.btnCacheFolder_Click);
            // 
            // btnGoURLViewMarkUp
            // 
            this.btnGoURLViewMarkUp.Location = new System.Drawing.Point(378, 268);
            this.btnGoURLViewMarkUp.Name = "btnGoURLViewMarkUp";
            this.btnGoURLViewMarkUp.Size = new System.Drawing.Size(52, 23);
            this.btnGoURLViewMarkUp.TabIndex = 221;
            this.btnGoURLViewMarkUp.Text = "&Go";
            this.btnGoURLViewMarkUp.UseVisualStyleBackColor = true;
            this.btnGoURLViewMarkUp.Click += new System.EventHandler(this.btnGoURLViewMarkUp_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(5, 100);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 17);
            this.label8.TabIndex = 209;
            this.label8.Text = "User Profile: ";
            // 
            // btnGoURLView
            // 
            this.btnGoURLView.Location = new System.Drawing.Point(378, 233);
            this.btnGoURLView.Name = "btnGoURLView";
            this.btnGoURLView.Size = new System.Drawing.Size(52, 23);
            this.btnGoURLView.TabIndex = 220;
            this.btnGoURLView.Text = "&Go";
            this.btnGoURLView.UseVisualStyleBackColor = true;
            this.btnGoURLView.Click += new System.EventHandler(this.btnGoURLView_Click);
            // 
            // txtUserProfile
            // 
            this.txtUserProfile.Location = new System.Drawing.Point(126, 99);
            this.txtUserProfile.MaxLength = 120;
            this.txtUserProfile.Name = "txtUserProfile";
            this.txtUserProfile.Size = new System.Drawing.Size(247, 24);
            this.txtUserProfile.TabIndex = 210;
            // 
            // txtURLCompare
            // 
            this.txtURLCompare.Location = new System.Drawing.Point(126, 332);
            this.txtURLCompare.MaxLength = 120;
            this.txtURLCompare.Name = "txtURLCompare";
            this.txtURLCompare.Size = new System.Drawing.Size(142, 24);
            this.txtURLCompare.TabIndex = 219;
            // 
            // btnUserProfile
            // 
            this.btnUserProfile.Location = new System.Drawing.Point(378, 99);
            this.btnUserProfile.Name = "btnUserProfile";
            this.btnUserProfile.Size = new System.Drawing.Size(52, 23);
            this.btnUserProfile.TabIndex = 211;
            this.btnUserProfile.Text = "&Browse...";
            this.btnUserProfile.UseVisualStyleBackColor = true;
            this.btnUserProfile.Click += new System.EventHandler(this.btnUserProfile_Click);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(5, 332);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(111, 17);
            this.label14.TabIndex = 218;
            this.label14.Text = "URL for Compare: ";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(5, 236);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(111, 17);
            this.label7.TabIndex = 212;
            this.label7.Text = "URL for View: ";
            // 
            // txtCreateMarkup
            // 
            this.txtCreateMarkup.Location = new System.Drawing.Point(126, 300);
            this.txtCreateMarkup.MaxLength = 120;
            this.txtCreateMarkup.Name = "txtCreateMarkup";
            this.txtCreateMarkup.Size = new System.Drawing.Size(247, 24);
            this.txtCreateMarkup.TabIndex = 217;
            // 
            // txtURLView
            // 
            this.txtURLView.Location = new System.Drawing.Point(126, 233);
            this.txtURLView.MaxLength = 120;
            this.txtURLView.Name = "txtURLView";
            this.txtURLView.Size = new System.Drawing.Size(247, 24);
            this.txtURLView.TabIndex = 213;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(5, 301);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(209, 17);
            this.label10.TabIndex = 216;
            this.label10.Text = "URL for Create Markup: ";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(5, 269);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(115, 17);
            this.label9.TabIndex = 214;
            this.label9.Text = "URL for View Markup: ";
            // 
            // txtURLViewMarkUp
            // 
            this.txtURLViewMarkUp.Location = new System.Drawing.Point(126, 268);
            this.txtURLViewMarkUp.MaxLength = 120;
            this.txtURLViewMarkUp.Name = "txtURLViewMarkUp";
            this.txtURLViewMarkUp.Size = new System.Drawing.Size(247, 24);
            this.txtURLViewMarkUp.TabIndex = 215;
            // 
            // pnlWrenchWeb
            // 
            this.pnlWrenchWeb.Location = new System.Drawing.Point(8, 24);
            this.pnlWrenchWeb.Name = "pnlWrenchWeb";
            this.pnlWrenchWeb.Size = new System.Drawing.Size(190, 144);
            this.pnlWrenchWeb.TabIndex = 0;
            // 
            // tbExcelServer
            // 
            this.tbExcelServer.Controls.Add(this.btnPropertiesExcelSer);
            this.tbExcelServer.Controls.Add(this.btnDeleteExcelSer);
            this.tbExcelServer.Controls.Add(this.btnNewExcelSer);
            this.tbExcelServer.Controls.Add(this.gcExcelServer);
            this.tbExcelServer.Controls.Add(this.label17);
            this.tbExcelServer.Location = new System.Drawing.Point(4, 26);
            this.tbExcelServer.Name = "tbExcelServer";
            this.tbExcelServer.Size = new System.Drawing.Size(783, 551);
            this.tbExcelServer.TabIndex = 3;
            this.tbExcelServer.Text = "Excel Server Details";
            this.tbExcelServer.UseVisualStyleBackColor = true;
            // 
            // btnPropertiesExcelSer
            // 
            this.btnPropertiesExcelSer.Location = new System.Drawing.Point(551, 498);
            this.btnPropertiesExcelSer.Name = "btnPropertiesExcelSer";
            this.btnPropertiesExcelSer.Size = new System.Drawing.Size(100, 24);
            this.btnPropertiesExcelSer.TabIndex = 19;
            this.btnPropertiesExcelSer.Text = "&Properties";
            this.btnPropertiesExcelSer.UseVisualStyleBackColor = true;
            this.btnPropertiesExcelSer.Click += new System.EventHandler(this.btnPropertiesExcelSer_Click);
            // 
            // btnDeleteExcelSer
            // 
            this.btnDeleteExcelSer.Location = new System.Drawing.Point(445, 498);
            this.btnDeleteExcelSer.Name = "btnDeleteExcelSer";
            this.btnDeleteExcelSer.Size = new System.Drawing.Size(100, 24);
            this.btnDeleteExcelSer.TabIndex = 18;
            this.btnDeleteExcelSer.Text = "&Delete";
            this.btnDeleteExcelSer.UseVisualStyleBackColor = true;
            this.btnDeleteExcelSer.Click += new System.EventHandler(this.btnDeleteExcelSer_Click);
            // 
            // btnNewExcelSer
            // 
            this.btnNewExcelSer.Location = new System.Drawing.Point(339, 498);
            this.btnNewExcelSer.Name = "btnNewExcelSer";
            this.btnNewExcelSer.Size = new System.Drawing.Size(100, 24);
            this.btnNewExcelSer.TabIndex = 17;
            this.btnNewExcelSer.Text = "&New...";
            this.btnNewExcelSer.UseVisualStyleBackColor = true;
            this.btnNewExcelSer.Click += new System.EventHandler(this.btnNewExcelSer_Click);
            // 
            // gcExcelServer
            // 
            this.gcExcelServer.Location = new System.Drawing.Point(4, 38);
            this.gcExcelServer.MainView = this.gridView2;
            this.gcExcelServer.Name = "gcExcelServer";
            this.gcExcelServer.Size = new System.Drawing.Size(647, 454);
            this.gcExcelServer.TabIndex = 15;
            this.gcExcelServer.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3});
            this.gridView2.GridControl = this.gcExcelServer;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsFilter.AllowColumnMRUFilterList = false;
            this.gridView2.OptionsFilter.AllowFilterEditor = false;
            this.gridView2.OptionsFilter.AllowMRUFilterList = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gcExcelServerID";
            this.gridColumn1.FieldName = "EXCEL_SERV_ID";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsFilter.AllowAutoFilter = false;
            this.gridColumn1.OptionsFilter.AllowFilter = false;
            this.gridColumn1.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "gcServerId";
            this.gridColumn2.FieldName = "SERVER_ID";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Excel Server URL";
            this.gridColumn3.FieldName = "EXCEL_SERVER_URL";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.OptionsColumn.AllowMove = false;
            this.gridColumn3.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 0;
            // 
            // label17
            // 
            this.label17.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label17.Location = new System.Drawing.Point(3, 14);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(208, 16);
            this.label17.TabIndex = 14;
            this.label17.Text = "Give your excel server settings:";
            // 
            // tbContentSearch
            // 
            this.tbContentSearch.Controls.Add(this.groupBox13);
            this.tbContentSearch.Location = new System.Drawing.Point(4, 26);
            this.tbContentSearch.Name = "tbContentSearch";
            this.tbContentSearch.Padding = new System.Windows.Forms.Padding(3);
            this.tbContentSearch.Size = new System.Drawing.Size(783, 551);
            this.tbContentSearch.TabIndex = 5;
            this.tbContentSearch.Text = "Content Search";
            this.tbContentSearch.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.lblWindowsNote);
            this.groupBox13.Controls.Add(this.groupBox12);
            this.groupBox13.Controls.Add(this.lblDTSearchNote);
            this.groupBox13.Controls.Add(this.rbWindow);
            this.groupBox13.Controls.Add(this.lblDTSearchRepository);
            this.groupBox13.Controls.Add(this.lblDTSearchPath);
            this.groupBox13.Controls.Add(this.btnDtSearchIndexingRepositry);
            this.groupBox13.Controls.Add(this.txtSearchIndexingRepositry);
            this.groupBox13.Controls.Add(this.btnDtSearchIntstallationPath);
            this.groupBox13.Controls.Add(this.txtDTSearchInstallationPath);
            this.groupBox13.Controls.Add(this.rbDT);
            this.groupBox13.Location = new System.Drawing.Point(26, 18);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(634, 499);
            this.groupBox13.TabIndex = 3;
            this.groupBox13.TabStop = false;
            // 
            // lblWindowsNote
            // 
            this.lblWindowsNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWindowsNote.Location = new System.Drawing.Point(16, 57);
            this.lblWindowsNote.Name = "lblWindowsNote";
            this.lblWindowsNote.Size = new System.Drawing.Size(567, 27);
            this.lblWindowsNote.TabIndex = 25;
            this.lblWindowsNote.Text = "*Search Platform that has instant search for most common file types in the Wrench" +
    " Vault which is not shared";
            // 
            // groupBox12
            // 
            this.groupBox12.Location = new System.Drawing.Point(0, 80);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(634, 24);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.TabStop = false;
            // 
            // lblDTSearchNote
            // 
            this.lblDTSearchNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDTSearchNote.Location = new System.Drawing.Point(8, 346);
            this.lblDTSearchNote.Name = "lblDTSearchNote";
            this.lblDTSearchNote.Size = new System.Drawing.Size(567, 27);
            this.lblDTSearchNote.TabIndex = 26;
            this.lblDTSearchNote.Text = "*Search Platform that has instant search capabilities for most common file types" +
    " in the Wrench Vault is a share path";
            // 
            // rbWindow
            // 
            this.rbWindow.AutoSize = true;
            this.rbWindow.Checked = true;
            this.rbWindow.Location = new System.Drawing.Point(21, 17);
            this.rbWindow.Name = "rbWindow";
            this.rbWindow.Size = new System.Drawing.Size(131, 21);
            this.rbWindow.TabIndex = 0;
            this.rbWindow.TabStop = true;
            this.rbWindow.Text = "Windows Search";
            this.rbWindow.UseVisualStyleBackColor = true;
            // 
            // lblDTSearchRepository
            // 
            this.lblDTSearchRepository.Location = new System.Drawing.Point(44, 257);
            this.lblDTSearchRepository.Name = "lblDTSearchRepository";
            this.lblDTSearchRepository.Size = new System.Drawing.Size(209, 17);
            this.lblDTSearchRepository.TabIndex = 25;
            this.lblDTSearchRepository.Text = "DT Search Indexing Repositry";
            // 
            // lblDTSearchPath
            // 
            this.lblDTSearchPath.Location = new System.Drawing.Point(44, 196);
            this.lblDTSearchPath.Name = "lblDTSearchPath";
            this.lblDTSearchPath.Size = new System.Drawing.Size(209, 17);
            this.lblDTSearchPath.TabIndex = 24;
            this.lblDTSearchPath.Text = "DT Search installation path";
            // 
            // btnDtSearchIndexingRepositry
            // 
            this.btnDtSearchIndexingRepositry.Location = new System.Drawing.Point(511, 276);
            this.btnDtSearchIndexingRepositry.Name = "btnDtSearchIndexingRepositry";
            this.btnDtSearchIndexingRepositry.Size = new System.Drawing.Size(83, 23);
            this.btnDtSearchIndexingRepositry.TabIndex = 16;
            this.btnDtSearchIndexingRepositry.Text = "&Browse...";
            this.btnDtSearchIndexingRepositry.UseVisualStyleBackColor = true;
            this.btnDtSearchIndexingRepositry.Click += new System.EventHandler(this.btnDtSearchIndexingRepositry_Click);
            // 
            // txtSearchIndexingRepositry
            // 
            this.txtSearchIndexingRepositry.Location = new System.Drawing.Point(45, 277);
            this.txtSearchIndexingRepositry.MaxLength = 120;
            this.txtSearchIndexingRepositry.Name = "txtSearchIndexingRepositry";
            this.txtSearchIndexingRepositry.Size = new System.Drawing.Size(460, 24);
            this.txtSearchIndexingRepositry.TabIndex = 15;
            // 
            // btnDtSearchIntstallationPath
            // 
            this.btnDtSearchIntstallationPath.Location = new System.Drawing.Point(511, 215);
            this.btnDtSearchIntstallationPath.Name = "btnDtSearchIntstallationPath";
            this.btnDtSearchIntstallationPath.Size = new System.Drawing.Size(83, 23);
            this.btnDtSearchIntstallationPath.TabIndex = 14;
            this.btnDtSearchIntstallationPath.Text = "&Browse...";
            this.btnDtSearchIntstallationPath.UseVisualStyleBackColor = true;
            this.btnDtSearchIntstallationPath.Click += new System.EventHandler(this.btnDtSearchIntstallationPath_Click);
            // 
            // txtDTSearchInstallationPath
            // 
            this.txtDTSearchInstallationPath.Location = new System.Drawing.Point(45, 216);
            this.txtDTSearchInstallationPath.MaxLength = 120;
            this.txtDTSearchInstallationPath.Name = "txtDTSearchInstallationPath";
            this.txtDTSearchInstallationPath.Size = new System.Drawing.Size(460, 24);
            this.txtDTSearchInstallationPath.TabIndex = 13;
            // 
            // rbDT
            // 
            this.rbDT.AutoSize = true;
            this.rbDT.Location = new System.Drawing.Point(21, 113);
            this.rbDT.Name = "rbDT";
            this.rbDT.Size = new System.Drawing.Size(93, 21);
            this.rbDT.TabIndex = 1;
            this.rbDT.TabStop = true;
            this.rbDT.Text = "DT Search";
            this.rbDT.UseVisualStyleBackColor = true;
            // 
            // gridView1
            // 
            this.gridView1.Name = "gridView1";
            // 
            // frmSatellite
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(799, 619);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSatellite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Setting";
            this.Load += new System.EventHandler(this.frmSatellite_Load);
            this.gbSatelliteDetails.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tpServerBasicDetails.ResumeLayout(false);
            this.tpServerBasicDetails.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudClientLicenses)).EndInit();
            this.tpServerAdvancedDetails.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.pnlHide.ResumeLayout(false);
            this.pnlHide.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tpBasicDetails.ResumeLayout(false);
            this.tbMemberServer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tpViewerDetails.ResumeLayout(false);
            this.grpbxViewerDetails.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.grpbxViewer.ResumeLayout(false);
            this.grpbxViewer.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.gbViewers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdViewers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwViewers)).EndInit();
            this.grpbxJvuewConfig.ResumeLayout(false);
            this.pnlRasterx.ResumeLayout(false);
            this.pnlRasterx.PerformLayout();
            this.pnlAutoDeskForge.ResumeLayout(false);
            this.pnlAutoDeskForge.PerformLayout();
            this.pnlJvue.ResumeLayout(false);
            this.pnlJvue.PerformLayout();
            this.tbExcelServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcExcelServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.tbContentSearch.ResumeLayout(false);
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
