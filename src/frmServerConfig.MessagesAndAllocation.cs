/*
 * Lets the server configuration form edit custom messages per module, test the mail settings,
 * allocate licenses by origin and upload a diagnostics file. System messages for the module chosen
 * in cboModuleList come from Nucleus_GateWay and are merged with saved custom text from per-module
 * XML files under CUSTOM_MSG in the startup folder. The merged table is kept in oDsMessages and
 * bound to gcCustomMsg. Saving writes one file per module holding only rows with a filled
 * CUSTOM_MSG, and reset deletes those files and reloads; a module value of -1 means every module
 * listed in oDsModules. License rows live in oDsLicense, are edited through frmSelectOrigin, and
 * are saved by emptying and refilling ORIGIN_LICENSE_ALLOCATION once ValidateLicense accepts the
 * total.
 */
#region Imports
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using ServerMsg;
using System.Globalization;
using Microsoft.Win32;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Shared;
#endregion

namespace ServerConfig
{
    public partial class frmServerConfig : Form
    {
        #region Methods

        /// <summary>
        /// Builds oDsMessages from the gateway rows in oDsTemp, overlaying any saved custom text,
        /// and binds it to gcCustomMsg. A module value of 0 or more reads that one module's file. A
        /// value of -1 repeats the same read and merge for each module in oDsModules and collects
        /// the results in oResultTable. Nothing is rebound when oDsTemp is null or holds no rows,
        /// so the grid keeps its previous data.
        /// </summary>
        private void FillMessages(System.Data.DataSet oDsTemp, int iSelModule)
        {
            System.Data.DataTable oTempTable = new System.Data.DataTable();
            System.Data.DataTable oExisTable = new System.Data.DataTable();
            System.Data.DataTable oResultTable = new System.Data.DataTable();
            string sFilepath = string.Empty;
            System.Data.DataSet oDsTempRead = new System.Data.DataSet();

            try
            {
                if (oDsTemp != null && oDsTemp.Tables.Count > 0 && oDsTemp.Tables[0].Rows.Count > 0)
                {
                    // MSG_ID plus MODULE_ID identifies one message. If the gateway returns the
                    // same pair twice, this assignment throws and the outer catch reports it.
                    oDsTemp.Tables[0].PrimaryKey = new DataColumn[] { oDsTemp.Tables[0].Columns["MSG_ID"], oDsTemp.Tables[0].Columns["MODULE_ID"] };

                    if (iSelModule >= 0)
                    {
                        // For module 3 the path is StartupPath\CUSTOM_MSG\MODULE_3.XML.
                        // btnSaveMsg_Click and btnResetMsg_Click build the same name.
                        sFilepath = Application.StartupPath + @"\CUSTOM_MSG\MODULE_" + iSelModule.ToString() + ".XML";
                        if (File.Exists(sFilepath) == true)
                        {
                            oDsTempRead = new System.Data.DataSet();
                            // ReadSchema uses the inline schema that btnSaveMsg_Click writes with
                            // WriteSchema, so column types come back as saved. Unlike the loop
                            // below, a failed read here is not caught locally: the outer catch
                            // shows it and the grid is not rebound.
                            oDsTempRead.ReadXml(sFilepath, XmlReadMode.ReadSchema);
                            if (oDsTempRead != null && oDsTempRead.Tables.Count > 0 && oDsTempRead.Tables[0].Rows.Count > 0)
                            {
                                oExisTable = oDsTempRead.Tables[0].Copy();
                            }
                        }
                        if (oExisTable != null && oExisTable.Rows.Count > 0)
                        {
                            // Merge matches rows on this key. A gateway row whose MSG_ID and
                            // MODULE_ID are already in the file updates that row, and other
                            // gateway rows are appended. Columns that only the file holds, such as
                            // CUSTOM_MSG when the gateway rows lack it, keep their saved values.
                            oExisTable.PrimaryKey = new DataColumn[] { oExisTable.Columns["MSG_ID"], oExisTable.Columns["MODULE_ID"] };
                            oExisTable.Merge(oDsTemp.Tables[0]);
                        }
                        else
                        {
                            // With no saved file, or an empty one, the gateway rows are used
                            // unchanged.
                            oExisTable = oDsTemp.Tables[0].Copy();
                        }
                    }
                    else if (iSelModule == -1)
                    {
                        // Clone copies only the columns and constraints, so the per-module results
                        // can be merged into an empty table of the same shape.
                        oResultTable = oDsTemp.Tables[0].Clone();

                        for (int iCnt = 0; iCnt < oDsModules.Tables[0].Rows.Count; iCnt++)
                        {
                            // Fresh tables on each pass stop a module that has no file from
                            // picking up the previous module's rows.
                            oTempTable = new System.Data.DataTable();
                            oExisTable = new System.Data.DataTable();

                            // ConvertToInt turns a blank or non-numeric MODULE_ID into 0, so such
                            // a row is handled as module 0.
                            iSelModule = ConvertToInt(oDsModules.Tables[0].Rows[iCnt]["MODULE_ID"].ToString());

                            // The -1 entry stands for all modules and has no file of its own.
                            if (iSelModule == -1) continue;
                            // The filter cuts out this module's gateway rows. It is cleared right
                            // after the copy so the shared default view of the gateway table is
                            // not left filtered.
                            oDsTemp.Tables[0].DefaultView.RowFilter = "MODULE_ID=" + iSelModule.ToString();
                            oTempTable = oDsTemp.Tables[0].DefaultView.ToTable();
                            oDsTemp.Tables[0].DefaultView.RowFilter = null;
                            if (oTempTable != null && oTempTable.Rows.Count > 0)
                            {
                                sFilepath = Application.StartupPath + @"\CUSTOM_MSG\MODULE_" + iSelModule.ToString() + ".XML";
                                if (File.Exists(sFilepath) == true)
                                {
                                    try
                                    {
                                        // Each module's file is read into a set of its own, so
                                        // no earlier module's rows come with it. A failed or
                                        // partial read is swallowed so that one bad file does not
                                        // stop the other modules from loading.
                                        oDsTempRead = new System.Data.DataSet();
                                        oDsTempRead.ReadXml(sFilepath, XmlReadMode.ReadSchema);
                                        if (oDsTempRead != null && oDsTempRead.Tables.Count > 0 && oDsTempRead.Tables[0].Rows.Count > 0)
                                        {
                                            oExisTable = oDsTempRead.Tables[0].Copy();
                                        }
                                    }
                                    catch { }
                                }
                                if (oExisTable != null && oExisTable.Rows.Count > 0)
                                {
                                    oExisTable.PrimaryKey = new DataColumn[] { oExisTable.Columns["MSG_ID"], oExisTable.Columns["MODULE_ID"] };
                                    oExisTable.Merge(oTempTable);
                                }
                                else
                                {
                                    oExisTable = oTempTable.Copy();
                                }
                                if (oExisTable != null && oExisTable.Rows.Count > 0)
                                {
                                    // Each module's merged rows are appended to the combined
                                    // result, keyed the same way.
                                    oResultTable.Merge(oExisTable);
                                }
                            }
                        }
                        // The combined table takes the place of oExisTable only when at least one
                        // module gave rows.
                        if (oResultTable != null && oResultTable.Rows.Count > 0)
                        {
                            oExisTable = new System.Data.DataTable();
                            oExisTable = oResultTable.Copy();
                        }
                    }

                    // oDsMessages is rebuilt on every load. A copy is added so that the new set
                    // owns a table that is not shared with oExisTable.
                    oDsMessages = new System.Data.DataSet();
                    oDsMessages.Tables.Add(oExisTable.Copy());

                    if (oDsMessages != null && oDsMessages.Tables.Count > 0)
                    {
                        // The editable column is added when no saved file supplied it. This lets
                        // the grid show it and lets the save filters in btnSaveMsg_Click refer to
                        // it.
                        if (!oDsMessages.Tables[0].Columns.Contains("CUSTOM_MSG"))
                        {
                            oDsMessages.Tables[0].Columns.Add("CUSTOM_MSG", typeof(string));
                        }
                        gcCustomMsg.DataSource = oDsMessages.Tables[0];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Loads system messages for the module chosen in cboModuleList and hands them to
        /// FillMessages. It first reads and decrypts the native connection string from the
        /// configuration file, then looks up NATIVE_SERVER_ID in SYS_CONFIG to build a
        /// Nucleus_GateWay. Errors are shown in a message box, and the wait cursor is always
        /// restored in finally.
        /// </summary>
        private void GetSystemMessages()
        {
            string sSQL = string.Empty;
            string sErrorMsg = string.Empty;
            string sNativeDBCnnStr = string.Empty;

            System.Data.DataSet oDsTemp = new System.Data.DataSet();

            int iDbID = 0;
            int iOption = -1;
            int iResult = -1;

            try
            {
                // get native connection string
                if (Tools.ReadConfigData(oTools.ConfigAppName,
                                        "Native DB Connect String",
                                        ref sNativeDBCnnStr,
                                        oTools.ConfigurationFileName,
                                        ref sErrorMsg) == 1)
                    if (Cryptography.Decrypt_String(sNativeDBCnnStr, ref sNativeDBCnnStr, ref sErrorMsg) == 1)
                        sNativeDBCnnStr = sNativeDBCnnStr.Replace("\0", "");

                // The server id comes from the first SYS_CONFIG row. Any value below 1, including
                // a blank or non-numeric one that ConvertToInt turns into 0, is replaced by 1 two
                // lines down.
                sSQL = string.Format(" SELECT NATIVE_SERVER_ID FROM SYS_CONFIG");

                oDsTemp = GetData(sNativeDBCnnStr, sSQL);

                if (oDsTemp != null && oDsTemp.Tables.Count > 0)
                {
                    iDbID = ConvertToInt(oDsTemp.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString());
                }
                if (iDbID < 1) iDbID = 1;

                // SelectedValue must be numeric. Otherwise Convert.ToInt32 throws and the catch
                // below shows the error.
                iOption = System.Convert.ToInt32(cboModuleList.SelectedValue.ToString());
                var oNucleus_GateWay = new Nucleus_GateWay(iDbID);

                sErrorMsg = string.Empty;

                Cursor.Current = Cursors.WaitCursor;

                oDsTemp = new System.Data.DataSet();
                iResult = oNucleus_GateWay.GetMessages(iOption, ref oDsTemp, ref sErrorMsg);

                // FillMessages runs only on a result of 1. A failed result that comes with no
                // error text shows nothing and leaves the grid as it was.
                if (iResult != 1 && sErrorMsg.Trim().Length > 0)
                {
                    MessageBox.Show(sErrorMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (iResult == 1)
                {
                    FillMessages(oDsTemp, iOption);
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns the parsed value, or 0 when sVal is null, empty, not numeric or outside the
        /// Int32 range. For example, "12" gives 12, "-1" gives -1 and "abc" gives 0. Callers rely
        /// on "-1" coming through unchanged, because -1 marks "all modules".
        /// </summary>
        private int ConvertToInt(string sVal)
        {
            int iVal = 0;
            try
            {
                if (!Int32.TryParse(sVal, out iVal))
                {
                    return 0;
                }
                return iVal;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Discards saved custom text after the user confirms. For one module it deletes that
        /// module's file. For -1 it deletes the whole CUSTOM_MSG folder with everything in it. It
        /// then reloads, so the grid shows only the system messages.
        /// </summary>
        private void btnResetMsg_Click(object sender, EventArgs e)
        {
            string sSQL = string.Empty;
            string sErrorMsg = string.Empty;
            string sCnnStr = string.Empty;
            int iOption = -1;

            try
            {
                iOption = System.Convert.ToInt32(cboModuleList.SelectedValue.ToString());
                if (iOption != -1)
                {
                    // Answering No leaves the file untouched and skips the reload.
                    if (MessageBox.Show("Do you want to reset all the custom message of '" + cboModuleList.Text + "' module to system generated message?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    String sFilepath = Application.StartupPath + @"\CUSTOM_MSG\MODULE_" + iOption.ToString() + ".XML";
                    if (File.Exists(sFilepath) == true)
                    {
                        File.Delete(sFilepath);
                    }
                }
                else if (iOption == -1)
                {
                    if (MessageBox.Show(MsgManager.GetMessage("M_049"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
                    // The recursive delete removes every module file at once; nothing happens if
                    // the folder is already gone.
                    if (Directory.Exists(Application.StartupPath + @"\CUSTOM_MSG")) Directory.Delete(Application.StartupPath + @"\CUSTOM_MSG", true);
                }
                // Reloading through GetSystemMessages rebinds the grid from the gateway plus
                // whatever files remain.
                GetSystemMessages();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void gvCustomMsg_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e)
        {

        }

        private void gcCustomMsg_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the custom text in oDsMessages back to per-module XML files. Nothing is written
        /// when no messages are loaded. An existing file is deleted before writing. If no row has
        /// custom text, no new file is created, and that module falls back to system messages on
        /// the next load.
        /// </summary>
        private void btnSaveMsg_Click(object sender, EventArgs e)
        {
            string sMsgFile = string.Empty;
            int iOption = -1;
            System.Data.DataTable oDataTable = new System.Data.DataTable();

            try
            {
                if (oDsMessages == null || oDsMessages.Tables.Count == 0 || oDsMessages.Tables[0].Rows.Count == 0)
                {
                    return;
                }

                iOption = ConvertToInt(cboModuleList.SelectedValue.ToString());

                if (!Directory.Exists(Application.StartupPath + @"\CUSTOM_MSG"))
                {
                    Directory.CreateDirectory(Application.StartupPath + @"\CUSTOM_MSG");
                }
                if (iOption != -1)
                {
                    sMsgFile = Application.StartupPath + @"\CUSTOM_MSG\MODULE_" + iOption.ToString() + ".XML";
                    if (File.Exists(sMsgFile) == true)
                    {
                        File.Delete(sMsgFile);
                    }
                    if (oDsMessages != null && oDsMessages.Tables.Count > 0 && oDsMessages.Tables[0].Rows.Count > 0)
                    {
                        // Rows with CUSTOM_MSG null or '' are left out, so only messages that were
                        // actually customised are stored.
                        oDsMessages.Tables[0].DefaultView.RowFilter = "CUSTOM_MSG is not null and CUSTOM_MSG<>''";
                        oDataTable = new System.Data.DataTable();
                        oDataTable = oDsMessages.Tables[0].DefaultView.ToTable();
                        if (oDataTable != null && oDataTable.Rows.Count > 0)
                        {
                            // WriteSchema stores the column types with the data, and FillMessages
                            // reads them back with ReadSchema.
                            oDataTable.WriteXml(sMsgFile, XmlWriteMode.WriteSchema);
                        }
                        // Clearing the filter restores the full row set in the grid, which is
                        // bound to this table's default view.
                        oDsMessages.Tables[0].DefaultView.RowFilter = null;
                    }
                }
                else if (iOption == -1)
                {
                    // PostEditor pushes a value still open in a grid cell editor into the row, so
                    // the filters below see the latest edit.
                    gvCustomMsg.PostEditor();
                    oDsMessages.Tables[0].AcceptChanges();
                    for (int iCnt = 0; iCnt < oDsModules.Tables[0].Rows.Count; iCnt++)
                    {
                        // Module ids are read the same way as in FillMessages, and the -1 "all"
                        // entry is skipped.
                        iOption = ConvertToInt(oDsModules.Tables[0].Rows[iCnt]["MODULE_ID"].ToString());
                        if (iOption == -1) continue;
                        int iOrder = ConvertToInt(oDsModules.Tables[0].Rows[iCnt]["DIS_ORDER"].ToString());
                        sMsgFile = Application.StartupPath + @"\CUSTOM_MSG\MODULE_" + iOption.ToString() + ".XML";
                        if (File.Exists(sMsgFile) == true)
                        {
                            File.Delete(sMsgFile);
                        }
                        oDsMessages.Tables[0].DefaultView.RowFilter = null;
                        // The filter adds MODULE_ID, so each file receives only its own module's
                        // customised rows from the combined table.
                        oDsMessages.Tables[0].DefaultView.RowFilter = "CUSTOM_MSG is not null and CUSTOM_MSG<>'' AND MODULE_ID=" + iOption.ToString();
                        oDataTable = new System.Data.DataTable();
                        oDataTable = oDsMessages.Tables[0].DefaultView.ToTable();
                        if (oDataTable != null && oDataTable.Rows.Count > 0)
                        {
                            oDataTable.WriteXml(sMsgFile, XmlWriteMode.WriteSchema);
                        }
                        oDsMessages.Tables[0].DefaultView.RowFilter = null;
                    }
                }
                // The same success text is shown after either branch, including when no file ended
                // up being written.
                MessageBox.Show(MsgManager.GetMessage("M_050"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Opens frmTestMail with the current mail settings. When the default-protocol box is
        /// checked, server, port, address and password must all be filled in. The sender options
        /// depend on the protocol combo: index 0 is basic authentication and index 1 is OAuth2.
        /// Token fields are passed only for the OAuth2 app-only and delegated modes. Any error,
        /// including a bad port or SSL mode, is shown and the dialog does not open.
        /// </summary>
        private void btnTestMail_Click(object sender, EventArgs e)
        {
            bool blnConnectTest = false;
            bool blnNonDefault = false;
            try
            {
                if (chkSMTPDefaultProtocol.CheckState == CheckState.Checked)
                {
                    // Throws when any of server, port or address is blank, or when the password is
                    // blank.
                    if (!(!txtSMTP_Server.Text.Trim().Equals(String.Empty) && 
                        !txtSMTP_Port.Text.Trim().Equals(String.Empty) &&
                        !txtSMTP_EmailAddress.Text.Trim().Equals(String.Empty)) ||
                        txtServer_Password.Text.Trim().Equals(String.Empty))
                    {
                        throw new Exception(MsgManager.GetMessage("M_179"));
                    }
                    if (txtSMTP_Server.Text.Trim().Equals(String.Empty))
                    {
                        txtSMTP_Server.Focus();
                        throw new Exception(MsgManager.GetMessage("M_051"));
                    }
                    if (txtSMTP_EmailAddress.Text.Trim().Equals(String.Empty))
                    {
                        txtSMTP_EmailAddress.Focus();
                        throw new Exception(MsgManager.GetMessage("M_052"));
                    }
                }
                
                frmTestMail form = new frmTestMail();

                form.SMailServer = txtSMTP_Server.Text;
                form.Spassword = txtServer_Password.Text;
                // oDsConfig must already hold a row with SCOPE and EWS_SERVER_URL; otherwise the
                // index or column lookup throws.
                form.SScope = oDsConfig.Tables[0].Rows[0]["SCOPE"].ToString();
                form.SEWS_SERVER_URL = oDsConfig.Tables[0].Rows[0]["EWS_SERVER_URL"].ToString();

                //Basic Authentication
                if (cmbAuthenticationProtocol.SelectedIndex == 0)
                {
                    //Send Using Current User's Email Address
                    if (rdb_SMTP_AuthSendUsingCurrentUserEmail.Checked)
                    {
                        form.BlnEditFromMailAddress = true;
                        form.BlnShowPassword = true;
                        form.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                    }
                    //Send Using Auth Email Address
                    if (rdb_SMTP_AuthSendUsingAuthEmail.Checked)
                    {
                        form.BlnEditFromMailAddress = false;
                        form.BlnShowPassword = false;
                        form.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                    }
                    //Auth Using Auth Email Address But Send From Current User's Email Address
                    if (rdb_SMTP_AuthUsingAuthEmailSendFromCurrentUserEmail.Checked)
                    {
                        form.BlnEditFromMailAddress = true;
                        form.BlnShowPassword = false;
                        form.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                    }
                }

                //Oauth2 Authentication
                if (cmbAuthenticationProtocol.SelectedIndex == 1)
                {
                    // In each group the ifs are separate. When no matching radio is checked, the
                    // flags keep whatever values frmTestMail starts with.
                    if (rdbAppOnlyAuth.Checked)
                    {
                        //Send Email Using The Auth Email Address
                        if (rdb_OAth_SendEmailFromAuthEmail.Checked)
                        {
                            form.BlnEditFromMailAddress = false;
                            form.BlnShowPassword = false;
                            form.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                        }
                        //Send Email From The Current User's Email Address 
                        if (rdb_OAth_SendEmailFromCurrentUsersEmail.Checked)
                        {
                            form.BlnEditFromMailAddress = true;
                            form.BlnShowPassword = false;
                            form.SsystemEmailAddress = txtSMTP_EmailAddress.Text;
                        }
                    }

                    // Delegated mode does not set SsystemEmailAddress.
                    if (rdbDelegatedAuth.Checked)
                    {
                        form.BlnEditFromMailAddress = true;
                        form.BlnShowPassword = false;
                    }
                }

                if (!txtSMTP_Port.Text.Trim().Equals(String.Empty))
                { 
                    // A non-numeric port makes Convert.ToInt32 throw, and the catch below shows
                    // the error. A blank port leaves PortNumber as frmTestMail set it.
                    form.PortNumber = Convert.ToInt32(txtSMTP_Port.Text);
                }

                if (chkEnableAuthentication.Checked)
                { 
                    form.UseSmtpAuthentication = 1;
                }
                else
                {
                    form.UseSmtpAuthentication = 0;
                }

                // The combo text must name an Enumerators.SSLMode member or be a number. Any other
                // text makes Enum.Parse throw.
                form.SSLMode = (int)(Enumerators.SSLMode)Enum.Parse(typeof(Enumerators.SSLMode), cmbSSLMode.Text.Trim());

                if (cmbAuthenticationProtocol.SelectedIndex == 0)
                    form.iAuthMode = (int)Enumerators.SMTP_Mode.SMTP_BASIC_AUTH;

                // App-only and delegated token modes both pass the client id, the tenant id, the
                // secret and the login URL (the sign-in service). Delegated mode also passes the
                // reply URL.
                if (cmbAuthenticationProtocol.SelectedIndex == 1 && rdbAppOnlyAuth.Checked)
                {
                    form.iAuthMode = (int)Enumerators.SMTP_Mode.SMTP_OAUTH_APP_TOKEN;
                    form.ClientId = txtApplicationClientId.Text;
                    form.TenantId = txtDirectoryTenantId.Text;
                    form.CLIENT_SECRET = txtClientSecretValue.Text;
                    form.LOGIN_URL = txtLoginUrl.Text;
                }
                //'Delegated Authentication
                if (cmbAuthenticationProtocol.SelectedIndex == 1 && rdbDelegatedAuth.Checked)
                {
                    form.iAuthMode = (int)Enumerators.SMTP_Mode.SMTP_OAUTH_DELEGATED_TOKEN;
                    form.ClientId = txtApplicationClientId.Text;
                    form.TenantId = txtDirectoryTenantId.Text;
                    form.CLIENT_SECRET = txtClientSecretValue.Text;
                    form.REPLY_URL = txtReplyUrl.Text;
                    form.LOGIN_URL = txtLoginUrl.Text;
                }
                // When the password is not shown, the dialog is given this fixed size instead of
                // its designed one.
                if (!form.BlnShowPassword) form.Size = new Size(355, 402);
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void BtnDbScriptBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors that escape BrowseScriptFile are shown here instead of reaching the
                // caller.
                BrowseScriptFile();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRunDbScript_Click(object sender, EventArgs e)
        {
            // No try block here, so any exception that RunScript does not handle itself leaves
            // this handler unhandled.
            RunScript();
        }

        private void tpDemoLicense_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens frmSelectOrigin on a copy of oDsLicense and reads oDsSelected back once the dialog
        /// closes. oDsLicense is replaced only when the returned set has a table, and the grid is
        /// then rebound to it.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                System.Data.DataSet oDsTemp = new System.Data.DataSet();

                oDsTemp = oDsLicense.Copy();
                string sCnnstr = GetConnectionString();
                frmSelectOrigin frmSelect = new frmSelectOrigin(sCnnstr);
                frmSelect.oDsSelected = oDsTemp;
                frmSelect.ShowDialog();

                oDsTemp = frmSelect.oDsSelected;
                if (oDsTemp != null && oDsTemp.Tables.Count > 0)
                {
                    oDsLicense = oDsTemp.Copy();
                    if (oDsLicense != null && oDsLicense.Tables[0].Rows.Count > 0)
                    {
                        // The allocated-only option is enabled only once at least one origin row
                        // exists. btnRemove_Click disables it again when the last row goes.
                        chkAllowAllocatedLicense.Enabled = true;
                        if (oDsLicense.Tables[0].Columns.Contains("NO_OF_LICENSE"))
                        {
                            for (int iCnt = 0; iCnt < oDsLicense.Tables[0].Rows.Count; iCnt++)
                            {
                                // Blank counts are stored as 0, so the grid shows a number and
                                // later parsing sees a value.
                                if (oDsLicense.Tables[0].Rows[iCnt]["NO_OF_LICENSE"].ToString() == "") oDsLicense.Tables[0].Rows[iCnt]["NO_OF_LICENSE"] = 0;
                            }
                        }
                    }

                    grdLicenseList.DataSource = oDsLicense.Tables[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Removes the one selected origin row from oDsLicense. Nothing happens unless exactly one
        /// row is selected. When the table becomes empty, the allocated-only option is unchecked
        /// and disabled.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            int iLib = -1;
            DataRow MyRow;
            try
            {
                int[] selectedRowHandles = ((DevExpress.XtraGrid.Views.Grid.GridView)grdLicenseList.FocusedView).GetSelectedRows();
                if (selectedRowHandles.Length == 1)
                {
                    int.TryParse(((DevExpress.XtraGrid.Views.Grid.GridView)grdLicenseList.FocusedView).GetDataRow(selectedRowHandles[0])["ORIGIN_TYPE"].ToString(), out iLib);
                    MyRow = ((DevExpress.XtraGrid.Views.Base.ColumnView)grdLicenseList.FocusedView).GetDataRow(((DevExpress.XtraGrid.Views.Base.ColumnView)grdLicenseList.FocusedView).GetSelectedRows()[0]);

                    if (oDsLicense != null && oDsLicense.Tables.Count > 0)
                    {
                        if (MyRow != null)
                        {
                            // Rows.Remove detaches the row outright. AcceptChanges then commits
                            // the set, so no pending change is left, and RefreshData redraws the
                            // grid.
                            oDsLicense.Tables[0].Rows.Remove(MyRow);
                            oDsLicense.AcceptChanges();
                            gvLicenseList.RefreshData();
                        }
                        if (oDsLicense.Tables[0].Rows.Count == 0)
                        {
                            chkAllowAllocatedLicense.Checked = false;
                            chkAllowAllocatedLicense.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Saves the license allocation after two checks: a total must be entered and
        /// ValidateLicense must return 1. ORIGIN_LICENSE_ALLOCATION is emptied, the
        /// USE_ALLOCATED_LICENSE_ONLY flag in SYS_CONFIG is set from the checkbox (1 checked, 0
        /// otherwise), and one row is inserted per oDsLicense row.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string sCnnStr = string.Empty;
            string sSQL = string.Empty;
            int iSeqNo = 1;
            int iOriginType;
            int iOriginTYpe;
            int iMaxLic;
            int iValidate;

            try
            {
                if (txtLicense_NumberOfLicenses.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_053"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                iValidate = ValidateLicense();
                if (iValidate == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_054"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (chkAllowAllocatedLicense.Enabled == false)
                {
                    iOriginType = 0;
                }
                if (chkAllowAllocatedLicense.Checked == true)
                {
                    iOriginType = 1;
                }
                else
                {
                    iOriginType = 0;
                }

                sCnnStr = GetConnectionString();

                // Emptying the table first lets the inserts below replace the whole allocation,
                // with ids restarting at 1.
                sSQL = "Delete from ORIGIN_LICENSE_ALLOCATION";

                ExecuteQuery(sCnnStr, sSQL);

                sSQL = string.Empty;
                sSQL = "UPDATE SYS_CONFIG " +
                       " SET USE_ALLOCATED_LICENSE_ONLY =" + iOriginType.ToString();
                ExecuteQuery(sCnnStr, sSQL);


                sSQL = string.Empty;

                if (oDsLicense != null && oDsLicense.Tables.Count > 0)
                {
                    for (int iRows = 0; iRows < oDsLicense.Tables[0].Rows.Count; iRows++)
                    {

                        int.TryParse(oDsLicense.Tables[0].Rows[iRows]["ORIGIN"].ToString(), out iOriginTYpe);
                        int.TryParse(oDsLicense.Tables[0].Rows[iRows]["NO_OF_LICENSE"].ToString(), out iMaxLic);
                        // ORIGIN and NO_OF_LICENSE are parsed with TryParse, so a blank or
                        // non-numeric value is written as 0. For example, a first row with ORIGIN
                        // 2, ORIGIN_CODE ABC and 5 licenses gives VALUES(1,2,'ABC',5), and iSeqNo
                        // then becomes 2.
                        sSQL = string.Format(@"INSERT INTO ORIGIN_LICENSE_ALLOCATION (ORIGIN_LICENSE_ALLOCATION_ID , ORIGIN , ORIGIN_CODE , NO_OF_LICENSE) 
                                    VALUES(" + iSeqNo.ToString() + "," + iOriginTYpe.ToString() + ",'" + oTools.CompileSQL(oDsLicense.Tables[0].Rows[iRows]["ORIGIN_CODE"].ToString()) + "'," + iMaxLic.ToString() + ")");

                        ExecuteQuery(sCnnStr, sSQL);
                        iSeqNo++;
                    }


                    // The success message appears only when oDsLicense has a table. The delete and
                    // the flag update above run either way.
                    MessageBox.Show(MsgManager.GetMessage("M_055"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns 0 when the sum of all NO_OF_LICENSE values reaches or exceeds the total typed in
        /// txtLicense_NumberOfLicenses, and 1 otherwise. For example, rows of 3 and 4 against a
        /// total of 10 give 7 &lt; 10, so 1; against a total of 7 they give 0. Blank or non-numeric
        /// counts add 0. A non-numeric total parses as 0, so every sum fails.
        /// </summary>
        public int ValidateLicense()
        {
            int iResult = 0;
            int iCnt, iMaxConcurrent;
            try
            {
                if (oDsLicense != null && oDsLicense.Tables.Count > 0)
                {
                    if (oDsLicense.Tables[0].Columns.Contains("NO_OF_LICENSE"))
                    {
                        for (int iRow = 0; iRow < oDsLicense.Tables[0].Rows.Count; iRow++)
                        {
                            int.TryParse(oDsLicense.Tables[0].Rows[iRow]["NO_OF_LICENSE"].ToString(), out iCnt);
                            iResult += iCnt;
                        }
                    }
                }
                int.TryParse(txtLicense_NumberOfLicenses.Text, out iMaxConcurrent);
                if (!(iResult < iMaxConcurrent))
                {
                    return 0;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            CopyConfigFileToWebAPIFolder();
        }

        private void btnUploadDiagnostics_Click(object sender, EventArgs e)
        {
            // Both steps run inside BrowseAndUploadDiagnosticsFile_New, which shows its own
            // errors.
            BrowseAndUploadDiagnosticsFile_New();
        }

        /// <summary>
        /// Lets the user pick the diagnostics XML file and applies its settings. First it saves the
        /// configuration in Diagnostics mode. It then parses the file, writes four values to the
        /// configuration file, rejects an expiry in the past, updates SYS_CONFIG through the native
        /// connection string and reloads the configuration file. Each failure throws a MsgManager
        /// text, which the outer catch shows, and the dialog is disposed on every path.
        /// </summary>
        private void BrowseAndUploadDiagnosticsFile_New()
        {
            OpenFileDialog fileDialogBrowse = new OpenFileDialog();
            try
            {

                int iResult = -1;
                string sErrMsg = string.Empty;
                // These starting values are passed by ref to GetDiagnosticsData, which fills the
                // object from the chosen file.
                DiagnosticsData oDiagData = new DiagnosticsData(false, false, 1000, DateTime.Now);

                fileDialogBrowse.CheckPathExists = true;
                fileDialogBrowse.CheckFileExists = true;
                fileDialogBrowse.Multiselect = false;
                fileDialogBrowse.DefaultExt = "XML";
                fileDialogBrowse.Filter = "XML Files (*.XML)|*.XML";
                fileDialogBrowse.FileName = "WrenchDiagnostics.XML";

                if (fileDialogBrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // This runs as soon as the dialog returns OK, before the file name is checked,
                    // so the configuration is saved even when the file is then ignored.
                    SaveConfiguration(ConfigurationWriteMode.Diagnostics);

                    // A file with any other name is passed over with no message.
                    if (fileDialogBrowse.FileName.Length > 0 && Path.GetFileName(fileDialogBrowse.FileName).Equals("WrenchDiagnostics.XML", StringComparison.OrdinalIgnoreCase))
                    {
                        // A result below 1 means the file could not be read; the returned error
                        // text is appended to the message.
                        if (DiagnosticsGenerator.GetDiagnosticsData(ref oDiagData, fileDialogBrowse.FileName, ref sErrMsg) < 1)
                            throw new Exception(MsgManager.GetMessage("M_056") + sErrMsg);

                        // Write all diagnostics data to configuration file
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Performance Diagnostics", (oDiagData.CONFIG_PERF_DIAG) ? "1" : "0", oTools.ConfigurationFileName, ref sErrMsg) < 0) throw new Exception(sErrMsg);
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Query Analyse", (oDiagData.CONFIG_PERF_QUERY_ANALYSE) ? "1" : "0", oTools.ConfigurationFileName, ref sErrMsg) < 0) throw new Exception(sErrMsg);
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Query Analyse Execution Time", oDiagData.CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME.ToString(), oTools.ConfigurationFileName, ref sErrMsg) < 0) throw new Exception(sErrMsg);
                        // The expiry is written with the pattern dd/MMM/yyyy HH:mm:ss under en-US,
                        // so the month abbreviation does not depend on the machine's culture.
                        // SYS_CONFIG below uses the same text.
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Diagnostics Expiry", oDiagData.CONFIG_DIAG_EXPIRY.ToString("dd/MMM/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")), oTools.ConfigurationFileName, ref sErrMsg) < 0) throw new Exception(sErrMsg);

                        DateTime dtExpiry = Convert.ToDateTime(oDiagData.CONFIG_DIAG_EXPIRY.ToString());

                        // This check runs after the four configuration writes above. An expiry in
                        // the past therefore leaves those values in the file, while SYS_CONFIG is
                        // not updated.
                        if (dtExpiry < DateTime.Now) throw new Exception("Expiry date should not be less than current date time");

                        // Update the server to use the diagnostics settings
                        string sErrorMsg = string.Empty;
                        string sConnectString = string.Empty;
                        string sVarSet = string.Empty;
                        string sCnnString2 = string.Empty;
                        string sSQL = string.Empty;

                        if (!File.Exists(oTools.ConfigurationFileName)) throw new Exception(MsgManager.GetMessage("M_168"));

                        // The native connection string is stored encrypted in the configuration
                        // file. A negative result from reading or from decrypting stops here with
                        // the M_168 text.
                        if (Tools.ReadConfigData(oTools.ConfigAppName,
                                                 "Native DB Connect String",
                                                 ref sVarSet,
                                                 oTools.ConfigurationFileName,
                                                 ref sErrorMsg) < 0) throw new Exception(MsgManager.GetMessage("M_168"));

                        if (Cryptography.Decrypt_String(sVarSet, ref sCnnString2, ref sErrorMsg) < 0) throw new Exception(MsgManager.GetMessage("M_168"));
                        // NUL characters are removed from the decrypted text before it is used as
                        // a connection string.
                        sCnnString2 = sCnnString2.Replace("\0", "");

                        // The statement has no WHERE clause, so every SYS_CONFIG row receives the
                        // diagnostics values. Boolean values are stored as '1' or '0'.
                        sSQL = "UPDATE SYS_CONFIG SET PERFORMANCE_DIAGNOSIS = '" + ((oDiagData.CONFIG_PERF_DIAG) ? "1" : "0") + "', " +
                                "QUERY_DIAGNOSIS = '" + ((oDiagData.CONFIG_PERF_QUERY_ANALYSE) ? "1" : "0") + "', " +
                                "QUERY_DIAG_TIME_MILLISEC = '" + oDiagData.CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME.ToString() + "', " +
                                "DIAGNOSIS_EXPIRY_DATE = '" + oDiagData.CONFIG_DIAG_EXPIRY.ToString("dd/MMM/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")) + "' ";

                        try
                        {
                            ExecuteQuery(sCnnString2, sSQL);

                            MessageBox.Show(MsgManager.GetMessage("M_169"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);

                            LoadConfigurationFile();
                        }
                        catch
                        {
                            // Any failure in the update, in the success message or in the reload
                            // is replaced by the M_170 text, and the original exception message is
                            // not shown.
                            throw new Exception(MsgManager.GetMessage("M_170"));
                        }
                    }
                }

                if (iResult == 1) MessageBox.Show(MsgManager.GetMessage("M_057"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The dialog is disposed whether the upload succeeded, failed or was cancelled.
                fileDialogBrowse.Dispose();
            }
        }
        #endregion
    }
}
