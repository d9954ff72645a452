/*
 * Validates and saves the server configuration form through its OK, Cancel, Browse, Go and
 * Validate handlers. btnOk_Click branches on the selected tab: the content-search tab updates
 * search settings in SERVER_MST for the native server, the member-server tab adds a member server
 * in New mode, and any other tab normalises URLs, checks root folders and then either creates a
 * server through CreateNewServer or updates the selected one. CreateNewServer checks licence
 * counts and main/satellite rules, builds INSERT statements that are passed to ExecuteQuery
 * together, then writes an encrypted root-path key file. Form fields such as eOperationMode,
 * iServerID, sOldVaultPath, iWasSateliteDisabled and bChanageVaultOfExistingFiles are shared
 * between handlers, so a Yes answer in Browse sets a flag that OK reads later. Msg(string) and
 * Msg() show and clear the status label and wait cursor.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Shared;
using ServerMsg;
namespace ServerConfig
{
	/// <summary>
	/// Summary description for frmSatellite.
	/// </summary>
	public partial class frmSatellite : System.Windows.Forms.Form
	{
        /// <summary>
        /// Copies the first row of the JVUEDETAILS table in oDsViewerDetails into the viewer text
        /// boxes. When the dataset is null, lacks that table or the table has no rows, the boxes
        /// keep their current text. A missing column throws, and the error is shown in a message
        /// box instead of reaching the caller.
        /// </summary>
        private void FillJvueDetails()
        {
            try
            {
                if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0 && oDsViewerDetails.Tables.Contains("JVUEDETAILS") && oDsViewerDetails.Tables["JVUEDETAILS"].Rows.Count > 0)
                {
                    // Only row 0 is read, so any further rows are ignored. Calling ToString on a
                    // DBNull column value gives an empty string, so a NULL column clears its box.
                    txtURLView.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["FILE_VIEW_URL"].ToString();
                    txtMarkUp.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["MARKUP_PATH"].ToString();
                    txtURLViewMarkUp.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["FILE_MARKUP_URL"].ToString();
                    txtURLCompare.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["FILE_COMPARE_URL"].ToString();
                    txtCacheFolder.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["JVIEW_CASHE_FOLDER"].ToString();
                    txtUserProfile.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["USER_PROFILE_FILE_PATH"].ToString();
                    txtCreateMarkup.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["FILE_MARKUP_MODE_URL"].ToString();
                    txtJVueServerIni.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["SERVER_SETTINGS_INI_PATH"].ToString();
                    txtCODEBASE.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["VUESERVLET_DLL"].ToString();
                    txtJrepath.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["JRE_PATH"].ToString();
                    txtJVue.Text = oDsViewerDetails.Tables["JVUEDETAILS"].Rows[0]["JVUE_CODEBASE"].ToString();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

		/// <summary>
		/// Builds a DataGridTableStyle with two 100-pixel text columns, for PUBLISH_SERV_ID and
		/// SERVER_ID. A grid applies such a style only to a bound DataTable whose TableName equals
		/// the style's MappingName, and each column style only to a column whose name equals its
		/// MappingName.
		/// </summary>
		private void addCustomDataTableStyle()
		{
			System.Windows.Forms.DataGridTableStyle oGridTableStyle	= new System.Windows.Forms.DataGridTableStyle();
			oGridTableStyle.MappingName = "PublishServerDetails123";

			System.Windows.Forms.DataGridTextBoxColumn oCol0 = new System.Windows.Forms.DataGridTextBoxColumn();
			oCol0.MappingName = "PUBLISH_SERV_ID"; 
			oCol0.HeaderText = "Publish Server ID";
			oCol0.Width = 100;
			oGridTableStyle.GridColumnStyles.Add(oCol0);

			System.Windows.Forms.DataGridTextBoxColumn oCol1 = new System.Windows.Forms.DataGridTextBoxColumn();
			oCol1.MappingName = "SERVER_ID"; 
			oCol1.HeaderText = "Server ID";
			oCol1.Width = 100;
			oGridTableStyle.GridColumnStyles.Add(oCol1);
		}

        /// <summary>
        /// Saves the form according to the selected tab. DialogResult is set to OK, which closes a
        /// modal dialog, only when every branch finishes without an early return or an exception.
        /// An exception is shown in a message box and leaves the dialog open. The finally block
        /// runs in every case and clears the status label and cursor through Msg().
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataSet oDsGetServer = new DataSet();
                string[] arrQry = new string[2];
                // Stays 0 unless the rbDT option is checked, in which case the stored mode is 1.
                int iContentSearchMode = 0;
                if (tabControl1.SelectedTab == tbContentSearch)
                {
                    // GetListOfServers fills the dataset by reference. The search settings are
                    // checked and saved only when it returns at least one row; otherwise this tab
                    // saves nothing, yet the dialog still closes with OK.
                    GetListOfServers(ref oDsGetServer);
                    if (oDsGetServer != null && oDsGetServer.Tables.Count > 0 && oDsGetServer.Tables[0].Rows.Count > 0)
                    {
                        string sSearchPath = txtDTSearchInstallationPath.Text.Trim();
                        if (rbDT.Checked)
                        {
                            iContentSearchMode = 1;
                        }
                        // The checks run in a fixed order: the installation path must be non-blank
                        // and name an existing file, then the indexing repository must be
                        // non-blank and name an existing directory. The first failure shows its
                        // message and returns, so nothing is written and the dialog stays open.
                        if (sSearchPath.Equals(string.Empty))
                        {
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_081"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        if (!sSearchPath.Equals(string.Empty))
                        {
                            if (!System.IO.File.Exists(sSearchPath))
                            {
                                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_082"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        // sSearchPath is reused for the repository, so the existence test below
                        // uses Directory.Exists rather than File.Exists.
                        sSearchPath = txtSearchIndexingRepositry.Text.Trim();
                        if (sSearchPath.Equals(string.Empty))
                        {
                            System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_083"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return;
                        }
                        if (!sSearchPath.Equals(string.Empty))
                        {
                            if (!System.IO.Directory.Exists(sSearchPath))
                            {
                                System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_084"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                                return;
                            }
                        }
                        // DataTable.Select filters the server list with the expression
                        // SERVER_ID=<iNativeServerID>. The UPDATE runs only when the native server
                        // appears in that list; if it does not, nothing is written but the method
                        // still goes on.
                        if (oDsGetServer.Tables[0].Select("SERVER_ID=" + iNativeServerID).Length != 0)
                        {
                            // Placeholders map to the argument array by index: {0} is the server
                            // ID, {1} the installation path, {2} the mode and {3} the repository.
                            // Both text values pass through CompileSQL before they are placed
                            // between quotes.
                            arrQry[0] = (string.Format(@"UPDATE SERVER_MST 
                            SET CONTENT_SEARCH_MODE={2} 
                            , DT_SEARCH_APP_PATH='{1}'
                            , DT_SEARCH_INDEX_REPOSITORY='{3}'
                            WHERE SERVER_ID={0}", new object[] { iNativeServerID, CompileSQL(txtDTSearchInstallationPath.Text.Trim()), iContentSearchMode, CompileSQL(txtSearchIndexingRepositry.Text.Trim()) }));
                            ExecuteQuery(ConnectionString, arrQry);
                        }
                    }
                }
                // This if is separate from the content-search check, so its else branch also runs
                // when the content-search tab is selected. After the search settings are saved,
                // the URL normalisation and the server create or update below run as well.
                if (tabControl1.SelectedTab == tbMemberServer)
                {
                    string sReturnMessage = string.Empty;
                    // In any mode other than New, this tab saves nothing and only closes with OK.
                    // AddMemberServer reports failure with a value below 1 and fills
                    // sReturnMessage, which is shown before returning.
                    if (eOperationMode == Enumerators.OperationMode.New)
                    {
                        if (AddMemberServer(ref sReturnMessage) < 1)
                        {
                            System.Windows.Forms.MessageBox.Show(sReturnMessage, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
                    }
                }
                else
                {
                    if (txtWebAPIUrl.Text.Trim().Length > 0)
                    {
                        if (!txtWebAPIUrl.Text.Trim().EndsWith("/"))
                        {
                            txtWebAPIUrl.Text = txtWebAPIUrl.Text.Trim() + "/";
                        }
                    }
                    if (txtInternalAtomURL.Text.Trim().Length > 0)
                    {
                        if (!txtInternalAtomURL.Text.Trim().EndsWith("/"))
                        {
                            txtInternalAtomURL.Text = txtInternalAtomURL.Text.Trim() + "/";
                        }
                    }
                    if (txtExternalAtomURL.Text.Trim().Length > 0)
                    {
                        if (!txtExternalAtomURL.Text.Trim().EndsWith("/"))
                        {
                            txtExternalAtomURL.Text = txtExternalAtomURL.Text.Trim() + "/";
                        }
                    }
                    if (txtWebAccessServiceInternal.Text.Trim().Length > 0)
                    {
                        if (!txtWebAccessServiceInternal.Text.Trim().EndsWith("/"))
                        {
                            txtWebAccessServiceInternal.Text = txtWebAccessServiceInternal.Text.Trim() + "/";
                        }
                    }
                    if (txtWebAccessServiceExternal.Text.Trim().Length > 0)
                    {
                        if (!txtWebAccessServiceExternal.Text.Trim().EndsWith("/"))
                        {
                            txtWebAccessServiceExternal.Text = txtWebAccessServiceExternal.Text.Trim() + "/";
                        }
                    }
                    // Both root folders are optional, but a filled one must exist. Either failure
                    // shows the same message and returns before any database write.
                    if (txtCloudServerRootPath.Text.Trim() != "" && !System.IO.Directory.Exists(txtCloudServerRootPath.Text.Trim()))
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_085"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (txtLocalServerRootPath.Text.Trim() != "" && !System.IO.Directory.Exists(txtLocalServerRootPath.Text.Trim()))
                    {
                        System.Windows.Forms.MessageBox.Show(MsgManager.GetMessage("M_085"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The new row is inserted first. TransferToSatelite then uses the iServerID
                    // field that CreateNewServer sets after its insert.
                    if (eOperationMode == Enumerators.OperationMode.New)
                    {
                        CreateNewServer();
                        TransferToSatelite(iServerID);
                    }
                    else
                    {
                        // btnBrowse_Click sets this flag when the user answers Yes to its prompt.
                        // The vault paths are read into oDsVaultPathExisting before
                        // UpdateSelectedServer runs.
                        if (bChanageVaultOfExistingFiles)
                        {
                            // Get all exising vault paths 
                            GetExistingVaultPaths(ref oDsVaultPathExisting);
                        }

                        UpdateSelectedServer();

                        // A main server rewrites the local config file and saves client files. A
                        // satellite is sent a transfer only when it is being re-enabled or when
                        // its vault path text differs from sOldVaultPath.
                        if (IsMainServer)
                        {
                            UpdateWrenchConfig();

                            // Save client files in the shared folder of main server
                            SaveClientFiles();
                        }
                        else
                        {
                            //if the selected server was disabled and now its being re-enabled OR The old Vault and new Vault are different - copy the workflows from main to this satellite
                            if ((iWasSateliteDisabled == 1 && !chkIsDisabled.Checked) || sOldVaultPath != txtServerVaultPath.Text)
                            {
                                TransferToSatelite(iServerID);
                            }
                        }
                    }
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
            finally
            {
                Msg();
            }
        }
        /// <summary>
        /// Reads the vault paths of the existing files from the FILE_INDEX table
        /// </summary>
        private void GetExistingVaultPaths(ref DataSet oDsVaultPaths)
        {
            try
            {
                // The caller's dataset is first replaced with an empty one. If GetData throws, the
                // caller keeps that empty DataSet; the error is only shown, and btnOk_Click
                // continues with UpdateSelectedServer.
                oDsVaultPaths = new DataSet();
                // Returns only non-null VAULT_PATH values of rows whose VAULT_TYPE is 0.
                string sQry = string.Format(@"SELECT VAULT_PATH FROM FILE_INDEX WHERE VAULT_PATH IS NOT NULL AND VAULT_TYPE = 0");
                oDsVaultPaths = GetData(ConnectionString, sQry);
            }
            catch (Exception objExp)
            {
                MessageBox.Show(objExp.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Finds servers whose MAC_ID is empty or contains one of this machine's MAC addresses.
        /// When the first such row is the selected server, it encrypts the internal and external
        /// server URLs from the form and writes them into the config XML in the application base
        /// directory. Errors are shown in a message box and not passed on to btnOk_Click.
        /// </summary>
        private void UpdateWrenchConfig()
        {
            try
            {
                int iRet = 0;
                string sEncryptedExternalURL = string.Empty;
                string sEncryptedText = string.Empty;
                string sErrorMsg = string.Empty;

                string sMasterURL = string.Empty;
                string sMasterExternalURL = string.Empty;
                sMACID = string.Empty;
                string sMacCondition = "";
                string query = string.Empty;
                // Builds an OR chain with one LIKE test per local MAC address. For addresses A and
                // B it yields SM1.MAC_ID LIKE '%A%' OR SM1.MAC_ID LIKE '%B%', so a MAC_ID holding
                // a comma-joined list, as CreateNewServer stores for a main server, still matches.
                for (int i = 0; i < lstMacIDs.Count; i++)
                {
                    if(sMacCondition.Length==0)
                        sMacCondition = "SM1.MAC_ID LIKE '%"+lstMacIDs[i]+"%'";
                    else
                        sMacCondition=sMacCondition+ " OR " + "SM1.MAC_ID LIKE '%" + lstMacIDs[i] + "%'";
                }   
                    query = string.Format(@"SELECT SM1.SERVER_ID  FROM SERVER_MST SM1");
                // Rows with a NULL or empty MAC_ID match as well, so a server stored without a MAC
                // address also qualifies.
                query = query + " WHERE (SM1.MAC_ID IS NULL OR SM1.MAC_ID='' OR (" + sMacCondition + "))";
                DataSet dsMachineServers = GetData(ConnectionString, query);

                // When no server matches, the config file is left untouched.
                if (dsMachineServers == null || dsMachineServers.Tables.Count == 0 || dsMachineServers.Tables[0].Rows.Count == 0)
                    return;
                // Only the first matching row is compared. The local WrenchConfig.xml is written
                // only when that row is the selected server.
                if(Convert.ToInt32(dsMachineServers.Tables[0].Rows[0]["SERVER_ID"].ToString())==Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString()))
                {
                    // The file is resolved against the AppDomain base directory, not the current
                    // working directory.
                    string strFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchConfig.xml");

                    sMasterURL = txtServerURL.Text;
                    sMasterExternalURL = txtExtServerURL.Text;

                    // Encrypt_String places the cipher text in sEncryptedText, and that text is
                    // what is written under SERVER/SERVER_URL.
                    iRet = Cryptography.Encrypt_String(sMasterURL, ref sEncryptedText, ref sErrorMsg);
                    iRet = Tools.WriteConfigData("SERVER", "SERVER_URL", sEncryptedText, strFile, ref sErrorMsg);
                    // PUBLIC_SERVER_URL is written only when the external URL box is non-blank.
                    // With a blank box, this method does not touch that entry.
                    if (sMasterExternalURL.Trim().Length > 0)
                    {
                        iRet = Cryptography.Encrypt_String(sMasterExternalURL, ref sEncryptedExternalURL, ref sErrorMsg);
                        iRet = Tools.WriteConfigData("SERVER", "PUBLIC_SERVER_URL", sEncryptedExternalURL, strFile, ref sErrorMsg);
                    }
                }
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Setting DialogResult to Cancel closes a modal dialog without saving anything.
				DialogResult = DialogResult.Cancel;
			}
			catch(Exception objException)
			{
				MessageBox.Show(objException.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Lets the user pick the vault folder through Browse, which is passed the server URL. An
		/// empty result keeps the current path. In edit mode, a Yes to the prompt sets
		/// bChanageVaultOfExistingFiles for btnOk_Click. A No leaves the flag as it was, including
		/// true from an earlier Yes.
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			string sFolderPath = string.Empty;
			try
			{
				sFolderPath = Browse(0, txtServerURL.Text.Trim());

				if(sFolderPath.Length > 0)
				{
					txtServerVaultPath.Text  = sFolderPath;
				}

				//if Operation is create new then ignore
				if(eOperationMode != Enumerators.OperationMode.New)
				{
					// && binds tighter than ||, so the test reads ((re-enabling a disabled
					// satellite) OR (path differs from sOldVaultPath)) AND (sOldVaultPath is
					// non-empty). For example, a server with no old vault path is never prompted,
					// even after a change.
					if((iWasSateliteDisabled == 1 && chkIsDisabled.Checked == false || sOldVaultPath != txtServerVaultPath.Text) && sOldVaultPath.Length > 0)
					{
						if(MessageBox.Show(MsgManager.GetMessage("M_086"), System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							bChanageVaultOfExistingFiles = true;
						}
					}
				}
			}
			catch(Exception objException)
			{
				MessageBox.Show(objException.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
		}

		private void btnGo_Click(object sender, System.EventArgs e)
		{
			// Passes the raw, untrimmed server URL text.
			GotoSatelliteServer(txtServerURL.Text);
		}
      
        private void btnValidate_Click(object sender, System.EventArgs e)
        {
            CommonFunctions cf = new CommonFunctions();
            string sErrorMsg = string.Empty;
            // ValidateSatelliteServer reports problems through sErrorMsg. An empty string after
            // the call means no message is shown.
            cf.ValidateSatelliteServer(txtServerURL.Text, ref sErrorMsg);
            if (sErrorMsg.Length > 0) MessageBox.Show(sErrorMsg, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Clears and hides the status label and restores the default cursor. Refresh repaints the
        /// label at once rather than waiting for the message loop.
        /// </summary>
        private void Msg()
        {
            try
            {
                lblMessage.Text = string.Empty;
                lblMessage.Visible = false;
                lblMessage.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Shows a status text and the wait cursor. Refresh is needed so the label appears before
        /// long work blocks the UI thread. Msg() undoes both.
        /// </summary>
        private void Msg(string MessageString)
        {
            try
            {
                lblMessage.Text = MessageString;
                lblMessage.Visible = true;
                lblMessage.Refresh();
                Cursor.Current = Cursors.WaitCursor;
            }
            catch (Exception objException)
            {
                MessageBox.Show(objException.Message, System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        
        /// <summary>
        /// Reads the licence file from the application startup folder and returns its satellite
        /// limit. The LicenseData built here is passed by reference for GetLicenseData to fill. A
        /// return value below 1 throws with the interpreter's error text, which stops
        /// CreateNewServer before any insert.
        /// </summary>
        private int GetNumberOfSatelliteServersAllowedFromLicenseFile()
        {
            string sErrorMsg = string.Empty;
            string sLicenseKeyFilePath = System.Windows.Forms.Application.StartupPath + "\\WrenchLicense.LIC";
            Enumerators.LicenseData oLicenseData = new Enumerators.LicenseData(0, 0, 0, string.Empty, Enumerators.LicenseMode.Licensed, string.Empty, Enumerators.ServerType.Both, DateTime.Now, string.Empty, 2);

            if (LicenseInterpreter.GetLicenseData(ref oLicenseData, sLicenseKeyFilePath, ref sErrorMsg) < 1)
                throw new Exception(sErrorMsg);
            
            return oLicenseData.MaxNumberOfSatelliteServers;
        }

        /// <summary>
        /// Counts every row in SERVER_MST, the main server included. With a limit of 3 and one main
        /// plus two satellites, the count is 3 and CreateNewServer refuses a new satellite. A
        /// missing or blank count throws.
        /// </summary>
        private int GetNumberOfSatelliteServersExisting()
        {
            string sQry = "SELECT COUNT(*) AS ICOUNT FROM SERVER_MST";
            DataSet oDsCount = GetData(ConnectionString, sQry);
            if ((oDsCount == null) || (oDsCount.Tables.Count == 0) || (oDsCount.Tables[0].Rows.Count == 0) || (oDsCount.Tables[0].Rows[0]["ICOUNT"].ToString().Trim().Equals(string.Empty)))
                throw (new Exception(MsgManager.GetMessage("M_087")));
            return Convert.ToInt32(oDsCount.Tables[0].Rows[0]["ICOUNT"].ToString());
        }

        /// <summary>
        /// Reads the same licence file as the satellite limit, but returns the replication
        /// allowance.
        /// </summary>
        private int GetAllowedNumberOfReplicationFormLicenseFile()
        {
            string sErrorMsg = string.Empty;
            string sLicenseKeyFilePath = System.Windows.Forms.Application.StartupPath + "\\WrenchLicense.LIC";
            Enumerators.LicenseData oLicenseData = new Enumerators.LicenseData(0, 0, 0, string.Empty, Enumerators.LicenseMode.Licensed, string.Empty, Enumerators.ServerType.Both, DateTime.Now, string.Empty, 2);

            if (LicenseInterpreter.GetLicenseData(ref oLicenseData, sLicenseKeyFilePath, ref sErrorMsg) < 1)
                throw new Exception(sErrorMsg);

            return oLicenseData.MaxNumberOfReplicationAllowed;
        }

        /// <summary>
        /// Counts servers with ALLOW_REPLICATION = 1. When no value comes back, it throws the same
        /// message as the server count.
        /// </summary>
        private int GetNumberOfReplicationServersExisting()
        {
            string sQry = "SELECT COUNT(*) AS ICOUNT FROM SERVER_MST WHERE ALLOW_REPLICATION = 1";
            DataSet oDsCount = GetData(ConnectionString, sQry);
            if ((oDsCount == null) || (oDsCount.Tables.Count == 0) || (oDsCount.Tables[0].Rows.Count == 0) || (oDsCount.Tables[0].Rows[0]["ICOUNT"].ToString().Trim().Equals(string.Empty)))
                throw (new Exception(MsgManager.GetMessage("M_087")));
            return Convert.ToInt32(oDsCount.Tables[0].Rows[0]["ICOUNT"].ToString());
        }

        /// <summary>
        /// Inserts a new main or satellite server row with its workflow defaults, sets iServerID,
        /// registers the vault and, when a root folder is given, writes an encrypted root-path key
        /// file there. The checks in this method throw before any statement is passed to
        /// ExecuteQuery. btnOk_Click catches these exceptions and shows them.
        /// </summary>
        private void CreateNewServer()
        {
            int iNewServerID = 0;
            int iServerType = 0;
            string sErr = string.Empty;

            List<string> arrQueries = new List<string>();
            string[] arrQry;
            string sDrive = string.Empty;
            int iPublisherID = 0;
            string sPublisherID = string.Empty;

            string sParentServerID = string.Empty;
            int iParentServerID = 0;
            string sParentServerURL = string.Empty;
            string sParentServerMacId = string.Empty;
            string sPublisherURL = string.Empty;

            // Both counts are read even when a main server is being created, so an unreadable
            // licence file or count also blocks main server creation.
            int iNumberOfSatelliteServersExisting = GetNumberOfSatelliteServersExisting();
            int iNumberOfSatelliteServersAllowed = GetNumberOfSatelliteServersAllowedFromLicenseFile();
            // At least one local MAC address is required, since the main server row stores these
            // addresses.
            if (this.lstMacIDs.Count == 0)
                throw (new Exception(MsgManager.GetMessage("M_088")));
            // Fills parent ID, URL and MAC, publisher ID and publisher URL by reference. The
            // checks below treat a parent ID of 0 as no main server.
            GetMainServerDetails(ref iParentServerID, ref sParentServerURL, ref sParentServerMacId, ref iPublisherID, ref sPublisherURL);
            if (rbSatellite.Checked)
            {
                // A satellite needs a registered main server with both a URL and a MAC address.
                if (iParentServerID == 0)
                {
                    throw (new Exception(MsgManager.GetMessage("M_089")));
                }
                if (sParentServerURL.Length == 0 || sParentServerMacId.Length == 0)
                {
                    throw (new Exception(MsgManager.GetMessage("M_090")));
                }
                // satellite server
                iServerType = 2;
                // Example: with a limit of 5 and 5 rows already in SERVER_MST, 5 >= 5 throws. The
                // message places the limit between two message texts.
                if (iNumberOfSatelliteServersExisting >= iNumberOfSatelliteServersAllowed)
                    throw (new Exception(MsgManager.GetMessage("M_091") + iNumberOfSatelliteServersAllowed.ToString() + MsgManager.GetMessage("M_092")));
            }
            else if (rbMain.Checked)
            {
                // Only one main server may exist. Any existing one causes a refusal, with the
                // message depending on whether its URL and MAC are filled in.
                if (iParentServerID > 0)
                {
                    if (sParentServerURL.Length == 0 || sParentServerMacId.Length == 0)
                    {
                        throw (new Exception(MsgManager.GetMessage("M_093")));
                    }
                    throw (new Exception(MsgManager.GetMessage("M_094")));
                }
                // main server
                iServerType = 1;
            }



            ValidateEntries();
            string sEncryptedPwd = string.Empty;
            // When the domain box is checked, the impersonation password is encrypted only when it
            // is non-blank; a blank password is stored as an empty string. When it is unchecked,
            // the user name and password fields are cleared, so earlier values do not reach the
            // insert.
            if (chkDiffDomain.CheckState == System.Windows.Forms.CheckState.Checked)
            {
                // With a different domain selected and no user name, the method throws without
                // inserting any row.
                if (sImpUsr_UserName.Trim().Length > 0)
                {
                    if (sImpUsr_Password.Trim().Length > 0)
                    {
                        Shared.Cryptography.Encrypt_String(sImpUsr_Password, ref sEncryptedPwd, ref sErr);
                    }
                }
                else
                    throw (new Exception(MsgManager.GetMessage("M_101")));
            }
            else
            {
                sImpUsr_Password = string.Empty;
                sImpUsr_UserName = string.Empty;
                sEncryptedPwd = string.Empty;
            }

            // A satellite records the main server as its parent and stores the parent's MAC_ID. A main
            // server stores NULL as parent and all local MAC addresses joined with commas.
            if (iServerType == 2)
            {
                // A satellite ID is generated from the parent and publisher details. A main server
                // passes -1, -1 and an empty URL instead.
                iNewServerID = GenerateNextServerID(iParentServerID, iPublisherID, sPublisherURL);
                sParentServerID = iParentServerID.ToString();
            }
            else if (iServerType == 1)
            {
                iNewServerID = GenerateNextServerID(-1, -1, "");
                sParentServerID = "NULL";
                sParentServerMacId = string.Join(",", this.lstMacIDs);
            }
            // A publisher ID of 0 or 1 is stored as SQL NULL rather than as a number.
            if (iPublisherID > 1)
                sPublisherID = iPublisherID.ToString();
            else
                sPublisherID = "NULL";

            // Takes the drive letter from the first server row that has one, so the new row
            // repeats an existing letter. When no row has one, sDrive stays empty.
            string sDriveQry = "SELECT WRENCH_DRIVE_LETTER FROM SERVER_MST WHERE ISNULL(WRENCH_DRIVE_LETTER,'') <> ''";
            DataSet oDsDrive = GetData(ConnectionString, sDriveQry);
            // Applies the same trailing-slash rule as btnOk_Click, extended to the external and
            // local Web API boxes. The updated box text is what the insert reads.
            if (txtWebAPIUrl.Text.Trim().Length > 0)
            {
                if (!txtWebAPIUrl.Text.Trim().EndsWith("/"))
                {
                    txtWebAPIUrl.Text = txtWebAPIUrl.Text.Trim() + "/";
                }
            }
            if (txtWebAPIUrlExt.Text.Trim().Length > 0)
            {
                if (!txtWebAPIUrlExt.Text.Trim().EndsWith("/"))
                {
                    txtWebAPIUrlExt.Text = txtWebAPIUrlExt.Text.Trim() + "/";
                }
            }
            if (txtWebAPILocal.Text.Trim().Length > 0)
            {
                if (!txtWebAPILocal.Text.Trim().EndsWith("/"))
                {
                    txtWebAPILocal.Text = txtWebAPILocal.Text.Trim() + "/";
                }
            }
            if (txtInternalAtomURL.Text.Trim().Length > 0)
            {
                if (!txtInternalAtomURL.Text.Trim().EndsWith("/"))
                {
                    txtInternalAtomURL.Text = txtInternalAtomURL.Text.Trim() + "/";
                }
            }
            if (txtExternalAtomURL.Text.Trim().Length > 0)
            {
                if (!txtExternalAtomURL.Text.Trim().EndsWith("/"))
                {
                    txtExternalAtomURL.Text = txtExternalAtomURL.Text.Trim() + "/";
                }
            }
            if (txtWebAccessServiceInternal.Text.Trim().Length > 0)
            {
                if (!txtWebAccessServiceInternal.Text.Trim().EndsWith("/"))
                {
                    txtWebAccessServiceInternal.Text = txtWebAccessServiceInternal.Text.Trim() + "/";
                }
            }
            if (txtWebAccessServiceExternal.Text.Trim().Length > 0)
            {
                if (!txtWebAccessServiceExternal.Text.Trim().EndsWith("/"))
                {
                    txtWebAccessServiceExternal.Text = txtWebAccessServiceExternal.Text.Trim() + "/";
                }
            }
            if (oDsDrive != null && oDsDrive.Tables.Count > 0 && oDsDrive.Tables[0].Rows.Count > 0)
                sDrive = oDsDrive.Tables[0].Rows[0]["WRENCH_DRIVE_LETTER"].ToString().Trim();
            
			// Text values go through CompileSQL before being placed inside quotes. Numeric and
			// NULL values are concatenated unquoted, so sParentServerID and sPublisherID must
			// be either a number or the literal NULL.
			arrQueries.Add("INSERT INTO SERVER_MST (SERVER_ID, SERVER_DESC, DISABLED, CLIENT_LIC_NO, SERVER_URL,EXT_SERVER_URL, INTERNAL_ATOM_URL, EXTERNAL_ATOM_URL ,SERVER_VAULT_PATH, REMARKS,PDF_LICENSE_KEY, ALLOW_REPLICATION,UPGRADED, SERVER_TYPE,PARENT_SERVER_ID,PUBLISHER_SERVER_ID,GUI_ID,MAC_ID,WRENCH_DRIVE_SHARED_PATH,WRENCH_DRIVE_LETTER ,IS_VAULT_IN_DIFF_DOMAIN,VAULT_USER_NAME,VAULT_PASSWORD,WEB_API_SERVER_PATH,WEB_API_SERVER_URL,WEB_API_SERVER_EXTERNAL_URL,CLOUD_SHARED_PATH,LOCAL_SHARED_PATH,ATOM_SERVICE_URL, EXTERNAL_ATOM_SERVICE_URL,WEB_API_LOCAL_URL) " +
					"VALUES(" + iNewServerID.ToString() + ", " + "'" + CompileSQL(txtServerName.Text) + "', " + ((chkIsDisabled.Checked == true)?1:0) + ", " + nudClientLicenses.Value.ToString() +", " + "'" + CompileSQL(txtServerURL.Text) + "', " + "'" + CompileSQL(txtExtServerURL.Text) + "', " + "'" + CompileSQL(txtInternalAtomURL.Text) + "', " + "'" + CompileSQL(txtExternalAtomURL.Text) + "', " + "'" + CompileSQL(txtServerVaultPath.Text) + "', " + "'" + CompileSQL(txtRemarks.Text) + "', " + "'"+ CompileSQL(txtPdfLicenseKey.Text) +"', " + ((chkAllowReplication.Checked==true)?1:0) + ",1," + iServerType.ToString() + "," + sParentServerID + "," + sPublisherID + ",NEWID(),'" + sParentServerMacId + "','"+ CompileSQL(txtWrenchDrive.Text.Trim())+"','" + sDrive + "'," + ((chkDiffDomain.Checked == true) ? 1 : 0) + ", '" + CompileSQL(sImpUsr_UserName) + "', '" + CompileSQL(sEncryptedPwd) + "','" + CompileSQL(txtWebAPIPath.Text) + "','" + CompileSQL(txtWebAPIUrl.Text) + "','" + CompileSQL(txtWebAPIUrlExt.Text) + "','" + CompileSQL(txtCloudServerRootPath.Text) + "','" + CompileSQL(txtLocalServerRootPath.Text) + "','" + CompileSQL(txtWebAccessServiceInternal.Text) + "','" + CompileSQL(txtWebAccessServiceExternal.Text) + "','"+ CompileSQL(txtWebAPILocal.Text)+ "')");

            // The invariant culture and the fixed yyyy/MM/dd HH:mm pattern keep the stored text
            // independent of the machine's regional settings.
            string sLast_Editd_On = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            // The literal numbers fill the stage color and draw width columns of the new server's
            // workflow defaults, which are recorded as last edited by ADMIN.
            arrQueries.Add("INSERT INTO WF_DEFAULTS (SERVER_ID, COMPLETED_STAGE_FORECOLOR, COMPLETED_STAGE_FILLCOLOR, CURRENT_STAGE_FORECOLOR, CURRENT_STAGE_FILLCOLOR, DEFAULT_STAGE_FORECOLOR, DEFAULT_STAGE_FILLCOLOR, DRAW_WIDTH, LAST_EDITED_BY, LAST_EDITED_ON) VALUES ("+ iNewServerID.ToString() +", "+ 16777215 +", "+ 16744576 +", "+ 4210752 +", "+ 8454143 +", "+ 16777215 +", "+ 6053069 +", "+ 1 +", 'ADMIN', '"+ sLast_Editd_On +"')");

            if (iServerType == 1)
            {
                // Only a main server becomes NATIVE_SERVER_ID. The UPDATE has no WHERE clause, so
                // it sets the value on every SYS_CONFIG row.
                arrQueries.Add("UPDATE SYS_CONFIG SET NATIVE_SERVER_ID=" + iNewServerID.ToString());
            }

            // The statements reach ExecuteQuery as one array, in order: the SERVER_MST insert, the
            // WF_DEFAULTS insert and, for a main server, the SYS_CONFIG update.
            arrQry = new string[arrQueries.Count];
            arrQueries.CopyTo(arrQry);

            ExecuteQuery(ConnectionString, arrQry);

            // iServerID is set only after the inserts. CheckAndUpdateVaultMstr reads it here, and
            // btnOk_Click passes it to TransferToSatelite.
            this.iServerID = iNewServerID;
            //if a new VaultMaster entry has to be created,  i.e., vault is specified in local VaultPath but this Satellite has no entry in VaultMaster
            CheckAndUpdateVaultMstr(iServerID);

            // The cloud root takes precedence: if both boxes are filled, only the cloud folder
            // gets the key file. For example, a cloud root of D:\Cloud gives
            // D:\Cloud\W_FolderKey.XML.
            if (txtCloudServerRootPath.Text.Trim() != "" || txtLocalServerRootPath.Text.Trim() != "")
            {
                string sFolderKeyPath = string.Empty;
                string sRootPath = string.Empty;
                if (txtCloudServerRootPath.Text.Trim() != "")
                    sRootPath = txtCloudServerRootPath.Text.Trim();
                else if (txtLocalServerRootPath.Text.Trim() != "")
                    sRootPath = txtLocalServerRootPath.Text.Trim();
                sFolderKeyPath = sRootPath + "\\W_FolderKey.XML";

                string sEncryptedText = string.Empty;
                int retSrvRoot = -1;
                // A return value above 0 means encryption succeeded. Otherwise no key file is
                // written, and the method ends without an error.
                retSrvRoot = Cryptography.Encrypt_String(sRootPath, ref sEncryptedText, ref sErr);
                if (retSrvRoot > 0)
                {
                    // Any existing key file is deleted first, so entries from an earlier file
                    // cannot carry over into the one written now.
                    if (Directory.Exists(sRootPath))
                    {
                        if (File.Exists(sFolderKeyPath))
                            File.Delete(sFolderKeyPath);
                    }
                    retSrvRoot = Tools.WriteConfigData("SERVER", "ROOT_PATH", sEncryptedText, sFolderKeyPath, ref sErr);
                    // sErr is reused as the error output here. Any text in it means the write
                    // failed, and the method throws before marking the file hidden.
                    if (sErr != string.Empty && sErr.Length > 0)
                        throw (new Exception(sErr));

                    // The file is hidden only after a successful write. File.SetAttributes
                    // replaces all of its attributes with Hidden alone.
                    File.SetAttributes(sFolderKeyPath, FileAttributes.Hidden);
                }            
            }
            
		}
	}
}
