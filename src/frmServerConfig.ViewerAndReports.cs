/*
 * Holds the configuration form's code for viewer settings, component and DLL import, running
 * XML-described SQL scripts, the licence mode, version comparison, watch-folder setup and the
 * module list. Most database work first reads "Native DB Connect String" from the configuration
 * file, decrypts it and strips NUL characters before querying. A script run goes from
 * ExecuteReportSP or ExecuteWorkflowConfigSP, which check the chosen file and load it with
 * DataSet.ReadXml, into RunReportScript, which runs the SCRIPT_TABLE commands in one transaction.
 * On failure, CatchQueryExceptions may turn the SQL error into a friendlier text in the shared
 * sRetrunMessage, and ErrorLog writes the raw error to the file named by the shared sErrFileName.
 * The caller's catch then shows that message and log file in frmCustomMessage. Other shared form
 * state includes Transaction, oDsComponents and oDsModules.
 */
#region Using Directives
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Microsoft.Win32;
using System.Data.SqlClient;
using ServerConfig.SatelliteServer;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ServerMsg;
using Shared;

#endregion

namespace ServerConfig
{
	public partial class frmServerConfig : System.Windows.Forms.Form
	{
        /// <summary>
        /// Inserts each imported component into CONFIG_COMPONENTS with SELECTED=0, skipping names
        /// already present in the cached oDsComponents. When the cache is null or empty, every
        /// import row is inserted with no check, so a name repeated inside the import is inserted
        /// once per row. An empty connection string still builds each statement but sends nothing
        /// to the database.
        /// </summary>
        private void CreateComponents(string sConnectionString, DataSet oDsImport)
        {
            try 
            {
                string sSQL = string.Empty;
                DataRow[] drComponent = null;
                foreach (DataRow drImport in oDsImport.Tables[0].Rows)
                {
                    if (oDsComponents != null && oDsComponents.Tables.Count > 0 && oDsComponents.Tables[0].Rows.Count > 0)
                    {
                        // Single quotes are doubled so the name stays a valid quoted literal in
                        // the DataTable filter and in the SQL, e.g. O'Neil becomes 'O''Neil'.
                        drComponent = oDsComponents.Tables[0].Select("COMPONENT_NAME='" + drImport["COMPONENT_NAME"].ToString().Replace("'", "''") + "'");
                        // Only a name with no matching cached row is inserted; the cache is not
                        // updated here, so later rows are still checked against the old list only.
                        if(drComponent.Length==0)
                        {
                            sSQL = "INSERT INTO CONFIG_COMPONENTS (COMPONENT_NAME, COMPONENT_DESC,SELECTED)" +
                                    "VALUES('" + drImport["COMPONENT_NAME"].ToString().Replace("'", "''") + "','" + drImport["COMPONENT_DESC"].ToString().Replace("'", "''") + "',0)";
                            if (sConnectionString != "") { this.ExecuteQuery(sConnectionString, sSQL); }
                        }
                    }
                    else
                    {
                        // No cached component list exists, so the row is inserted without any
                        // duplicate check.
                        sSQL = "INSERT INTO CONFIG_COMPONENTS (COMPONENT_NAME, COMPONENT_DESC,SELECTED)" +
                                    "VALUES('" + drImport["COMPONENT_NAME"].ToString().Replace("'", "''") + "','" + drImport["COMPONENT_DESC"].ToString().Replace("'", "''") + "',0)";
                        if (sConnectionString != "") { this.ExecuteQuery(sConnectionString, sSQL); }
                    }
                }
            }
            catch 
            {
                // A bare throw rethrows the original exception with its stack trace; the method
                // adds no handling of its own.
                throw;
            }
        }
        /// <summary>
        /// Copies a client file into CLIENT_FILES under the application's startup folder, then
        /// places it on the native server found in SERVER_MST. For server id 1 the file is copied
        /// into that server's vault path and sVaultPath receives the copied path. Any other server
        /// receives the file through the WrenchServer web service at its SERVER_URL, and sVaultPath
        /// keeps the caller's value. Because the folder is taken from the combined path, sFileName
        /// may include subfolders, which are created as needed.
        /// </summary>
        private void ImportDLL(string sConnectionString, string sFileName, string sSourcePath, ref string sVaultPath)
        {
            DataSet oDs = null;
            string sSQL = string.Empty;
            string rsErr = string.Empty;
            string sDLLFileName = System.Windows.Forms.Application.StartupPath + "\\CLIENT_FILES\\" + sFileName;
            string sPath = Path.GetDirectoryName(sDLLFileName);

            try
            {
                // The subquery yields one id, NATIVE_SERVER_ID when it is set and non-zero,
                // otherwise 1. DISABLED=0 then filters it, so a disabled native server returns no
                // rows and only the local copy below is made.
                sSQL = "SELECT SERVER_ID, SERVER_URL, SERVER_VAULT_PATH FROM SERVER_MST WHERE DISABLED =0  AND SERVER_ID=( SELECT  CASE WHEN ISNULL(NATIVE_SERVER_ID,0)=0 THEN 1 ELSE NATIVE_SERVER_ID END SERVER_ID   FROM SYS_CONFIG)";

                if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);               
                // File.Copy without the overwrite flag throws when the target exists, so any
                // earlier copy is deleted first.
                if (File.Exists(sDLLFileName)) File.Delete(sDLLFileName);
                File.Copy(sSourcePath, sDLLFileName);
                oDs = this.GetData(sConnectionString, sSQL);         
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in oDs.Tables[0].Rows)
                    {
                        // The target is built from the server's own vault path; for a remote
                        // server this path is handed to the web service rather than created on
                        // this machine.
                        sDLLFileName = dr["SERVER_VAULT_PATH"].ToString() + "\\CLIENT_FILES\\" + sFileName;
                        sPath = Path.GetDirectoryName(sDLLFileName);

                        // The id is compared as text, so only a SERVER_ID whose string form is
                        // exactly "1" takes the local copy branch.
                        if (dr["SERVER_ID"].ToString() == "1")
                        {
                            if (!Directory.Exists(sPath)) Directory.CreateDirectory(sPath);
                            if (File.Exists(sDLLFileName)) File.Delete(sDLLFileName);
                            File.Copy(sSourcePath, sDLLFileName);
                            sVaultPath = sDLLFileName;
                        }
                        else
                        {
                            //Call to SatelliteServer Service for updating new DLL version File
                            WrenchServer oWcServerWS = new WrenchServer();
                            oWcServerWS.Url = dr["SERVER_URL"].ToString();
                            CommonFunctions oCommon = new CommonFunctions();

                            //Call The directory creation 
                            if (!oWcServerWS.IsDirectoryExists(oCommon.CreateToken(), sPath))
                            {
                                // A negative return from the service counts as failure, and the
                                // service's error text in rsErr becomes the exception message.
                                if (oWcServerWS.CreateDirectory(oCommon.CreateToken(), sPath, ref rsErr) < 0) throw new Exception(rsErr);
                            }

                            // To write in ReportLog.txt for tracking purpose.
                            File.AppendAllText(System.IO.Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\t" + "Called from ImportDll" + Environment.NewLine);

                            //Call The file updation   
                            if (!oWcServerWS.IsFileExists(oCommon.CreateToken(), sDLLFileName))
                            {
                                if (oWcServerWS.PutFile(oCommon.CreateToken(), sDLLFileName, File.ReadAllBytes(sSourcePath), ref rsErr) < 0) throw new Exception(rsErr);
                            }
                        }
                    }
                }               
            }
            finally
            {
            }           
        }
        /// <summary>
        /// Starts (iState 1) or stops (iState 0) the w3svc service by launching net.exe. Any other
        /// iState does nothing and still returns 1. The method returns 1 once the process is
        /// launched, without waiting for net.exe or reading its exit code. It returns -1, with the
        /// message in rsErr, only when Process.Start throws.
        /// </summary>
        private int ResetIIS(int iState, ref string rsErr)
        {
            int iRetValue = 1;
            try
            {
                if (iState == 1)
                    Process.Start("net.exe", "start   w3svc");
                else if (iState == 0)
                    Process.Start("net.exe", "stop   w3svc");
            }
            catch (System.Exception ex)
            {
                rsErr = ex.Message;
                iRetValue = -1;
            }
            return iRetValue;
        }
        /// <summary>
        /// Save the Wrench viewer details in the DB
        /// </summary>

        private int SaveWrenchViewer()
        {
            // Writes the viewer combo's SelectedIndex, not its SelectedValue, into VIEWER_TYPE.
            // The statement has no WHERE clause, so every SYS_CONFIG row gets it. iRetCode is set
            // to 1 before the only return, and the catch always throws, so a caller sees 1 or an
            // exception, never -1.
            int iRetCode = -1;
            string rsErr = string.Empty;
            string sDecryptedConnectString = string.Empty;
            string sConnectString = string.Empty;
            string sConnectString_Updated = string.Empty;
            string[] Query = new string[1];
            try
            {
                // The same message, M_042, is used for a missing file, an unreadable entry and a
                // failed decryption.
                if (!File.Exists(oTools.ConfigurationFileName)) throw new Exception(MsgManager.GetMessage("M_042"));

                //Get the Wrench 4 client database connection from configuration file. This is used to select details from configuration table.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectString, oTools.ConfigurationFileName, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_042"));
                if (Cryptography.Decrypt_String(sConnectString, ref sConnectString_Updated, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_042"));

                // Any NUL characters left in the decrypted text are removed before it is used as a
                // connection string.
                sConnectString_Updated = sConnectString_Updated.Replace("\0", "");

                // The stored value is the item's position in the list that GetViewerType loads in
                // VIEWER_ID order, so choosing the third item stores '2'.
                Query[0] = "UPDATE SYS_CONFIG SET VIEWER_TYPE= '" + cboWrenchViewer.SelectedIndex.ToString() + "'";
                this.ExecuteQuery(sConnectString_Updated, Query);

                iRetCode = 1;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
            }
            return iRetCode;
        }
        
         /// <summary>
         /// Writes the fixed value "1" under "Viewer Setting Status" in the configuration file; a
         /// failed write throws with the text returned in rsErr.
         /// </summary>
         private void WriteConfigFile_ViewerSettings()
        {
            string rsErr = string.Empty;
            string sValue = "1";
            if (Tools.WriteConfigData(oTools.ConfigAppName, "Viewer Setting Status", sValue, oTools.ConfigurationFileName, ref rsErr) < 0) throw new Exception(rsErr);          
        }
        /// <summary>
        /// Loads CONFIG_WRENCH_VIEWERS in VIEWER_ID order and binds it to cboWrenchViewer, so an
        /// item's position matches the index SaveWrenchViewer stores. An empty result leaves the
        /// combo's binding untouched and still returns 1. On error the message goes into rsErr and
        /// is also rethrown as a new exception.
        /// </summary>
        private int GetViewerType(ref string rsErr)
        {
            int iRetCode = -1;
            string sDecryptedConnectString = string.Empty;
            string sConnectString = string.Empty;
            try
            {
                //Get the Wrench 4 client database connection from configuration file. This is used to select details from configuration table.
                if (!File.Exists(oTools.ConfigurationFileName)) throw new Exception(MsgManager.GetMessage("M_043"));
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectString, oTools.ConfigurationFileName, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_043"));
                if (Cryptography.Decrypt_String(sConnectString, ref sDecryptedConnectString, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_043"));

                sDecryptedConnectString = sDecryptedConnectString.Replace("\0", "");

                string sSQL = "SELECT VIEWER_ID,VIEWER_TYPE FROM CONFIG_WRENCH_VIEWERS ORDER BY VIEWER_ID";
                DataSet oDs = this.GetData(sDecryptedConnectString, sSQL);
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    cboWrenchViewer.DisplayMember = "VIEWER_TYPE";
                    cboWrenchViewer.ValueMember = "VIEWER_ID";
                    // DefaultView.ToTable creates a separate DataTable, so the combo is bound to a
                    // copy rather than to the DataSet's own table.
                    DataTable dt = oDs.Tables[0].DefaultView.ToTable();
                    cboWrenchViewer.DataSource = dt;
                    cboWrenchViewer.BindingContext = this.BindingContext;                   
                }
                iRetCode = 1;
            }            
            catch (Exception ex)
            {
                rsErr = ex.Message;
                throw new Exception(ex.Message);
            }
            finally
            {
            }
            return iRetCode;
        }
        
        /// <summary>
        /// The steps run in this order: store the index in the database, save the configuration in
        /// ViewerSetting mode, set the completion flag, then refresh the status display.
        /// SaveWrenchViewer returns 1 or throws, so failures reach the catch and are shown with the
        /// exception's message.
        /// </summary>
        private void HandleViewerSettingSaveRequest()
        {
            try
            {
                if (SaveWrenchViewer() == 1)
                {
                    SaveConfiguration(ConfigurationWriteMode.ViewerSetting);
                    // Indexes 1, 2 and 3 mark the viewer setting as complete; index 0, the first
                    // item, or -1 with nothing selected marks it incomplete.
                    if (cboWrenchViewer.SelectedIndex == 1 || cboWrenchViewer.SelectedIndex == 2 | cboWrenchViewer.SelectedIndex == 3) IsViewerSetting_Completed = true; else IsViewerSetting_Completed = false;
                    ShowStatus();
                    MessageBox.Show("Viewer Settings are saved.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                }
                else
                    MessageBox.Show("Failed to save Viewer Settings.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #region CONFIGURE REPORTS WEBSERVICE

        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            BrowsePathScriptFile();
        }
        
        /// <summary>
        /// Opens a single-file picker for the report script, starting at the current path when that
        /// file exists. A chosen file replaces the text box value; cancelling or any dialog error
        /// leaves it unchanged.
        /// </summary>
        public  void BrowsePathScriptFile()
        {
            try
            {
                OpenFileDialog oOfd = new OpenFileDialog();
                oOfd.CheckFileExists = true;
                oOfd.CheckPathExists = true;
                oOfd.Multiselect = false;

                string sTemp = txtReportFilePathScript.Text.Trim();
                if (!sTemp.Equals(string.Empty) && File.Exists(sTemp))
                    oOfd.FileName = sTemp;

                if (oOfd.ShowDialog() == DialogResult.OK)
                    txtReportFilePathScript.Text = oOfd.FileName;
            }
            catch
            {
            }
        }
		private void btnExecuteReportSP_Click(object sender, System.EventArgs e)
		{
			ExecuteReportSP();
		}

        /// <summary>
        /// Checks the script path in txtReportFilePathScript, loads the XML into a DataSet and
        /// copies the files listed in FILE_LIST when any entry is a DLL. It then runs SCRIPT_TABLE
        /// through RunReportScript and shows M_046 on success. On failure it shows the raw message,
        /// or the friendly message with the error log when RunReportScript produced one.
        /// </summary>
        public void ExecuteReportSP()
        {
            //Starting with validation of incoming parameters.
            string rsFileName = txtReportFilePathScript.Text;
            DataSet oDsQueryScript = new DataSet();
            string sFileName = "";
            string sScriptError = string.Empty;
            string sExtension = string.Empty;
            // The shared message is cleared first so the catch can tell whether this run produced
            // a friendly script error.
            sRetrunMessage = string.Empty;
            try
            {
                string sRunPlath = Application.StartupPath;
                //Checking the incoming parameters.
                if (rsFileName.Equals(string.Empty))
                {
                    throw new Exception(MsgManager.GetMessage("M_044"));
                }

                // The name follows the last '\' or, for a path from this platform's file dialog,
                // the last '/'. A bare name without either makes the Substring on the next line throw.
                sFileName = rsFileName.Substring(rsFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                string sDllFilePath;
                // The folder part of the path is where the FILE_LIST entries are looked for, next
                // to the script itself.
                string sScriptFilePath = rsFileName.Substring(0, rsFileName.LastIndexOfAny(new char[] { '\\', '/' }));

                sExtension = System.IO.Path.GetExtension(rsFileName);
                // The extension is compared in upper case, so "a.xml" and "A.XML" both pass. This
                // check comes before the existence check, so a missing .xml file is rejected
                // further down with the same M_044.
                if (sExtension.ToUpper() != ".XML")
                {
                    throw new Exception(MsgManager.GetMessage("M_044"));//Please select XML oty script file.
                }

                #region READS THE SCRIPT FROM SCRIPT FILE
                if (System.IO.File.Exists(rsFileName))
                {
                    oDsQueryScript = new DataSet();
                    oDsQueryScript.ReadXml(rsFileName);

                    #region COPIES THE DLL FILE(SERVER FILE, WORKFLOW SERVICE FILE, ETC) TO SERVER FOLDER
                    // When the XML yields no tables, or its first table has no rows, nothing is
                    // copied or run and the success message still shows.
                    if (oDsQueryScript.Tables.Count > 0)
                    {
                        // Tables[0] is whichever table ReadXml created first, not necessarily
                        // FILE_LIST or SCRIPT_TABLE.
                        if (oDsQueryScript != null && oDsQueryScript.Tables.Count > 0 && oDsQueryScript.Tables[0].Rows.Count > 0)
                        {
                            if (oDsQueryScript.Tables.Contains("FILE_LIST"))
                            {
                                DataTable dtFileList = oDsQueryScript.Tables["FILE_LIST"].DefaultView.ToTable();
                                foreach (DataRow drFiles in dtFileList.Rows)
                                {
                                    // Each DLL row must exist beside the script, and then the
                                    // inner loop copies every FILE_LIST entry, of any type, into
                                    // the application folder with overwrite. With two DLL rows,
                                    // all listed files are therefore copied twice.
                                    if (drFiles["FILETYPE"].ToString().ToUpper() == "DLL")
                                    {
                                        sDllFilePath = sScriptFilePath + "\\" + drFiles["FILENAME"].ToString();
                                        if (!System.IO.File.Exists(sDllFilePath))
                                        {
                                            throw new Exception(MsgManager.GetMessage("M_045"));//DLL file not exists in the location specified.
                                        }
                                        foreach (DataRow drFileNames in dtFileList.Rows)
                                        {
                                            // FILENAME may contain subfolders; for "Bin\x.dll" the
                                            // folder StartupPath\Bin is created before the copy.
                                            sDllFilePath = Path.GetDirectoryName(sRunPlath + "\\" + drFileNames["FILENAME"].ToString());
                                            if (!Directory.Exists(sDllFilePath)) Directory.CreateDirectory(sDllFilePath);
                                            System.IO.File.Copy(sScriptFilePath + "\\" + drFileNames["FILENAME"].ToString(), sRunPlath + "\\" + drFileNames["FILENAME"].ToString(), true);
                                        }
                                    }
                                }
                            }
                            #endregion

                            #region EXECUTES THE SCRIPT FROM XML FILE

                            // RunReportScript reads SCRIPT_TABLE from the DataSet itself; its -1
                            // result becomes an exception carrying either the raw SQL error or the
                            // mapped friendly text.
                            if (oDsQueryScript.Tables.Contains("SCRIPT_TABLE"))
                            {
                                DataTable dtScriptTable = oDsQueryScript.Tables["SCRIPT_TABLE"].DefaultView.ToTable();
                                if (!(RunReportScript(oDsQueryScript, ref sScriptError) == 1))
                                {
                                    throw new Exception(sScriptError);
                                }
                            }
                            #endregion EXECUTES THE SCRIPT FROM XML FILE
                        }
                    }

                }
                else
                    throw new Exception(MsgManager.GetMessage("M_044"));
                #endregion
                
                MessageBox.Show(MsgManager.GetMessage("M_046"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // sRetrunMessage is non-empty only when RunReportScript mapped the error; by then
                // ErrorLog has set sErrFileName, and both are passed to frmCustomMessage.
                if (sRetrunMessage == string.Empty)
                    MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                {
                    frmCustomMessage frmDetails = new frmCustomMessage(ref sRetrunMessage, ref sErrFileName);
                    frmDetails.ShowDialog();
                    frmDetails.Dispose();

                }          

            }
        }

        /// <summary>
        /// Follows the same flow as ExecuteReportSP, but the file must be named WorkflowConfig.XML,
        /// and FILE_LIST copying is skipped, so only SCRIPT_TABLE is run.
        /// </summary>
        public void ExecuteWorkflowConfigSP()
        {
            //Starting with validation of incoming parameters.
            string rsFileName = txtWfConfig.Text;
            DataSet oDsQueryScript = new DataSet();
            string sFileName = "";
            string sScriptError = string.Empty;          
            sRetrunMessage = string.Empty;
            try
            {
                string sRunPlath = Application.StartupPath;
                //Checking the incoming parameters.
                if (rsFileName.Equals(string.Empty))
                {
                    throw new Exception(MsgManager.GetMessage("M_044"));//Please select a Query script file.
                }

                sFileName = rsFileName.Substring(rsFileName.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                string sScriptFilePath = rsFileName.Substring(0, rsFileName.LastIndexOfAny(new char[] { '\\', '/' }));

                // The third argument makes the comparison ignore case, so "workflowconfig.xml" is
                // accepted; the name is checked, not just the extension.
                if (string.Compare(sFileName, "WorkflowConfig.XML",true)!=0)
                {
                    throw new Exception(MsgManager.GetMessage("M_044"));//Please select XML oty script file.
                }
                #region READS THE SCRIPT FROM SCRIPT FILE
                if (System.IO.File.Exists(rsFileName))
                {
                    oDsQueryScript = new DataSet();
                    oDsQueryScript.ReadXml(rsFileName);
                    #region EXECUTES THE SCRIPT FROM XML FILE
                    if (oDsQueryScript.Tables.Count > 0)
                    {
                        if (oDsQueryScript != null && oDsQueryScript.Tables.Count > 0 && oDsQueryScript.Tables[0].Rows.Count > 0)
                        {
                            if (oDsQueryScript.Tables.Contains("SCRIPT_TABLE"))
                            {
                                DataTable dtScriptTable = oDsQueryScript.Tables["SCRIPT_TABLE"].DefaultView.ToTable();
                                if (!(RunReportScript(oDsQueryScript, ref sScriptError) == 1))
                                {
                                    throw new Exception(sScriptError);
                                }
                            }
                        }
                    }
                    #endregion EXECUTES THE SCRIPT FROM XML FILE
                }
                else
                    throw new Exception(MsgManager.GetMessage("M_044"));
                #endregion                            
                MessageBox.Show(MsgManager.GetMessage("M_046"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                if (sRetrunMessage == string.Empty)
                    MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else
                {
                    frmCustomMessage frmDetails = new frmCustomMessage(ref sRetrunMessage, ref sErrFileName);
                    frmDetails.ShowDialog();
                    frmDetails.Dispose();
                }

            }
        }
        
        /// <summary>
        /// Reads and decrypts the native connection string and checks it with TestConnection. It
        /// turns SCRIPT_TABLE into an array of SQL commands and runs them on one connection inside
        /// a single transaction, then commits. Returns 1 on success. On any failure it rolls back,
        /// puts either the raw error or a mapped friendly message in vsErr, and returns -1.
        /// </summary>
        private int RunReportScript(DataSet oDsQueryScript, ref string vsErr)
        {
            string rsErr = string.Empty;
            string sSQL = string.Empty;
            string sCurrentQuery = string.Empty;
            string[] paSQLQuery = new string[1];
            string sConnectionString = string.Empty;
            string sConnecString = string.Empty;
            string sConnectionString_Updated = string.Empty;
            string rsScript = string.Empty;
            // The shared message is reset because the callers decide how to show the error from
            // whether it is empty.
            sRetrunMessage = string.Empty;
            SqlCommand oCommand = null;
            SqlConnection oConnection = null;

            try
            {
                //Get the Wrench 4 client database connection from configuration file. This is used to select details from configuration table.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnecString, oTools.ConfigurationFileName, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_015"));
                if (Cryptography.Decrypt_String(sConnecString, ref sConnectionString, ref rsErr) < 0) throw new Exception(MsgManager.GetMessage("M_015"));

                sConnectionString_Updated = sConnectionString.Replace("\0", "");

                TestConnection(sConnectionString_Updated);
                // The parser reports problems through rsErr rather than a return code, so a
                // non-empty rsErr afterwards is treated as failure.
                SQLScriptParser.Generate_CommandFromTable(oDsQueryScript.Tables["SCRIPT_TABLE"], ref paSQLQuery, ref rsErr);
                if (rsErr != string.Empty) throw new Exception(rsErr);

                // An empty command list fails with M_047 before any connection is opened.
                if (paSQLQuery == null || paSQLQuery.Length == 0)
                    throw new Exception(MsgManager.GetMessage("M_047"));

                oConnection = new SqlConnection();
                oConnection.ConnectionString = sConnectionString_Updated;
                oConnection.Open();

                oCommand = new SqlCommand();
                oCommand.Connection = oConnection;
                // CommandTimeout is in seconds, so each statement may run for up to one hour.
                oCommand.CommandTimeout = 3600;
                // The transaction sits in a form field so the catch below can roll it back. If
                // failure comes before this line, there is nothing valid to roll back, and the
                // inner catch absorbs that error.
                Transaction = oConnection.BeginTransaction();

                int iScriptCount = 1;
                foreach (string query in paSQLQuery)
                {
                    // The counter is post-incremented, so the progress text reads "(1/N)" for the
                    // first statement. Refresh repaints the form between statements, which run on
                    // the UI thread.
                    Msg("Executing Query... (" + iScriptCount++.ToString() + "/" + paSQLQuery.Length.ToString() + ")");
                    this.Refresh();
                    oCommand.Transaction = Transaction;
                    oCommand.CommandText = query;
                    // sCurrentQuery holds the statement being executed at each step.
                    sCurrentQuery = query;
                    oCommand.ExecuteNonQuery();
                }
                // SqlTransaction.Connection is null once the transaction is no longer usable, and
                // then Commit is skipped.
                if (Transaction.Connection != null)
                    Transaction.Commit();

                Msg();
                return 1;
            }
            catch (Exception ex)
            {
                try
                {
                    Transaction.Rollback();
                }
                catch (Exception ex2)
                {
                    // This catch block will handle any errors that may have occurred 
                    // on the server that would cause the rollback to fail, such as 
                    // a closed connection.
                    Console.WriteLine("Rollback Exception Type: {0}", ex2.GetType());
                    Console.WriteLine("  Message: {0}", ex2.Message);
                }

                // A recognised SQL error leaves a friendly text in sRetrunMessage; the raw error
                // is then logged and the friendly text returned. Otherwise the raw message is
                // returned.
                CatchQueryExceptions(ex.Message, ref sRetrunMessage);
                if (sRetrunMessage == string.Empty)
                    vsErr = ex.Message;
                else
                {
                    ErrorLog(ex.Message);
                    vsErr = sRetrunMessage;
                }
                return -1;
            }
            finally
            {
                // The connection is closed on every path; if the transaction was not committed,
                // closing the connection ends it without applying it.
                if (oConnection != null)
                    oConnection.Close();
            }
        }

        /// <summary>
        /// Maps SQL Server error texts to user messages by their leading words, using
        /// case-sensitive StartsWith. An unmatched message leaves sErr unchanged, and
        /// RunReportScript clears it beforehand, so empty means no match. For example, "There is
        /// already an object named 'X'..." maps to the "Some of the details" text.
        /// </summary>
        private void CatchQueryExceptions(string ErrMessage, ref string sErr)
        {
            try
            {

                // Only this first prefix gets the "All the details" wording; the other three share
                // the "Some of the details" wording.
                if (ErrMessage.StartsWith("Column names in each table must be unique"))
                {
                    sErr = "All the details specified in the script file are already avaiable in the database. Please select a valid script file.";
                }

                else if (ErrMessage.StartsWith("There is already an object named"))
                {
                    sErr = "Some of the details specified in the script file are already avaiable in the database. Please select a valid script file.";
                }

                else if (ErrMessage.StartsWith("ALTER TABLE DROP COLUMN FAILED because"))
                {
                    sErr = "Some of the details specified in the script file are already avaiable in the database. Please select a valid script file.";
                }

                else if (ErrMessage.StartsWith("Cannot drop the table"))
                {
                    sErr = "Some of the details specified in the script file are already avaiable in the database. Please select a valid script file.";
                }

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }

        /// <summary>
        /// Points the shared sErrFileName at ReportErrorLog.txt in the startup folder and appends
        /// one formatted error block to it. An existing file is deleted first, so the log only ever
        /// holds the latest error. FileMode.Append creates the file again when it is missing.
        /// </summary>
        public void ErrorLog(string Error)
        {

            StreamReader sr = null;
            string strErrorMessages = string.Empty;
            byte[] bytes = null;
            FileStream stream = null;

            string strMachineName = System.Environment.MachineName;
            sErrFileName = System.Windows.Forms.Application.StartupPath + "\\ReportErrorLog.txt";
            if (!System.IO.File.Exists(sErrFileName))
            {

                System.IO.StreamWriter sw = new StreamWriter(sErrFileName);
                sw.Close();
            }
            else
            {
                System.IO.File.Delete(sErrFileName);
            }

            // The date uses dd/MM/yy, and the time parts are not zero-padded, so 09:05:03 prints
            // as "9:5:3".
            string FormattedString =
                            "-----------------------------------------" +
                            "\r\n" +
                            "Machine Name      :" + strMachineName +
                            "\r\n" +
                            "Date              :" + System.DateTime.Now.ToString("dd/MM/yy") +
                            "\r\n" +
                            "Time              :" + System.DateTime.Now.Hour.ToString() + ":" + System.DateTime.Now.Minute.ToString() + ":" + System.DateTime.Now.Second.ToString() +
                            "\r\n" +
                            "Error Messages Followings" +
                            "\r\n" +
                            "***--*-**-****-*****-****" +
                            "\r\n" +
                            Error +
                            "\r\n\r\n";
            strErrorMessages = FormattedString;

            string strFilePath = sErrFileName;
            try
            {
                #region WRITING ERROR STREAM ON FILE

                bytes = new byte[0];
                // ASCII encoding turns every character into one byte, with '?' for non-ASCII ones,
                // so the string length used as the byte count below matches the array length.
                bytes = System.Text.Encoding.ASCII.GetBytes(strErrorMessages);
                stream = new FileStream(strFilePath, FileMode.Append, FileAccess.Write);

                // When the stream cannot be written, the method returns, and the finally block
                // still closes the stream.
                if (!stream.CanWrite)
                    return;

                stream.Write(bytes, 0, strErrorMessages.Length);

                #endregion WRITING ERROR STREAM ON FILE
            }
            catch
            {
            }
            finally
            {
                stream.Close();
            }
        }

        #endregion

        /// <summary>
        /// Encrypts "DEMO" or "LICENCED" with sKey and writes the result into LIC_MODE of every
        /// SYS_CONFIG row. It first reads the stored value from the first row only, to check the
        /// mode already recorded. Returns 1 when the update runs. Returns -1 when encryption fails,
        /// when the stored mode is unrecognised, or on an exception, whose message goes into rsErr.
        /// </summary>
        private int UpdateLicenceMode(bool IsDemoLicence, ref string rsErr)
        {
            try
            {
                int iRetVal = -1;
                // The same key encrypts the new mode and decrypts the stored one, so both must
                // agree for the check below to recognise a mode.
                string sKey = "<LICENCE_KEY>";
                string rsLicMode = string.Empty;
                string sConnString = string.Empty;
                string sConnString_Updated = string.Empty;
                //Validating the configuration file. If the config file is not created, raising an error message.
                if (!File.Exists(oTools.ConfigurationFileName)) throw new Exception("Configuration is not complete, you can't save SMTP Details");
                //Getting the configuration values of the client database

                //Get the Wrench 4 client database connection from configuration file. This is used to select details from configuration table.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnString, oTools.ConfigurationFileName, ref rsErr) < 0) throw new Exception("Configuration is not complete, you can't save SMTP Details");
                if (Cryptography.Decrypt_String(sConnString, ref sConnString_Updated, ref rsErr) < 0) throw new Exception("Configuration is not complete, you can't save SMTP Details");

                sConnString_Updated = sConnString_Updated.Replace("\0", "");

                if (IsDemoLicence)
                    iRetVal = Cryptography.Encrypt_String("DEMO", sKey, ref rsLicMode, ref rsErr);
                else
                    iRetVal = Cryptography.Encrypt_String("LICENCED", sKey, ref rsLicMode, ref rsErr);

                // Only a -1 from encryption stops here; any other return continues with rsLicMode
                // as produced.
                if (iRetVal == -1) return -1;

                string sSQL = "SELECT LIC_MODE FROM SYS_CONFIG";
                string sLicMode = string.Empty;

                DataSet oDs = this.GetData(sConnString_Updated, sSQL);
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // Decrypt_String writes its plain text back into sLicMode, replacing the
                    // encrypted value read from the table.
                    sLicMode = oDs.Tables[0].Rows[0]["LIC_MODE"].ToString();
                    // When the current value decrypts to something other than the two known modes,
                    // the method refuses to overwrite it. A value that fails to decrypt is
                    // overwritten.
                    // So is an empty one: no mode has been recorded yet.
                    iRetVal = sLicMode.Length == 0 ? -1 : Cryptography.Decrypt_String(sLicMode, sKey, ref sLicMode, ref rsErr);
                    if (iRetVal == 1)
                    {
                        sLicMode = sLicMode.Replace("\0", "");
                        // Padding NULs are removed first, so a decrypted "DEMO" followed by NULs
                        // is still recognised as DEMO.
                        if (sLicMode != "LICENCED" && sLicMode != "DEMO") return -1;
                    }
                }

                // When SYS_CONFIG has no rows the check above is skipped, this UPDATE changes
                // nothing, and the method still returns 1.
                sSQL = "UPDATE SYS_CONFIG SET LIC_MODE = '" + this.CompileSQL(rsLicMode) + "'";
                this.ExecuteQuery(sConnString_Updated, sSQL);
                return 1;
            }
            catch (System.Exception ex)
            {
                rsErr = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Single-file picker for the workflow configuration; it preselects the current path when
        /// that file exists and only changes txtWfConfig when the user confirms.
        /// </summary>
        private void btnWfBrowse_Click(object sender, System.EventArgs e)
        {
            try
            {
                OpenFileDialog oOfd = new OpenFileDialog();
                oOfd.CheckFileExists = true;
                oOfd.CheckPathExists = true;
                oOfd.Multiselect = false;

                string sTemp = txtWfConfig.Text.Trim();
                if (!sTemp.Equals(string.Empty) && File.Exists(sTemp))
                    oOfd.FileName = sTemp;

                if (oOfd.ShowDialog() == DialogResult.OK)
                    txtWfConfig.Text = oOfd.FileName;
            }
            catch
            {
            }
        }

        private void btnExecConfigWF_Click(object sender, System.EventArgs e)
        {
            ExecuteWorkflowConfigSP();
        }

        private void label50_Click(object sender, System.EventArgs e)
        {

        }

        private void txtSMTP_Server_Leave(object sender, System.EventArgs e)
        {

        }

        private void tpSMTPSettings_Click(object sender, EventArgs e)
        {

        }
        private void btnSaveViewer_Click(object sender, EventArgs e)
        {
            HandleViewerSettingSaveRequest();
        }

        private int CompareVersion(string vsOldVersion, string vsNewVersion)
        {
            int iRetVal = -1;
            int[] iNew = new int[7];
            int[] iOld = new int[7];
            int i1 = 0;
            int i2 = 0;
            try
            {
                string[] sOldVersionParts = vsOldVersion.Split('.');
                string[] sNewVersionParts = vsNewVersion.Split('.');
                for (int idx = 0; idx < iNew.Length; idx++)
                {
                    if (sNewVersionParts.Length > idx)
                    {
                        // TryParse sets the output to 0 on failure, so "1.a.3" is read as 1, 0, 3.
                        int.TryParse(sNewVersionParts[idx], out i1);
                        iNew[idx] = i1;
                    }
                    else
                        iNew[idx] = 0;

                    if (sOldVersionParts.Length > idx)
                    {
                        int.TryParse(sOldVersionParts[idx], out i2);
                        iOld[idx] = i2;
                    }
                    else
                        iOld[idx] = 0;
                }

                //this might get a large number but these are the places, where i 
                //want to calculate the next bigger one
                long l1 = 0;
                long l2 = 0;
                //now we compare the first four version values
                for (int idx = 0; idx < 4; idx++)
                {
                    l1 = l1 * 1000 + iNew[idx];
                    l2 = l2 * 1000 + iOld[idx];
                }

                // -1 -> vsOldVersion > vsNewVersion, otherwise 1
                if (l2 > l1 )
                    iRetVal = -1;
                else
                    iRetVal = 1;
            }
            catch (Exception)
            {
                return -1;
            }
          
            return iRetVal;
        }

        /// <summary>
        /// Builds a fresh Shared.Tools through CommonFunctions. When that returns -1 it shows the
        /// error and stops; otherwise it opens frmWatchFolders modally with that instance.
        /// </summary>
        private void btnConfigureWatchFolder_Click(object sender, EventArgs e)
        {
            string rsErr = string.Empty;
            string sConnectionString = string.Empty;
            Shared.Tools oTls = new Shared.Tools();
            try
            {
                CommonFunctions o_Common = new CommonFunctions();
                if (o_Common.InitiliseTools(ref oTls, ref rsErr) == -1)
                { MessageBox.Show(rsErr, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }

                frmWatchFolders oFrmWF = new frmWatchFolders(ref oTls);
                oFrmWF.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
            }
        }

        private void btnInstallWatchFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The installer must sit in the application's startup folder; otherwise only a
                // message is shown.
                if(File.Exists(Application.StartupPath + @"\WrenchWatchFolder.msi"))
                {
                    Process installService = new Process();
                    installService.EnableRaisingEvents = false;
                    installService.StartInfo.FileName = "msiexec";
                    // TARGETDIR installs the service into this application's folder, and the
                    // package is named by its full path there, whatever the current folder. The
                    // call does not wait for the installer to finish.
                    installService.StartInfo.Arguments = @" TARGETDIR=""" + Application.StartupPath + @""" /i """ + Application.StartupPath + @"\WrenchWatchFolder.msi""";
                    installService.Start();
                }
                else
                    MessageBox.Show("Installation file is missing", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Unexpected Error while installing Watch Folder:" + ex.Message);
            }           
        }

        /// <summary>
        /// Reads and decrypts the native connection string, each step running only when the
        /// previous one returned 1, and then reads NATIVE_SERVER_ID from SYS_CONFIG. A missing
        /// table, missing row or empty value throws M_048. A non-numeric value parses to 0.
        /// </summary>
        private int GetNativeServerID()
        {
            int iNativeServerID = 0;
            string sConnecString = string.Empty;
            string rsErr = string.Empty;

            if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnecString, oTools.ConfigurationFileName, ref rsErr) == 1)
            {
                // The decrypted text is written back into the same variable that held the
                // encrypted string.
                if (Cryptography.Decrypt_String(sConnecString, ref sConnecString, ref rsErr) == 1)
                sConnecString = sConnecString.Replace("\0", "");
            }

            string sSQL = "SELECT NATIVE_SERVER_ID FROM SYS_CONFIG";
            DataSet oDsNative = new DataSet();
            oDsNative = GetData(sConnecString, sSQL);

            if ((oDsNative == null) || (oDsNative.Tables.Count <= 0) || (oDsNative.Tables[0].Rows.Count <= 0) || (oDsNative.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString().Length <= 0))
                throw new Exception(MsgManager.GetMessage("M_048"));//Can't get Server ID from Client DB for Native Server.
            else
                int.TryParse(oDsNative.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iNativeServerID);

            return iNativeServerID;
        }

        /// <summary>
        /// Opens frmSatellite in New mode with the current connection string and reloads the
        /// configuration file only when that dialog returns OK.
        /// </summary>
        private void btnAddMemberServer_Click(object sender, EventArgs e)
        {
            try
            {
                string sConnectionString = GetConnectionString();
                frmSatellite frm = new frmSatellite(sConnectionString, Enumerators.OperationMode.New, true);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadConfigurationFile();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reloads the module list when the custom-message link is clicked; errors are shown rather
        /// than thrown.
        /// </summary>
        private void nbiCustomMsg_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            try
            {
                FillModules();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Fills cboModuleList with the modules whose CAN_CUSTOMIZE_MSG is 1, plus a leading 'All'
        /// entry with MODULE_ID -1, and keeps the result in oDsModules. The read and decrypt steps
        /// mirror GetNativeServerID, each running only when the previous one returned 1.
        /// </summary>
        private void FillModules()
        {
            string sSQL = string.Empty;
            string rsErr = string.Empty;
            string sConnectionString = "";
            try
            {               
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectionString, oTools.ConfigurationFileName, ref rsErr) == 1)
                {
                    if (Cryptography.Decrypt_String(sConnectionString, ref sConnectionString, ref rsErr) == 1)
                        sConnectionString = sConnectionString.Replace("\0", "");
                }

                // ROW_NUMBER numbers the modules from 1 by name, and 'All' takes order 0, so the
                // final ORDER BY puts it first. With modules "Audit" and "Billing", the list is
                // All, Audit, Billing.
                sSQL = string.Format(@"SELECT  rOW_NUMBER() OVER (ORDER BY MODULE_NAME) AS DIS_ORDER, MODULE_ID,MODULE_NAME FROM MODULE_MASTER WHERE CAN_CUSTOMIZE_MSG=1
                                       UNION
                                       SELECT 0  AS DIS_ORDER,-1 AS MODULE_ID,'All' AS  MODULE_NAME ORDER BY  DIS_ORDER");
                oDsModules = this.GetData(sConnectionString, sSQL);
                if (oDsModules != null && oDsModules.Tables.Count > 0)
                {
                    cboModuleList.DisplayMember = "MODULE_NAME";
                    cboModuleList.ValueMember = "MODULE_ID";
                    cboModuleList.DataSource = oDsModules.Tables[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Reloads the system messages each time the module selection changes; errors are shown in
        /// a message box.
        /// </summary>
        private void cboModuleList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GetSystemMessages();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }//End of Class Form
}//End of namespace ServerConfig
