/*
 * Provides the handlers for the diagnostics, web access and SMS provider parts of the server
 * configuration form. A chosen diagnostics XML is loaded into the configuration file, and then the
 * diagnostics variables are reset through the gateway. The web access service and application
 * paths are saved to SYS_CONFIG, and the upgrade handler reads them back, so the paths must be
 * saved before an upgrade will run. SMS providers are edited in three shared in-memory DataSets
 * (providers, headers, country codes), linked by SMS_PROVIDER_ID, by way of a modal
 * frmServiceProvider dialog. Each database step decrypts the native connection string from the
 * configuration file again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.IO;
using System.Data.SqlClient;
using System.Xml.XPath;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;
using System.ServiceProcess;
using DevExpress.XtraGrid.Views.Grid;
using System.Timers;

using System.Net.Mail;
using System.Globalization;
using Newtonsoft.Json;
using ServerMsg;
using Newtonsoft.Json.Linq;
using System.Net.NetworkInformation;
using Shared;

namespace ServerConfig
{
    public partial class frmServerConfig : System.Windows.Forms.Form
    {
        #region Diagnostics related

        /// <summary>
        /// Loads a diagnostics XML the user picks, writes its four settings to the diagnostics
        /// section of the configuration file, and then resets the diagnostics variables. iRetVal
        /// stays -1 unless ResetDiagnosticsVariables returns 1, so the success message appears only
        /// when every step ran. If the dialog is cancelled or the file has a different name,
        /// nothing is written and no message is shown. Any failure is shown as a warning.
        /// </summary>
        private void BrowseAndUploadDiagnosticsFile()
        {
            OpenFileDialog ofdXML = new OpenFileDialog();
            try
            {
                int iRetVal = -1;
                string sErrDesc = string.Empty;
                // These are starting values only. GetDiagnosticsData receives the object by ref
                // and fills it from the chosen file.
                DiagnosticsData oDiagnostics = new DiagnosticsData(false, false, 1000, DateTime.Now);

                ofdXML.CheckPathExists = true;
                ofdXML.CheckFileExists = true;
                ofdXML.Multiselect = false;
                ofdXML.DefaultExt = "XML";
                ofdXML.Filter = "XML Files (*.XML)|*.XML";
                ofdXML.FileName = "WrenchDiagnostics.XML";

                if (ofdXML.ShowDialog() == DialogResult.OK)
                {
                    // The diagnostics part of the form is saved first, and only then is the file
                    // checked. The save runs even if the file name check below then skips the
                    // import.
                    SaveConfiguration(frmServerConfig.ConfigurationWriteMode.Diagnostics);

                    // Only a file named exactly WrenchDiagnostics.XML is accepted, in any letter
                    // case. Any other name is passed over without a message.
                    if (ofdXML.FileName.Length > 0 && System.IO.Path.GetFileName(ofdXML.FileName).Equals("WrenchDiagnostics.XML", StringComparison.OrdinalIgnoreCase))
                    {
                        // A result below 1 is a failure. The error text from the reader is
                        // appended to message M_056.
                        if (DiagnosticsGenerator.GetDiagnosticsData(ref oDiagnostics, ofdXML.FileName, ref sErrDesc) < 1)
                            throw new Exception(MsgManager.GetMessage("M_056") + sErrDesc);

                        // The booleans are stored as "1" or "0". Each write result below 0 stops
                        // the import with the writer's error text.
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Performance Diagnostics", oDiagnostics.CONFIG_PERF_DIAG ? "1" : "0", oTools.ConfigurationFileName, ref sErrDesc) < 0)
                            throw new Exception(sErrDesc);

                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Query Analyse", oDiagnostics.CONFIG_PERF_QUERY_ANALYSE ? "1" : "0", oTools.ConfigurationFileName, ref sErrDesc) < 0)
                            throw new Exception(sErrDesc);

                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Query Analyse Execution Time", oDiagnostics.CONFIG_PERF_QUERY_ANALYSE_EXEC_TIME.ToString(), oTools.ConfigurationFileName, ref sErrDesc) < 0)
                            throw new Exception(sErrDesc);

                        // The expiry is written in a fixed en-US form, so the month name does not
                        // depend on the machine culture. For example, 5 March 2025 at 14:30 is
                        // stored as "05/Mar/2025 14:30:00".
                        if (Tools.WriteConfigData(oTools.DiagnosticsAppName, "Diagnostics Expiry", oDiagnostics.CONFIG_DIAG_EXPIRY.ToString("dd/MMM/yyyy HH:mm:ss", CultureInfo.CreateSpecificCulture("en-US")), oTools.ConfigurationFileName, ref sErrDesc) < 0)
                            throw new Exception(sErrDesc);

                        // The expiry is checked only after all four values have been written. An
                        // expiry in the past therefore raises the error, but the values are
                        // already in the configuration file and the reset is skipped.
                        DateTime dtExpiry = Convert.ToDateTime(oDiagnostics.CONFIG_DIAG_EXPIRY.ToString());
                        if (dtExpiry < DateTime.Now)
                            throw new Exception("Expiry date should not be less than current date time");

                        // Its return value decides whether the success message below is shown.
                        iRetVal = ResetDiagnosticsVariables();
                    }
                }

                // If the import stopped early, iRetVal is still -1, and either the exception
                // message or nothing was shown.
                if (iRetVal == 1)
                    MessageBox.Show(MsgManager.GetMessage("M_057"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // The dialog is disposed on every path, including cancel and exceptions.
                ofdXML.Dispose();
            }
        }

        #endregion

        #region Diagnostics reset

        /// <summary>
        /// Finds the native server ID in SYS_CONFIG, builds a Nucleus_GateWay for it and asks it to
        /// reset the diagnostics variables. Returns the gateway's result, or -1 if the connection
        /// string cannot be read or an exception occurs. Errors reported through sErrCode are shown
        /// here, so callers only check for 1.
        /// </summary>
        private int ResetDiagnosticsVariables()
        {
            int iRetVal = -1;

            try
            {
                int iCompanyID = -1;
                string sErrCode = string.Empty, sErrDesc = string.Empty;

                string sNativeConnectionString = string.Empty;

                // The whole reset depends on this read returning exactly 1. Any other result skips
                // to the error check with whatever text the reader put in sErrCode.
                if (Shared.Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sNativeConnectionString, oTools.ConfigurationFileName, ref sErrCode) == 1)
                {
                    // The string is decrypted in place. If decryption does not return 1, the
                    // stored text is used unchanged. On success, embedded null characters are
                    // stripped so the connection string can be parsed.
                    if (Cryptography.Decrypt_String(sNativeConnectionString, ref sNativeConnectionString, ref sErrCode) == 1)
                        sNativeConnectionString = sNativeConnectionString.Replace("\0", "");

                    string sSearchString = string.Format(" SELECT NATIVE_SERVER_ID FROM SYS_CONFIG");

                    // GetData may return null or no tables, and then the server ID stays -1.
                    DataSet ds = GetData(sNativeConnectionString, sSearchString);
                    if (ds != null && ds.Tables.Count > 0)
                    {

                        // This reads the first row without checking the row count. An empty
                        // SYS_CONFIG throws here, the catch shows the message, and -1 is returned.
                        iCompanyID = ConvertToInt(ds.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString());
                    }

                    // A missing or non-positive ID falls back to 1. For example, a
                    // NATIVE_SERVER_ID of 0 becomes 1.
                    if (iCompanyID < 1) iCompanyID = 1;

                    Nucleus_GateWay oGateway = new Nucleus_GateWay(iCompanyID);

                    ds = new DataSet();

                    // The gateway's result becomes this method's result. The caller treats 1 as
                    // success.
                    iRetVal = oGateway.ResetDiagnosticsVariables(ref sErrCode);
                }

                // A failure with no error text stays silent, and only the -1 result tells the
                // caller.
                if (iRetVal != 1 && sErrCode.Trim().Length > 0)
                {
                    MessageBox.Show(sErrCode, System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return iRetVal;
        }

        #endregion

        /// <summary>
        /// Lets the user browse for the web access service folder. Cancel leaves the text box as it
        /// was, and any exception is swallowed.
        /// </summary>
        private void btnWebAccessPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbdPath = new FolderBrowserDialog();
                fbdPath.Description = "Select a Web Access Service path from your system";
                if (fbdPath.ShowDialog() == DialogResult.OK) txtWebAccessServicePath.Text = fbdPath.SelectedPath;
                fbdPath.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Checks that both web access folders are filled in and exist on disk, then stores them in
        /// SYS_CONFIG. Each failed check shows its own message and focuses the control to correct.
        /// Nothing is written until all four checks pass. The upgrade handler compares its text
        /// boxes against these stored values.
        /// </summary>
        private void btnSaveWebaccessPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (txtWebAccessServicePath.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_058"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnWebAccessPath.Focus();
                    return;
                }
                else
                {
                    if (!Directory.Exists(txtWebAccessServicePath.Text.Trim()))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_059"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnWebAccessPath.Focus();
                        return;
                    }
                }
                if (txtWebAccAppPath.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_060"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtWebAccAppPath.Focus();
                    return;
                }
                else
                {
                    if (!Directory.Exists(txtWebAccAppPath.Text.Trim()))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_061"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtWebAccAppPath.Focus();
                        return;
                    }
                }

                string sConnectionString = string.Empty;
                string sErrDesc = string.Empty;
                string sErrCode = string.Empty;
                string sNativeConnectionString =string.Empty;
                // A read result below 0 is treated as failure here. Unlike the diagnostics reset,
                // this is a stricter check than requiring exactly 1.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectionString, oTools.ConfigurationFileName, ref sErrDesc) < 0)
                    throw new Exception(MsgManager.GetMessage("M_062"));

                if (Cryptography.Decrypt_String(sConnectionString, ref sNativeConnectionString, ref sErrCode) < 0)
                    throw new Exception(MsgManager.GetMessage("M_063"));
                // Decryption can leave trailing null characters, and these are removed before the
                // string is used to connect.
                sNativeConnectionString = sNativeConnectionString.Replace("\0", "");


                string sSQL = string.Empty;
               
                // The UPDATE has no WHERE clause, so both columns are set on every row of
                // SYS_CONFIG. Each value passes through CompileSQL before it is placed between
                // single quotes.
                sSQL = "UPDATE SYS_CONFIG SET WEB_ACCESS_SERVICE_PATH = '" + CompileSQL(txtWebAccessServicePath.Text.Trim()) + "' ,WEB_ACCESS_APPLICATION_PATH='" + CompileSQL(txtWebAccAppPath.Text.Trim()) + "'";
                
                // No confirmation is shown after the update. Errors from ExecuteQuery reach the
                // catch below.
                ExecuteQuery(sNativeConnectionString, sSQL);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Replaces the contents of the installed web access service and application folders with
        /// those of an upgrade package, while keeping each folder's existing Web.config. The
        /// package folder must hold WrenchService and WrenchApplication subfolders. The two target
        /// paths typed on the form must match the ones saved in SYS_CONFIG. Web.config files are
        /// backed up under the startup folder, each target is emptied and refilled from the
        /// package, and the Web.config is copied back.
        /// </summary>
        private void btnUpgradeWebAccess_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The package folder is validated first, then the service path, then the
                // application path. The first failure returns with a message.
                if (txtUpgradeFolder.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_063"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnWebAccessUpdatesPath.Focus();
                    return;
                }
                else
                {
                    // The package subfolder paths are built from the text as typed, without
                    // trimming.
                    if (!System.IO.Directory.Exists(txtUpgradeFolder.Text + "\\WrenchService"))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_064"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnWebAccessUpdatesPath.Focus();
                        return;
                    }
                    if (!System.IO.Directory.Exists(txtUpgradeFolder.Text + "\\WrenchApplication"))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_065"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnWebAccessUpdatesPath.Focus();
                        return;
                    }
                }
                if (txtWebAccessServicePath.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_066"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnWebAccessPath.Focus();
                    return;
                }
                else
                {
                    if (!Directory.Exists(txtWebAccessServicePath.Text.Trim()))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_067"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnWebAccessPath.Focus();
                        return;
                    }
                }
                if (txtWebAccAppPath.Text.Trim().Length == 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_068"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtWebAccAppPath.Focus();
                    return;
                }
                else
                {
                    if (!Directory.Exists(txtWebAccAppPath.Text.Trim()))
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_069"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtWebAccAppPath.Focus();
                        return;
                    }
                }

                string sConnectionString = string.Empty;
                string sErrDesc = string.Empty;
                string sErrCode = string.Empty;
                string sNativeConnectionString = string.Empty;
                // Both read and decrypt failures report M_062.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectionString, oTools.ConfigurationFileName, ref sErrDesc) < 0)
                    throw new Exception(MsgManager.GetMessage("M_062"));

                if (Cryptography.Decrypt_String(sConnectionString, ref sNativeConnectionString, ref sErrCode) < 0)
                    throw new Exception(MsgManager.GetMessage("M_062"));
                sNativeConnectionString = sNativeConnectionString.Replace("\0", "");


                string sSQL = string.Empty;
                string sOldServicePath=string.Empty;
                string sOldApplicationPath=string.Empty;


                DataSet oDs = new DataSet();
                // The stored paths are read back so the upgrade only runs against folders that
                // were saved through the save handler.
                sSQL = "SELECT WEB_ACCESS_SERVICE_PATH,WEB_ACCESS_APPLICATION_PATH FROM SYS_CONFIG";
                oDs = GetData(sNativeConnectionString, sSQL);
                if (oDs != null && oDs.Tables.Count > 0)
                {
                    // The stored service path must be non-empty and equal the text box, ignoring
                    // case and surrounding spaces. Otherwise M_070 sends the user to the save
                    // button. The untrimmed stored value becomes the target path.
                    if (oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Rows[0]["WEB_ACCESS_SERVICE_PATH"].ToString().Trim().Length > 0)
                    {
                        if (!oDs.Tables[0].Rows[0]["WEB_ACCESS_SERVICE_PATH"].ToString().ToUpper().Trim().Equals(txtWebAccessServicePath.Text.Trim().ToUpper()))
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_070"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            btnSaveWebaccessPath.Focus();
                            return;
                        }
                        sOldServicePath = oDs.Tables[0].Rows[0]["WEB_ACCESS_SERVICE_PATH"].ToString();
                    }
                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_070"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnSaveWebaccessPath.Focus();
                        return;
                    }
                    // The same rule applies to the application path. A mismatch shows M_071, and
                    // an empty stored value shows M_070.
                    if (oDs.Tables[0].Rows.Count > 0 && oDs.Tables[0].Rows[0]["WEB_ACCESS_APPLICATION_PATH"].ToString().Trim().Length > 0)
                    {
                        if (!oDs.Tables[0].Rows[0]["WEB_ACCESS_APPLICATION_PATH"].ToString().ToUpper().Trim().Equals(txtWebAccAppPath.Text.Trim().ToUpper()))
                        {
                            MessageBox.Show(MsgManager.GetMessage("M_071"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            btnSaveWebaccessPath.Focus();
                            return;
                        }
                        sOldApplicationPath = oDs.Tables[0].Rows[0]["WEB_ACCESS_APPLICATION_PATH"].ToString();
                    }
                    else
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_070"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        btnSaveWebaccessPath.Focus();
                        return;
                    }
                }
                
                // If GetData returned no table, both old paths are still empty, Directory.Exists
                // is false, and the upgrade stops here.
                if (!System.IO.Directory.Exists(sOldServicePath))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_070"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnWebAccessPath.Focus();
                    return;
                }
                if (!System.IO.Directory.Exists(sOldApplicationPath))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_070"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnWebAccAppPath.Focus();
                    return;
                }
                // The package must not carry a Web.config. The saved one is restored with
                // File.Copy without overwrite after the package is copied, and an incoming
                // Web.config would make that restore throw.
                if (System.IO.File.Exists(txtUpgradeFolder.Text + "\\WrenchService\\Web.config"))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_072"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (System.IO.File.Exists(txtUpgradeFolder.Text + "\\WrenchApplication\\Web.config"))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_073"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // The backup folder is deleted and recreated so the File.Copy calls below, which
                // do not overwrite, never meet a leftover backup.
                string sDestPath = string.Empty;
                sDestPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "WebAccessConfig");
                if (System.IO.Directory.Exists(sDestPath))
                {
                    System.IO.Directory.Delete(sDestPath,true);
                }
                System.IO.Directory.CreateDirectory(sDestPath);

                // Both Web.config files are checked and backed up before anything is deleted. A
                // missing one stops the upgrade with M_074, leaving only the backup folder behind.
                if (!System.IO.File.Exists(sOldServicePath + "\\Web.config"))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_074"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                System.IO.File.Copy(sOldServicePath + "\\Web.config", sDestPath + "\\ServiceWeb.config");
                if (!System.IO.File.Exists(sOldApplicationPath + "\\Web.config"))
                {
                    MessageBox.Show(MsgManager.GetMessage("M_074"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                System.IO.File.Copy(sOldApplicationPath + "\\Web.config", sDestPath + "\\ApplicationWeb.config");


                // From here on the target folders are changed. An exception after this point
                // reaches the outer catch and leaves the backup folder in place with the saved
                // Web.config files.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                lblUpgWebStatus.Text = "Upgrade process started...";

                // The service folder is emptied of every file and subfolder, but the folder itself
                // is kept, because CopyFoldersAndFiles copies into an existing destination.
                string[] sSrvFiles= System.IO.Directory.GetFiles(sOldServicePath);
                if(sSrvFiles!=null && sSrvFiles.Length!=0)
                {
                    for (int iCount = 0; iCount < sSrvFiles.Length; iCount++)
                    {
                        System.IO.File.Delete(sSrvFiles[iCount]);
                    }
                }
                string[] sSrvDirectories=System.IO.Directory.GetDirectories(sOldServicePath);
                if(sSrvDirectories!=null && sSrvDirectories.Length!=0)
                {
                    for(int iCount=0;iCount<sSrvDirectories.Length;iCount++)
                    {
                        System.IO.Directory.Delete(sSrvDirectories[iCount],true);
                    }
                }
                // A failed copy throws: the Web.config is still restored, and the upgrade stops
                // with the error before the application folder is touched.
                try
                {
                    CopyFoldersAndFiles( txtUpgradeFolder.Text + "\\WrenchService",sOldServicePath);
                }
                finally
                {
                    System.IO.File.Copy(sDestPath + "\\ServiceWeb.config", sOldServicePath + "\\Web.config");
                }
                lblUpgWebStatus.Text = "Upgrade Service folder completed...";
                // The application folder is emptied the same way, only after the service stage and
                // its Web.config restore have finished.
                string[] sWebFiles = System.IO.Directory.GetFiles(sOldApplicationPath);
                if (sWebFiles != null && sWebFiles.Length != 0)
                {
                    for (int iCount = 0; iCount < sWebFiles.Length; iCount++)
                    {
                        System.IO.File.Delete(sWebFiles[iCount]);
                    }
                }
                string[] sWebDirectories = System.IO.Directory.GetDirectories(sOldApplicationPath);
                if (sWebDirectories != null && sWebDirectories.Length != 0)
                {
                    for (int iCount = 0; iCount < sWebDirectories.Length; iCount++)
                    {
                        System.IO.Directory.Delete(sWebDirectories[iCount],true);
                    }
                }
                lblUpgWebStatus.Text = "Upgrade Application folder started...";
                try
                {
                    CopyFoldersAndFiles(txtUpgradeFolder.Text + "\\WrenchApplication", sOldApplicationPath);
                }
                finally
                {
                    System.IO.File.Copy(sDestPath + "\\ApplicationWeb.config", sOldApplicationPath + "\\Web.config");
                }
                lblUpgWebStatus.Text = "Upgrade Application folder completed...";

                // The backup folder is removed only after both Web.config files have been copied
                // back.
                if (System.IO.Directory.Exists(sDestPath))
                {
                    System.IO.Directory.Delete(sDestPath, true);
                }
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                MessageBox.Show(MsgManager.GetMessage("M_075"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                lblUpgWebStatus.Text = "";

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Recursively copies every file and subfolder from sSourcePath into sDestinationPath,
        /// which must already exist. For example, package\WrenchService\bin\a.dll ends up as
        /// target\bin\a.dll. Files are copied without overwrite, so any file that already exists at
        /// the destination throws and stops the copy partway. This works in the upgrade because the
        /// destination has just been emptied.
        /// </summary>
        private void CopyFoldersAndFiles(string sSourcePath, string sDestinationPath)
        {
            try
            {
                string sFileName = string.Empty;
                string[] files = System.IO.Directory.GetFiles(sSourcePath);
                if (files != null && files.Length != 0)
                {
                    for (int iCount = 0; iCount < files.Length; iCount++)
                    {
                        sFileName = System.IO.Path.GetFileName(files[iCount]);
                        // The file name is taken off the source path and combined with both roots,
                        // which keeps the same relative name at the destination.
                        System.IO.File.Copy(System.IO.Path.Combine(sSourcePath, sFileName), System.IO.Path.Combine(sDestinationPath, sFileName));
                    }
                }
                string[] sFolders=System.IO.Directory.GetDirectories(sSourcePath);
                string sTempFoldeName = string.Empty;
                string sDestinationName = string.Empty;
                if (sFolders != null && sFolders.Length != 0)
                {
                    for (int iCount = 0; iCount < sFolders.Length; iCount++)
                    {
                        sTempFoldeName = System.IO.Path.GetFileName(sFolders[iCount]);
                        sDestinationName = System.IO.Path.Combine(sDestinationPath, sTempFoldeName);
                        // Subfolders are created only when missing. An existing subfolder is
                        // reused and its files are added to it.
                        if (!System.IO.Directory.Exists(sDestinationName))
                        {
                            System.IO.Directory.CreateDirectory(sDestinationName);
                        }
                        // Recursion goes one directory level per call and ends at folders that
                        // have no subfolders.
                        CopyFoldersAndFiles(System.IO.Path.Combine(sSourcePath, sTempFoldeName), sDestinationName);
                    }
                }
            }
            catch (Exception)
            {
                // The caller shows the error and stops the upgrade.
                throw;
            }
        }



        /// <summary>
        /// Lets the user browse for the web access application folder. Cancel keeps the current
        /// text, and exceptions are swallowed.
        /// </summary>
        private void btnWebAccAppPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbdPath = new FolderBrowserDialog();
                fbdPath.Description = "Select a Web Access Application path from your system";
                if (fbdPath.ShowDialog() == DialogResult.OK) txtWebAccAppPath.Text = fbdPath.SelectedPath;
                fbdPath.Dispose();               
            }
            catch { }
        }

        /// <summary>
        /// Lets the user browse for the upgrade package folder that holds the WrenchService and
        /// WrenchApplication subfolders. Cancel keeps the current text.
        /// </summary>
        private void btnWebAccessUpdatesPath_Click(object sender, System.EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbdPath = new FolderBrowserDialog();
                fbdPath.Description = "Select a Upgrade Folder path from your system";
                if (fbdPath.ShowDialog() == DialogResult.OK) txtUpgradeFolder.Text = fbdPath.SelectedPath;
                fbdPath.Dispose();
            }
            catch { }
        }

        private void nudFrequencyOfScheduler_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #region Keydown event

        /// <summary>
        /// Only the '.' key is suppressed, so typing a decimal point has no effect. Every other
        /// character still reaches the control.
        /// </summary>
        private void nudFrequencyOfScheduler_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        private void nudTimeOutNormalUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        private void nudTimeOutVIPUser_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }
        #endregion

        #region SMS GateWays

        /// <summary>
        /// Opens the provider dialog in add mode. If the user saves, the new provider row and its
        /// header and country code rows are appended to the shared DataSets, and the grid is
        /// renumbered and rebound. Nothing changes when the dialog closes without bSaved.
        /// </summary>
        private void btnSMSAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // oTools is passed by ref, so the dialog works on the same settings object as this
                // form.
                frmServiceProvider oServiceProvider = new frmServiceProvider(ref oTools);
                oServiceProvider.oDsExistingServiceProviders = oDsServiceProvider;
                if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                    oServiceProvider.oDrServiceProviderRow = oDsServiceProvider.Tables[0].NewRow();
                if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                    oServiceProvider.oDtHeader = oDsHeader.Tables[0].Clone();
                oServiceProvider.bAdd = true;
                if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                    oServiceProvider.oDtCountryCode = oDsCountryCode.Tables[0].Clone();
                // This call is modal, and the code below runs only after the dialog closes.
                oServiceProvider.ShowDialog();

                if (oServiceProvider.bSaved)
                {
                    if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                    {
                        // The row is added only on save. A row created but never added stays
                        // outside the table.
                        if (oServiceProvider.oDrServiceProviderRow != null)
                            oDsServiceProvider.Tables[0].Rows.Add(oServiceProvider.oDrServiceProviderRow);
                        if (this.oDsServiceProvider != null && this.oDsServiceProvider.Tables.Count > 0
                            && this.oDsServiceProvider.Tables[0].Rows.Count > 0)
                        {
                            // SL_NO is reassigned from 1 in the current row order. For example,
                            // three providers plus the new one become 1, 2, 3, 4.
                            for (int iCount = 0; iCount < this.oDsServiceProvider.Tables[0].Rows.Count; iCount++)
                            {
                                this.oDsServiceProvider.Tables[0].Rows[iCount]["SL_NO"] = iCount + 1;
                            }
                        }
                        // Rebinding the grid makes the new row and the renumbered SL_NO values
                        // appear.
                        grdSMS.DataSource = oDsServiceProvider.Tables[0];
                    }
                    if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                    {
                        if (oServiceProvider.oDtHeader != null)
                        {
                            DataRow drHeader = null;
                            // Each header row from the dialog is copied column by column into a
                            // new row of the shared header table. The dialog's table is a separate
                            // object, so its rows cannot be added directly.
                            for (int iCount = 0; iCount < oServiceProvider.oDtHeader.Rows.Count; iCount++)
                            {
                                drHeader = null;
                                drHeader = oDsHeader.Tables[0].NewRow();
                                drHeader["SMS_PROVIDER_ID"] = oServiceProvider.oDtHeader.Rows[iCount]["SMS_PROVIDER_ID"];
                                drHeader["HEADER_NAME"] = oServiceProvider.oDtHeader.Rows[iCount]["HEADER_NAME"];
                                drHeader["HEADER_VALUE"] = oServiceProvider.oDtHeader.Rows[iCount]["HEADER_VALUE"];
                                oDsHeader.Tables[0].Rows.Add(drHeader);
                            }
                        }
                    }
                    // Country codes are appended the same way, using the SMS_PROVIDER_ID,
                    // COUNTRY_NAME and PREFIX columns.
                    if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                    {
                        if (oServiceProvider.oDtCountryCode != null)
                        {
                            DataRow drCountryCode = null;
                            for (int iCount = 0; iCount < oServiceProvider.oDtCountryCode.Rows.Count; iCount++)
                            {
                                drCountryCode = null;
                                drCountryCode = oDsCountryCode.Tables[0].NewRow();
                                drCountryCode["SMS_PROVIDER_ID"] = oServiceProvider.oDtCountryCode.Rows[iCount]["SMS_PROVIDER_ID"];
                                drCountryCode["COUNTRY_NAME"] = oServiceProvider.oDtCountryCode.Rows[iCount]["COUNTRY_NAME"];
                                drCountryCode["PREFIX"] = oServiceProvider.oDtCountryCode.Rows[iCount]["PREFIX"];
                                oDsCountryCode.Tables[0].Rows.Add(drCountryCode);
                            }
                        }
                    }
                }
               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the provider dialog in edit mode for the selected grid row. If the user saves, the
        /// provider's fields are written back and its header and country code rows in the shared
        /// DataSets are replaced. The focused row is restored afterwards. A row whose
        /// SMS_PROVIDER_ID does not parse to a positive number is skipped without a message.
        /// </summary>
        private void btnSMSEdit_Click(object sender, EventArgs e)
        {
            try
            {
                frmServiceProvider oServiceProvider = new frmServiceProvider(ref oTools);
                // With an empty grid, nothing happens.
                GridView view = grdSMS.DefaultView as GridView;
                if (view != null && view.RowCount > 0)
                {

                    // Only the first selected row is used. If rows exist but none is selected,
                    // indexing the empty array throws, and the catch shows the message.
                    DataRow row = view.GetDataRow(view.GetSelectedRows()[0]);
                    if (row != null)
                    {
                        int iIndex = -1;
                        // The focused handle is kept so focus can be put back on the same row
                        // after the dialog.
                        iIndex = grdvwSMS.FocusedRowHandle;

                        int iProviderID = 0;
                        int.TryParse(row["SMS_PROVIDER_ID"].ToString(), out iProviderID);
                        if (iProviderID > 0)
                        {

                            DataTable dtTemp = new DataTable();
                            DataRow[] drSelectedServiceProvider = null;
                            if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                                drSelectedServiceProvider = oDsServiceProvider.Tables[0].Select("SMS_PROVIDER_ID = " + iProviderID.ToString());
                            if (drSelectedServiceProvider != null && drSelectedServiceProvider.Length != 0)
                                oServiceProvider.oDrServiceProviderRow = drSelectedServiceProvider[0];
                            // Empty clones are set first because CopyToDataTable throws on an
                            // empty array. A provider with no headers or country codes still gets
                            // empty tables with the right columns.
                            if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                                oServiceProvider.oDtHeader = oDsHeader.Tables[0].Clone();
                            if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                                oServiceProvider.oDtCountryCode = oDsCountryCode.Tables[0].Clone();

                            DataRow[] drHeader = null;
                            if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                                drHeader = oDsHeader.Tables[0].Select("SMS_PROVIDER_ID = " + iProviderID.ToString());
                            // When matching rows exist, the dialog instead gets a detached copy of
                            // them, so edits there do not touch the shared table until saved.
                            if (drHeader != null && drHeader.Length != 0)
                                oServiceProvider.oDtHeader = drHeader.CopyToDataTable();

                            // The same array variable is reused to collect the provider's country
                            // code rows.
                            drHeader = null;
                            if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                                drHeader = oDsCountryCode.Tables[0].Select("SMS_PROVIDER_ID = " + iProviderID.ToString());
                            if (drHeader != null && drHeader.Length != 0)
                                oServiceProvider.oDtCountryCode = drHeader.CopyToDataTable();
                            // Edit mode, the provider ID and the full provider set are passed for
                            // the dialog to use.
                            oServiceProvider.bAdd = false;
                            oServiceProvider.iSelServiceProvider = iProviderID;
                            oServiceProvider.oDsExistingServiceProviders = this.oDsServiceProvider;
                            oServiceProvider.ShowDialog();

                            if (oServiceProvider.bSaved)
                            {
                                if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                                {
                                    if (oServiceProvider.oDrServiceProviderRow != null)
                                    {
                                        // Six provider fields are copied back from the dialog's
                                        // row onto the row in the shared table. That row was found
                                        // by ID above.
                                        drSelectedServiceProvider[0]["IS_DEFAULT"] = oServiceProvider.oDrServiceProviderRow["IS_DEFAULT"];
                                        drSelectedServiceProvider[0]["IS_ENABLED"] = oServiceProvider.oDrServiceProviderRow["IS_ENABLED"];
                                        drSelectedServiceProvider[0]["PROVIDER_NAME"] = oServiceProvider.oDrServiceProviderRow["PROVIDER_NAME"];
                                        drSelectedServiceProvider[0]["PROVIDER_URL"] = oServiceProvider.oDrServiceProviderRow["PROVIDER_URL"];
                                        drSelectedServiceProvider[0]["CALL_METHOD"] = oServiceProvider.oDrServiceProviderRow["CALL_METHOD"];
                                        drSelectedServiceProvider[0]["CALL_TEXT"] = oServiceProvider.oDrServiceProviderRow["CALL_TEXT"];
                                    }
                                }
                                if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                                {
                                    if (oServiceProvider.oDtHeader != null)
                                    {
                                        // All existing header rows for this provider are removed
                                        // and rebuilt from the dialog's table, so headers removed
                                        // in the dialog disappear and none are duplicated.
                                        DataRow[] drRemove = oDsHeader.Tables[0].Select("SMS_PROVIDER_ID =" + iProviderID.ToString());
                                        if (drRemove != null && drRemove.Length != 0)
                                        {
                                            for (int iCount = 0; iCount < drRemove.Length; iCount++)
                                                oDsHeader.Tables[0].Rows.Remove(drRemove[iCount]);
                                        }
                                        DataRow drNewHeader = null;
                                        for (int iCount = 0; iCount < oServiceProvider.oDtHeader.Rows.Count; iCount++)
                                        {
                                            drNewHeader = null;
                                            drNewHeader = oDsHeader.Tables[0].NewRow();
                                            drNewHeader["SMS_PROVIDER_ID"] = oServiceProvider.oDtHeader.Rows[iCount]["SMS_PROVIDER_ID"];
                                            drNewHeader["HEADER_NAME"] = oServiceProvider.oDtHeader.Rows[iCount]["HEADER_NAME"];
                                            drNewHeader["HEADER_VALUE"] = oServiceProvider.oDtHeader.Rows[iCount]["HEADER_VALUE"];
                                            oDsHeader.Tables[0].Rows.Add(drNewHeader);
                                        }
                                    }
                                }
                                if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                                {
                                    if (oServiceProvider.oDtCountryCode != null)
                                    {
                                        // Country codes for the provider are replaced in the same
                                        // remove-then-add way.
                                        DataRow[] drRemove = oDsCountryCode.Tables[0].Select("SMS_PROVIDER_ID =" + iProviderID.ToString());
                                        if (drRemove != null && drRemove.Length != 0)
                                        {
                                            for (int iCount = 0; iCount < drRemove.Length; iCount++)
                                                oDsCountryCode.Tables[0].Rows.Remove(drRemove[iCount]);
                                        }

                                        DataRow drCountryCode = null;
                                        for (int iCount = 0; iCount < oServiceProvider.oDtCountryCode.Rows.Count; iCount++)
                                        {
                                            drCountryCode = null;
                                            drCountryCode = oDsCountryCode.Tables[0].NewRow();
                                            drCountryCode["SMS_PROVIDER_ID"] = oServiceProvider.oDtCountryCode.Rows[iCount]["SMS_PROVIDER_ID"];
                                            drCountryCode["COUNTRY_NAME"] = oServiceProvider.oDtCountryCode.Rows[iCount]["COUNTRY_NAME"];
                                            drCountryCode["PREFIX"] = oServiceProvider.oDtCountryCode.Rows[iCount]["PREFIX"];
                                            oDsCountryCode.Tables[0].Rows.Add(drCountryCode);
                                        }
                                    }
                                }
                            }
                            // The focus is put back on the row that was edited.
                            grdvwSMS.FocusedRowHandle = iIndex;
                        }
                    }
                    else
                        MessageBox.Show(MsgManager.GetMessage("M_076"), "Wrench", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

    }
}
