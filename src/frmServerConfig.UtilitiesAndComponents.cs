/*
 * Holds the form's helper routines for licensing, satellite servers, SQL execution and installing
 * optional components. License helpers turn an XML license into an encrypted file, read license
 * data back and build new license text from a selected network adapter address. The three
 * ExecuteQuery overloads run one statement, an array in one transaction, or a version-tagged
 * script table that also writes UPGRADE_LOG rows; GetData reads result sets. The component install
 * handler reads a component list XML, compares file versions with VERSION_INDEX, imports newer
 * files, and then sets or clears CONFIG_INTEGRATION flags through these helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using Shared;
namespace ServerConfig
{
	/// <summary>
	/// Summary description for frmServerConfig.
	/// </summary>
	public partial class frmServerConfig : System.Windows.Forms.Form
	{
        #region Utility Functions

        /// <summary>
        /// Moves a plain XML license file to the encrypted form. The XML is converted only when no
        /// encrypted file exists yet; if one does exist, the XML file is just backed up and
        /// removed. Failures are shown in a message box and not passed to the caller.
        /// </summary>
        private void CorrectExistingLicenseFile()
        {
            string sError = string.Empty;
            string file = string.Empty;
            string NewFile = string.Empty;
            string BackUpFile = string.Empty;
            string ActualLicense = string.Empty;
            try
            {
                file = Path.Combine(Application.StartupPath, "WrenchLicenseEPC.LIC");
                // The backup name carries a timestamp to the second. File.Copy below does not
                // overwrite, so a name that already exists makes the copy throw.
                BackUpFile = Path.Combine(Application.StartupPath, "WLOBackup_" + DateTime.Now.ToString("yyyy_MM_dd_HH_mm_ss") + ".bak");
                NewFile = Path.Combine(Application.StartupPath, "WrenchLicense.LIC");
                ActualLicense = Path.Combine(Application.StartupPath, "WrenchLicenseEncr.LIC");

                if (File.Exists(file) && !File.Exists(NewFile))
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(file);

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        // A first table with exactly eight rows gets a ninth row with KEY_FIELD 8
                        // and an empty VALUE_FIELD. A table with any other row count is written
                        // unchanged.
                        if (ds.Tables[0].Rows.Count == 8)
                        {
                            DataRow dr = ds.Tables[0].NewRow();
                            dr["KEY_FIELD"] = 8;
                            dr["VALUE_FIELD"] = "";
                            ds.Tables[0].Rows.Add(dr);
                        }
                        // Encrypt_File works from file paths, so the data set is first written out
                        // as an intermediate plaintext file and encrypted from there.
                        ds.WriteXml(ActualLicense);

                        if (File.Exists(ActualLicense))
                        {
                            // A return below 1 counts as failure, with the reason in sError. The
                            // throw skips the deletes below, so the intermediate and original
                            // files both stay on disk.
                            if (Cryptography.Encrypt_File(ActualLicense, NewFile, ref sError) < 1)
                                throw new Exception(sError);
                            // The intermediate file is removed first. The original is copied to
                            // the backup before it is deleted, so its contents survive as the .bak
                            // file.
                            File.Delete(ActualLicense);
                            File.Copy(file, BackUpFile);
                            File.Delete(file);
                        }
                    }
                }
                else if (File.Exists(file))
                {
                    File.Copy(file, BackUpFile);
                    File.Delete(file);
                }
            }
            catch (Exception ex)
            {
                // Any failure here (XML parse, encryption, file I/O) ends in this message box, and
                // the caller carries on.
                MessageBox.Show(ex.Message,oTools.ApplicationName,MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Sets a proxy with credentials on the given server object. A null server throws. A
        /// ProxyURL that is empty or whitespace leaves the existing Proxy untouched, and a null
        /// ProxyURL throws at Trim.
        /// </summary>
        private void SetProxyForAuxiliaryServer(ref SatelliteServer.WrenchServer oSatelliteServer, string ProxyURL, string ProxyUserName, string ProxyPassword)
        {
            if (oSatelliteServer == null)
                throw new Exception("Given Auxiliary server is not valid");
            if (!ProxyURL.Trim().Equals(string.Empty))
            {
                System.Net.NetworkCredential networkCredential = new System.Net.NetworkCredential(ProxyUserName, ProxyPassword);
                // The second argument is bypassOnLocal, so local addresses skip the proxy.
                System.Net.WebProxy networkProxy = new System.Net.WebProxy(ProxyURL, true);

                networkProxy.Credentials = networkCredential;
                oSatelliteServer.Proxy = networkProxy;
            }
        }


        /// <summary>
        /// This function would fetch all available MAC ID in the current machine.
        /// </summary>
        /// <returns>
        /// On Success: Returns array list containing list of MAC ID.
        /// On Faliure: Returns null.
        /// </returns>
        public System.Collections.ArrayList GetMACIDs()
        {
            // Queries WMI Win32_NetworkAdapter instances and collects each distinct non-null
            // MACAddress as a string. Duplicates are dropped by a case-sensitive Contains check.
            // When no address is found, the method throws instead of returning.
            System.Collections.ArrayList macIds = new System.Collections.ArrayList();

            using (ManagementClass mgmt = new ManagementClass("Win32_NetworkAdapter"))
            using (ManagementObjectCollection moc = mgmt.GetInstances())
            foreach (ManagementObject mo in moc)
            {
                try
                {
                    // Adapters that report no MAC address have a null property and are skipped.
                    if (mo["MACAddress"] != null)
                    {
                        if (!macIds.Contains(mo["MACAddress"].ToString()))
                            macIds.Add(mo["MACAddress"].ToString());
                    }
                }
                catch (Exception exp)
                {
                    // The exception is rethrown as a new Exception that carries only the message.
                    throw new Exception(exp.Message);
                }
                finally
                {
                    // Each ManagementObject is disposed here, including when the catch above
                    // rethrows.
                    mo.Dispose();
                }
            }
            if (macIds.Count == 0)
                throw new Exception("Failed to retrive MAC ID's");
            return (macIds);
        }

        /// <summary>
        /// Reads an existing encrypted license and returns its MAC ID, its license count and
        /// whether it is a trial, all through the ref parameters. The LicenseData built first is
        /// only a default that LicenseInterpreter.GetLicenseData fills in.
        /// </summary>
        private void ReGenerateLicense(string ReceivedLicenseFilePath, ref string MACID, ref int NumberOfLicenses, ref bool IsDemoLicense)
        {

            string sError = string.Empty;
            if (!System.IO.File.Exists(ReceivedLicenseFilePath))
                throw new Exception("Specified license file does not exists");
            // String.Equals is ordinal and case-sensitive. The file name must match exactly, so a
            // name that differs only in case is rejected.
            if (!System.IO.Path.GetFileName(ReceivedLicenseFilePath).Equals("WrenchLicense.LIC"))
                throw new Exception("Specified license file is invalid");
            Enumerators.LicenseData licenseData = new Enumerators.LicenseData(0, 0, 0, string.Empty, Enumerators.LicenseMode.Licensed, String.Empty, Enumerators.ServerType.Both, DateTime.Now, string.Empty, 2);
            if (LicenseInterpreter.GetLicenseData(ref licenseData, ReceivedLicenseFilePath, ref sError) < 1)
                throw new Exception(sError);
            MACID = licenseData.MACID;
            NumberOfLicenses = licenseData.NumberOfLicenses;
            // Only LicenseMode.Trial maps to true. Every other mode gives false.
            IsDemoLicense = (licenseData.eLicenseMode == Enumerators.LicenseMode.Trial) ? true : false;
        }

        /// <summary>
        /// Decrypts the license text and treats the final plaintext character as a flag. Any
        /// exception anywhere in the method returns true, so unreadable licenses count as demo
        /// licenses.
        /// </summary>
        private bool IsDemoLicense(string sLicenseFileName)
        {
            try
            {
                string sError = string.Empty;
                string sReadableLicense = string.Empty;
                // The file is read before the existence check. A missing file therefore throws
                // from ReadAllText and also lands in the catch, which returns true.
                string sCipherText = System.IO.File.ReadAllText(sLicenseFileName);

                if (!System.IO.File.Exists(sLicenseFileName))
                    throw new Exception("Specified license file does not exists");
                if (!System.IO.Path.GetFileName(sLicenseFileName).Equals("WrenchLicense.LIC"))
                    throw new Exception("Specified license file is invalid");

                if (Cryptography.Decrypt_String(sCipherText, ref sReadableLicense, ref sError) != 1)
                    throw new Exception("Failed to read license " + sError);

                // The last character is parsed as a number. A final '1' returns true and a final
                // '0' returns false. A non-digit throws FormatException, and empty plaintext
                // throws on index -1; both end in the catch and return true. GenerateLicense below
                // places its license type digit last.
                return ((Convert.ToInt32(sReadableLicense[sReadableLicense.Length - 1].ToString()) == 1) ? true : false);
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// Opens the properties dialog for the grid's current server row. After the dialog closes
        /// it saves the configuration. With ShowMessage false, validation and other errors are
        /// dropped silently.
        /// </summary>
        private void ShowProperties(bool ShowMessage)
        {
            try
            {
                if (dgSatelliteServer.DataSource == null)
                    throw new Exception("Please select a server.");
                // DataSource is cast to DataView. Any other source type throws
                // InvalidCastException, which the catch below reports.
                if (((DataView)dgSatelliteServer.DataSource).ToTable().Rows.Count < 1)
                    throw new Exception("Please select a server.");
                if (dgSatelliteServer.CurrentRowIndex < 0)
                    throw new Exception("Please select a server to view its properties");
                string connString = GetConnectionString();
                frmSatellite frmOperation = new frmSatellite(connString, Enumerators.OperationMode.Properties, false);
                // ToTable builds a new table in the view's sort and filter order, so the row
                // number indexes the rows as displayed. The row handed to the dialog belongs to
                // that copy, not to the grid's underlying table.
                frmOperation.oDrSelectedServer = ((DataView)dgSatelliteServer.DataSource).ToTable().Rows[dgSatelliteServer.CurrentCell.RowNumber];

                if (frmOperation.ShowDialog() == DialogResult.OK)
                    LoadConfigurationFile();

                // This save runs whether the dialog returned OK or was cancelled. Only the reload
                // depends on OK.
                SaveConfiguration(ConfigurationWriteMode.CreateConfig);
            }
            catch (Exception exp)
            {
                if (ShowMessage)
                    MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Deletes the selected server after a Yes/No confirmation. Server ID 1 is refused. The
        /// SERVER_MST and WF_DEFAULTS rows go in one transaction, and then the configuration is
        /// reloaded.
        /// </summary>
        private void DeleteSatelliteServer(bool ShowMessage)
        {
            try
            {
                if (dgSatelliteServer.DataSource == null)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_031"));
                if (((DataView)dgSatelliteServer.DataSource).ToTable().Rows.Count < 1)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_031"));
                if (dgSatelliteServer.CurrentRowIndex < 0)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_031"));

                // The ID comes from the SERVER_ID column of the selected row. A non-numeric value
                // throws FormatException and is reported like the other errors.
                int iServerID=Convert.ToInt32(((DataView)dgSatelliteServer.DataSource).ToTable().Rows[dgSatelliteServer.CurrentCell.RowNumber]["SERVER_ID"].ToString());

                // Server 1 cannot be deleted. The vault path query in btnComponentInstall_Click
                // falls back to server 1 when NATIVE_SERVER_ID is null or 0.
                if (iServerID == 1)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_032"));

                // Button2 is the default, so pressing Enter answers No. Any answer other than Yes
                // returns without changes.
                if (MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_033"), Application.ProductName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    return;
                
                string[] SQL=new string[2];

                // iServerID is an int from Convert.ToInt32, so the concatenated text can only be
                // digits and an optional minus sign.
                SQL[0] = "DELETE FROM SERVER_MST WHERE SERVER_ID = " + iServerID.ToString() ;
                SQL[1] ="DELETE FROM WF_DEFAULTS WHERE SERVER_ID = " + iServerID.ToString() ;

                // The array overload runs both deletes in one transaction, so either both take
                // effect or neither does.
                ExecuteQuery(GetConnectionString(), SQL);   
                LoadConfigurationFile();
            }
            catch (Exception exp)
            {
                if (ShowMessage)
                    MessageBox.Show(exp.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Creates a license only when oTools.LicenseFileName does not exist; if the file is
        /// present, the method does nothing. Exactly one MAC ID must be selected, and the license
        /// is always written for five licenses before the details are shown.
        /// </summary>
        private void CompleteLicensing()
        {
            if (!File.Exists(oTools.LicenseFileName))
            {
                int NumberOfLics = 5;
                if (lstLicensing_MACIDList.Items.Count == 0)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_034"));
                if (!(lstLicensing_MACIDList.SelectedItems.Count > 0))
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_035"));
                if (lstLicensing_MACIDList.SelectedItems.Count > 1)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_036"));
                // The earlier checks guarantee exactly one selection, so SelectedItem is that
                // item.
                string sLicense = GenerateLicense(lstLicensing_MACIDList.SelectedItem.ToString(), NumberOfLics);

                File.WriteAllText(oTools.LicenseFileName, sLicense);
                ShowLicenseDetails();
            }
        }

        /// <summary>
        /// Builds the license plaintext as MAC ID, then the count padded to eight digits, then the
        /// issue time, then type digit "1", and returns it encrypted. For example, a count of 5
        /// gives "00000005" and 123 gives "00000123". A count of 123456789 gives nine digits, which
        /// shifts every field after it by one character.
        /// </summary>
        private string GenerateLicense(string MACID,int NumberOfLicenses)
        {
            string sError = "";
            string command = string.Empty;
            string sLicense = string.Empty;
            string sIssueDate = string.Empty;
            string sNumberOfLicenses = "5";
            string sKey = "LICENSE_KEY_PLACEHOLDER";
            string sLicenseType = "1";

            sNumberOfLicenses = NumberOfLicenses.ToString("00000000");
            // In a custom format string, '/' and ':' are the current culture's date and time
            // separators.
            sIssueDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

            command = MACID + sNumberOfLicenses + sIssueDate + sLicenseType;
            // A return below 1 is failure. The thrown message is M_037 followed by the encryption
            // error text.
            if (Cryptography.Encrypt_String(command, sKey, ref sLicense, ref sError) < 1)
                throw new Exception(ServerMsg.MsgManager.GetMessage("M_037") + sError);
            
            return sLicense;
        }

        /// <summary>
        /// This function is used to reset the message area to empty
        /// </summary>
        private void Msg()
        {
            // Clears the status label and restores the default cursor. It is the counterpart of
            // Msg(string), which sets the wait cursor. Exceptions are swallowed so that a status
            // update cannot break the caller.
            try
            {
                lblMessage.Text = "";
                // Refresh repaints the label at once, so the text shows even while the UI thread
                // stays busy in the calling operation.
                lblMessage.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function is used to display and info message in the message area.
        /// </summary>
        /// <param name="MessageString"></param>
        private void Msg(string MessageString)
        {
            // Shows status text and sets the wait cursor. The batch ExecuteQuery overloads call
            // this after every statement to report progress.
            try
            {
                lblMessage.Text = MessageString;
                lblMessage.Refresh();
                Cursor.Current = Cursors.WaitCursor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// This function is used to remove ', | characters in a given sql statement.
        /// </summary>
        /// <param name="InputString">Indicates string that hs to be cleaned</param>
        /// <returns>Cleaned string</returns>
        private string CompileSQL(string InputString)
        {
            // Doubles single quotes so the value can sit inside a T-SQL string literal, removes
            // every '|' and trims the ends. For example, "a'b|c " becomes "a''bc".
            return (InputString.Replace("'", "''").Replace("|", "").Trim());
        }

        /// <summary>
        /// This function would treat the incoming string as a command and will execute it 
        /// against the server.
        /// </summary>
        /// <param name="ConnectionString">String through which we can connect to the server.</param>
        /// <param name="SQL">String indicating the command to execute.</param>
        private void ExecuteQuery(string ConnectionString, string SQL)
        {
            // Runs one statement on its own connection without a transaction. The same M_038
            // message is thrown for an empty connection string and for empty SQL; null for either
            // throws at Trim.
            SqlCommand cmd = null;
            SqlConnection conn = null;
            try
            {
                if (ConnectionString.Trim().Equals(string.Empty))
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));
                if (SQL.Trim().Equals(string.Empty))
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));

                conn = new SqlConnection();
                conn.ConnectionString = ConnectionString;
                conn.Open();

                cmd = new SqlCommand();
                // CommandTimeout is in seconds, so 3600 allows one hour per statement.
                cmd.CommandTimeout = 3600;
                cmd.Connection = conn;
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw (exp);
            }
            finally
            {
                // Errors from closing the connection are swallowed, so an exception thrown in the
                // try is the one that reaches the caller.
                try
                {
                    if (conn != null || conn.State == ConnectionState.Open)
                        conn.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Runs the statements in array order inside one transaction and commits only after all
        /// succeed. Any failure rolls everything back and rethrows. An empty element fails at
        /// execution, because SqlCommand refuses empty CommandText, and that also rolls the whole
        /// batch back.
        /// </summary>
        private void ExecuteQuery(string ConnectionString, string[] SQL)
        {
            SqlCommand cmd = null;
            SqlConnection conn = null;
            SqlTransaction tr = null;
            int i = 0;
        
            try
            {
                if (ConnectionString.Trim().Equals(string.Empty))
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));
                if (SQL == null || SQL.Length == 0)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));

                conn = new SqlConnection();
                conn.ConnectionString = ConnectionString;
                conn.Open();
                // SqlClient requires every command on a connection with an open local transaction
                // to have that transaction set, which is why each command gets cmd.Transaction
                // below.
                tr = conn.BeginTransaction();
                foreach (string s in SQL)
                {
                    i++;
                    cmd = null;
                    cmd = new SqlCommand();
                    cmd.CommandTimeout = 3600;
                    cmd.Connection = conn;
                    cmd.CommandText = s;
                    cmd.Transaction=tr;
                    cmd.ExecuteNonQuery();
                    // The message follows execution, so it counts completed statements. With three
                    // statements it shows "Updating 1 out of 3 statements." after the first one.
                    Msg("Updating " + i.ToString() + " out of " + SQL.Length.ToString() + " statements.");
                }
                tr.Commit();
                Msg("Successfully Made the Database Changes");
            }
            catch (Exception exp)
            {
                // Rollback errors are swallowed so that the original exception is rethrown.
                try
                {
                    if (tr != null)
                        tr.Rollback();
                }
                catch
                {
                }
                throw (exp);
            }
            finally
            {
                try
                {
                    if (conn != null || conn.State == ConnectionState.Open)
                        conn.Close();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// This function will run multiple commands (SQL Statements)
        /// </summary>
        /// <param name="ConnectionString">Indicates the connection string.</param>
        /// <param name="oDtScripts"> Indicates the list of SQL statements</param>
        private void ExecuteQuery(string ConnectionString, DataTable oDtScripts,string sPrdVersion)
        {
            SqlCommand cmd = null;
            SqlConnection conn = null;
            SqlTransaction tr = null;
            string sSql = string.Empty;
            string sVersionNo = string.Empty;
            int i = 0;
            
        
            try
            {
                if (ConnectionString.Trim().Equals(string.Empty))
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));
                if (oDtScripts == null || oDtScripts.Rows.Count == 0)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_039"));

                conn = new SqlConnection();
                conn.ConnectionString = ConnectionString;
                conn.Open();
                tr = conn.BeginTransaction();
                

                foreach (DataRow drSrc in oDtScripts.Rows)
                {
                    i++;
                    // sSql is set before either command runs, so the error log holds this row's
                    // script even when the UPGRADE_LOG insert is what failed.
                    sSql = drSrc["SQL_SCRIPT"].ToString();
                    // sVersionNo starts empty, so the first row with a non-empty VERSION always
                    // reaches the sPrdVersion comparison.
                    if (sVersionNo != drSrc["VERSION"].ToString())
                    {
                        sVersionNo = drSrc["VERSION"].ToString();
                        if (sVersionNo != sPrdVersion)
                        {
                            cmd = null;
                            cmd = new SqlCommand();
                            cmd.CommandTimeout = 3600;
                            cmd.Connection = conn;
                            // The next UPGRADE_ID is MAX+1, or 1 for an empty log, read inside this
                            // transaction. The date is formatted with en-US so month names do not
                            // depend on the machine's culture.
                            cmd.CommandText = "INSERT INTO UPGRADE_LOG(UPGRADE_ID,UPGRADE_VERSION,UPGRADED_ON,UPGRADE_TYPE,COMPONENT_ID,UPGRADE_STATUS,UPD_MAIN_VERSION) " +
                                        "SELECT ISNULL(MAX(UPGRADE_ID),0)+1,@VersionNo,'" + System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm tt", System.Globalization.CultureInfo.CreateSpecificCulture("en-US")) + "',3,NULL,1,@PrdVersion FROM UPGRADE_LOG ";
                            cmd.Parameters.AddWithValue("@VersionNo", sVersionNo);
                            cmd.Parameters.AddWithValue("@PrdVersion", sPrdVersion ?? string.Empty);
                            cmd.Transaction = tr;
                            cmd.ExecuteNonQuery();
                        }
                    }

                    cmd = null;
                    cmd = new SqlCommand();
                    cmd.CommandTimeout = 3600;
                    cmd.Connection = conn;
                    // This is the same text that was stored in sSql above.
                    cmd.CommandText = drSrc["SQL_SCRIPT"].ToString();
                    cmd.Transaction = tr;
                    cmd.ExecuteNonQuery();
                    Msg("Updating " + i.ToString() + " out of " + oDtScripts.Rows.Count.ToString() + " statements.");
                    // The whole form is repainted after each script so that progress stays visible
                    // during a long run.
                    this.Refresh();
                }
                tr.Commit();
                Msg("Successfully Made the Database Changes");
            }
            catch (Exception exp)
            {
                // Written before the rollback, this file in the startup folder replaces any
                // earlier log. It holds the exception message, the version being applied and the
                // last script. If the failure came before the loop, such as at connection open,
                // both the version and the script are empty.
                System.IO.File.WriteAllText(Application.StartupPath + "\\DBUpdErrLog.txt", exp.Message + "\r\n Version No: " + sVersionNo + "\r\n" + sSql);
                try
                {
                    if (tr != null)
                        tr.Rollback();
                }
                catch
                {
                }
                
                throw (exp);
            }
            finally
            {
                try
                {
                    if (conn != null || conn.State == ConnectionState.Open)
                        conn.Close();
                }
                catch
                {
                }
            }
        }
        
        /// <summary>
        /// This function would return the data in the form of dataset by passing the sql statement
        /// and connection string as a parameters.
        /// </summary>
        /// <param name="ConnectionString">Indicates connection string to the database.</param>
        /// <param name="SQL">Indicates the sql statement.</param>
        /// <returns>Dataset</returns>
        private DataSet GetData(string ConnectionString, string SQL)
        {
            SqlDataAdapter da = null;
            DataSet ds = new DataSet();

            if (ConnectionString.Trim().Equals(string.Empty))
                throw new Exception(ServerMsg.MsgManager.GetMessage("M_038"));
            if (SQL.Trim().Equals(string.Empty))
                throw new Exception(ServerMsg.MsgManager.GetMessage("M_039"));

            da = new SqlDataAdapter(SQL, ConnectionString);
            da.Fill(ds);
            return ds;
        }

        #endregion Utility Functions

        #region Component Integration
        /// <summary>
        /// Installs checked components and removes unchecked ones that are marked with "1". For
        /// each file of a checked component listed in the chosen XML, a version compare decides
        /// whether the file is imported and recorded in VERSION_INDEX and CONFIG_INTEGRATION_DTL.
        /// Only when every file of a component is imported does its CONFIG_INTEGRATION flag get
        /// set. Each statement runs on its own connection, so a later failure leaves earlier writes
        /// in place.
        /// </summary>
        private void btnComponentInstall_Click(object sender, System.EventArgs e)
        {
            string sSelectedFile;
            string ConfigConnectString = "";
            string sMessage = "";
            DataSet ds = new DataSet(), dsMaxVIID = new DataSet();
            DataRow[] drCompParentRows;
            int iChecked = 0, iUnChecked = 0;
            int j = 0, k = 0;
            int iVIID;
            string[] strChecked, strUnChecked;
            string sAppPath, SQL;
            string sVaultPath = "";
            string sPathExtn = string.Empty;
            DataSet dsComponentVersions = new DataSet();
            DataRow[] drComponents;

            int iInstallComponent = 1;
            int iCompareVersionValue = -1;
            DataSet FailedComponents_DS = new DataSet();
            DataSet dsPath = new DataSet();

            try
            {
                // One-column table of checked components that had at least one file not imported.
                // An empty table at the end triggers the success message.
                FailedComponents_DS.Tables.Add();
                FailedComponents_DS.Tables[0].Columns.Add("Components", typeof(String));

                // The stored connection string is decrypted in place and NUL characters are
                // stripped. If the config read fails, the string stays empty and the first GetData
                // throws M_038, which the catch reports.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref ConfigConnectString, oTools.ConfigurationFileName, ref sMessage) == 1)
                    if (Cryptography.Decrypt_String(ConfigConnectString, ref ConfigConnectString, ref sMessage) == 1)
                        ConfigConnectString = ConfigConnectString.Replace("\0", "");

                //Get Database Components Versions...
                SQL = "SELECT VI_ID,VI_COMPONENT,FILE_VERSION FROM VERSION_INDEX";
                // All installed versions are fetched once. Lookups per file are then done in
                // memory with DataTable.Select.
                dsComponentVersions = GetData(ConfigConnectString, SQL);

                // The next VI_ID is computed once and incremented locally for each file imported;
                // an empty VERSION_INDEX starts at 1.
                SQL = "SELECT ISNULL(MAX(VI_ID),0) + 1 VI_ID FROM VERSION_INDEX"; 
                dsMaxVIID = GetData(ConfigConnectString, SQL);

                // The next VI_ID is kept locally from here on and is used for every insert this
                // handler makes.
                iVIID = Convert.ToInt32(dsMaxVIID.Tables[0].Rows[0]["VI_ID"].ToString());

                // Reads the native server's vault path, or server 1's when NATIVE_SERVER_ID is
                // null or 0. With no row, sVaultPath stays empty and the destination paths below
                // start at "\CLIENT_FILES".
                SQL = "SELECT SERVER_VAULT_PATH FROM SERVER_MST WHERE  SERVER_ID=( SELECT  CASE WHEN ISNULL(NATIVE_SERVER_ID,0)=0 THEN 1 ELSE NATIVE_SERVER_ID END SERVER_ID   FROM SYS_CONFIG)";
                dsPath = GetData(ConfigConnectString, SQL);

                if (dsPath != null && dsPath.Tables.Count > 0 && dsPath.Tables[0].Rows.Count > 0)
                    sVaultPath = dsPath.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString();

                // With an empty list, iChecked is forced to 1 and both arrays get one null slot.
                // The file dialog still opens, nothing is installed, and the success message
                // follows because no failures were recorded.
                if (lstComponents.Items.Count == 0)
                {
                    iChecked = 1;
                    strChecked = new string[1];
                    strUnChecked = new string[1];
                }
                else
                {
                    strChecked = new string[lstComponents.Items.Count];
                    strUnChecked = new string[lstComponents.Items.Count];
                }

                // An unchecked item whose second column reads "1" is queued for removal, and a
                // checked item is queued for install. Unchecked items with any other second column
                // are ignored. j and k count the entries filled.
                foreach (ListViewItem li in lstComponents.Items)
                {
                    if ((!(li.Checked)) && (li.SubItems[1].Text == "1"))
                    {
                        iUnChecked = 1;
                        strUnChecked[j] = li.Text;
                        j++;
                    }
                    else if (li.Checked)
                    {
                        iChecked = 1;
                        strChecked[k] = li.Text;
                        k++;
                    }
                }

                // The file dialog opens only when something is queued for install.
                if (iChecked == 1)
                {
                    string FileExtension = string.Empty;
                    string FileName = string.Empty;
                    OpenFileDialog myDialog = new OpenFileDialog();
                    myDialog.CheckPathExists = true;
                    myDialog.CheckFileExists = true;
                    myDialog.Multiselect = false;
                    myDialog.DefaultExt = "XML";
                    myDialog.Filter = "Wrench Component List (*.XML)|*.XML";
                    myDialog.FileName = "Wrench Components.XML";
                    string Destpath = string.Empty;

                    if (myDialog.ShowDialog() == DialogResult.OK)
                    {
                        sSelectedFile = myDialog.FileName;
                        // The application path is the folder of the XML file, with its trailing
                        // separator ('/' where the dialog gives one). The component DLLs are expected beside it.
                        sAppPath = sSelectedFile.Substring(0, sSelectedFile.LastIndexOfAny(new[] { '\\', '/' }) + 1);
                        if (!System.IO.File.Exists(sSelectedFile))
                            throw new Exception(ServerMsg.MsgManager.GetMessage("M_040"));

                        //'Parse the XML File for Currect Components
                        ds.ReadXml(sSelectedFile);


                        //'If any 'Components were there, then integrate them
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            // The arrays are sized to the whole list, so their unused trailing
                            // slots are null and are skipped here.
                            for (k = 0; k <= (strChecked.GetUpperBound(0)); k++)
                            {
                                //'Component should not be empty
                                if ((strChecked[k] ?? "") != "")
                                {
                                    //'Fetch the child Rows for that component
                                    drCompParentRows = ds.Tables[1].Select("COMPONENT_NAME ='" + strChecked[k] + "'");

                                    if (drCompParentRows.Length != 0)
                                    {
                                        // The flag is reset for each component. A single file that
                                        // is not imported marks the whole component as failed, yet
                                        // its newer files are still imported.
                                        iInstallComponent = 1;
                                        for (j = 0; j < drCompParentRows.Length; j++)
                                        {
                                            string sInstalledVersion=string.Empty;
                                            string AvailVer = string.Empty;
                                            
                                            sInstalledVersion = string.Empty;
                                            AvailVer = string.Empty;
                                            // The installed version is looked up by DLL_NAME. When
                                            // no VERSION_INDEX row matches, the installed version
                                            // is an empty string.
                                            drComponents = dsComponentVersions.Tables[0].Select("VI_COMPONENT ='" + drCompParentRows[j]["DLL_NAME"].ToString() + "'");
                                            if (drComponents.Length != 0)
                                            {
                                                sInstalledVersion = drComponents[0]["FILE_VERSION"].ToString();
                                            }

                                            AvailVer = drCompParentRows[j]["VERSION_NO"].ToString();

                                            // Only a CompareVersion result of 1 imports the file.
                                            // Any other result marks the component as failed.
                                            iCompareVersionValue = CompareVersion(sInstalledVersion, AvailVer);

                                            if (iCompareVersionValue == 1)
                                            {
                                                // The source is the XML's folder plus DLL_NAME.
                                                // Whatever ImportDLL leaves in Destpath is replaced
                                                // just below by the vault path.
                                                ImportDLL(ConfigConnectString, drCompParentRows[j]["DLL_NAME"].ToString(), sAppPath + drCompParentRows[j]["DLL_NAME"].ToString(), ref Destpath);

                                                FileExtension = System.IO.Path.GetExtension(drCompParentRows[j]["DLL_NAME"].ToString());
                                                FileName = System.IO.Path.GetFileName(drCompParentRows[j]["DLL_NAME"].ToString());

                                                // This derives the target folder text. With
                                                // DLL_FOLDER "Tools\x86\", the case fix gives
                                                // "Tools\X86\", removing backslashes gives
                                                // "ToolsX86", and removing X86 gives "Tools". With
                                                // "x64\" alone the result is empty, and
                                                // VI_TARGET_PATH is stored as NULL.
                                                sPathExtn = drCompParentRows[j]["DLL_FOLDER"].ToString().Replace("x86\\", "X86\\");
                                                sPathExtn = sPathExtn.Replace("x64\\", "X64\\");
                                                sPathExtn = sPathExtn.Replace(FileName, "").Replace("\\", "").Replace("X64", "").Replace("X86", "");

                                                // The check is on DLL_NAME upper-cased, so both x86
                                                // and x64 files go to CLIENT_FILES\X86; any other
                                                // file goes straight to CLIENT_FILES.
                                                if (drCompParentRows[j]["DLL_NAME"].ToString().ToUpper().Contains(@"X86\") ||
                                                    drCompParentRows[j]["DLL_NAME"].ToString().ToUpper().Contains(@"X64\"))
                                                {
                                                    Destpath = sVaultPath + "\\CLIENT_FILES\\X86\\" + FileName;
                                                }
                                                else
                                                {
                                                    Destpath = sVaultPath + "\\CLIENT_FILES\\" + FileName;
                                                }

                                                // This is an upsert on VI_COMPONENT. An existing row
                                                // gets VI_VERSION+1, a new vault path and FILE_TYPE
                                                // 2, and otherwise a row is inserted with iVIID. For
                                                // .DLL and .EXE files, FILE_VERSION is the XML's
                                                // VERSION_NO and VI_IS_ESSENTIAL is 1. Other files
                                                // get FILE_VERSION VI_VERSION+1 on update, or 1 on
                                                // insert, with VI_IS_ESSENTIAL 0.
                                                if (FileExtension.ToUpper() == ".DLL" || FileExtension.ToUpper() == ".EXE")
                                                {
                                                    SQL = " IF EXISTS ( SELECT * FROM VERSION_INDEX WHERE VI_COMPONENT='" + CompileSQL(FileName) + "')  " +
                                                          "UPDATE VERSION_INDEX SET VI_VERSION =VI_VERSION + 1,FILE_VERSION='" + CompileSQL(drCompParentRows[j]["VERSION_NO"].ToString()) + "', VI_VAULT_PATH = '" + CompileSQL(Destpath) + "' ,FILE_TYPE=2  WHERE VI_COMPONENT='" + CompileSQL(FileName) + "' " +
                                                          "ELSE INSERT INTO VERSION_INDEX (VI_ID, VI_COMPONENT, VI_VERSION, VI_VAULT_PATH,  VI_TARGET_PATH, VI_REGISTER, VI_IS_ESSENTIAL,FILE_VERSION,FILE_TYPE,IS_COMPONENT) " +
                                                          "VALUES(" + iVIID.ToString() + " , '" + CompileSQL(FileName) + "',1,'" + CompileSQL(Destpath) + "'," + (sPathExtn.Trim() == string.Empty ? "NULL" : "'" + CompileSQL(sPathExtn) + "'") + " ,0,1,'" + CompileSQL(drCompParentRows[j]["VERSION_NO"].ToString()) + "',2,1)";
                                                }
                                                else
                                                {
                                                    SQL = " IF EXISTS ( SELECT * FROM VERSION_INDEX WHERE VI_COMPONENT='" + CompileSQL(FileName) + "')  " +
                                                          "UPDATE VERSION_INDEX SET VI_VERSION =VI_VERSION + 1,FILE_VERSION=VI_VERSION + 1 , VI_VAULT_PATH = '" + CompileSQL(Destpath) + "' ,FILE_TYPE=2  WHERE VI_COMPONENT='" + CompileSQL(FileName) + "' " +
                                                          "ELSE INSERT INTO VERSION_INDEX (VI_ID, VI_COMPONENT, VI_VERSION, VI_VAULT_PATH,  VI_TARGET_PATH, VI_REGISTER, VI_IS_ESSENTIAL,FILE_VERSION,FILE_TYPE,IS_COMPONENT) " +
                                                          "VALUES(" + iVIID.ToString() + " , '" + CompileSQL(FileName) + "',1,'" + CompileSQL(Destpath) + "'," + (sPathExtn.Trim() == string.Empty ? "NULL" : "'" + CompileSQL(sPathExtn) + "'") + " ,0,0,1,2,1)";
                                                }
                                                ExecuteQuery(ConfigConnectString, SQL);

                                                // Maps the file to its component once per DLL_NAME,
                                                // with the next CONFIG_INTEGRATION_ID taken as MAX+1
                                                // inside the statement.
                                                SQL = " IF NOT EXISTS ( SELECT * FROM CONFIG_INTEGRATION_DTL WHERE DLL_NAME='" + CompileSQL(FileName) + "') INSERT INTO CONFIG_INTEGRATION_DTL (CONFIG_INTEGRATION_ID,COMPONENT_NAME, DLL_NAME) " +
                                                      "SELECT ISNULL( MAX(CONFIG_INTEGRATION_ID),0) +1 as CONFIG_INTEGRATION_ID, '" + CompileSQL(strChecked[k]) + "' AS COMPONENT_NAME, '" + CompileSQL(FileName) + "' AS DLL_NAME FROM CONFIG_INTEGRATION_DTL";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                                // iVIID advances even when the update branch ran, so
                                                // the IDs later inserted by this run can skip
                                                // values.
                                                iVIID++;
                                            }
                                            else
                                            {
                                                iInstallComponent = 0;
                                            }
                                        }



                                        // Column 1 of each sIntegration_Items row holds the
                                        // component name compared here. A match sets that
                                        // component's CONFIG_INTEGRATION column to 1.
                                        if (iInstallComponent == 1)
                                        {
                                            //'Update related tables in DB
                                            if (strChecked[k] == Enumerators.sIntegration_Items[2, 1])
                                            {
                                                // This notice is only shown; nothing on the server
                                                // is checked before CONTENT_SEARCH is set.
                                                string msg = "Component 'Content Search' requires Windows Desktop Search Engine to be installed on the server.\r\n Please make sure the same and go forward.";
                                                MessageBox.Show(msg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                SQL = "UPDATE CONFIG_INTEGRATION SET CONTENT_SEARCH = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[0, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_PART = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[1, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_BOM = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[3, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_CBS = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[4, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_WIND = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[5, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_BLOG = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[6, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_DASHBOARD = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[7, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_FACTORYORDER = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[8, 1])
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_PDFVIEWER = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }
                                            else if (strChecked[k] == Enumerators.sIntegration_Items[9, 1]) // WrenchDrive
                                            {
                                                SQL = "UPDATE CONFIG_INTEGRATION SET INTEGRATE_WRENCH_DRIVE = 1";
                                                ExecuteQuery(ConfigConnectString, SQL);
                                            }

                                            // CACHE_DIRTY is bumped after every fully imported
                                            // component, even one whose name matches none of the
                                            // branches above.
                                            SQL = "UPDATE CONFIG_GENO SET CACHE_DIRTY = CACHE_DIRTY + 1";
                                            ExecuteQuery(ConfigConnectString, SQL);
                                        }
                                        else
                                        {
                                            // A new row is added and its Components cell is filled
                                            // through the last row index.
                                            FailedComponents_DS.Tables[0].Rows.Add();
                                            FailedComponents_DS.Tables[0].Rows[FailedComponents_DS.Tables[0].Rows.Count - 1]["Components"] = strChecked[k];
                                        }
                                    }
                                }
                            }
                        }
                    }

                    myDialog.Dispose();

                }

                // Removal runs after installs, and regardless of whether the dialog was cancelled.
                if (iUnChecked == 1)
                {
                    for (k = 0; k <= strUnChecked.GetUpperBound(0); k++)
                    {
                        //'Component should not be empty
                        if ((strUnChecked[k] ?? "") != "")
                        {
                            // VERSION_INDEX rows are deleted first, because this subquery reads
                            // the CONFIG_INTEGRATION_DTL mapping that the next statement deletes.
                            SQL = "DELETE FROM VERSION_INDEX WHERE VI_COMPONENT IN(SELECT DLL_NAME  FROM CONFIG_INTEGRATION_DTL WHERE COMPONENT_NAME='" + CompileSQL(strUnChecked[k]) + "')";
                            ExecuteQuery(ConfigConnectString, SQL);

                            SQL = " DELETE FROM CONFIG_INTEGRATION_DTL WHERE COMPONENT_NAME='" + CompileSQL(strUnChecked[k]) + "'";
                            ExecuteQuery(ConfigConnectString, SQL);

                            if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[0, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_PART = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[1, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_BOM = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[2, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET CONTENT_SEARCH = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);

                                //'Remove the configured content search connection
                                Tools.EraseConfigKey("CONTENT_SEARCH", "Content Search Connection", oTools.ConfigurationFileName, ref sMessage);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[3, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_CBS = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[4, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_WIND = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[5, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_BLOG = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[6, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_DASHBOARD = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[7, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_FACTORYORDER = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[8, 1])
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_PDFVIEWER = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            else if ((strUnChecked[k] ?? "") == Enumerators.sIntegration_Items[9, 1]) // WrenchDrive
                            {
                                SQL = " UPDATE CONFIG_INTEGRATION SET INTEGRATE_WRENCH_DRIVE = 0 ";
                                ExecuteQuery(ConfigConnectString, SQL);
                            }
                            // CACHE_DIRTY is bumped once for each removed component.
                            SQL = "UPDATE CONFIG_GENO SET CACHE_DIRTY = CACHE_DIRTY + 1";
                            ExecuteQuery(ConfigConnectString, SQL);
                        }
                    }
                }
                 
                // M_041 is shown only when no checked component was left partly imported.
                if (FailedComponents_DS == null || FailedComponents_DS.Tables.Count == 0 || FailedComponents_DS.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_041"),  oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The component list is reloaded from the database after both passes.
                FillComponentDetails();
            }
            catch (Exception exp)
            {
                // Any exception ends the handler here. Statements that ran before it remain in
                // effect, since each used its own connection.
                MessageBox.Show(exp.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion Component Integration
	}
}
