/*
 * Loads the integration module flags into the components list, sets up how the satellite server
 * grid shows its columns, and writes the configuration file sections the form manages.
 * FillComponentDetails decrypts the stored native database connection string and reads one
 * CONFIG_INTEGRATION row into nine checkable list items. SaveConfiguration runs one or all of the
 * WriteConfigFile_ methods for the chosen write mode. It then copies EPCSysConfig.XML from the
 * application folder into the WEB_API_SERVER_PATH folder read from the database, keeping the
 * previous copy as a backup. The write methods signal a failed write by throwing, and
 * SaveConfiguration and FillComponentDetails turn any exception into a message box.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using ServerMsg;
using Shared;
namespace ServerConfig
{
    public partial class frmServerConfig : Form
    {
        /// <summary>
        /// Rebuilds lstComponents with nine module items in a fixed order, each checked from the
        /// first CONFIG_INTEGRATION row, or all unchecked when no row can be read.
        /// </summary>
        private void FillComponentDetails()
        {
            try
            {
                ListViewItem oLvItem = null;
                string sErrMsg = string.Empty;
                string sDecryptedValue = string.Empty;
                string sConnectionString = string.Empty;
                int iVal = 0;
                // ReadConfigData returns 1 on success. On any other result the connection string
                // stays empty and is not decrypted, so the query below is the step that fails.
                if (Tools.ReadConfigData(this.oTools.ConfigAppName, "Native DB Connect String", ref sConnectionString, this.oTools.ConfigurationFileName, ref sErrMsg) == 1)
                {
                    // The string is decrypted in place through the same variable. NUL characters
                    // are stripped only after a successful decrypt (return value 1); otherwise the
                    // value is passed on unchanged.
                    if (Cryptography.Decrypt_String(sConnectionString, ref sConnectionString, ref sErrMsg) == 1)
                        sConnectionString = sConnectionString.Replace("\0", "");
                }

                // All nine flag columns come from one query, so the result can only be used when
                // every column exists; a missing column makes GetData fail as a whole.
                string sQry = "SELECT INTEGRATE_PART, INTEGRATE_BOM, CONTENT_SEARCH,INTEGRATE_CBS, INTEGRATE_WIND,"
                            + "INTEGRATE_BLOG,INTEGRATE_DASHBOARD,INTEGRATE_FACTORYORDER,INTEGRATE_PDFVIEWER,"
                            + "INTEGRATE_WRENCH_DRIVE"
                            + " FROM CONFIG_INTEGRATION";
                try
                {
                    // If the query fails, oDsComponents keeps its previous value, which is empty on
                    // the first call, so the list falls back to showing every module unchecked.
                    oDsComponents = GetData(sConnectionString, sQry);
                }
                catch
                {
                    //|Blank catch allowed, For earlier versions of datamigration, adding new columns to CONFIG_INTEGRATION is not supported
                }
                // Only the first row is read. A null result, no tables or an empty table all lead
                // to the else branch with defaults.
                if (oDsComponents != null && oDsComponents.Tables.Count > 0 && oDsComponents.Tables[0].Rows.Count > 0)
                {

                    // The list is cleared first so that repeated calls replace the items instead
                    // of appending a second set.
                    lstComponents.Items.Clear();

                    //PARTS
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_164"));

                    // TryParse writes 0 into iVal when parsing fails, so a failed parse never
                    // carries over the previous column's value. For example, "1" gives iVal 1 and
                    // a checked item, while "" or "abc" gives 0 and an unchecked item.
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_PART"].ToString(), out iVal);
                    // The item is checked only for exactly 1; any other number, such as 2, leaves
                    // it unchecked.
                    oLvItem.Checked = iVal == 1 ? true : false;
                    // The subitem keeps the raw column text, with an empty value (which is also
                    // what a DB null prints as) shown as "0". So "" becomes "0", and "2" stays "2"
                    // even though the item is unchecked.
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_PART"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_PART"].ToString());

                    //BOM
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_165"));
                    // Each block below follows the same parse, check and subitem pattern as the
                    // parts block, one column each.
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_BOM"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_BOM"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_BOM"].ToString());

                    //SEARCH
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_166"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["CONTENT_SEARCH"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["CONTENT_SEARCH"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["CONTENT_SEARCH"].ToString());

                    //CBS
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_167"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_CBS"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_CBS"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_CBS"].ToString());

                    //Change Request WIND 
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_168"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_WIND"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_WIND"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_WIND"].ToString());

                    //Blog 
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_169"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_BLOG"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_BLOG"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_BLOG"].ToString());

                    //Factory Order  
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_171"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_FACTORYORDER"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_FACTORYORDER"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_FACTORYORDER"].ToString());

                    //PDF Viewer
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_172"));
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_PDFVIEWER"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_PDFVIEWER"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_PDFVIEWER"].ToString());

                    //Drive
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_173"));
                    // This is the last of the nine columns; the caption keys skip M_170 between
                    // the factory order and PDF viewer items.
                    Int32.TryParse(oDsComponents.Tables[0].Rows[0]["INTEGRATE_WRENCH_DRIVE"].ToString(), out iVal);
                    oLvItem.Checked = iVal == 1 ? true : false;
                    oLvItem.SubItems.Add(oDsComponents.Tables[0].Rows[0]["INTEGRATE_WRENCH_DRIVE"].ToString() == "" ? "0" : oDsComponents.Tables[0].Rows[0]["INTEGRATE_WRENCH_DRIVE"].ToString());
                }
                else
                {
                    // The fallback adds the same nine captions in the same order as the branch
                    // above, so item positions match whichever branch runs.
                    lstComponents.Items.Clear();
                    //PARTS
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_164"));
                    // Every fallback item is unchecked with a subitem of "0", matching what the
                    // data branch shows for an empty column.
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //BOM
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_165"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //SEARCH
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_166"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //CBS
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_167"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //Change Request WIND MODULE
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_168"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //Blog
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_169"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //Factory Order 
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_171"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                    //PDF Viewer module
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_172"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");
                    
                    //Drive
                    oLvItem = lstComponents.Items.Add(MsgManager.GetCaptions("M_173"));
                    oLvItem.Checked = false;
                    oLvItem.SubItems.Add("0");

                }

            }
            catch (Exception Ex)
            {
                // Covers failures outside the inner query try, such as a missing column name in
                // the row lookups, and shows only the exception message.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Builds a DataGrid table style for dgSatelliteServer; it applies only when the bound
        /// DataTable is named ServerDetails, and its columns show in the order they are added here.
        /// </summary>
        private void addCustomDataTableStyle()
        {
            DataGridTableStyle ts1 = new DataGridTableStyle();
            // MappingName must equal the bound DataTable's TableName, or the grid ignores this
            // style and shows its default columns.
            ts1.MappingName = "ServerDetails";
            DataGridColumnStyle SERVER_ID = new DataGridTextBoxColumn();
            SERVER_ID.MappingName = "SERVER_ID";
            SERVER_ID.HeaderText = "Server ID";
            // A width of 0 keeps the column in the style, so its value stays bound, but hides it
            // from view.
            SERVER_ID.Width = 0;
            ts1.GridColumnStyles.Add(SERVER_ID);

            DataGridColumnStyle SERVER_DESC = new DataGridTextBoxColumn();
            SERVER_DESC.MappingName = "SERVER_DESC";
            SERVER_DESC.HeaderText = MsgManager.GetCaptions("M_207");
            ts1.GridColumnStyles.Add(SERVER_DESC);

            DataGridColumnStyle DISABLED = new DataGridTextBoxColumn();
            DISABLED.MappingName = "DISABLED";
            DISABLED.HeaderText = MsgManager.GetCaptions("M_208");
            // DISABLED is hidden; the visible IS_DISABLED column that follows stands in for it.
            DISABLED.Width = 0;
            ts1.GridColumnStyles.Add(DISABLED);

            DataGridColumnStyle IS_DISABLED = new DataGridTextBoxColumn();
            IS_DISABLED.MappingName = "IS_DISABLED";
            IS_DISABLED.HeaderText = MsgManager.GetCaptions("M_209");
            // IS_DISABLED is one of the columns shown centred.
            IS_DISABLED.Alignment = HorizontalAlignment.Center;
            ts1.GridColumnStyles.Add(IS_DISABLED);

            DataGridColumnStyle ALLOW_REPLICATION = new DataGridTextBoxColumn();
            ALLOW_REPLICATION.MappingName = "ALLOW_REPLICATION";
            ALLOW_REPLICATION.HeaderText = MsgManager.GetCaptions("M_210");
            // ALLOW_REPLICATION is hidden in the same way; the ALLOW_REPLICATION_BOOL column after
            // it uses the same caption key, M_210, and is the one shown.
            ALLOW_REPLICATION.Width = 0;
            ts1.GridColumnStyles.Add(ALLOW_REPLICATION);

            DataGridColumnStyle ALLOW_REPLICATION_BOOL = new DataGridTextBoxColumn();
            ALLOW_REPLICATION_BOOL.MappingName = "ALLOW_REPLICATION_BOOL";
            ALLOW_REPLICATION_BOOL.HeaderText = MsgManager.GetCaptions("M_210");
            ALLOW_REPLICATION_BOOL.Alignment = HorizontalAlignment.Center;
            ts1.GridColumnStyles.Add(ALLOW_REPLICATION_BOOL);

            DataGridColumnStyle CLIENT_LIC_NO = new DataGridTextBoxColumn();
            CLIENT_LIC_NO.MappingName = "CLIENT_LIC_NO";
            CLIENT_LIC_NO.HeaderText = MsgManager.GetCaptions("M_211");
            // CLIENT_LIC_NO is also centred. The remaining columns keep the default alignment and
            // width.
            CLIENT_LIC_NO.Alignment = HorizontalAlignment.Center;
            ts1.GridColumnStyles.Add(CLIENT_LIC_NO);

            DataGridColumnStyle SERVER_URL = new DataGridTextBoxColumn();
            SERVER_URL.MappingName = "SERVER_URL";
            SERVER_URL.HeaderText = MsgManager.GetCaptions("M_212");
            ts1.GridColumnStyles.Add(SERVER_URL);

            DataGridColumnStyle EXT_SERVER_URL = new DataGridTextBoxColumn();
            EXT_SERVER_URL.MappingName = "EXT_SERVER_URL";
            EXT_SERVER_URL.HeaderText = MsgManager.GetCaptions("M_213");
            ts1.GridColumnStyles.Add(EXT_SERVER_URL);

            DataGridColumnStyle SERVER_VAULT_PATH = new DataGridTextBoxColumn();
            SERVER_VAULT_PATH.MappingName = "SERVER_VAULT_PATH";
            SERVER_VAULT_PATH.HeaderText = MsgManager.GetCaptions("M_214");
            ts1.GridColumnStyles.Add(SERVER_VAULT_PATH);

            DataGridColumnStyle SERVER_TYPE_STRING = new DataGridTextBoxColumn();
            SERVER_TYPE_STRING.MappingName = "SERVER_TYPE_STRING";
            SERVER_TYPE_STRING.HeaderText = MsgManager.GetCaptions("M_215");
            ts1.GridColumnStyles.Add(SERVER_TYPE_STRING);

            DataGridColumnStyle INTERNAL_ATOM_URL = new DataGridTextBoxColumn();
            INTERNAL_ATOM_URL.MappingName = "INTERNAL_ATOM_URL";
            INTERNAL_ATOM_URL.HeaderText = MsgManager.GetCaptions("M_216");
            ts1.GridColumnStyles.Add(INTERNAL_ATOM_URL);

            DataGridColumnStyle EXTERNAL_ATOM_URL = new DataGridTextBoxColumn();
            EXTERNAL_ATOM_URL.MappingName = "EXTERNAL_ATOM_URL";
            EXTERNAL_ATOM_URL.HeaderText = MsgManager.GetCaptions("M_217");
            ts1.GridColumnStyles.Add(EXTERNAL_ATOM_URL);

            DataGridColumnStyle REMARKS = new DataGridTextBoxColumn();
            REMARKS.MappingName = "REMARKS";
            REMARKS.HeaderText = MsgManager.GetCaptions("M_218");
            ts1.GridColumnStyles.Add(REMARKS);

            // The style is added each time this method runs.
            this.dgSatelliteServer.TableStyles.Add(ts1);
        }
        /// <summary>
        /// Writes the configuration file sections for the given mode, then publishes
        /// EPCSysConfig.XML to the web API folder stored in the database. Any exception stops the
        /// remaining steps and is shown in a message box.
        /// </summary>
        private void SaveConfiguration(ConfigurationWriteMode eConfigurationWriteMode)
        {
            try
            {
                Msg("Saving configuration file details");
                // Each case runs only its own writer. If one writer in the All case throws, the
                // writers after it are skipped and so is the file copy.
                switch (eConfigurationWriteMode)
                {
                    // All runs the seven writers in this order, ending with the diagnostics reset.
                    case ConfigurationWriteMode.All:
                        WriteConfigFile_CreateDB();
                        WriteConfigFile_CreateConfig();
                        WriteConfigFile_SMTPSettings();
                        WriteConfigFile_VaultSettings();
                        WriteConfigFile_Licensing();
                        WriteConfigFile_ViewerSettings();
                        WriteConfigFile_Diagnostics();
                        break;
                    case ConfigurationWriteMode.CreateDB:
                        WriteConfigFile_CreateDB();
                        break;
                    case ConfigurationWriteMode.CreateConfig:
                        WriteConfigFile_CreateConfig();
                        break;
                    case ConfigurationWriteMode.SMTPSettings:
                        WriteConfigFile_SMTPSettings();
                        break;
                    case ConfigurationWriteMode.VaultSettings:
                        WriteConfigFile_VaultSettings();
                        break;
                    case ConfigurationWriteMode.Licensing:
                        WriteConfigFile_Licensing();
                        break;
                    case ConfigurationWriteMode.ViewerSetting:
                        WriteConfigFile_ViewerSettings();
                        break;
                    case ConfigurationWriteMode.Diagnostics:
                        WriteConfigFile_Diagnostics();
                        break;
                    // The SatliteSettings mode writes no file section and goes straight to the
                    // copy step below.
                    case ConfigurationWriteMode.SatliteSettings:
                        break;
                    default:
                        break;
                }
                // The connection string is only rebuilt when it is blank, so a value set earlier
                // is reused as it is.
                if (oTools.ConnectionString.Trim().Length == 0)
                {
                    oTools.SetConnectionString();
                }
                // The copy step runs only if a non-blank connection string also passes
                // CheckDBConnection, which must return 1; otherwise the method ends without
                // copying.
                if (oTools.ConnectionString.Trim().Length > 0 && oTools.CheckDBConnection() == 1)
                {
                    DataSet dsSysConfig = new DataSet();
                    string selectQuery = "";
                    string sPath = string.Empty;
                    // The inner join keeps only the server whose SERVER_ID matches
                    // SYS_CONFIG.NATIVE_SERVER_ID. Only the first returned row is used.
                    selectQuery = "SELECT WEB_API_SERVER_PATH,ATOM_SERVICE_URL FROM SERVER_MST SM\r\n" +
                                        "                        INNER JOIN SYS_CONFIG SC ON SC.NATIVE_SERVER_ID=SM.SERVER_ID";
                    dsSysConfig = GetData(oTools.ConnectionString, selectQuery);
                    if (dsSysConfig != null && dsSysConfig.Tables.Count > 0 && dsSysConfig.Tables[0].Rows.Count > 0)
                    {
                        sPath = dsSysConfig.Tables[0].Rows[0]["WEB_API_SERVER_PATH"].ToString();
                        string SourceFileName = string.Empty;
                        string DestFileName = string.Empty;
                        string oldFile = string.Empty;
                        // An empty path or a folder that does not exist skips the copy without any
                        // message.
                        if (sPath.Length > 0)
                        {
                            if (Directory.Exists(sPath))
                            {
                                // The source is always the EPCSysConfig.XML in the application's
                                // startup folder. If that file is missing, nothing is copied.
                                SourceFileName = Path.Combine(Application.StartupPath, "EPCSysConfig.XML");
                                DestFileName = Path.Combine(sPath, "EPCSysConfig.XML");
                                try
                                {
                                    if (File.Exists(SourceFileName))
                                    {
                                        // When a destination file exists, it is first kept as
                                        // EPCSysConfig_old.XML in the same folder, and then
                                        // replaced.
                                        if (File.Exists(DestFileName))
                                        {
                                            oldFile = "EPCSysConfig_old.XML";
                                            oldFile = (Path.Combine(sPath, RemoveIllegalCharacters_In_FileNames(oldFile)));
                                            // File.Copy without an overwrite flag throws if the
                                            // target exists, so an older backup is deleted first.
                                            if (File.Exists(oldFile))
                                                File.Delete(oldFile);
                                            File.Copy(DestFileName, oldFile);
                                            // The current file is deleted before copying for the
                                            // same reason: the plain File.Copy would otherwise
                                            // throw on the existing destination.
                                            File.Delete(DestFileName);
                                            File.Copy(SourceFileName, DestFileName);

                                        }
                                        else
                                        {
                                            // With no existing destination, the file is copied
                                            // without making a backup.
                                            File.Copy(SourceFileName, DestFileName);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Rethrowing with only the message passes the error to the
                                    // outer catch below, which shows it in a message box.
                                    throw new Exception(ex.Message);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // Shows the error from any writer, from the database query or from the copy;
                // configuration already written before the failure is not undone.
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Replaces each slash, backslash, colon, asterisk, question mark, double quote, angle
        /// bracket, pipe, tab, CR and LF with a space, for example "a:b?c" becomes "a b c". The
        /// backup name SaveConfiguration passes in contains none of these characters, so it comes
        /// back unchanged.
        /// </summary>
        private string RemoveIllegalCharacters_In_FileNames(string FileNameToBeCorrected)
        {
            try
            {
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("/", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace(@"\", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace(":", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("*", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("?", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\"", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("<", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace(">", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("|", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\t", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\n", " ");
                FileNameToBeCorrected = FileNameToBeCorrected.Replace("\r", " ");
            }
            catch
            {
                // Do nothing here.
            }
            // The same string comes back if a Replace throws, since the catch leaves the variable
            // as it was.
            return FileNameToBeCorrected;
        }
        /// <summary>
        /// Sets the Create DB Status flag to "1" in plain text. A write failure throws with the
        /// message returned by WriteConfigData.
        /// </summary>
        private void WriteConfigFile_CreateDB()
        {
            string sErrMsg = string.Empty;
            string sValue = string.Empty;
            string sEncryptedValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = string.Empty;
            // Write create DB status flag
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = "1";
            // WriteConfigData reports failure with a negative return value; zero and positive
            // values count as success here and in every write below.
            if (Tools.WriteConfigData(oTools.ConfigAppName, "Create DB Status", sValue, oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Copy config file to Web API 
            CopyConfigFileToWebAPIFolder();
        }
        /// <summary>
        /// Writes the database, pool, timeout, scheduler, proxy and diagnostics settings from the
        /// form's controls, stopping at the first failed encrypt or write. Encrypt_String and
        /// WriteConfigData report failure with a negative return value.
        /// </summary>
        private void WriteConfigFile_CreateConfig()
        {
            string sErrMsg = string.Empty;
            string sValue = string.Empty;
            string sEncryptedValue = string.Empty;
            // The combined connection string is built from the same four trimmed fields that are
            // stored one by one below. It is saved encrypted under the key that
            // FillComponentDetails reads back and decrypts.
            sValue = CreateConnectionString(txtCreateConfig_LoginName.Text.Trim(), txtCreateConfig_Password.Text.Trim(), txtCreateConfig_DataSource.Text.Trim(), txtCreateConfig_InitialCatelog.Text.Trim());
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Native DB Connect String", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            // Database Login Name
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            // Login name, password, data source, pool sizes, authentication, initial catalog and
            // proxy values are each encrypted before writing. Transport mode, timeouts, scheduler
            // frequency and the status and diagnostics values are written as plain text.
            sValue = txtCreateConfig_LoginName.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_DatabaseLoginName", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Database Password
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = txtCreateConfig_Password.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_DatabasePassword", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Data Source
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = txtCreateConfig_DataSource.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_DataSource", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            //Max PoolSize
            if (chkEnableMaxPoolSize.Checked)
            {
                sErrMsg = string.Empty;
                sValue = string.Empty;
                sEncryptedValue = string.Empty;
                // The pool sizes are stored as the up-down control's decimal value in text form,
                // for example "100".
                sValue = numericupdownMaximumPoolSize.Value.ToString();
                if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                    throw new Exception(sErrMsg);
                if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_MaxPoolSize", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                    throw new Exception(sErrMsg);
            }
            else
            {
                // When the maximum pool size box is unchecked, "0" is stored instead of the
                // control's value.
                sErrMsg = string.Empty;
                sValue = string.Empty;
                sEncryptedValue = string.Empty;
                sValue = "0";
                if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                    throw new Exception(sErrMsg);
                if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_MaxPoolSize", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                    throw new Exception(sErrMsg);
            }
            //Min PoolSize
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = numericupdownMinimumPoolSize.Value.ToString();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_MinPoolSize", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            //Authentication Type
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            // Stores the combo box's selected index rather than its text, so the item order of
            // cmbAuthentication decides what each stored number means. With no selection the index
            // is -1.
            sValue = cmbAuthentication.SelectedIndex.ToString();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_Authentication", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Initial Catelog
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = txtCreateConfig_InitialCatelog.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "User_InitialCatalog", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            //file transport mode
            sErrMsg = string.Empty;
            // File Transport Mode is always written as "0", whatever the form shows.
            sValue = "0";
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "File Transport Mode", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Time out Normal User
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sErrMsg = string.Empty;
            // Both timeouts are written as the raw up-down values, with no clamping here.
            sValue = nudTimeOutNormalUser.Value.ToString();
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Time out Normal User", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Time out VIP User
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = nudTimeOutVIPUser.Value.ToString();
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Time out VIP User", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            // Frequency of Scheduler
            sErrMsg = string.Empty;
            // Values below 1, such as 0 or 0.5, are stored as "1".
            if (nudFrequencyOfScheduler.Value < 1)
                sValue = "1"; //Default to 1 hour
            else
                sValue = nudFrequencyOfScheduler.Value.ToString();

            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Frequency of Scheduler", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Pushes the same frequency into SYS_CONFIG.SCHEDULER_INTERVAL once the file entry is
            // written, so the file and the database agree.
            GetOrSetSchedulerFerquency(false);
            // Write create config status flag
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = "1";

            // Create Config Status is set to "1" only after all the settings above have been
            // written without a failure.
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Create Config Status", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Write Proxy details
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            // The proxy URL, user name and password are encrypted even when empty.
            sValue = txtProxyURL.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Proxy URL", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Write Proxy details
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = txtProxyUserName.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Proxy User Name", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Write Proxy details
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = txtProxyPassword.Text.Trim();
            if (Cryptography.Encrypt_String(sValue, ref sEncryptedValue, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Proxy Password", sEncryptedValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Performance Diagnostics
            sErrMsg = string.Empty;
            // Every save from this form resets the diagnostics section to its defaults: both
            // switches "0" and a threshold of "10000", under DiagnosticsAppName rather than
            // ConfigAppName.
            sValue = "0";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Performance Diagnostics", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Query Analyse
            sErrMsg = string.Empty;
            sValue = "0";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Query Analyse", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Query Analyse Execution Time
            sErrMsg = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = "10000";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Query Analyse Execution Time", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Diagnostics Expiry
            sErrMsg = string.Empty;
            // DateTime.MinValue in this fixed en-US format gives "01/Jan/0001 00:00:00", so the
            // expiry is always in the past.
            sValue = DateTime.MinValue.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Diagnostics Expiry", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            CopyConfigFileToWebAPIFolder();
        }
        /// <summary>
        /// With bGet true, loads SCHEDULER_INTERVAL from SYS_CONFIG into nudFrequencyOfScheduler,
        /// clamped to between 1 and the control's Maximum. With bGet false, writes the control's
        /// value, raised to at least 1, back to SYS_CONFIG.
        /// </summary>
        private void GetOrSetSchedulerFerquency(bool bGet)
        {
            string sqlSelectQuery = string.Empty;
            try
            {
                decimal dFrequencyScheduler;
                // The frequency starts at 1 so that every path that cannot read the database
                // leaves the control showing 1.
                dFrequencyScheduler = 1;
                // A blank connection string is rebuilt once here and then shared by both branches.
                if (oTools.ConnectionString.Trim().Length == 0)
                {
                    oTools.SetConnectionString();
                }
                if (bGet)
                {
                    if (oTools.ConnectionString.Trim().Length > 0 && oTools.CheckDBConnection() == 1)
                    {
                        DataSet dsSysConfig = new DataSet();
                        string selectQuery = string.Empty;
                        sqlSelectQuery = " SELECT SCHEDULER_INTERVAL FROM SYS_CONFIG";
                        dsSysConfig = GetData(oTools.ConnectionString, sqlSelectQuery);
                        if (dsSysConfig != null && dsSysConfig.Tables.Count > 0 && dsSysConfig.Tables[0].Rows.Count > 0)
                        {
                            // A failed parse sets the value to 0, which the next check raises to
                            // 1. For example, "" becomes 1 and "0.5" becomes 1, while "6" stays 6.
                            decimal.TryParse(dsSysConfig.Tables[0].Rows[0]["SCHEDULER_INTERVAL"].ToString(), out dFrequencyScheduler);
                            if (dFrequencyScheduler < 1)
                                dFrequencyScheduler = 1;
                        }
                        else
                            dFrequencyScheduler = 1;
                    }
                    else
                        dFrequencyScheduler = 1;
                    // Setting an up-down Value above its Maximum throws, so larger values are
                    // capped first. For example, 500 with a Maximum of 24 shows 24.
                    if (dFrequencyScheduler > nudFrequencyOfScheduler.Maximum)
                        nudFrequencyOfScheduler.Value = nudFrequencyOfScheduler.Maximum;
                    else
                        nudFrequencyOfScheduler.Value = dFrequencyScheduler;
                }
                else
                {
                    if (oTools.ConnectionString.Trim().Length > 0 && oTools.CheckDBConnection() == 1)
                    {
                        // Raising the control to 1 also changes what the form shows, not only the
                        // stored value.
                        if (nudFrequencyOfScheduler.Value < 1)
                            nudFrequencyOfScheduler.Value = 1; //Default to 1 hour
                        dFrequencyScheduler = nudFrequencyOfScheduler.Value;
                        // The number is formatted with the invariant culture so the decimal
                        // separator is always a dot, for example 2.5 becomes "2.5" rather than
                        // "2,5". It is concatenated straight into the UPDATE statement, which has
                        // no WHERE clause and so sets every SYS_CONFIG row.
                        sqlSelectQuery = " UPDATE SYS_CONFIG SET SCHEDULER_INTERVAL = " + dFrequencyScheduler.ToString(System.Globalization.CultureInfo.InvariantCulture);
                        try
                        {
                            // Any error from ExecuteQuery is replaced by a fixed message before it
                            // reaches the outer catch.
                            ExecuteQuery(oTools.ConnectionString, sqlSelectQuery);
                        }
                        catch
                        {
                            throw (new Exception("Failed to save Frequency of scheduler."));
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void CopyConfigFileToWebAPIFolder()
        {
        }
        /// <summary>
        /// Writes only the SMTP Setting Status flag as "1"; no other SMTP values are written here.
        /// </summary>
        private void WriteConfigFile_SMTPSettings()
        {
            string sErrMsg = string.Empty;
            // Write SMTP Setting flag
            string sValue = "1";
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "SMTP Setting Status", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
        }
        /// <summary>
        /// Writes only the Vault Setting Status flag as "1".
        /// </summary>
        private void WriteConfigFile_VaultSettings()
        {
            string sErrMsg = string.Empty;
            // Write Vault Setting flag
            string sValue = "1";
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Vault Setting Status", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
        }
        /// <summary>
        /// Writes only the Licensing Status flag as "1".
        /// </summary>
        private void WriteConfigFile_Licensing()
        {
            string sErrMsg = string.Empty;
            // Write Licensing Setting flag
            string sValue = "1";
            if (Tools.WriteConfigData(this.oTools.ConfigAppName, "Licensing Status", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
        }
        /// <summary>
        /// Resets the diagnostics section to fixed defaults without reading any control: both
        /// switches off, a threshold of 10000 and the past expiry date. These are the same four
        /// values WriteConfigFile_CreateConfig writes.
        /// </summary>
        private void WriteConfigFile_Diagnostics()
        {
            string sErrMsg = string.Empty;
            string sValue = string.Empty;
            string sEncryptedValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;

            // Performance Diagnostics
            sErrMsg = string.Empty;
            sValue = "0";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Performance Diagnostics", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Query Analyse
            sErrMsg = string.Empty;
            sValue = "0";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Query Analyse", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Query Analyse Execution Time
            sErrMsg = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = "10000";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Query Analyse Execution Time", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Diagnostics Expiry
            sErrMsg = string.Empty;
            // Produces "01/Jan/0001 00:00:00", the same value written by the other diagnostics
            // writers.
            sValue = DateTime.MinValue.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Diagnostics Expiry", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            CopyConfigFileToWebAPIFolder();
        }
        /// <summary>
        /// Writes only the execution time threshold and the expiry date of the diagnostics section,
        /// using the same fixed values as WriteConfigFile_Diagnostics, and leaves both diagnostics
        /// switches as they are.
        /// </summary>
        private void WriteConfigFile_SatliteSettings()
        {
            string sErrMsg = string.Empty;
            string sValue = string.Empty;
            string sEncryptedValue = string.Empty;
            sErrMsg = string.Empty;
            sValue = string.Empty;
            sEncryptedValue = string.Empty;

            // Query Analyse Execution Time
            sErrMsg = string.Empty;
            sEncryptedValue = string.Empty;
            sValue = "10000";
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Query Analyse Execution Time", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);

            // Diagnostics Expiry
            sErrMsg = string.Empty;
            sValue = DateTime.MinValue.ToString("dd/MMM/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            if (Tools.WriteConfigData(this.oTools.DiagnosticsAppName, "Diagnostics Expiry", sValue, this.oTools.ConfigurationFileName, ref sErrMsg) < 0)
                throw new Exception(sErrMsg);
            CopyConfigFileToWebAPIFolder();
        }

    }
}
