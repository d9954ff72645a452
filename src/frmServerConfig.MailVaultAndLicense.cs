/*
 * Saves a server setup form's mail, vault and database-type settings, and manages its license
 * file. Each save method reads the encrypted "Native DB Connect String" from the configuration
 * file, decrypts it and strips NUL characters. It then validates the form by throwing exceptions
 * whose messages the caller can show, and runs UPDATE statements through ExecuteQuery. The vault
 * save creates the vault subfolders either on the local disk or through the auxiliary server web
 * proxy, depending on "File Transport Mode", then repoints the stored paths. The license methods
 * inspect, rewrite, regenerate or create the license file, then refresh the license text boxes and
 * the per-tab status label, whose completion flags GetInstallationStatus loads from the
 * configuration file.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Windows.Forms;

using ServerConfig.SatelliteServer;
using Shared;

namespace ServerConfig
{
	public partial class frmServerConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes the mail settings in a fixed order: SYS_CONFIG first, then CONFIG_MAIL, then the
		/// 'System' row of USER_MSTR. Last, if the client or tenant id changed, it clears
		/// ANDROID_MAIL_CONFIG_FILE_ID. Each statement is its own ExecuteQuery call, and a failing
		/// call throws a fixed "Failed to save" message instead of the database error. On success
		/// the chosen protocol is kept in iAuthenticationProtocol.
		/// </summary>
		private void SaveSMTPSettings()
		{
			string sExceptionMsg = string.Empty;
			string sConnString = string.Empty;
			string sDeCon = string.Empty;
			string sPwd = string.Empty;
			string sEnPwd = string.Empty;			
			// Stays -1 unless one of the two "set default protocol" check boxes is checked; that
			// value is written to AUTHENTICATION_PROTOCOL and to iAuthenticationProtocol.
			int iAuthProtocol = -1;
			int iEnableAuth = 0;
			int iUseCurrentLoggedUsersMail = 0;
			int iDoesntNeedAuth = 0;
			string sSenderId = string.Empty;

			string sEnExchangeClientSecretValue = string.Empty;

			//GET SAVED CONNECTION
			if (File.Exists(oTools.ConfigurationFileName) == false)
			{
				throw (new Exception("Configuration is not complete, you can't save SMTP Details"));
			}
			
			// ReadConfigData signals failure with a negative return. A missing key, an unreadable
			// file and a failed decrypt all give the same "configuration is not complete" message.
			if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnString, oTools.ConfigurationFileName, ref sExceptionMsg) < 0)
			{
				throw (new Exception("Configuration is not complete, you can't save SMTP Details"));
			}

			if (Cryptography.Decrypt_String(sConnString, ref sDeCon, ref sExceptionMsg) < 0)
			{
				throw (new Exception("Configuration is not complete, you can't save SMTP Details"));
			}
            // NUL characters left in the decrypted text are removed before the string is used as a
            // connection string.
            sDeCon = sDeCon.Replace("\0", "");

            ///////////////VALIDATION////////////////
            if (cmbAuthenticationProtocol.SelectedIndex == 0 && (txtSMTP_Server.Text == string.Empty || 
				txtSMTP_Port.Text == string.Empty))
            {
                // Protocol index 0 needs both SMTP server and port. The index 1 checks below split
                // on the app-only or delegated radio button; delegated also needs the reply and
                // login URLs.
                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_176")));
            }
			if (cmbAuthenticationProtocol.SelectedIndex == 1 && (rdbAppOnlyAuth.Checked == true) && (txtApplicationClientId.Text ==  string.Empty ||
				txtDirectoryTenantId.Text == string.Empty || txtClientSecretValue.Text == string.Empty || txtAuthenticationMailId.Text == string.Empty))
			{
				throw (new Exception(ServerMsg.MsgManager.GetMessage("M_176")));
			}
			if (cmbAuthenticationProtocol.SelectedIndex == 1 && (rdbDelegatedAuth.Checked == true) && (txtReplyUrl.Text == string.Empty || txtLoginUrl.Text == string.Empty || txtApplicationClientId.Text == string.Empty ||
					txtDirectoryTenantId.Text == string.Empty || txtClientSecretValue.Text == string.Empty || txtAuthenticationMailId.Text == string.Empty))
			{
					throw (new Exception(ServerMsg.MsgManager.GetMessage("M_176")));
			}
			// Under protocol index 1 the SMTP server, port and email address are also required,
			// and this case uses message M_175, not M_176.
			if (cmbAuthenticationProtocol.SelectedIndex ==1 && (txtSMTP_Server.Text == string.Empty ||
				txtSMTP_Port.Text == string.Empty || txtSMTP_EmailAddress.Text == string.Empty))
			{
				throw (new Exception(ServerMsg.MsgManager.GetMessage("M_175")));
			}
			// These pair checks apply under any protocol and focus the empty box before throwing,
			// so the user lands on the field to fill.
			if (txtSMTP_Server.Text.Trim().Equals(string.Empty) == false && txtSMTP_Port.Text.Trim().Equals(string.Empty) == true)
			{
				txtSMTP_Port.Focus();
				throw (new Exception("Please give Port Number."));
			}
			if (txtSMTP_Port.Text.Trim().Equals(string.Empty) == false && txtSMTP_Server.Text.Trim().Equals(string.Empty) == true)
			{
				txtSMTP_Server.Focus();
				throw (new Exception("Please give Outgoing Mail Server."));
			}
			if (txtSMTP_Server.Text.Trim().Equals(string.Empty) == false && txtSMTP_EmailAddress.Text.Trim().Equals(string.Empty) == true)
			{
				txtSMTP_EmailAddress.Focus();
				throw (new Exception("Please give a System Email Address."));
			}
			// POP3 fields are optional, but server and port must be given together; both empty
			// passes.
			if (txtPOP3_Server.Text.Trim().Equals(string.Empty) == false && txtPOP3_Port.Text.Trim().Equals(string.Empty) == true)
			{
				txtPOP3_Port.Focus();
				throw (new Exception("Please give Port Number."));
			}
			if (txtPOP3_Port.Text.Trim().Equals(string.Empty) == false && txtPOP3_Server.Text.Trim().Equals(string.Empty) == true)
			{
				txtPOP3_Server.Focus();
				throw (new Exception("Please give Incoming Mail Server."));
			}
			// Checked here because Enum.Parse on this combo's text further down would throw on
			// empty text.
			if (cmbMailServerType.SelectedItem == null || cmbMailServerType.SelectedItem.ToString().Length <= 0)
			{
				cmbMailServerType.Focus();
				throw (new Exception("Please select Mail Server Type."));
			}
            
			// A sender address that differs from the authentication mail only shows a warning; the
			// save carries on.
			if(cmbAuthenticationProtocol.SelectedIndex == 1 && rdbAppOnlyAuth.Checked == true && txtSMTP_EmailAddress.Text != txtAuthenticationMailId.Text)
            {
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_178"), oTools.ApplicationName, MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }

			if(cmbAuthenticationProtocol.SelectedIndex == 0 && txtSMTP_EmailAddress.Text != txtAuthenticationMailId.Text)
			{
				MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_177"), oTools.ApplicationName, MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk);
			}
			//PASSWORD
			sPwd = txtServer_Password.Text.Trim();
			// The password is encrypted once, and the same ciphertext goes to the config file,
			// SYS_CONFIG.EMAIL_PASSWORD and the System user's EXT_MAIL_PWD.
			if (Cryptography.Encrypt_String(sPwd, ref sEnPwd, ref sExceptionMsg) < 0)
			{
				throw (new Exception(sExceptionMsg));
			}

			if (Tools.WriteConfigData(oTools.ConfigAppName, "Server Password", sEnPwd, oTools.ConfigurationFileName, ref sExceptionMsg) < 0)
			{
				throw (new Exception(sExceptionMsg));
			}

			//SEND SMTP AND FETCH MAIL WITH AUTHENTICATION
			if (cmbAuthenticationProtocol.SelectedIndex == 0)
				sSenderId = txtSMTP_EmailAddress.Text;
			else
				sSenderId = txtAuthenticationMailId.Text;
            
            // Each checked SMTP radio button sets the three flags. For example, "auth email, send
            // from current user" gives iEnableAuth=1, iUseCurrentLoggedUsersMail=0,
            // iDoesntNeedAuth=0. The blocks run in sequence, so if more than one were checked the
            // last one decides.
            if (chkSMTPDefaultProtocol.CheckState == CheckState.Checked)
            {
                iAuthProtocol = 1;
                if (rdb_SMTP_AuthSendUsingAuthEmail.Checked == true)
                {
                    iEnableAuth = 1;
                    iUseCurrentLoggedUsersMail = 1;
                    iDoesntNeedAuth = 0;
                }
                if (rdb_SMTP_AuthSendUsingCurrentUserEmail.Checked == true)
                {
                    iEnableAuth = 0;
                    iUseCurrentLoggedUsersMail = 0;
                    iDoesntNeedAuth = 1;
                }
                if (rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Checked == true)
                {
                    iEnableAuth = 1;
                    iUseCurrentLoggedUsersMail = 0;
                    iDoesntNeedAuth = 0;
                }
                if (rdbNoAuthentication.Checked == true)
                {
                    iEnableAuth = 0;
                    iUseCurrentLoggedUsersMail = 0;
                    iDoesntNeedAuth = 0;
                }
                if (rdbAuthenticationEmailWithoutAuthentication.Checked == true)
                {
                    iEnableAuth = 0;
                    iUseCurrentLoggedUsersMail = 1;
                    iDoesntNeedAuth = 0;
                }
            }
            // If both default boxes are checked, this block runs second. It overwrites
            // iAuthProtocol (2 app-only, 3 delegated) and the two mail flags, but keeps
            // iEnableAuth from the SMTP block. If neither radio button is checked, iAuthProtocol
            // keeps its earlier value.
            if (chkAuthSetDefaultProtocol.CheckState == CheckState.Checked)
            {
                if (rdbAppOnlyAuth.Checked == true) iAuthProtocol = 2;
                if (rdbDelegatedAuth.Checked == true) iAuthProtocol = 3;
                iUseCurrentLoggedUsersMail = rdb_OAth_SendEmailFromAuthEmail.Checked ? 1 : 0;
                iDoesntNeedAuth = rdb_OAth_SendEmailFromCurrentUsersEmail.Checked ? 1 : 0;
            }
			// Enum.Parse throws ArgumentException before any SQL runs if a combo's text is empty
			// or is not an enum name. The SSL mode combo is not checked above, so its text must
			// already name a SSLMode member. The update has no WHERE clause and applies to every
			// SYS_CONFIG row.
			string sSqlevCmd = "UPDATE SYS_CONFIG SET "
				+ "SMTP_SERVER_NAME = '" + CompileSQL(txtSMTP_Server.Text) + "', "
				+ "SMTP_PORT = '" + CompileSQL(txtSMTP_Port.Text) + "', "
				+ "SMTP_SENDER_ID = '" + CompileSQL(sSenderId) + "', "
				+ "MAIL_FETCH_SERVER_NAME = '" + CompileSQL(txtPOP3_Server.Text) + "', "
				+ "MAIL_FETCH_PORT = '" + CompileSQL(txtPOP3_Port.Text) + "', "
				+ "EMAIL_PASSWORD = '" + sEnPwd + "', "
				+ "IS_SMTP_AUTH_ENABLED = " + iEnableAuth.ToString() + ","
                + "MAIL_SERVER_TYPE=" + ((int)(Enumerators.MailServerType)Enum.Parse(typeof(Enumerators.MailServerType), cmbMailServerType.Text.Trim())).ToString() + ","
                + "SSL_MODE=" + ((int)(Enumerators.SSLMode)Enum.Parse(typeof(Enumerators.SSLMode), cmbSSLMode.Text.Trim())).ToString();
			// Any database exception is replaced by a generic message, so the original cause is
			// not passed to the caller.
			try
			{
				ExecuteQuery(sDeCon, sSqlevCmd);
			}
			catch
			{
				throw (new Exception("Failed to save Mail Settings"));
			}
            // The secret is encrypted only when entered. An empty box leaves
            // sEnExchangeClientSecretValue empty, so CLIENT_SECRET is written as an empty string.
            if (txtClientSecretValue.Text != string.Empty)
            {
                if (Cryptography.Encrypt_String(txtClientSecretValue.Text, ref sEnExchangeClientSecretValue, ref sExceptionMsg) < 0) throw (new Exception(sExceptionMsg));
            }
            // This interpolated update has no WHERE clause and so sets every CONFIG_MAIL row. The
            // three numeric up-down values are inserted as their decimal text.
            sSqlevCmd = $@"UPDATE CONFIG_MAIL SET USE_ORG_MAIL_ID_ONLY={iUseCurrentLoggedUsersMail},
                                            USER_AUTH_REQUIRED={iDoesntNeedAuth},
                                            AUTHENTICATION_PROTOCOL={iAuthProtocol},
                                            CLIENT_ID='{oTools.CompileSQL(txtApplicationClientId.Text)}',
                                            TENANT_ID='{oTools.CompileSQL(txtDirectoryTenantId.Text)}',
                                            CLIENT_SECRET='{sEnExchangeClientSecretValue}',
                                            LOGIN_URL='{oTools.CompileSQL(txtLoginUrl.Text)}',
                                            REPLY_URL='{oTools.CompileSQL(txtReplyUrl.Text)}',
                                            NO_OF_MAIL_PER_DAY={nudMailsPerDay.Value},
                                            NO_OF_MAIL_PER_HOUR={nudMailsPerHour.Value},
                                            MAX_NO_OF_RECIPIENTS={nud_ReceipentsMail.Value}";
			try
			{
				ExecuteQuery(sDeCon, sSqlevCmd);
			}
			catch
			{
				throw (new Exception("Failed to save Mail Settings"));
			}
			// The System user always gets the SMTP address box, even under OAuth where
			// SMTP_SENDER_ID was taken from the authentication mail box.
			sSqlevCmd = "UPDATE USER_MSTR SET " +
			"EXT_MAIL_ID = '" + CompileSQL(txtSMTP_EmailAddress.Text) + "'," +
			"EXT_MAIL_PWD='" + sEnPwd + "'" +
			" WHERE LOGIN_NAME = 'System'";
			try
			{
				ExecuteQuery(sDeCon, sSqlevCmd);
			}
			catch
			{
				throw (new Exception("Failed to save Mail Settings"));
			}
			// The Tags hold the client and tenant ids as last loaded. Any difference resets the
			// Android mail config reference. If a Tag is null and its box is empty, "" == null is
			// false, so the reset also runs.
			if(!(txtApplicationClientId.Text==(txtApplicationClientId.Tag as string) && txtDirectoryTenantId.Text==(txtDirectoryTenantId.Tag as string)))
			{
				sSqlevCmd = "UPDATE CONFIG_MAIL SET ANDROID_MAIL_CONFIG_FILE_ID=NULL";
				try
				{
					ExecuteQuery(sDeCon, sSqlevCmd);
				}
				catch
				{
					throw (new Exception("Failed to update CONFIG MAIL Settings"));
				}
			}
			// Reached only after every statement succeeded; any earlier throw leaves the form's
			// protocol value unchanged.
			iAuthenticationProtocol = iAuthProtocol;
		}

		/// <summary>
		/// Validates the vault path and builds five subfolder paths under it. It creates the
		/// folders and copies any client files not yet present, locally or through the auxiliary
		/// server. Then it updates the vault path in SYS_CONFIG and the component paths in
		/// VERSION_INDEX. The three config reads must succeed before any folder is touched.
		/// </summary>
		private void SaveVaultSettings()
		{
			string sExceptionMsg = string.Empty;
			string sConnString = string.Empty;
			string sDeCon = string.Empty;
			string sFileSystem = string.Empty;

			//GET SAVED CONNECTION
			if (File.Exists(oTools.ConfigurationFileName) == false)
			{
				throw (new Exception("Configuration is not complete, you can't save vault details"));
			}
			
			if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnString, oTools.ConfigurationFileName, ref sExceptionMsg) < 0)
			{
				throw (new Exception("Configuration is not complete, you can't save vault details"));
			}

			if (Cryptography.Decrypt_String(sConnString, ref sDeCon, ref sExceptionMsg) < 0)
			{
				throw (new Exception("Configuration is not complete, you can't save vault Details"));
			}
            sDeCon = sDeCon.Replace("\0", "");

            ///////////////VALIDATION////////////////

            if (txtVaultPath.Text.Trim().Equals(string.Empty) == true)
			{
				txtVaultPath.Focus();
				throw (new Exception("Please enter a vault path"));
			}
			if (Tools.ReadConfigData(oTools.ConfigAppName, "File Transport Mode", ref sFileSystem, oTools.ConfigurationFileName, ref sExceptionMsg) < 0)
			{
				throw (new Exception("Configuration is not complete, you can't save vault details"));
			}
			//Create associated and files directory
			string sVaultDir = txtVaultPath.Text.Trim();
			// Ensures a trailing backslash; for example "D:\Vault" becomes "D:\Vault\", giving
			// "D:\Vault\FILES". An empty path was already rejected, so Length - 1 is a valid
			// index.
			if (sVaultDir[sVaultDir.Length - 1].ToString().Equals("\\") == false)
				sVaultDir = sVaultDir + "\\";
			string sAssociateDir = sVaultDir + "ASSOCIATED";
			string sVersionDir = sVaultDir + "FILES";
			string sRevisionDir = sVaultDir + "REVISIONS";
			string sVersionsDir = sVaultDir + "VERSIONS";
			string sClientFilesDir = sVaultDir + "CLIENT_FILES";

			// The source client files come from the application folder and must exist in both
			// transport modes. This is checked before any folder is created.
			string sClientFilesSourceDir = Application.StartupPath + "\\CLIENT_FILES";
			if (Directory.Exists(sClientFilesSourceDir) == false)
			{
				throw (new Exception("Source client files location: '" + sClientFilesSourceDir + "' not found"));
			}
			// Directory.GetFiles without a pattern returns only top-level files, so subfolders of
			// the source are not copied.
			string[] sClientFileNames = Directory.GetFiles(sClientFilesSourceDir);
			//insert the main components
			if (Convert.ToInt32(sFileSystem.Trim()) == (int)Enumerators.FileTransferMode.Local)
			{
				// Convert.ToInt32 throws FormatException if "File Transport Mode" is not numeric.
				// The Local mode value means the vault path is on this machine, so the folders are
				// created directly, and only when missing.
				if (Directory.Exists(sAssociateDir) == false)
					Directory.CreateDirectory(sAssociateDir);
				if (Directory.Exists(sVersionDir) == false)
					Directory.CreateDirectory(sVersionDir);
				if (Directory.Exists(sRevisionDir) == false)
					Directory.CreateDirectory(sRevisionDir);
				if (Directory.Exists(sVersionsDir) == false)
					Directory.CreateDirectory(sVersionsDir);

				if (Directory.Exists(sClientFilesDir) == false)
					Directory.CreateDirectory(sClientFilesDir);

				//Save latest client files to vault client file directory
				foreach (string ClientFileName in sClientFileNames)
				{
					// Existing target files are kept, never overwritten, so a newer source file
					// does not replace an older copy already in the vault.
					string sTargetFile = sClientFilesDir + "\\" + Path.GetFileName(ClientFileName);
					if (File.Exists(sTargetFile) == false)
						File.Copy(ClientFileName, sTargetFile);
				}
			}
			else
			{
				// In any mode other than Local, the vault path lives on the auxiliary server. Its
				// URL is stored encrypted in the config file and is decrypted and NUL-stripped
				// like the connection string.
				string sAuxServerEncryptedURL = string.Empty;
				string sAuxilaryServerURL = string.Empty;
				if (Tools.ReadConfigData(oTools.ConfigAppName, "Auxiliary Server URL", ref sAuxServerEncryptedURL, oTools.ConfigurationFileName, ref sExceptionMsg) < 0)
				{
					throw (new Exception("Configuration is not complete, you can't save vault details"));
				}
				if (Cryptography.Decrypt_String(sAuxServerEncryptedURL, ref sAuxilaryServerURL, ref sExceptionMsg) < 0)
				{
					throw (new Exception("Configuration is not complete, you can't save vault Details"));
				}
                sAuxilaryServerURL = sAuxilaryServerURL.Replace("\0", "");

                //set the proxy
                SatelliteServer.WrenchServer proxy = new SatelliteServer.WrenchServer();
				// Proxy settings from the configuration file are applied before the first remote
				// call.
				proxy.Url = sAuxilaryServerURL;
				string strProxyURL = string.Empty, strProxyUserName = string.Empty, strProxyPassword = string.Empty;
				oTools.GetProxyDetailsFromConfigFile(ref strProxyURL, ref strProxyUserName, ref strProxyPassword);
				SetProxyForAuxiliaryServer(ref proxy, strProxyURL, strProxyUserName, strProxyPassword);

				// A fresh token is requested from ccommonToken for each remote call, not reused
				// across calls.
				CommonFunctions ccommonToken = new CommonFunctions();

				//create local directories if it doesnt exist already, so that check for the DLL version
				//Create AS if not exists
				if (proxy.IsDirectoryExists(ccommonToken.CreateToken(), sAssociateDir) == false)
					if (proxy.CreateDirectory(ccommonToken.CreateToken(), sAssociateDir, ref sExceptionMsg) < 0)
						throw (new Exception(sExceptionMsg));
				//Create version directory
				if (proxy.IsDirectoryExists(ccommonToken.CreateToken(), sVersionDir) == false)
					if (proxy.CreateDirectory(ccommonToken.CreateToken(), sVersionDir, ref sExceptionMsg) < 0)
						throw (new Exception(sExceptionMsg));
				//Create revisions directory
				if (proxy.IsDirectoryExists(ccommonToken.CreateToken(), sRevisionDir) == false)
					if (proxy.CreateDirectory(ccommonToken.CreateToken(), sRevisionDir, ref sExceptionMsg) < 0)
						throw (new Exception(sExceptionMsg));
				//Create versions directory
				if (proxy.IsDirectoryExists(ccommonToken.CreateToken(), sVersionsDir) == false)
					if (proxy.CreateDirectory(ccommonToken.CreateToken(), sVersionsDir, ref sExceptionMsg) < 0)
						throw (new Exception(sExceptionMsg));
				//Create client files directory
				if (proxy.IsDirectoryExists(ccommonToken.CreateToken(), sClientFilesDir) == false)
					if (proxy.CreateDirectory(ccommonToken.CreateToken(), sClientFilesDir, ref sExceptionMsg) < 0)
						throw (new Exception(sExceptionMsg));

				//Save latest client files to vault client file directory
				foreach (string ClientFileName in sClientFileNames)
				{
					string sTargetFile = sClientFilesDir + "\\" + Path.GetFileName(ClientFileName);
					// A log line is appended to ReportLog.txt in the application folder for each
					// client file, before the existence check.
					File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from SaveVaultSettings" + Environment.NewLine);
					// As locally, files already on the server are skipped. Otherwise the whole
					// file is read into memory and sent as one byte array.
					if (proxy.IsFileExists(ccommonToken.CreateToken(), sTargetFile) == false)
						if (proxy.PutFile(ccommonToken.CreateToken(), sTargetFile, File.ReadAllBytes(ClientFileName), ref sExceptionMsg) < 0)
							throw (new Exception(sExceptionMsg));
				}

				proxy.Dispose();
			}

			//Save client files
			string[] sSqlCmd = new string[4];
			// Row [1] rebuilds VI_VAULT_PATH for components outside the X86 and X64 folders, and
			// [2] and [3] rebuild the architecture folders. For example, an X86 row with component
			// "a.dll" becomes "<vault>\CLIENT_FILES\X86\a.dll". [1] runs first with NOT LIKE on
			// both, so rows it sets never match [2] or [3].
			sSqlCmd[0] = "UPDATE SYS_CONFIG SET SYSTEM_VAULT_PATH = '" + CompileSQL(sVaultDir) + "'";
			sSqlCmd[1] = "UPDATE VERSION_INDEX SET VI_VAULT_PATH = '" + CompileSQL(sClientFilesDir) +
						"\\' + VI_COMPONENT  "+
						"WHERE VI_VAULT_PATH not like '%\\X86\\%' and  VI_VAULT_PATH not like '%\\X64\\%'";

			sSqlCmd[2] = "UPDATE VERSION_INDEX SET VI_VAULT_PATH = '" + CompileSQL(sClientFilesDir) +
						"\\X86\\' + VI_COMPONENT  "+
						"WHERE VI_VAULT_PATH  like '%\\X86\\%'";

			sSqlCmd[3] = "UPDATE VERSION_INDEX SET VI_VAULT_PATH = '" + CompileSQL(sClientFilesDir) +
						"\\X64\\' + VI_COMPONENT  "+
						"WHERE VI_VAULT_PATH  like '%\\X64\\%'";

			// Not wrapped in try, so an ExecuteQuery failure reaches the caller with its own
			// message, unlike the SMTP save.
			ExecuteQuery(sDeCon, sSqlCmd);
		}

		/// <summary>
		/// Builds its connection from the create-config text boxes, not from the encrypted string
		/// in the configuration file. It then writes the DB type, the two timeouts and the
		/// transport modes.
		/// </summary>
		private void SaveDBType()
		{
			//DB_TYPE

			string sExceptionMsg = string.Empty;
			string sConnString = CreateConnectionString(txtCreateConfig_LoginName.Text.Trim(), txtCreateConfig_Password.Text.Trim(), txtCreateConfig_DataSource.Text.Trim(), txtCreateConfig_InitialCatelog.Text.Trim());            
            int iTimeOutNormalUser = Convert.ToInt32(nudTimeOutNormalUser.Value);
            int iTimeOutVIPUser = Convert.ToInt32(nudTimeOutVIPUser.Value);
            int iFileUploadMode = 0;
            int iDataTransportMode = 0;
            // Combo indexes are 0-based and the stored codes 1-based: index 0 gives 1, index 1
            // gives 2, and no selection (-1) defaults to 2.
            if (cboFileUploadMode.SelectedIndex >= 0)
                iFileUploadMode = cboFileUploadMode.SelectedIndex+1;
            else
                iFileUploadMode = 2;
            if (cboDataTransportMode.SelectedIndex >= 0)
                iDataTransportMode = cboDataTransportMode.SelectedIndex + 1;
            else
                iDataTransportMode = 2;
            ///////////////VALIDATION////////////////
            //Never add here DBTYPE Validation , Because it is already added in DB CREATE Validation 
            string sDBType = string.Empty;
       
			// DB_TYPE is always written as SQL_SERVER; the only type this method sets.
			sDBType = "SQL_SERVER";
			string[] sSqlCmd = new string[2];
			sSqlCmd[0] = "UPDATE SYS_CONFIG SET DB_TYPE = '" + sDBType + "',TIMEOUT_NORMAL_USER=" + iTimeOutNormalUser.ToString() + ",TIMEOUT_VIP_USER=" + iTimeOutVIPUser.ToString();
            // Upserts CONFIG_TRANSPORT: inserts one row when the table is empty, else updates
            // every row. DATA_ZIP receives the data transport mode and FILE_TRANSPORT the file
            // upload mode.
            sSqlCmd[1] = string.Format(@"IF NOT EXISTS(SELECT * FROM CONFIG_TRANSPORT)
	                                     INSERT INTO CONFIG_TRANSPORT(DATA_ZIP,FILE_TRANSPORT) VALUES ({0},{1})
                                      ELSE
	                                     UPDATE CONFIG_TRANSPORT SET DATA_ZIP={0},FILE_TRANSPORT={1}", iDataTransportMode,iFileUploadMode);

			try
			{
				ExecuteQuery(sConnString, sSqlCmd);
			}
			catch (Exception excp)
			{
				// The original message is kept, with the fixed text appended directly after it and
				// no separator.
				throw (new Exception(excp.Message + "Failed to save database type Details"));
			}
		}

		/// <summary>
		/// Appends each MAC id to the list without clearing it first, so a second call adds
		/// duplicates. Selects the first entry when any exist. Exceptions are swallowed, leaving
		/// whatever was added so far.
		/// </summary>
		private void LoadMACIDList()
		{
			try
			{
				ArrayList oMACIDList = GetMACIDs();
				foreach (string sMACID in oMACIDList)
				{
					lstLicensing_MACIDList.Items.Add(sMACID);
				}
				if (lstLicensing_MACIDList.Items.Count > 0)
					lstLicensing_MACIDList.SelectedIndex = 0;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Decrypts the license in the application folder to a temporary text file, loads it as an
		/// XML DataSet and deletes the temporary file. When row 9 has no value, it decides from
		/// rows 3 and 8 whether to append a row 9 holding an encrypted "2", then re-encrypts the
		/// file. A file with a non-empty row 9 is left as it is, so repeat calls change nothing.
		/// All exceptions are swallowed.
		/// </summary>
		private void CorrectLicenceFile()
		{
			DataSet oDataSet = new DataSet();
			string sLicenseFile = string.Empty;
			string sTempFile = string.Empty;
			string sExcpMsg = string.Empty;
			string sKey9Value = string.Empty;
			string sValue3D = string.Empty, sValue8D = string.Empty;
			string sValue3 = string.Empty, sValue8 = string.Empty;
			DateTime dtLicenseExpiry; dtLicenseExpiry = new DateTime();
			int Mode = -1;
			string sEncryptedValue8 = string.Empty;
			bool BlockLicense = false;
			DataRow oDataRow = null;
			
			try
			{
				string sLicenseFolderName = string.Empty;

				if (File.Exists(Application.StartupPath + "\\WrenchLicense.LIC") == false)
					return;

				sLicenseFolderName = Application.StartupPath;

				sLicenseFile = Path.Combine(sLicenseFolderName, "WrenchLicense.LIC");
				sTempFile = Path.Combine(sLicenseFolderName, "WrenchLicTemp.LIC");
				// A timestamp plus a random file name keeps the decrypted copy from colliding with
				// another file in the folder.
				string sLicTempFile = DateTime.Now.ToString("yy_MMMM_dd_hhmmss_") + Path.GetRandomFileName() + ".txt";
				string sDecryptedLicenseFile = Path.Combine(sLicenseFolderName, sLicTempFile);

				if (File.Exists(sDecryptedLicenseFile))
				{
					File.Delete(sDecryptedLicenseFile);
				}
				// The decrypt result is not checked. If no readable XML is produced, ReadXml
				// throws and the outer catch ends the method quietly.
				Cryptography.Decrypt_File(sLicenseFile, sDecryptedLicenseFile, ref sExcpMsg);
				oDataSet.ReadXml(sDecryptedLicenseFile);

				if (File.Exists(sDecryptedLicenseFile))
				{
					File.Delete(sDecryptedLicenseFile);
				}
				//check the existence of blocking license client flag
				if (oDataSet != null && oDataSet.Tables.Count > 0 && oDataSet.Tables[0].Rows.Count > 0)
				{
					// Row index 9 exists only when there are more than nine rows. Fewer rows leave
					// sKey9Value empty, so the file gets checked.
					if (oDataSet.Tables[0].Rows.Count > 9)
					{
						sKey9Value = oDataSet.Tables[0].Rows[9]["Value_Field"].ToString();
					}
					if (sKey9Value.Trim().Length > 0) return; //this is already corrected version

					//3 starts from 0
					Cryptography.Decrypt_String(oDataSet.Tables[0].Rows[3]["Value_Field"].ToString(), "LICENSE_KEY_PLACEHOLDER", ref sValue3, ref sExcpMsg);
					//8 starts from 0
					Cryptography.Decrypt_String(oDataSet.Tables[0].Rows[8]["Value_Field"].ToString(), "LICENSE_KEY_PLACEHOLDER", ref sValue8, ref sExcpMsg);

					// int.TryParse sets Mode to 0 on failure, so unparseable row 3 text is treated
					// like mode 0, not like the initial -1.
					int.TryParse(sValue3, out Mode);
					// Mode 0 blocks when row 8 is empty or is a date later than now. Mode 1 blocks
					// only on a later date. Any other mode, a past date or unparseable text leaves
					// the file unchanged.
					if (Mode == 0)
					{
						if (sValue8.Trim().Length == 0) BlockLicense = true;
						else
						{
							if (DateTime.TryParse(sValue8, out dtLicenseExpiry))
							{
								if (dtLicenseExpiry > DateTime.Now) BlockLicense = true;
							}
						}
					}
					if (Mode == 1)
					{
						if (sValue8.Trim().Length > 0)
						{
							if (DateTime.TryParse(sValue8, out dtLicenseExpiry))
							{
								if (dtLicenseExpiry > DateTime.Now) BlockLicense = true;
							}
						}
					}
					if (BlockLicense == true)
					{
						//Old license in single user and expired now or yet to expire, should be blocked
						if (Cryptography.Encrypt_String("2", "LICENSE_KEY_PLACEHOLDER", ref sEncryptedValue8, ref sExcpMsg) < 1) throw new Exception(sExcpMsg);

						// The new row is appended with Key_Field 9, and AcceptChanges marks it
						// unchanged before the DataSet is written out.
						oDataRow = oDataSet.Tables[0].NewRow();
						oDataRow["Key_Field"] = 9;
						oDataRow["Value_Field"] = sEncryptedValue8;

						oDataSet.Tables[0].Rows.Add(oDataRow);
						oDataSet.Tables[0].AcceptChanges();

						// Attributes are reset to Normal before each delete so read-only files can
						// be removed.
						if (File.Exists(sTempFile))
						{
							File.SetAttributes(sTempFile, FileAttributes.Normal);
							File.Delete(sTempFile);
						}

						// Plain XML goes to the temporary file first. The old license is then
						// deleted, and the encrypted result is written to the license path from
						// the temporary file, which is removed afterwards.
						oDataSet.WriteXml(sTempFile);

						if (File.Exists(sLicenseFile))
						{
							File.SetAttributes(sLicenseFile, FileAttributes.Normal);
							File.Delete(sLicenseFile);
						}
						if (Cryptography.Encrypt_File(sTempFile, sLicenseFile, ref sExcpMsg) < 1) throw new Exception(sExcpMsg);
						if (File.Exists(sTempFile))
						{
							File.SetAttributes(sTempFile, FileAttributes.Normal);
							File.Delete(sTempFile);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Lets the user pick a .LIC file. It runs the two correction steps, regenerates the
		/// license data and updates the licence mode. Then it copies the file into place and
		/// refreshes the details. SaveConfiguration and the licensing flag run after the dialog
		/// closes, whether or not a file was chosen.
		/// </summary>
		private void BrowseAndUploadLicenseFile()
		{
			try
			{
				OpenFileDialog odlgAdd = new OpenFileDialog();
				//set properties for the add file dialog
				//To indicate the inexistance of specified path
				odlgAdd.CheckPathExists = true;
				//To indicate the inexistance of specified file name
				odlgAdd.CheckFileExists = true;
				//To allow only one file selction in the dialog
				odlgAdd.Multiselect = false;
				//To restrict the possible extension to LIC
				odlgAdd.DefaultExt = "LIC";
				//To restrict the allowd file type in the file selction types to LIC only
				odlgAdd.Filter = "Licence Files (*.LIC)|*.LIC";
				odlgAdd.FileName = "WrenchLicense.LIC";
				if (odlgAdd.ShowDialog() == DialogResult.OK)
				{
					int NoOfLicense = 0;
					bool IsTrialLicense = true;
					string MacID = string.Empty;

					// The name match is case-insensitive; only a file named WrenchLicenseEPC.LIC
					// goes through CorrectExistingLicenseFile first.
					if (odlgAdd.FileName.Length > 0 && Path.GetFileName(odlgAdd.FileName).Equals("WrenchLicenseEPC.LIC", StringComparison.OrdinalIgnoreCase))
						CorrectExistingLicenseFile();  // Code written to fix "encrypting or Decrypting WrenchLicenseEPC" file
					// Works on the license already in the application folder, not on the file just
					// chosen.
					CorrectLicenceFile();
					// ReGenerateLicense fills the MAC id, licence count and trial flag through its
					// ref arguments, and those values are shown straight away.
					ReGenerateLicense(odlgAdd.FileName, ref MacID, ref NoOfLicense, ref IsTrialLicense);
					txtLicense_MACID.Text = MacID;
					txtLicense_NumberOfLicenses.Text = NoOfLicense.ToString();
					string sExceptionMsg = string.Empty;
					int iResult = -1;

					iResult = UpdateLicenceMode(IsTrialLicense, ref sExceptionMsg);

					// The comparison is a case-sensitive string match. When the paths differ, the
					// chosen file overwrites the configured license file.
					if (odlgAdd.FileName.Equals(oTools.LicenseFileName) == false)
						File.Copy(odlgAdd.FileName, oTools.LicenseFileName, true);
					ShowLicenseDetails();
					MessageBox.Show("New license file is uploaded", oTools.ApplicationName, MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
				}
				// Reached for both OK and Cancel, so the licensing status is saved and set
				// completed even when no file was picked.
				odlgAdd.Dispose();
				SaveConfiguration(ConfigurationWriteMode.Licensing);
				IsLicensing_Completed = true;
				ShowStatus();
			}
			catch (Exception excp)
			{
				MessageBox.Show(excp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Reads the configured license file into a LicenseData built with placeholder values;
		/// GetLicenseData returns below 1 on failure. Fills the MAC id and count boxes and the
		/// trial or final status text. The agreement and OTP buttons are enabled only when a MAC id
		/// is shown and iLicAccepted is 0. Any failure is swallowed, leaving the boxes and buttons
		/// as they were.
		/// </summary>
		private void ShowLicenseDetails()
		{
			try
			{
				bool bIsDemoLicense = true;
				string sExceptionMsg = string.Empty;
				Enumerators.LicenseData oLicenseData = new ServerConfig.Enumerators.LicenseData(0, 0, 0, string.Empty,
																						Enumerators.LicenseMode.Trial, string.Empty,
																						ServerConfig.Enumerators.ServerType.Both,
																						System.DateTime.Now,
																						string.Empty, 2);

				if (LicenseInterpreter.GetLicenseData(ref oLicenseData, oTools.LicenseFileName, ref sExceptionMsg) < 1)
					throw (new Exception(sExceptionMsg));
				txtLicense_MACID.Text = oLicenseData.MACID;
				txtLicense_NumberOfLicenses.Text = oLicenseData.NumberOfLicenses.ToString();
				bIsDemoLicense = (oLicenseData.eLicenseMode == Enumerators.LicenseMode.Trial);
				ShowDemoLicenseFileStatus(bIsDemoLicense);
				if (txtLicense_MACID.Text != string.Empty && iLicAccepted == 0)
				{
					btnSendLicAgreementForAcceptance.Enabled = true;
					btnUpdateOTP.Enabled = true;
				}
				else
				{
					btnSendLicAgreementForAcceptance.Enabled = false;
					btnUpdateOTP.Enabled = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Needs exactly one selected server code. It generates a trial license in the application
		/// folder with 5 used for all three count fields and the selected code in both id fields.
		/// It then sets the trial licence mode, refreshes the details and records licensing as
		/// completed. Any exception is shown as a warning and stops the remaining steps.
		/// </summary>
		private void CreateDemoLicense()
		{
			try
			{
				int NoOfLicenses = 5;
				if (lstLicensing_MACIDList.Items.Count == 0)
					throw (new Exception("No server code is found in your system (You need to have a network card on your system to user as a Wrench Server"));
				if (lstLicensing_MACIDList.SelectedItems.Count == 0)
					throw (new Exception("Please select a server code to generate a demonstration license"));
				if (lstLicensing_MACIDList.SelectedItems.Count > 1)
					throw (new Exception("Please select a single server code to generate a demonstration license"));
				Enumerators.LicenseData oLicenseData = new ServerConfig.Enumerators.LicenseData(NoOfLicenses, NoOfLicenses, NoOfLicenses,
                                                                                             lstLicensing_MACIDList.SelectedItem.ToString(),
                                                                                             Enumerators.LicenseMode.Trial, lstLicensing_MACIDList.SelectedItem.ToString(),
																							 Enumerators.ServerType.Both,
																							DateTime.Now, string.Empty, 2);
				string sExceptionMsg = string.Empty;
				string sLicenseFilePath = Application.StartupPath;
				// The folder path is passed by ref, so the generator may change it; the value is
				// not used afterwards.
				if (LicenseGenerator.GenerateLicense(oLicenseData, ref sLicenseFilePath, ref sExceptionMsg) < 1)
					throw (new Exception(sExceptionMsg));

				string sExceptionMsgX = string.Empty;
				int iResult = -1;

				iResult = UpdateLicenceMode(true, ref sExceptionMsgX);
				ShowLicenseDetails();

				SaveConfiguration(ConfigurationWriteMode.Licensing);
				IsLicensing_Completed = true;
				ShowStatus();
				MessageBox.Show("License for Demonstration is created with " + NoOfLicenses + " user licenses",
								oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			catch (Exception excp)
			{
				MessageBox.Show(excp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
		/// <summary>
		/// Overload without a flag, setting the text shown before any license file has been
		/// applied.
		/// </summary>
		private void ShowDemoLicenseFileStatus()
		{
			txtLicense_LicenseFileStatus.Text = "License file is not yet updated";
		}

		/// <summary>
		/// Chooses the trial or final status text from the flag that ShowLicenseDetails passes in.
		/// </summary>
		private void ShowDemoLicenseFileStatus(bool IsDemoLicense)
		{
			if (IsDemoLicense)
			{
				txtLicense_LicenseFileStatus.Text = "Demonstration license (5 user 30 days) created for temporary use, should be updated with a license file from Elvinor";
			}
			else
			{
				txtLicense_LicenseFileStatus.Text = "Final license received from Elvinor";
			}
		}
		/// <summary>
		/// Sets the status label for the selected tab; ImageIndex 0, 1 and 2 match Pending,
		/// Completed and Skipped. The create-database tab shows Skipped when the database step is
		/// not done but configuration is. Tabs not listed leave the label as it was, and a null
		/// SelectedTab throws into the swallowed catch.
		/// </summary>
		private void ShowStatus()
		{
			try
			{
				int iPending = 0, iCompleted = 1, iSkipped = 2;
				string sPending = "Pending", sCompleted = "Completed", sSkipped = "Skipped";
				switch (tcCM.SelectedTab.Name)
				{
					case "tpCreateDatabase":
						if (IsCreateDB_Completed == false && IsCreateConfig_Completed == true)
						{
							lblStatus.Text = sSkipped;
							lblStatus.ImageIndex = iSkipped;
						}
						else
						{
							lblStatus.Text = (IsCreateDB_Completed == true) ? sCompleted : sPending;
							lblStatus.ImageIndex = (IsCreateDB_Completed == true) ? iCompleted : iPending;
						}
						break;
					case "tpConfigurationFiles":
						lblStatus.Text = (IsCreateConfig_Completed == true) ? sCompleted : sPending;
						lblStatus.ImageIndex = (IsCreateConfig_Completed == true) ? iCompleted : iPending;
						break;
					case "tpExternalNotifications":
						lblStatus.Text = (IsSMTP_Completed == true) ? sCompleted : sPending;
						lblStatus.ImageIndex = (IsSMTP_Completed == true) ? iCompleted : iPending;
						break;
					case "tpVaultSettings":
						lblStatus.Text = (IsVaultSetting_Completed == true) ? sCompleted : sPending;
						lblStatus.ImageIndex = (IsVaultSetting_Completed == true) ? iCompleted : iPending;
						break;
					case "tpDemoLicense":
						lblStatus.Text = (IsLicensing_Completed == true) ? sCompleted : sPending;
						lblStatus.ImageIndex = (IsLicensing_Completed == true) ? iCompleted : iPending;
						break;
                    case "tpViewerConfiguration":
                        lblStatus.Text = (IsViewerSetting_Completed == true) ? sCompleted : sPending;
                        lblStatus.ImageIndex = (IsViewerSetting_Completed == true) ? iCompleted : iPending;
                        break;
                }
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets five completion flags to false, then sets each one only when ReadConfigData
		/// returns exactly 1 and the stored number equals the matching Completed value. A
		/// non-numeric value makes Convert.ToInt32 throw, which ends the remaining reads. The
		/// viewer flag is not reset first, so it keeps its earlier value when its key cannot be
		/// read.
		/// </summary>
		private void GetInstallationStatus()
		{
			try
			{
				IsCreateDB_Completed = false;
				IsCreateConfig_Completed = false;
				IsSMTP_Completed = false;
				IsVaultSetting_Completed = false;
				IsLicensing_Completed = false;

				string sExceptionMessage = string.Empty;
				string sIsCreateDB_Completed = string.Empty;
				string sIsCreateConfig_Completed = string.Empty;
				string sIsSMTP_Completed = string.Empty;
				string sIsVaultSetting_Completed = string.Empty;
				string sIsLicensing_Completed = string.Empty;
                string sIsViewerSetting_Completed = string.Empty;
                if (File.Exists(oTools.ConfigurationFileName) == false)
					throw (new Exception("Configuration file missing"));

				if (Tools.ReadConfigData(oTools.ConfigAppName, "Create DB Status", ref sIsCreateDB_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
					IsCreateDB_Completed = (Convert.ToInt32(sIsCreateDB_Completed) == (int)Enumerators.CreateDBStatus.Completed) ? true : false;

				if (Tools.ReadConfigData(oTools.ConfigAppName, "Create Config Status", ref sIsCreateConfig_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
					IsCreateConfig_Completed = (Convert.ToInt32(sIsCreateConfig_Completed) == (int)Enumerators.CreateConfigStatus.Completed) ? true : false;

				if (Tools.ReadConfigData(oTools.ConfigAppName, "SMTP Setting Status", ref sIsSMTP_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
					IsSMTP_Completed = (Convert.ToInt32(sIsSMTP_Completed) == (int)Enumerators.SMTPConfigStatus.Completed) ? true : false;

				if (Tools.ReadConfigData(oTools.ConfigAppName, "Vault Setting Status", ref sIsVaultSetting_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
					IsVaultSetting_Completed = (Convert.ToInt32(sIsVaultSetting_Completed) == (int)Enumerators.VaultSettingStatus.Completed) ? true : false;

				if (Tools.ReadConfigData(oTools.ConfigAppName, "Licensing Status", ref sIsLicensing_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
					IsLicensing_Completed = (Convert.ToInt32(sIsLicensing_Completed) == (int)Enumerators.LicensingStatus.Completed) ? true : false;

                if (Tools.ReadConfigData(oTools.ConfigAppName, "Viewer Setting Status", ref sIsViewerSetting_Completed, oTools.ConfigurationFileName, ref sExceptionMessage) == 1)
                    IsViewerSetting_Completed = (Convert.ToInt32(sIsViewerSetting_Completed) == (int)Enumerators.CreateConfigStatus.Completed) ? true : false;
            }
            catch
			{
			}
		}
	}
}
