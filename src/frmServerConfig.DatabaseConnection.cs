/*
 * Handles the database side of the server configuration form. It sets the help note for the
 * selected tab and the status text on the final screen. It checks a configuration file by
 * decrypting its stored connection string, opening a SQL connection and, for indirect transport,
 * asking the auxiliary server for its drives. It builds connection strings from the authentication
 * and pool-size controls and runs an XML-held SQL script one statement at a time. It also reads
 * and merges web configuration data sets. The validation and script routines report failure by
 * throwing, while ReadWebConfig and MergeWebConfig return 1 on success and -1 with sErr set.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Management; // Need to add Reference
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ServerMsg;
using ServerConfig.SatelliteServer;
using Shared;
namespace ServerConfig
{
    /// <summary>
    /// This class serves as the 'Winform' for supporting Server configuration.
    /// It houses the following functionalities
    /// 1. Creation of Database on to a specified datasource
    /// 2. Creation of Web Configuration File.
    /// 3. Creation of Configuration File.
    /// 4. Creation of Auxillary server configuration file
    /// </summary>
    public partial class frmServerConfig : Form
    {
        #region Methods To Be Used Even If CreateDB Is Not Enabled

        /// <summary>
        /// ShowNotes
        /// </summary>
        private void ShowNotes()
        {
            // Any exception, including one from MsgManager.GetCaptions, is swallowed here, so a
            // failed lookup leaves the label blank or unchanged instead of showing an error.
            try
            {

                // The label is cleared first, so a tab whose name matches no case below ends up
                // with an empty note, just as tpFinalPage does.
                this.lblNotes.Text = string.Empty;
                // The match is on the tab page's Name property, not its caption, so renaming a tab
                // page in the designer makes its note disappear.
                switch (this.tcCM.SelectedTab.Name)
                {
                    case "tpConfigurationFiles":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_198");
                        break;
                    case "tpExternalNotifications":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_199");
                        break;
                    case "tpVaultSettings":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_200");
                        break;
                    case "tpDemoLicense":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_201");
                        break;
                    case "tpUpdates":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_202");
                        break;
                    case "tpReportConfig":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_203");
                        break;
                    case "tpWorkflowConfig":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_204");
                        break;
                    case "tpFinalPage":
                        this.lblNotes.Text = string.Empty;
                        break;
                    case "tpViewerConfiguration":
                        this.lblNotes.Text = MsgManager.GetCaptions("M_205");
                        break;
                }
                // Refresh repaints the label at once instead of waiting for the next normal paint.
                this.lblNotes.Refresh();
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method configures the labels on the final screen.
        /// </summary>
        private void ShowFinalScreen()
        {
            // Errors from IsDemoLicense are swallowed, and lblStatusText then keeps whatever text
            // it had before.
            try
            {
                if (this.IsDemoLicense(oTools.LicenseFileName))
                    this.lblStatusText.Text = MsgManager.GetCaptions("M_223");
                else 
                    this.lblStatusText.Text = string.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This method checkes whether the currently selected Configuration File(<c>ConfigurationFilePath</c>) is
        /// a valid <c>Configuration</c> file or not by testing its database connection and, for indirect
        /// file transport, the drives returned by the auxiliary server.
        /// </summary>
        /// <param name="ConfigurationFilePath"></param>
        private void IsValidConfigFile(string ConfigurationFilePath)
        {
            // ErrorMsg is shared by every read, decrypt and server call below, and each failing
            // step throws with the text that step left in it.
            string ErrorMsg = string.Empty;
            string EncryptedString = string.Empty;
            string DecryptedString = string.Empty;
            
            // The existence check comes first, so a missing file reports M_007 rather than an
            // error from the config reader.
            if (!File.Exists(ConfigurationFilePath))
                throw (new System.Exception(MsgManager.GetMessage("M_007")));

            // The connection string and the other settings are read from the file checked above;
            // only the proxy details come from oTools.ConfigurationFileName.
            if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref EncryptedString, ConfigurationFilePath, ref ErrorMsg) < 0)
                throw (new System.Exception(ErrorMsg));

            if (Cryptography.Decrypt_String(EncryptedString, ref DecryptedString, ref ErrorMsg) < 0)
                throw (new System.Exception(ErrorMsg));
            // Null characters are stripped from the decrypted text before use; for example "Data
            // Source=x;\0\0" becomes "Data Source=x;". TestConnection throws on a blank string or
            // a failed open, so the transport checks below run only when the database is
            // reachable.
            TestConnection(DecryptedString.Replace("\0",""));

            string FileTransportMode = string.Empty;
            // The mode is read in every case; a value that is not an integer, or an empty one,
            // makes Convert.ToInt32 throw a FormatException.
            if (Tools.ReadConfigData(oTools.ConfigAppName, "File Transport Mode", ref FileTransportMode, ConfigurationFilePath, ref ErrorMsg) < 0)
                throw (new System.Exception(ErrorMsg));

            // Only indirect transport needs the auxiliary server; any other mode ends validation
            // after the database test.
            if (Convert.ToInt32(FileTransportMode.Trim()) == (int)FileTransportModes.Indirect)
            {
                string sEncryptedAuxiliaryIndexServerURL = string.Empty;
                string sAuxiliaryIndexServerURL = string.Empty;

                if (Tools.ReadConfigData(oTools.ConfigAppName, "Auxiliary Server URL", ref sEncryptedAuxiliaryIndexServerURL, ConfigurationFilePath, ref ErrorMsg) < 0)
                    throw (new System.Exception(ErrorMsg));

                if (Cryptography.Decrypt_String(sEncryptedAuxiliaryIndexServerURL, ref sAuxiliaryIndexServerURL, ref ErrorMsg) < 0)
                    throw (new System.Exception(ErrorMsg));
                // A one-element placeholder passed by ref to GetDrives; the check further down
                // treats null or empty as no drives at all.
                string[] arrDrives = new string[1];

                SatelliteServer.WrenchServer oWrenchWebServerAPI = new SatelliteServer.WrenchServer();
               
                // The decrypted URL gets the same null-character stripping as the connection
                // string before it is set as the service address.
                oWrenchWebServerAPI.Url = sAuxiliaryIndexServerURL.Replace("\0","");
                string PROXYServer = string.Empty;
                string ProxyUsername = string.Empty;
                string ProxyPassword = string.Empty;
                oTools.GetProxyDetailsFromConfigFile(ref PROXYServer, ref ProxyUsername, ref ProxyPassword);
                // The proxy is set on the service object before the first call, so GetDrives goes
                // through it.
                SetProxyForAuxiliaryServer(ref oWrenchWebServerAPI, PROXYServer, ProxyUsername, ProxyPassword);

                CommonFunctions oCommonFunctions = new CommonFunctions();
                // A token from CommonFunctions.CreateToken is sent with the call; a negative
                // return throws with the message the server put in ErrorMsg.
                if (oWrenchWebServerAPI.GetDrives(oCommonFunctions.CreateToken(), ref arrDrives, ref ErrorMsg) < 0)
                    throw (new System.Exception( ErrorMsg));

                // A call that succeeds but returns no drives still fails validation with M_008.
                if ((arrDrives == null) || (arrDrives.Length == 0))
                    throw (new System.Exception(MsgManager.GetMessage("M_008")));
            }
        }



        /// <summary>
        /// This procedure tests the connection.
        /// </summary>
        /// <param name="ConnectionString"></param>
        private void TestConnection(string ConnectionString)
        {
            // A blank or whitespace-only string is rejected with M_009 before any connection is
            // tried.
            if (ConnectionString.Trim().Equals(string.Empty))
               throw (new System.Exception(MsgManager.GetMessage("M_009")));
            SqlConnection oSqlConnection = new SqlConnection();
           oSqlConnection.ConnectionString = ConnectionString;
            // Open throws when the server can't be reached, the credentials are refused or the
            // string is malformed, and that exception is how callers learn the test failed. No
            // query is run.
            oSqlConnection.Open();
            oSqlConnection.Close();
        }


        /// <summary>
        /// This method creates the connection string.
        /// </summary>
        /// <param name="LoginName"></param>
        /// <param name="Password"></param>
        /// <param name="DataSource"></param>
        /// <param name="InitialCatalog"></param>
        /// <returns></returns>
        private string CreateConnectionString(string LoginName, string Password, string DataSource, string InitialCatalog)
        {
            string ConnectionString = string.Empty;

            // Validations
            if ((this.cmbAuthentication.SelectedIndex ==0) && (LoginName.Trim().Equals(string.Empty)))
                throw (new System.Exception(MsgManager.GetMessage("M_010")));

            if (DataSource.Trim().Equals(string.Empty))
                throw (new System.Exception(MsgManager.GetMessage("M_011")));
            // The blank test uses the trimmed password, but a non-blank password is inserted
            // exactly as passed in.
            Password = ((Password.Trim().Equals(string.Empty)) ? "''" : Password);
            if (this.cmbAuthentication.SelectedIndex == 1)
            {
                ConnectionString = "Data Source=" + DataSource + ";Integrated Security=True;";
            }
            else
            {
                // Example: index 0, LoginName "sa", blank password, DataSource "srv", no catalog,
                // minimum pool 5 and the max box unchecked gives "Data Source=srv;user
                // id=sa;password='';Persist Security info=True;Min Pool Size=5;".
                ConnectionString = "Data Source=" + DataSource + ";user id=" + LoginName + ";password=" + Password  + ";";
            }

            // Initial Catalog is added only when one is given; without it SQL Server opens the
            // login's default database.
            if (!InitialCatalog.Trim().Equals(string.Empty))
                ConnectionString = ConnectionString + "Initial Catalog=" + InitialCatalog + ";";

            // Persist Security Info=True keeps the password in the connection's ConnectionString
            // property after it opens.
            ConnectionString += "Persist Security info=True;";
            ConnectionString = ConnectionString + "Min Pool Size=" + this.numericupdownMinimumPoolSize.Value.ToString() + ";";
            // Max Pool Size is written only when its checkbox is ticked; otherwise the provider's
            // default limit applies.
            if (this.chkEnableMaxPoolSize.Checked)
                ConnectionString = ConnectionString + "Max Pool Size=" + this.numericupdownMaximumPoolSize.Value.ToString() + ";";
            return ConnectionString;
        }

        /// <summary>
        /// This procedure runs the db script.
        /// </summary>
        private void RunScript()
        {
            string sErr = string.Empty;
            string sScriptFilePath = string.Empty;
            string connectionString = string.Empty;
            // A one-element placeholder passed by ref to the script parser; the null or empty
            // check after parsing treats either as having no commands.
            string[] arrCommandText = new string[1];
            
            SqlCommand CurCommand = null;
            // Declared outside the try so the finally block can still close the connection after a
            // failure.
            SqlConnection ActiveConnection = null;

            DataSet oDataSet = new DataSet();
            // Kept outside the try so the catch can show the statement that was running when it
            // failed. It stays empty if the failure comes before the first statement.
            string commandText = string.Empty;
            
            try
            {
                // Get the Connection String
                // Windows authentication needs no login name, and CreateConnectionString sends an
                // empty password as ''.
                if (((this.cmbAuthentication.SelectedIndex == 1) || (this.txtCreateConfig_LoginName.Text.Trim().Length >= 1)) && (this.txtCreateConfig_DataSource.Text.Trim().Length >= 1))
                {
                    // A bad connection string or a failed test is shown in a message box and ends
                    // the method without throwing, unlike later failures, which reach the outer
                    // catch and are rethrown.
                    try
                    {
                        // No initial catalog is passed, so the script runs in the login's default
                        // database until its own statements change that.
                        connectionString = CreateConnectionString(this.txtCreateConfig_LoginName.Text.Trim(),
                            this.txtCreateConfig_Password.Text.Trim(),
                            this.txtCreateConfig_DataSource.Text.Trim(),
                            string.Empty);
                        // Test the connection
                        TestConnection(connectionString);
                    }

                    catch (System.Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return;
                    }

                    // Load the xml file.
                    sScriptFilePath = this.txtCreateDB_ScriptFilePath.Text.Trim();
                    // Focus moves to the path box before throwing, which leaves the user on the
                    // field to correct.
                    if (sScriptFilePath.Equals(string.Empty))
                    {
                        txtCreateDB_ScriptFilePath.Focus();
                        throw (new System.Exception(MsgManager.GetMessage("M_003")));
                    }
                    if (!(File.Exists(sScriptFilePath)))
                    {
                        txtCreateDB_ScriptFilePath.Focus();
                        txtCreateDB_ScriptFilePath.SelectAll();
                        throw (new System.Exception(MsgManager.GetMessage("M_004")));
                    }
                    // Convert the xml to dataset
                    oDataSet.ReadXml(sScriptFilePath);
                    // Validate the dataset
                    if ((oDataSet == null) || (oDataSet.Tables.Count == 0) || (oDataSet.Tables[0].Rows.Count == 0))
                        throw (new System.Exception(MsgManager.GetMessage("M_005")));

                    // Convert the script to individual command lines
                    SQLScriptParser.Generate_CommandFromTable(oDataSet.Tables["SCRIPT_TABLE"], ref arrCommandText, ref sErr);

                    // The parser reports errors through sErr, so a non-empty value stops the run
                    // before the database is touched.
                    if (sErr != string.Empty)
                        throw (new System.Exception(sErr));

                    if ((arrCommandText == null) || (arrCommandText.Length == 0))
                        throw (new System.Exception(MsgManager.GetMessage("M_006")));

                    // Excute each statement
                    ActiveConnection = new SqlConnection();
                    ActiveConnection.ConnectionString = connectionString;
                    ActiveConnection.Open();

                    CurCommand = new SqlCommand();
                    // 3600 seconds allows each statement up to an hour instead of SqlCommand's
                    // default of 30 seconds.
                    CurCommand.CommandTimeout = 3600;
                    CurCommand.Connection = ActiveConnection;

                    // execute the commands
                    int count=1;
                    // Statements run in array order on one connection with no transaction, so when
                    // one fails, the ones before it stay applied.
                    foreach(string commands in arrCommandText)
                    {
                        // The post-increment shows the current number and then advances it, for
                        // example "Executing Query... (3/10)". Refresh repaints the form, because
                        // the loop blocks the UI thread.
                        Msg("Executing Query... (" + count++ + "/" + (arrCommandText.Length).ToString() + ")");
                        Refresh();
                        commandText = commands;
                        CurCommand.CommandText=commands;
                        CurCommand.ExecuteNonQuery();                        
                    }
                    Msg();
                }
                else
                {
                    // Reached when neither integrated security nor a login name is given, or when
                    // the data source is blank.
                    MessageBox.Show(MsgManager.GetMessage("M_002"));
                    return;
                }
            }

            catch(Exception ex) {
                // Shows the failing statement before rethrowing, so the caller still gets the
                // exception.
                MessageBox.Show(commandText);
                throw ex;            
            }

            finally
            {
                try
                {
                    // The connection is closed only if it reached the Open state, and errors
                    // during cleanup are swallowed so they can't replace the exception being
                    // thrown.
                    if ((ActiveConnection != null) && (ActiveConnection.State == ConnectionState.Open))
                        ActiveConnection.Close();
                    Msg();
                }
                catch
                {
                }
            }
        }

        #endregion

        #region Methods To Be Called If CreateDB Is Not Enabled

        /// <summary>
        /// Reads the web configuration file into a data set, merging its data into the schema's tables.
        /// </summary>
        /// <param name="oDsWebConfigDetails"></param>
        /// <param name="sPath"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        private int ReadWebConfig(ref DataSet oDsWebConfigDetails,string sPath, ref string sErr)
        {
            int iReturn = 0;

            try
            {
                // A new data set is assigned to the ref parameter first, so the caller's previous
                // set is replaced even if reading fails afterwards.
                oDsWebConfigDetails = new DataSet();

                sErr = string.Empty;
                DataSet oDS = new DataSet();
                // The file is read twice: its data goes into oDS and its schema into the target
                // set, and the data is then merged into those schema tables.
                oDS.ReadXml(sPath);
                oDsWebConfigDetails.ReadXmlSchema(sPath);
                // Tables[0] is merged here, so the loop below starts at the second table.
                oDsWebConfigDetails.Tables[0].Merge(oDS.Tables[0]);
                if (oDsWebConfigDetails != null && oDsWebConfigDetails.Tables.Count > 0 && oDS != null && oDS.Tables.Count > 0)
                {
                    var sTbName = string.Empty;
                    for ( int iTbCount =1; iTbCount < oDsWebConfigDetails.Tables.Count; iTbCount++)
                    {
                        sTbName = oDsWebConfigDetails.Tables[iTbCount].TableName;
                        // Tables with empty names are skipped, and schema tables that oDS lacks
                        // stay without rows.
                        if (sTbName.Length > 0)
                        {
                            if (oDS.Tables.Contains(sTbName))
                            {
                                oDsWebConfigDetails.Tables[sTbName].Merge(oDS.Tables[sTbName]);
                            }
                        }
                    }
                    // AcceptChanges marks the merged rows as Unchanged, so later change tracking
                    // doesn't treat them as newly added.
                    oDS.AcceptChanges();
                    oDsWebConfigDetails.AcceptChanges();
                }
                // 1 means success; any exception is caught and returned as -1 with its message in
                // sErr.
                iReturn = 1;
            }
            catch (Exception exc)
            {
                sErr = exc.Message;
                iReturn = -1;
            }
            return iReturn;
           
           
        }

        /// <summary>
        /// Merges the web API configuration tables into the web configuration, adds the version row and writes the schema.
        /// </summary>
        /// <param name="oDsENTWebConfig"></param>
        /// <param name="oDsWrenchWebAPIConfig"></param>
        /// <param name="sErr"></param>
        /// <returns></returns>
        private int MergeWebConfig(DataSet oDsENTWebConfig, DataSet oDsWrenchWebAPIConfig, ref string sErr)
        {
            int ireturn = 0;
            sErr = string.Empty;
            try
            {
                DataSet oDS = new DataSet();
                DataSet oDSTemp = new DataSet();
                DataSet oDSDuplicate = new DataSet();
                oDSTemp = oDsENTWebConfig.Copy();
                oDSDuplicate = oDsWrenchWebAPIConfig.Copy();

                // If either set has no tables, nothing is merged or written, but 1 is still
                // returned.
                if (oDsENTWebConfig != null && oDsENTWebConfig.Tables.Count > 0 && oDsWrenchWebAPIConfig != null && oDsWrenchWebAPIConfig.Tables.Count > 0)
                {
                    var sTbName = string.Empty;
                    for (int iTbCount = 0; iTbCount < oDsENTWebConfig.Tables.Count; iTbCount++)
                    {
                        sTbName = oDsENTWebConfig.Tables[iTbCount].TableName;
                        if (sTbName.Length > 0)
                        {
                            // Only a table the API set has too is merged; the others stay as
                            // they are.
                            if (oDsWrenchWebAPIConfig.Tables.Contains(sTbName))
                            {
                                // Matching tables are merged into the ENT set and then removed
                                // from the caller's API set. After this loop that set holds only
                                // the tables the ENT set lacks.
                                oDsENTWebConfig.Tables[sTbName].Merge(oDsWrenchWebAPIConfig.Tables[sTbName]);
                                oDS.Tables.Add(oDsWrenchWebAPIConfig.Tables[sTbName].Copy());
                                oDsWrenchWebAPIConfig.Tables.Remove(sTbName);
                            }
                        }
                    }
                    if (oDsWrenchWebAPIConfig.Tables.Count > 0)
                    {
                        for (int iTbCount = 0; iTbCount < oDsWrenchWebAPIConfig.Tables.Count; iTbCount++)
                        {
                            // Copy is needed because a DataTable can belong to only one DataSet at
                            // a time.
                            oDsENTWebConfig.Tables.Add(oDsWrenchWebAPIConfig.Tables[iTbCount].Copy());
                        }
                    }
                    // The version table and its VERSION_ID column are created only if missing, but
                    // a new row is appended on every call, so repeated calls add more version
                    // rows.
                    if (!oDsENTWebConfig.Tables.Contains("WRENCH_WEB_CONFIG_VERSION"))
                    {
                        oDsENTWebConfig.Tables.Add("WRENCH_WEB_CONFIG_VERSION");
                        oDsENTWebConfig.AcceptChanges();
                    }
                    if (oDsENTWebConfig.Tables.Contains("WRENCH_WEB_CONFIG_VERSION"))
                    {
                        if (!oDsENTWebConfig.Tables["WRENCH_WEB_CONFIG_VERSION"].Columns.Contains("VERSION_ID"))
                        {
                            oDsENTWebConfig.Tables["WRENCH_WEB_CONFIG_VERSION"].Columns.Add("VERSION_ID", typeof(int));
                            oDsENTWebConfig.AcceptChanges();
                        }
                    }
                      

                    DataRow dr = oDsENTWebConfig.Tables["WRENCH_WEB_CONFIG_VERSION"].NewRow();
                    dr["VERSION_ID"] = 2018;
                    oDsENTWebConfig.Tables["WRENCH_WEB_CONFIG_VERSION"].Rows.Add(dr);
                    oDsENTWebConfig.AcceptChanges();

                    // Only the schema is written, not the rows, to a file named Web.Config
                    // resolved against the process's current working directory.
                    oDsENTWebConfig.WriteXmlSchema("Web.Config");
                }
                ireturn = 1;
            }
            catch (Exception exc)
            {
                sErr = exc.Message;
                ireturn = -1;
            }
            return ireturn;

        }

        /// <summary>
        /// This procedure reads the connection string from the config file, decrypts it and returns it in <c>sConnectionString</c>.
        /// </summary>
        private void GetConnectionString(string ConfigurationFileName, ref string sConnectionString) 
        {
            string sConnStr_Encrypted=string.Empty;
            string sConnStr_Decrypted = string.Empty;
            string sErr=string.Empty;

            try
            {
                // Every failure is thrown on to the caller with M_012, and sConnectionString keeps
                // its old value.
                if(!File.Exists(ConfigurationFileName))
                    throw(new System.Exception(MsgManager.GetMessage("M_012")));					
                    
                // Read Connection string from the file
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnStr_Encrypted, ConfigurationFileName, ref sErr) < 0)
                    throw (new System.Exception(MsgManager.GetMessage("M_012")));

                // Decrypt the connection string
                if (Cryptography.Decrypt_String(sConnStr_Encrypted, ref sConnStr_Decrypted, ref sErr) < 0)
                    throw (new System.Exception(MsgManager.GetMessage("M_012")));

                // The output is assigned only after every step succeeds. Unlike IsValidConfigFile,
                // null characters are not stripped here.
                sConnectionString = sConnStr_Decrypted;                
            }                
            catch(System.Exception ex)
            {                
                sErr=ex.Message;                
                // throw; rethrows the same exception with its original stack trace.
                throw;
            }            
        }
        #endregion
    }
}
