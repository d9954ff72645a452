/*
 * Loads the server configuration screen from two places: an encrypted settings file read through
 * Tools.ReadConfigData and Cryptography.Decrypt_String, and SQL queries run through GetData. The
 * settings file has to be read first, because it supplies the connection string that every later
 * query uses. The mail server type and SSL mode lists are rebuilt before any stored index is
 * applied to them, so a stored index means a position in those lists. Values read from SYS_CONFIG
 * and CONFIG_MAIL are combined to choose the mail authentication options. The server list that
 * ends the load is filtered by the MAC IDs of this machine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;


using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using System.IO;

using System.Management;
using System.Xml.Xsl;
using Shared;



namespace ServerConfig
{
	public partial class frmServerConfig: System.Windows.Forms.Form
	{
		/// <summary>
		/// Fills every tab of the form from the encrypted settings file and from the SYS_CONFIG,
		/// CONFIG_MAIL, CONFIG_TRANSPORT and SERVER_MST tables. Any exception ends loading at that
		/// point, and the fields not yet reached keep their designer values; it is shown once the
		/// settings file exists.
		/// </summary>
		private void LoadConfigurationFile()
		{						
			try
			{
				// One error string is passed by ref to every read, decrypt and MAC lookup, and
				// each call may overwrite it. It is never checked here; only the 1 or 0 return
				// values decide whether a field is filled.
				string sErrMsg = string.Empty;
				string sConnectionString = string.Empty;
				string sDecryptedServer = string.Empty;

				string sEncryptedString = string.Empty;
				string sDecryptedString = string.Empty;
				int value = 0;
				// These start at -1, but int.TryParse always writes its out value, so a failed
				// parse leaves 0 and not -1.
				int intMailServerType = -1;
				int intSSLMode = -1;
				int userAuthReqd = 0;
				// Both lists are cleared first so that a repeated load does not add the items
				// twice.
				cmbMailServerType.Items.Clear();
				cmbSSLMode.Items.Clear();
				// One item is added per enum value in Enum.GetValues order, which sorts by
				// underlying value. The stored MAIL_SERVER_TYPE is later used as a position in
				// this list.
				foreach (Enumerators.MailServerType Mailtype in Enum.GetValues(typeof(Enumerators.MailServerType)))
				{
					Object objmailType = Mailtype;
					// The four known names are swapped for localized captions; any other enum
					// value is added as the enum value itself, so the item count always equals the
					// enum's member count.
					if (objmailType.ToString() == "POP3")
						objmailType = ServerMsg.MsgManager.GetCaptions("M_057");
					if (objmailType.ToString() == "IMAP")
						objmailType = ServerMsg.MsgManager.GetCaptions("M_058");
					if (objmailType.ToString() == "MAPI")
						objmailType = ServerMsg.MsgManager.GetCaptions("M_059");
					if (objmailType.ToString() == "EWS")
						objmailType = ServerMsg.MsgManager.GetCaptions("M_060");
					cmbMailServerType.Items.Add(objmailType);
				}
				// Built like the mail type list; SSL_MODE from SYS_CONFIG is later applied as a
				// position in this list.
				foreach (Enumerators.SSLMode ssltype in Enum.GetValues(typeof(Enumerators.SSLMode)))
				{
					Object objSSLType = ssltype;
					if (objSSLType.ToString() == "None")
						objSSLType = ServerMsg.MsgManager.GetCaptions("M_061");
					if (objSSLType.ToString() == "Manual")
						objSSLType = ServerMsg.MsgManager.GetCaptions("M_062");
					if (objSSLType.ToString() == "Connect")
						objSSLType = ServerMsg.MsgManager.GetCaptions("M_063");
					if (objSSLType.ToString() == "UseStartTls")
						objSSLType = ServerMsg.MsgManager.GetCaptions("M_064");
					if (objSSLType.ToString() == "UseStartTlsIfSupported")
						objSSLType = ServerMsg.MsgManager.GetCaptions("M_065");
					cmbSSLMode.Items.Add(objSSLType);
				}
				// The lists above are already filled when this throws, so the combo boxes have
				// items even on a first run with no settings file.
				if (!System.IO.File.Exists(this.oTools.ConfigurationFileName))
					throw new Exception("Configuration file is missing");
				// Runs before any settings value is read, with the same shared error string.
				GetViewerType(ref sErrMsg);
				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				// Each setting follows the same pattern: read the encrypted value, decrypt it, and
				// assign it only if both calls return 1. The NUL characters left by decryption are
				// stripped, and on any failure the field keeps its current text.
				if (Tools.ReadConfigData( oTools.ConfigAppName, "Server Password" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
						this.txtServer_Password.Text = sDecryptedString.Replace("\0","");
				 

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				// Both strings are reset before each read so that a failed read cannot carry over
				// the value from the previous setting.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_DatabaseLoginName" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
					this.txtCreateConfig_LoginName.Text = sDecryptedString.Replace("\0","");

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				// Without braces, the assignment is the body of the inner if, whatever its
				// indentation.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_DatabasePassword" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
				this.txtCreateConfig_Password.Text = sDecryptedString.Replace("\0","");

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				int authenticationIndex = 0;
				// The stored value is an index into cmbAuthentication. A decrypted value that does
				// not parse gives 0 and selects the first item.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_Authentication" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
				{
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
					{
						int.TryParse(sDecryptedString.Replace("\0",""), out authenticationIndex);
						this.cmbAuthentication.SelectedIndex = authenticationIndex;
					}
				}


				//For Max Pool Size
				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				value = 0;
				// A positive value turns the max pool size option on and shows the value, for
				// example "100" gives a checked box, 100 and enabled controls. A value of "0" or
				// text that does not parse clears the box, sets 0 and disables the number box and
				// its label.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_MaxPoolSize" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
				{
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
					{
						int.TryParse(sDecryptedString.Replace("\0",""), out value);
						if(value > 0)
						{							
							// Each handler is removed before the assignment and added again after
							// it, so it is not attached while the value is set. A handler that was
							// attached once before is attached once afterwards.
							this.chkEnableMaxPoolSize.CheckStateChanged-=new System.EventHandler(this.chkEnableMaxPoolSize_CheckStateChanged);
							this.chkEnableMaxPoolSize.Checked = true;
							this.chkEnableMaxPoolSize.CheckStateChanged+=new System.EventHandler(this.chkEnableMaxPoolSize_CheckStateChanged);

							// The Enter and Leave handlers are taken off around the Value
							// assignment in the same way and restored straight after it.
							this.numericupdownMaximumPoolSize.Enter-=new System.EventHandler(this.numericupdownMaximumPoolSize_Enter);
							this.numericupdownMaximumPoolSize.Leave-=new System.EventHandler(this.numericupdownMaximumPoolSize_Leave);
							this.numericupdownMaximumPoolSize.Value = value;
							this.numericupdownMaximumPoolSize.Enter+=new System.EventHandler(this.numericupdownMaximumPoolSize_Enter);
							this.numericupdownMaximumPoolSize.Leave+=new System.EventHandler(this.numericupdownMaximumPoolSize_Leave);
							this.numericupdownMaximumPoolSize.Enabled = true;
							this.lblMaxPoolSize.Enabled = true;
						}
						else
						{
							// The off branch detaches the same handlers as the on branch, so the
							// subscriptions stay balanced whichever branch runs.
							this.chkEnableMaxPoolSize.CheckStateChanged-=new System.EventHandler(this.chkEnableMaxPoolSize_CheckStateChanged);
							this.chkEnableMaxPoolSize.Checked = false;
							this.chkEnableMaxPoolSize.CheckStateChanged+=new System.EventHandler(this.chkEnableMaxPoolSize_CheckStateChanged);

							this.numericupdownMaximumPoolSize.Enter-=new System.EventHandler(this.numericupdownMaximumPoolSize_Enter);
							this.numericupdownMaximumPoolSize.Leave-=new System.EventHandler(this.numericupdownMaximumPoolSize_Leave);
							this.numericupdownMaximumPoolSize.Value = 0;
							this.numericupdownMaximumPoolSize.Enter+=new System.EventHandler(this.numericupdownMaximumPoolSize_Enter);
							this.numericupdownMaximumPoolSize.Leave+=new System.EventHandler(this.numericupdownMaximumPoolSize_Leave);
							this.numericupdownMaximumPoolSize.Enabled = false;
							this.lblMaxPoolSize.Enabled = false;
						}
					}
				}


				//For Min Pool Size
				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				value = 10;
				// Only a positive parsed value is applied. Zero or text that does not parse leaves
				// the min pool size control as it is, and unlike the max pool size this setting
				// never enables or disables anything.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_MinPoolSize" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
				{
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
					{
						int.TryParse(sDecryptedString.Replace("\0",""), out value);
						if(value>0)
						{							
							this.numericupdownMinimumPoolSize.Enter-=new System.EventHandler(this.numericupdownMinimumPoolSize_Enter);
							this.numericupdownMinimumPoolSize.Leave-=new System.EventHandler(this.numericupdownMinimumPoolSize_Leave);
							this.numericupdownMinimumPoolSize.Value = value;
							this.numericupdownMinimumPoolSize.Enter+=new System.EventHandler(this.numericupdownMinimumPoolSize_Enter);
							this.numericupdownMinimumPoolSize.Leave+=new System.EventHandler(this.numericupdownMinimumPoolSize_Leave);
						}
					}
				}



				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_DataSource" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
				this.txtCreateConfig_DataSource.Text = sDecryptedString.Replace("\0","");
				
				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;						
				// As with the login fields, the assignment below the blank line still belongs to
				// the inner if.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "User_InitialCatalog" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
				
				this.txtCreateConfig_InitialCatelog.Text = sDecryptedString.Replace("\0","");

				
				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				// This setting is stored as plain text and is not decrypted. An empty value is
				// skipped, and text that is not a number makes Convert.ToDecimal throw, which ends
				// the load.
				if (Tools.ReadConfigData( oTools.ConfigAppName, "Frequency of Scheduler" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if (!sEncryptedString.Equals(string.Empty))
						if(System.Convert.ToDecimal(sEncryptedString) > nudFrequencyOfScheduler.Maximum   )
							this.nudFrequencyOfScheduler.Value = this.nudFrequencyOfScheduler.Maximum ;
						else
							this.nudFrequencyOfScheduler.Value = System.Convert.ToDecimal(sEncryptedString);
				// Called whether or not the frequency setting was read.
				this.GetOrSetSchedulerFerquency(true);
				

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;

				sConnectionString = string.Empty;
				// This connection string feeds every GetData call below. If the read or the
				// decrypt fails, it stays empty and is still passed on to each query.
				if( Tools.ReadConfigData( oTools.ConfigAppName, "Native DB Connect String" , ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if(Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
					sConnectionString = sDecryptedString.Replace("\0","");

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				// The three proxy settings use the same read, decrypt and assign pattern as the
				// database fields.
				if (Tools.ReadConfigData(oTools.ConfigAppName, "Proxy URL", ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if (Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
						this.txtProxyURL.Text =sDecryptedString.Replace("\0","");

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				if (Tools.ReadConfigData(oTools.ConfigAppName, "Proxy User Name", ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if (Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
						this.txtProxyUserName.Text =sDecryptedString.Replace("\0","");

				sEncryptedString = string.Empty;
				sDecryptedString = string.Empty;
				if (Tools.ReadConfigData(oTools.ConfigAppName, "Proxy Password", ref sEncryptedString, oTools.ConfigurationFileName, ref sErrMsg) == 1)
					if (Cryptography.Decrypt_String(sEncryptedString, ref sDecryptedString, ref sErrMsg) == 1)
						this.txtProxyPassword.Text =sDecryptedString.Replace("\0","");

				//To Load SMTP Details
				sConnectionString =  sConnectionString.Replace("\0","");
				// Only the first row of SYS_CONFIG is used by this query and by the diagnostics
				// query after it.
				string strSql =  "SELECT SMTP_SERVER_NAME, SMTP_PORT, SMTP_SENDER_ID,MAIL_FETCH_SERVER_NAME," + 
								" MAIL_FETCH_PORT,IS_SMTP_AUTH_ENABLED, MAIL_SERVER_TYPE, EMAIL_PASSWORD,"+
								"TIMEOUT_NORMAL_USER,TIMEOUT_VIP_USER,VIEWER_TYPE,SSL_MODE,WEB_ACCESS_SERVICE_PATH,WEB_ACCESS_APPLICATION_PATH FROM SYS_CONFIG" ;
				DataSet _dsGetDetails = GetData( sConnectionString , strSql  );

				// When there is no dataset, table or row, the whole block is skipped, the SMTP
				// fields keep their designer values and userAuthReqd stays 0.
				if(_dsGetDetails != null && _dsGetDetails.Tables.Count > 0 && _dsGetDetails.Tables[0].Rows.Count > 0)
				{
					this.txtSMTP_EmailAddress.Text = _dsGetDetails.Tables[0].Rows[0]["SMTP_SENDER_ID"].ToString().Trim();
					this.txtAuthenticationMailId.Text = _dsGetDetails.Tables[0].Rows[0]["SMTP_SENDER_ID"].ToString().Trim();
					this.txtSMTP_Server.Text = _dsGetDetails.Tables[0].Rows[0]["SMTP_SERVER_NAME"].ToString().Trim();
					this.txtSMTP_Port.Text = _dsGetDetails.Tables[0].Rows[0]["SMTP_PORT"].ToString().Trim();
					this.txtPOP3_Server.Text = _dsGetDetails.Tables[0].Rows[0]["MAIL_FETCH_SERVER_NAME"].ToString().Trim();
					this.txtPOP3_Port.Text = _dsGetDetails.Tables[0].Rows[0]["MAIL_FETCH_PORT"].ToString().Trim();

					// Convert.ToInt32 throws on an empty or non-numeric flag, which ends the load.
					// Any other value that is not 1 counts as off. userAuthReqd carries this flag
					// into the CONFIG_MAIL radio choice below.
					if (System.Convert.ToInt32(_dsGetDetails.Tables[0].Rows[0]["IS_SMTP_AUTH_ENABLED"].ToString().Trim()) == 1)
					{
						this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Checked = true;
						userAuthReqd = 1;
					}
					else
					{
						this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Checked = false;
						userAuthReqd = 0;
					}

					//For SMTP Timeout= Normal & VIP
					if(_dsGetDetails.Tables[0].Rows[0]["TIMEOUT_NORMAL_USER"].ToString().Trim()!= string.Empty)
					{
						// The normal user timeout is applied only when it is not below the
						// control's Minimum, so a smaller stored value leaves the current value in
						// place.
						int timeOut_NormalUser = System.Convert.ToInt32(_dsGetDetails.Tables[0].Rows[0]["TIMEOUT_NORMAL_USER"].ToString().Trim());
						if(!(timeOut_NormalUser<System.Convert.ToInt32(this.nudTimeOutNormalUser.Minimum)))
							this.nudTimeOutNormalUser.Value = timeOut_NormalUser;
					}

					// The VIP timeout has no range check before the assignment, unlike the normal
					// user timeout.
					if(_dsGetDetails.Tables[0].Rows[0]["TIMEOUT_VIP_USER"].ToString().Trim()!= string.Empty)
						this.nudTimeOutVIPUser.Value = System.Convert.ToInt32(_dsGetDetails.Tables[0].Rows[0]["TIMEOUT_VIP_USER"].ToString().Trim());
 
					int iViewerType = 0;

					// A VIEWER_TYPE that does not parse gives 0, which selects the first viewer.
					int.TryParse(_dsGetDetails.Tables[0].Rows[0]["VIEWER_TYPE"].ToString(), out iViewerType);
					this.cboWrenchViewer.SelectedIndex = iViewerType;

					// Both stored values are positions in the lists that were rebuilt at the start
					// of the method.
					int.TryParse(_dsGetDetails.Tables[0].Rows[0]["MAIL_SERVER_TYPE"].ToString(),out intMailServerType);
					this.cmbMailServerType.SelectedIndex = intMailServerType;

					int.TryParse(_dsGetDetails.Tables[0].Rows[0]["SSL_MODE"].ToString(),out intSSLMode);
					this.cmbSSLMode.SelectedIndex = intSSLMode;

					this.txtWebAccessServicePath.Text = _dsGetDetails.Tables[0].Rows[0]["WEB_ACCESS_SERVICE_PATH"].ToString().Trim();

					this.txtWebAccAppPath.Text = _dsGetDetails.Tables[0].Rows[0]["WEB_ACCESS_APPLICATION_PATH"].ToString().Trim();
				}

				//Performance / Query Diagnostics Setting
				string sqlString =  "SELECT ISNULL(PERFORMANCE_DIAGNOSIS,0) PERFORMANCE_DIAGNOSIS, ISNULL(QUERY_DIAGNOSIS,0) QUERY_DIAGNOSIS," +
									" ISNULL(QUERY_DIAG_TIME_MILLISEC,0) QUERY_DIAG_TIME_MILLISEC, ISNULL(DIAGNOSIS_EXPIRY_DATE,DATEADD(second,-1,datediff(dd,0,getdate())+1)) DIAGNOSIS_EXPIRY_DATE FROM SYS_CONFIG" ;
				// ISNULL fills in defaults: 0 for the flags and the time. For the expiry,
				// datediff(dd,0,getdate())+1 is tomorrow at midnight, and subtracting one second
				// gives today at 23:59:59.
				DataSet dsDiagnosisCfg = GetData( sConnectionString , sqlString  );
				if (dsDiagnosisCfg != null && dsDiagnosisCfg.Tables.Count > 0 && dsDiagnosisCfg.Tables[0].Rows.Count > 0)
				{
					// Any non-zero value checks the box, and only 0 clears it.
					this.chkPerfDiagnostics.Checked = (System.Convert.ToInt32(dsDiagnosisCfg.Tables[0].Rows[0]["PERFORMANCE_DIAGNOSIS"].ToString()) == 0) ? false : true;
					this.chkQryDiagnostics.Checked = (System.Convert.ToInt32(dsDiagnosisCfg.Tables[0].Rows[0]["QUERY_DIAGNOSIS"].ToString()) == 0) ? false : true;
					this.numExecTime.Value = System.Convert.ToInt32(dsDiagnosisCfg.Tables[0].Rows[0]["QUERY_DIAG_TIME_MILLISEC"].ToString());
					// Both pickers get the same full date and time; one shows the date part and
					// the other the time part.
					this.dtpExpDate.Value = System.Convert.ToDateTime(dsDiagnosisCfg.Tables[0].Rows[0]["DIAGNOSIS_EXPIRY_DATE"].ToString());
					this.dtpExpTime.Value = System.Convert.ToDateTime(dsDiagnosisCfg.Tables[0].Rows[0]["DIAGNOSIS_EXPIRY_DATE"].ToString());
					// The stop button is enabled only while the expiry is still ahead. With no
					// stored expiry, the default of 23:59:59 today makes it enabled for the rest
					// of the day.
					if (this.dtpExpTime.Value > System.DateTime.Now)
						this.btnStopDiagnostic.Enabled = true;
					else
						this.btnStopDiagnostic.Enabled = false;
				}

				int intUserAuthReqd = -1;
				int intUseOrgId = -1;
				string sEncClientSecret = string.Empty;
				int iOAuth2Reference = -1;

				//To Load Authentication Protocol Details
				strSql =  "SELECT USER_AUTH_REQUIRED,USE_ORG_MAIL_ID_ONLY,AUTHENTICATION_PROTOCOL,CLIENT_ID,TENANT_ID,CLIENT_SECRET,LOGIN_URL,REPLY_URL,NO_OF_MAIL_PER_DAY,NO_OF_MAIL_PER_HOUR,MAX_NO_OF_RECIPIENTS FROM CONFIG_MAIL" ;
				// The CONFIG_MAIL row supplies the OAuth fields, the two flags that, together with
				// userAuthReqd, choose the authentication radio buttons, and the sending limits.
				DataSet dsAuth = GetData( sConnectionString , strSql  );

				if(dsAuth != null && dsAuth.Tables.Count > 0 && dsAuth.Tables[0].Rows.Count > 0)
				{
					int.TryParse(dsAuth.Tables[0].Rows[0]["USER_AUTH_REQUIRED"].ToString().Trim(), out intUserAuthReqd);
					int.TryParse(dsAuth.Tables[0].Rows[0]["USE_ORG_MAIL_ID_ONLY"].ToString().Trim(), out intUseOrgId);
					// iAuthenticationProtocol is a form field, so the value loaded here stays
					// available to other methods of the form after this one returns.
					int.TryParse(dsAuth.Tables[0].Rows[0]["AUTHENTICATION_PROTOCOL"].ToString().Trim(), out this.iAuthenticationProtocol);
					this.txtApplicationClientId.Text = dsAuth.Tables[0].Rows[0]["CLIENT_ID"].ToString().Trim();
					// Tag holds the loaded value next to Text, so an edit to Text still leaves the
					// value that was loaded in Tag.
					this.txtApplicationClientId.Tag = dsAuth.Tables[0].Rows[0]["CLIENT_ID"].ToString().Trim();
					this.txtDirectoryTenantId.Text = dsAuth.Tables[0].Rows[0]["TENANT_ID"].ToString().Trim();
					this.txtDirectoryTenantId.Tag = dsAuth.Tables[0].Rows[0]["TENANT_ID"].ToString().Trim();
					// The client secret is stored encrypted in the table. A decrypt result below
					// zero throws, and the catch shows its message, so the limits read after this
					// point are not loaded.
					sEncClientSecret= dsAuth.Tables[0].Rows[0]["CLIENT_SECRET"].ToString().Trim();
					string sClientSecret= string.Empty;
					if (Cryptography.Decrypt_String(sEncClientSecret, ref sClientSecret, ref sErrMsg) < 0)
					{
						throw new Exception("Configuration is not complete, you can't save SMTP Details");
					}
					sClientSecret=sClientSecret.Replace("\0","");

					this.txtClientSecretValue.Text = sClientSecret;
					this.txtLoginUrl.Text = dsAuth.Tables[0].Rows[0]["LOGIN_URL"].ToString().Trim();
					this.txtReplyUrl.Text = dsAuth.Tables[0].Rows[0]["REPLY_URL"].ToString().Trim();

					// A protocol of 1 selects the first protocol entry and app-only
					// authentication. Any other value selects the second entry, and 2 or 3 then
					// picks the app-only or delegated button further down.
					if(this.iAuthenticationProtocol==1)
					{
						this.cmbAuthenticationProtocol.SelectedIndex = 0;
						this.chkSMTPDefaultProtocol.Checked = true;
						this.chkAuthSetDefaultProtocol.Checked = false;
						this.rdbAppOnlyAuth.Checked = true;
					}
					else
					{
						this.cmbAuthenticationProtocol.SelectedIndex = 1;
						this.chkSMTPDefaultProtocol.Checked = false;
						this.chkAuthSetDefaultProtocol.Checked = true;
					}
					// The five cases compare the SYS_CONFIG flag, then USER_AUTH_REQUIRED, then
					// USE_ORG_MAIL_ID_ONLY. For example 1,0,1 sends using the authenticated
					// address and 0,0,0 means no authentication. Combinations not listed here,
					// such as 0,1,1, select none of these buttons and leave what earlier steps
					// set.
					if (userAuthReqd == 1 && intUserAuthReqd == 0 && intUseOrgId == 1)
					{
						this.rdb_SMTP_AuthSendUsingAuthEmail.Checked = true;
					}
					if (userAuthReqd == 0 && intUserAuthReqd == 1 && intUseOrgId == 0)
					{
						this.rdb_SMTP_AuthSendUsingCurrentUserEmail.Checked = true;
					}
					if (userAuthReqd == 1 && intUserAuthReqd == 0 && intUseOrgId == 0)
					{
						this.rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Checked = true;
					}

					if (userAuthReqd == 0 && intUserAuthReqd == 0 && intUseOrgId == 0)
					{
						this.rdbNoAuthentication.Checked = true;
					}
					if (userAuthReqd == 0 && intUserAuthReqd == 0 && intUseOrgId == 1)
					{
						this.rdbAuthenticationEmailWithoutAuthentication.Checked = true;
					}
					// The two OAuth sender buttons follow one flag each, independently of the SMTP
					// combinations above.
					if (intUseOrgId == 1)
					{
						this.rdb_OAth_SendEmailFromAuthEmail.Checked = true;
					}
					else
					{
						this.rdb_OAth_SendEmailFromAuthEmail.Checked = false;
					}
					if (intUserAuthReqd == 1)
					{
						this.rdb_OAth_SendEmailFromCurrentUsersEmail.Checked = true;
					}
					else
					{
						this.rdb_OAth_SendEmailFromCurrentUsersEmail.Checked = false;
					}
					if (this.iAuthenticationProtocol==2)
						this.rdbAppOnlyAuth.Checked = true; 
					if(this.iAuthenticationProtocol==3)
						this.rdbDelegatedAuth.Checked = true;
					int noOfMailPerDay=-1;
					int noOfMailPerHour=-1;
					int maxRecepientsCount=-1;
					// Values that do not parse become 0 before they are assigned to the limit
					// controls.
					int.TryParse(dsAuth.Tables[0].Rows[0]["NO_OF_MAIL_PER_DAY"].ToString().Trim(),out noOfMailPerDay);
					int.TryParse(dsAuth.Tables[0].Rows[0]["NO_OF_MAIL_PER_HOUR"].ToString().Trim(),out noOfMailPerHour);
					int.TryParse(dsAuth.Tables[0].Rows[0]["MAX_NO_OF_RECIPIENTS"].ToString().Trim(),out maxRecepientsCount);
					this.nudMailsPerDay.Value = noOfMailPerDay;
					this.nudMailsPerHour.Value = noOfMailPerHour;
					this.nud_ReceipentsMail.Value = maxRecepientsCount;
				}


				// CONFIG_TRANSPORT stores both modes counted from 1, and 0 means there is no
				// stored value.
				int intDataZip = 0;
				int intFileTransport = 0;
				strSql = "SELECT DATA_ZIP, FILE_TRANSPORT FROM CONFIG_TRANSPORT";
				DataSet _dsGetZip = GetData(sConnectionString, strSql);
				if (_dsGetZip != null && _dsGetZip.Tables.Count > 0 && _dsGetZip.Tables[0].Rows.Count > 0)
				{
					int.TryParse(_dsGetZip.Tables[0].Rows[0]["DATA_ZIP"].ToString(), out intDataZip);
					int.TryParse(_dsGetZip.Tables[0].Rows[0]["FILE_TRANSPORT"].ToString(), out intFileTransport);
				}

				// A stored value is shifted down to a list index, so DATA_ZIP 1 selects index 0. A
				// value of 0, a failed parse or no row selects index 1.
				if( intDataZip > 0 )
					this.cboDataTransportMode.SelectedIndex = intDataZip-1;
				else
					this.cboDataTransportMode.SelectedIndex = 1;


				// Uses the same mapping as the data transport mode: the stored value minus one, or
				// index 1 when nothing is stored.
				if (intFileTransport > 0)
					this.cboFileUploadMode.SelectedIndex = intFileTransport-1;
				else
					this.cboFileUploadMode.SelectedIndex = 1;

				//For deciding which server is populated
				int _SelectedServerID = this.GetNativeServerID();				

				DataSet _dsIP = new DataSet();

				
				// The MAC IDs of this machine decide which SERVER_MST rows belong to it.
				System.Collections.Generic.List<string> lstMacIds = new System.Collections.Generic.List<string>();
				string MACIDorQueryString = string.Empty;

				CommonFunctions objcommonfunc= new CommonFunctions();
				objcommonfunc.GetMACIDsForServerCreation(ref lstMacIds, ref sErrMsg);
				objcommonfunc = null;

				// Builds an OR chain of LIKE tests, one per MAC ID. For two IDs X and Y the result
				// is "MAC_ID LIKE '%X%' OR MAC_ID LIKE '%Y%'", and each part matches anywhere
				// inside the stored MAC_ID.
				for (int j = 0; j < lstMacIds.Count; j++)
				{
					if (MACIDorQueryString.Length == 0)
					{
						MACIDorQueryString = "MAC_ID LIKE '%" + lstMacIds[j] + "%'";
					}
					else
					{
						MACIDorQueryString += " OR " + "MAC_ID LIKE '%" + lstMacIds[j] + "%'";
					}
				}
				// The first SELECT returns the servers with no MAC or one that matches this
				// machine, with MEMBER_SERVER 0. The second adds the servers whose publisher is
				// this machine's main server (SERVER_TYPE 1), with MEMBER_SERVER 1, and leaves out
				// rows already in the first set. The main server subquery sits after "=", so it
				// must match at most one row.
				strSql = @"SELECT SERVER_ID, SERVER_DESC, SERVER_URL,EXT_SERVER_URL, SERVER_VAULT_PATH
                        ,DISABLED, CLIENT_LIC_NO, REMARKS, PDF_LICENSE_KEY,ALLOW_REPLICATION
                        ,UPGRADED
                        ,ISNULL(INTERNAL_ATOM_URL,'') INTERNAL_ATOM_URL 
                        ,ISNULL(EXTERNAL_ATOM_URL,'') EXTERNAL_ATOM_URL
                        ,SERVER_TYPE,PARENT_SERVER_ID ,PUBLISHER_SERVER_ID,
                        GUI_ID,MAC_ID,
                        CASE 
                            WHEN SERVER_TYPE=1 
                            THEN 'Main Server' 
                            WHEN SERVER_TYPE=2 
                            THEN 'Sattellite Server' 
                        END AS SERVER_TYPE_STRING ,
                        0 AS MEMBER_SERVER,WRENCH_DRIVE_SHARED_PATH , WRENCH_DRIVE_LETTER
                        ,IS_VAULT_IN_DIFF_DOMAIN,VAULT_USER_NAME,VAULT_PASSWORD,WEB_API_SERVER_PATH,WEB_API_SERVER_URL,WEB_API_SERVER_EXTERNAL_URL,ATOM_SERVICE_URL,EXTERNAL_ATOM_SERVICE_URL,CLOUD_SHARED_PATH,LOCAL_SHARED_PATH,WEB_API_LOCAL_URL
 

                        FROM SERVER_MST
                        WHERE  (MAC_ID IS NULL OR MAC_ID='' OR " + MACIDorQueryString + ")" +
                        @"UNION
                        SELECT SERVER_ID, SERVER_DESC, SERVER_URL,EXT_SERVER_URL, SERVER_VAULT_PATH
                        ,DISABLED, CLIENT_LIC_NO, REMARKS,PDF_LICENSE_KEY, ALLOW_REPLICATION
                        ,UPGRADED
                        ,ISNULL(INTERNAL_ATOM_URL,'') INTERNAL_ATOM_URL 
                        ,ISNULL(EXTERNAL_ATOM_URL,'') EXTERNAL_ATOM_URL
                        ,SERVER_TYPE,PARENT_SERVER_ID ,PUBLISHER_SERVER_ID,GUI_ID,MAC_ID,
                        CASE WHEN SERVER_TYPE=1 THEN 'Main Server' 
                            WHEN SERVER_TYPE=2 
                            THEN 'Sattellite Server' 
                        END AS SERVER_TYPE_STRING,
                        1 AS MEMBER_SERVER,WRENCH_DRIVE_SHARED_PATH ,WRENCH_DRIVE_LETTER
                        ,IS_VAULT_IN_DIFF_DOMAIN,VAULT_USER_NAME,VAULT_PASSWORD,WEB_API_SERVER_PATH,WEB_API_SERVER_URL,WEB_API_SERVER_EXTERNAL_URL,ATOM_SERVICE_URL,EXTERNAL_ATOM_SERVICE_URL,CLOUD_SHARED_PATH,LOCAL_SHARED_PATH,WEB_API_LOCAL_URL
                        FROM SERVER_MST
                        WHERE PUBLISHER_SERVER_ID =(SELECT SERVER_ID FROM SERVER_MST 
                        WHERE SERVER_TYPE=1 AND (" + MACIDorQueryString + "))" + 
                        @"AND SERVER_ID NOT IN (SELECT SERVER_ID FROM SERVER_MST 
                        WHERE  (  MAC_ID IS NULL OR MAC_ID='' OR " + MACIDorQueryString + "))";

				// Tables[0] is renamed so that its name matches the name checked in TableStyles
				// below.
				_dsIP = GetData(sConnectionString, strSql);
				_dsIP.Tables[0].TableName = "ServerDetails";
				// The generated SQL is written to ServerList.txt in the startup folder and
				// replaces the file's contents on every load. Where the user may not write there
				// (a read-only install), the grid is still filled.
				try
				{
					File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\ServerList.txt", strSql);
				}
				catch (UnauthorizedAccessException)
				{
				}
				#region Satellite Server Grid
				// Display columns are added after the query: "1" gives YES, and any other value,
				// including an empty one, gives NO.
				_dsIP.Tables[0].Columns.Add("IS_DISABLED", typeof(string));
				foreach (System.Data.DataRow oChild in _dsIP.Tables[0].Rows)
					oChild["IS_DISABLED"] = oChild["DISABLED"].ToString().Equals("1")?"YES":"NO";//"0"NO: "1"YES


				_dsIP.Tables[0].Columns.Add("ALLOW_REPLICATION_BOOL", typeof(string));
				foreach (System.Data.DataRow oChild in _dsIP.Tables[0].Rows)
					oChild["ALLOW_REPLICATION_BOOL"] = oChild["ALLOW_REPLICATION"].ToString().Equals("1")?"YES":"NO";//"0"NO: "1"YES

				// AcceptChanges marks the filled-in columns as unchanged, so they do not count as
				// row edits when the data is bound.
				_dsIP.AcceptChanges();
				

			

				// The grid is bound to the table's DefaultView, so sorting or filtering in the
				// grid changes the view and not the table itself.
				this.dgSatelliteServer.DataSource = _dsIP.Tables[0].DefaultView;
				// The grid takes one style per table name, so a later load keeps the first one.
				if (!this.dgSatelliteServer.TableStyles.Contains("ServerDetails"))
					this.addCustomDataTableStyle();
				#endregion Loading complete code for Satellite Server Grid
			}
			catch(Exception Ex)
			{
				// With no settings file yet (the first run) there is nothing to load or report.
				if (System.IO.File.Exists(this.oTools.ConfigurationFileName))
					MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
	}
}
