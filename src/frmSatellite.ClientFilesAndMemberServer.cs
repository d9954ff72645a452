/*
 * Copies the local CLIENT_FILES folder into the server vault, rewrites the viewer INI directory
 * keys, drives the browse, launch and Excel-server buttons, and validates and registers a member
 * server. Client files go either by plain file copy or through WrenchServer web calls, chosen by
 * the "File Transport Mode" config value, and each remote call gets a fresh token.
 * ValidateMemberServer fills the shared oDsMemberServerDet and the member text boxes, and
 * AddMemberServer reads that DataSet, running validation itself only while the field is still
 * null. Vault path changes are tracked through sOldVaultPath, and server rows are keyed by the
 * iNativeServerID field.
 */
#region Using
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using System.Management;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Net.Mail;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraNavBar;

using ServerMsg;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlClient;
using ServerConfig.SatelliteServer;
using DevExpress.XtraGrid;
using System.Linq;
using Shared;
#endregion
namespace ServerConfig
{
    public partial class frmSatellite : System.Windows.Forms.Form
    {
        /// <summary>
        /// Save the Satellite Server to save the client files in the client_Files
        /// </summary>
        private void SaveClientFiles()
        {
            // The vault path box must not be empty, because the last-character check below indexes
            // Length - 1. Any failure, including a config read failure, a bad transport mode or a
            // remote error, is thrown to the caller.
            Msg("Please wait while we upload your client files...");
            string sErr = string.Empty;
            string sKey = string.Empty;
            string sVaultPath = string.Empty;
            string sTransMode = string.Empty;
            string sBaseVaultPath = txtServerVaultPath.Text.Trim();
            // A backslash is appended only when missing, so "D:\Vault" and "D:\Vault\" both give
            // sPath "D:\Vault\CLIENT_FILES" and strMailLogPath "D:\Vault\Mails".
            if (sBaseVaultPath[sBaseVaultPath.Length - 1].ToString() != "\\")
            {
                sBaseVaultPath = sBaseVaultPath + "\\";
            }
            string sPath = sBaseVaultPath + "CLIENT_FILES";
            string strMailLogPath = sBaseVaultPath + "Mails";
            // The source is always the CLIENT_FILES folder beside the running executable, whatever
            // the transport mode.
            string sSourcePath = Application.StartupPath + "\\CLIENT_FILES";
            // The transport mode text is read here and converted with Convert.ToInt32 further
            // down, so a non-numeric value throws at that point.
            if (Tools.ReadConfigData(ConfigAppName, "File Transport Mode", ref sTransMode, ConfigurationFileName, ref sErr) < 0)
                throw new Exception(MsgManager.GetMessage("M_111"));
            //59671
            if (File.Exists(Path.Combine(sSourcePath, "X64.zip")))
            {
                // The zip is opened as a shell folder so its items can be copied straight into the
                // source folder. The zip is then deleted, and its extracted contents are picked up
                // by the upload below like any other file.
                Shell32.Shell objShell;
                objShell = new Shell32.Shell();
                Shell32.Folder objMySourceFldr;
                Shell32.Folder objMyTargetFldr;
                objMySourceFldr = objShell.NameSpace(sSourcePath);
                objMyTargetFldr = objShell.NameSpace(Path.Combine(sSourcePath, "X64.zip"));
                foreach (Shell32.FolderItem fi in objMyTargetFldr.Items())
                {
                    objMySourceFldr.CopyHere(fi, 20);
                }
                File.Delete(Path.Combine(sSourcePath, "X64.zip"));
            }

            if (Directory.Exists(sSourcePath))
            {
                string[] sDirFiles = null;
                string[] sDirectories = null;
                string sFilePath = string.Empty;
                DirectoryInfo di = null;
                // Local mode writes to the vault path directly through the file system, so that
                // path must be reachable from this machine.
                if (Convert.ToInt32(sTransMode.Trim()) == (int)Enumerators.FileTransferMode.Local)
                {
                    sDirectories = Directory.GetDirectories(sSourcePath);
                    for (int i = 0; i < sDirectories.Length; i++)
                    {
                        // GetParent of "dir\ABC" returns dir itself, so di.Name is the subfolder's
                        // last segment. For example, "C:\App\CLIENT_FILES\Icons\ABC" gives
                        // "Icons".
                        di = Directory.GetParent(sDirectories[i] + "\\ABC");
                        // Directory.CreateDirectory also creates missing parents, so CLIENT_FILES
                        // under the vault is made here even before the explicit check further
                        // down.
                        if (!Directory.Exists(sPath + "\\" + di.Name))
                            Directory.CreateDirectory(sPath + "\\" + di.Name);

                        sDirFiles = null;
                        // Only files lying directly inside each first-level subfolder are copied.
                        // Folders nested deeper are not walked.
                        sDirFiles = Directory.GetFiles(sSourcePath + "\\" + di.Name);
                        foreach (string FilePath in sDirFiles)
                        {
                            sFilePath = sPath + "\\" + di.Name + "\\" + Path.GetFileName(FilePath);
                            // A file that already exists in the vault is left as it is, so a rerun
                            // copies only new files and never refreshes changed ones.
                            if (!File.Exists(sFilePath))
                                File.Copy(FilePath, sFilePath);
                        }
                    }
                    //Folder end


                    //Get files ::
                    sDirFiles = null;
                    sDirFiles = Directory.GetFiles(sSourcePath);
                    //Creating Server folder

                    if (!Directory.Exists(sPath))
                        Directory.CreateDirectory(sPath);
                    // The Mails folder is created only in local mode. The remote branch does not
                    // create it.
                    if (!Directory.Exists(strMailLogPath))
                        Directory.CreateDirectory(strMailLogPath);
                    //Creating Server folder ends

                    foreach (string FilePath in sDirFiles)
                    {
                        sFilePath = sPath + "\\" + Path.GetFileName(FilePath);
                        if (!File.Exists(sFilePath))
                            File.Copy(FilePath, sFilePath);
                    }
                }
                else
                {
                    string sURL = string.Empty;
                    string sTemp = string.Empty;
                    if (Tools.ReadConfigData(ConfigAppName, "Auxiliary Server URL", ref sURL, ConfigurationFileName, ref sErr) < 0)
                        throw new Exception(MsgManager.GetMessage("M_111"));
                    // The auxiliary server URL is stored encrypted in the config. A read or
                    // decrypt failure throws the same M_111 message as a bad transport mode.
                    if (Cryptography.Decrypt_String(sURL, ref sTemp, ref sErr) < 0)
                        throw new Exception(MsgManager.GetMessage("M_111"));
                    //To Remove the extra character will be appended.
                    sTemp = sTemp.Replace("\0", "");
                    ServerConfig.SatelliteServer.WrenchServer objServer = new ServerConfig.SatelliteServer.WrenchServer();
                    objServer.Url = sTemp;
                    string sProxyURL = string.Empty;
                    string sProxyUserName = string.Empty;
                    string sProxyPassword = string.Empty;
                    GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                    // Proxy details from the config file are applied before the first remote call,
                    // so every request below goes through them.
                    SetProxyForAuxiliaryServer(ref objServer, sProxyURL, sProxyUserName, sProxyPassword);
                    CommonFunctions objCommon = new CommonFunctions();
                    // The remote root CLIENT_FILES folder is created first because files and
                    // subfolders are put under it. A negative return means failure, and sErr
                    // carries the server's text.
                    if (!objServer.IsDirectoryExists(objCommon.CreateToken(), sPath))
                        if (objServer.CreateDirectory(objCommon.CreateToken(), sPath, ref sErr) < 0)
                            throw new Exception(sErr);

                    sDirectories = Directory.GetDirectories(sSourcePath);
                    for (int i = 0; i < sDirectories.Length; i++)
                    {
                        di = Directory.GetParent(sDirectories[i] + "\\ABC");
                        //Creating Directory
                        sFilePath = sPath + "\\" + di.Name;
                        if (!objServer.IsDirectoryExists(objCommon.CreateToken(), sFilePath))
                            if (objServer.CreateDirectory(objCommon.CreateToken(), sFilePath, ref sErr) < 0)
                                throw new Exception(sErr);

                        sDirFiles = null;
                        sDirFiles = Directory.GetFiles(sSourcePath + "\\" + di.Name);
                        foreach (string FilePath in sDirFiles)
                        {
                            sFilePath = sPath + "\\" + di.Name + "\\" + Path.GetFileName(FilePath);
                            // One log line such as "05-Mar-2024 14:07<TAB>Called from
                            // SaveClientFile" is appended for every file considered, even when the
                            // file is then skipped as already present.
                            File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from SaveClientFile" + Environment.NewLine);
                            //Copy Document from Client Laptop to Main Server.
                            if (!objServer.IsFileExists(objCommon.CreateToken(), sFilePath))
                                if (objServer.PutFile(objCommon.CreateToken(), sFilePath, File.ReadAllBytes(FilePath), ref sErr) < 0)
                                    throw new Exception(sErr);
                        }
                    }
                    //Get files 
                    sDirFiles = null;
                    sDirFiles = Directory.GetFiles(sSourcePath);
                    foreach (string FilePath in sDirFiles)
                    {
                        sFilePath = sPath + "\\" + Path.GetFileName(FilePath);

                        File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from SaveClientFile" + Environment.NewLine);
                        //Copy Document from Client Laptop to Main Server.
                        if (!objServer.IsFileExists(objCommon.CreateToken(), sFilePath))
                            if (objServer.PutFile(objCommon.CreateToken(), sFilePath, File.ReadAllBytes(FilePath), ref sErr) < 0)
                                throw new Exception(sErr);
                    }
                    // Dispose is reached only when every call succeeds. A thrown error leaves the
                    // proxy undisposed.
                    objServer.Dispose();
                }
                // When the vault path has changed, every stored document path is rewritten with a
                // plain text replacement of the old prefix. A database error here is passed on, so
                // the save is not reported as done.
                try
                {
                    sPath = sPath + "\\";
                    // This check sits inside the source-folder existence test, so the vault path
                    // rewrite runs only when CLIENT_FILES exists locally. The comparison uses the
                    // untrimmed text box value.
                    if (sOldVaultPath != txtServerVaultPath.Text)
                    {
                        // REPLACE changes every occurrence of the old path in each row. For
                        // example, with old "D:\Vault" and new "E:\Store",
                        // "D:\Vault\CLIENT_FILES\a.dwg" becomes "E:\Store\CLIENT_FILES\a.dwg".
                        // Single quotes are doubled so paths containing them stay valid SQL.
                        string sSql = "UPDATE VERSION_INDEX SET VI_VAULT_PATH =  REPLACE(VI_VAULT_PATH,'" + (sOldVaultPath ?? string.Empty).Replace("'", "''") + "','" + txtServerVaultPath.Text.Replace("'", "''") + "')";
                        ExecuteQuery(ConnectionString, sSql);
                        // The old path is updated only after the query succeeds, so a failed
                        // update is retried on the next save.
                        sOldVaultPath = txtServerVaultPath.Text;
                    }
                }
                catch { throw; }
            }
        }

        /// <summary>
        /// Writes the cache, user-profile and markup folder keys into the viewer server INI. Empty
        /// text boxes leave their keys untouched, and an empty INI path makes the method do
        /// nothing. Errors are shown as a warning and are not passed on to the caller.
        /// </summary>
        private void SaveViewerDetailsToIni()
        {
            string sIniFileName = string.Empty;
            string sErr = string.Empty;
            byte[] arrContent = null;
            Int32 iOffset = 0;
            // A single GetFileNew call is made from offset 0 with this 500000-byte chunk size.
            // Success is a return value of exactly 1.
            int iChunkSize = 500000;

            try
            {
                // On the main server the INI is edited in place at its own path. Otherwise it is
                // downloaded from txtServerURL, edited in the temp folder and uploaded back to the
                // same remote path.
                if (IsMainServer)
                {
                    if (txtJVueServerIni.Text.Trim().Length == 0)
                        return;
                    //Update the Cache Folder,User Profile,Audit,Markup Folders
                    sIniFileName = txtJVueServerIni.Text.Trim();
                    if (txtCacheFolder.Text.Trim().Length > 0)
                    {
                        //Cache Folder
                        Tools.WritePrivateProfileString("Server", "Directory", txtCacheFolder.Text.Trim(), sIniFileName);
                    }

                    if (txtUserProfile.Text.Trim().Length > 0)
                    {
                        //User Profile
                        Tools.WritePrivateProfileString("Users", "Directory", txtUserProfile.Text.Trim(), sIniFileName);
                    }

                    // The markup box holds a file path, and only its folder is written. For
                    // example, "D:\Markups\list.txt" stores "D:\Markups".
                    if (txtMarkUp.Text.Trim().Length > 0)
                    {
                        //Markup
                        Tools.WritePrivateProfileString("Markups", "Directory", Path.GetDirectoryName(txtMarkUp.Text.Trim()), sIniFileName);
                    }
                }
                else
                {
                    if (txtJVueServerIni.Text.Trim().Length == 0)
                        return;

                    //Get the File
                    ServerConfig.SatelliteServer.WrenchServer objServer = new ServerConfig.SatelliteServer.WrenchServer();
                    objServer.Url = txtServerURL.Text.Trim();
                    CommonFunctions objCommon = new CommonFunctions();

                    string sProxyURL = string.Empty;
                    string sProxyUserName = string.Empty;
                    string sProxyPassword = string.Empty;
                    GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                    SetProxyForAuxiliaryServer(ref objServer, sProxyURL, sProxyUserName, sProxyPassword);

                    if (objServer.GetFileNew(objCommon.CreateToken(), txtJVueServerIni.Text.Trim(), ref arrContent, ref iOffset, iChunkSize, ref sErr) != 1)
                        throw new Exception(sErr);

                    //Copy File to Temp Folder
                    if (!Directory.Exists(CommonFunctions.sTempFolder))
                        Directory.CreateDirectory(CommonFunctions.sTempFolder);
                    // sTempFolder is joined by plain concatenation, so its value must end with a
                    // path separator for the file to land inside it.
                    sIniFileName = CommonFunctions.sTempFolder + Path.GetFileName(txtJVueServerIni.Text.Trim());
                    // The downloaded bytes go to a local copy so WritePrivateProfileString, which
                    // works on a file path, can edit them.
                    File.WriteAllBytes(sIniFileName, arrContent);

                    if (txtCacheFolder.Text.Trim().Length > 0)
                    {
                        //Cache Folder
                        Tools.WritePrivateProfileString("Server", "Directory", txtCacheFolder.Text.Trim(), sIniFileName);
                    }

                    if (txtUserProfile.Text.Trim().Length > 0)
                    {
                        //User Profile
                        Tools.WritePrivateProfileString("Users", "Directory", txtUserProfile.Text.Trim(), sIniFileName);
                    }

                    if (txtMarkUp.Text.Trim().Length > 0)
                    {
                        //Markup
                        Tools.WritePrivateProfileString("Markups", "Directory", Path.GetDirectoryName(txtMarkUp.Text.Trim()), sIniFileName);
                    }

                    //Update File
                    arrContent = File.ReadAllBytes(sIniFileName);
                    File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from SaveViewDetails" + Environment.NewLine);
                    // The edited local copy is read back and uploaded whole, with its full length
                    // as the size argument. Any return other than 1 is treated as failure.
                    if (objServer.PutFileNew(objCommon.CreateToken(), txtJVueServerIni.Text.Trim(), arrContent, true, arrContent.Length, ref sErr) != 1)
                        throw new Exception(sErr);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void btnCacheFolder_Click(object sender, EventArgs e)
        {
            try
            {
                // The cache-folder and user-profile buttons call Browse with 0, while the INI and
                // markup buttons call it with 1. Each passes the server URL so Browse can reach
                // that server.
                txtCacheFolder.Text = Browse(0, txtServerURL.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnJVueServerIni_Click(object sender, EventArgs e)
        {
            try
            {
                txtJVueServerIni.Text = Browse(1, txtServerURL.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnUserProfile_Click(object sender, EventArgs e)
        {
            try
            {
                txtUserProfile.Text = Browse(0, txtServerURL.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnMarkUp_Click(object sender, EventArgs e)
        {
            try
            {
                txtMarkUp.Text = Browse(1, txtServerURL.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGoURLView_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtURLView.Text.Trim().Length == 0)
                    return;
                // Process.Start hands the text to the shell, which opens it with its default
                // handler. A blank box does nothing, and a launch error is shown as a warning. The
                // other "Go" buttons below follow the same pattern, each with its own text box.
                System.Diagnostics.Process.Start(txtURLView.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGoURLViewMarkUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtURLViewMarkUp.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtURLViewMarkUp.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGoCreateMarkup_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCreateMarkup.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtCreateMarkup.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGoURLCompare_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtURLCompare.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtURLCompare.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGoURLServelet_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtCODEBASE.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtCODEBASE.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnGojre_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJrepath.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtJrepath.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #region Publisher Services
        private void btnNewPublishSer_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens in New mode for the current iServerID. On OK no list is
                // reloaded here.
                frmPublishingServerLists frmPSList = new frmPublishingServerLists(ConnectionString, Enumerators.OperationMode.New, iServerID);
                if (frmPSList.ShowDialog() == DialogResult.OK)
                {
                    string sMessage = string.Empty;
                }
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnDeletePublishSer_Click(object sender, EventArgs e)
        {

        }

        private void btnPropertiesPublishSer_Click(object sender, EventArgs e)
        {

        }
        #endregion
        #region Excel Server
        private void btnNewExcelSer_Click(object sender, EventArgs e)
        {
            try
            {
                frmExcelServerList frmESList = new frmExcelServerList(ConnectionString, Enumerators.OperationMode.New, iServerID);
                if (frmESList.ShowDialog() == DialogResult.OK)
                {
                    string sMessage = string.Empty;
                    // After a successful add the Excel server grid is reloaded. An error text
                    // returned by the reload is not shown.
                    FillExcelServerDetails(ref sMessage);

                }
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads the Excel Server Grid
        /// </summary>
        /// <param name="sErr"></param>
        private void FillExcelServerDetails(ref string sErr)
        {
            // Fills sErr instead of throwing, so a query failure leaves the grid's previous
            // contents in place.
            string sSql = string.Empty;
            DataSet oDs = null;

            try
            {
                // Only rows for the current server that are not soft-deleted are listed, which is
                // why a delete below merely sets IS_DELETED.
                sSql = "SELECT EXCEL_SERV_ID,SERVER_ID,EXCEL_SERVER_URL  FROM EXCEL_SERVER_MST WHERE SERVER_ID=" + iServerID.ToString() + " AND IS_DELETED=0";
                oDs = this.GetData(ConnectionString, sSql);
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    // The grid is bound to a DataView. The delete and properties methods cast
                    // DataSource back to DataView and depend on this.
                    gcExcelServer.DataSource = oDs.Tables[0].DefaultView;
                }
                else
                {
                    // An empty result unbinds the grid, which the delete and properties checks
                    // then report as M_112.
                    gcExcelServer.DataSource = null;
                }
            }
            catch (Exception e)
            {
                sErr = e.Message;
            }
        }

        private void btnDeleteExcelSer_Click(object sender, EventArgs e)
        {
            DeleteExcelServer(true);
        }
        /// <summary>
        /// ShowMessage only controls whether an error is displayed. Errors are never returned to
        /// the caller.
        /// </summary>
        private void DeleteExcelServer(bool ShowMessage)
        {
            string sErr = string.Empty;
            int[] iRowNos = null;
            int iExcelServID = -1;
            try
            {
                if (gcExcelServer.DataSource == null)
                    throw new Exception(MsgManager.GetMessage("M_112"));

                if (((DataView)gcExcelServer.DataSource).ToTable().Rows.Count < 1)
                    throw new Exception(MsgManager.GetMessage("M_112"));

                if (gridView2 == null || gridView2.RowCount < 0)
                    throw new Exception(MsgManager.GetMessage("M_113"));

                // Each selected row is confirmed separately. Answering No stops the loop, and rows
                // already confirmed stay deleted.
                iRowNos = gridView2.GetSelectedRows();
                for (int i = 0; i < iRowNos.Length; i++)
                {
                    // The ID is parsed from the cell's display text. Text that does not parse
                    // leaves iExcelServID at 0.
                    Int32.TryParse(gridView2.GetRowCellDisplayText(iRowNos[i], "EXCEL_SERV_ID").ToString(), out iExcelServID);
                    if (MessageBox.Show(MsgManager.GetMessage("M_114"), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                    {
                        string[] sSql = new string[1];

                        // Deletion is soft: the row is only flagged.
                        sSql[0] = "UPDATE EXCEL_SERVER_MST SET IS_DELETED=1 WHERE EXCEL_SERV_ID = " + iExcelServID.ToString();
                        ExecuteQuery(ConnectionString, sSql);
                    }
                    else
                        break;
                }
                // The grid is reloaded once the selected rows are done, so the selected indices
                // keep pointing at the rows they were read from.
                FillExcelServerDetails(ref sErr);
            }
            catch (Exception e)
            {
                if (ShowMessage)
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnPropertiesExcelSer_Click(object sender, EventArgs e)
        {
            ShowExcelServerProperties(true);
        }
        /// <summary>
        /// Opens one properties dialog per selected row, in selection order, and reloads the grid
        /// after each one closed with OK.
        /// </summary>
        private void ShowExcelServerProperties(bool ShowMessage)
        {
            int[] iRowNos = null;
            string sMessage = string.Empty;

            try
            {
                if (gcExcelServer.DataSource == null)
                    throw new Exception(MsgManager.GetMessage("M_112"));

                if (((DataView)gcExcelServer.DataSource).ToTable().Rows.Count < 1)
                    throw new Exception(MsgManager.GetMessage("M_112"));

                if (gridView2 == null || gridView2.RowCount < 0)
                    throw new Exception(MsgManager.GetMessage("M_113"));

                iRowNos = gridView2.GetSelectedRows();
                for (int a = 0; a < iRowNos.Length; a++)
                {
                    frmExcelServerList frmESList = new frmExcelServerList(ConnectionString, Enumerators.OperationMode.Properties, iServerID);
                    // The dialog receives the selected DataRow itself to show and edit.
                    frmESList.oDrSelectedServer = gridView2.GetDataRow(iRowNos[a]);

                    if (frmESList.ShowDialog() == DialogResult.OK)
                    {
                        FillExcelServerDetails(ref sMessage);
                    }
                }
            }
            catch (Exception e)
            {
                if (ShowMessage)
                    MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        private void btnGoURLJvue_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtJVue.Text.Trim().Length == 0)
                    return;
                System.Diagnostics.Process.Start(txtJVue.Text);
            }
            catch (System.Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnMemberValidate_Click(object sender, EventArgs e)
        {
            string strError = string.Empty;
            try
            {
                // A result above 0 counts as success, and M_115 is shown. Otherwise the error text
                // filled in by the validation is shown.
                if (ValidateMemberServer(ref strError) > 0)
                    MessageBox.Show(MsgManager.GetMessage("M_115"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(strError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Validate the Main Server against the DB of the Satellite Server
        /// </summary>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        private int ValidateMemberServer(ref string rsErr)
        {
            #region Variables

            // Returns 1 on success and -1 on any failure, with the message in rsErr. On success
            // the member text boxes and check boxes are filled from the member's server row.
            int iRetVal = -1;

            #endregion
            // The shared DataSet is replaced before any check runs. After a failed URL check it is
            // therefore empty rather than null, and AddMemberServer then reports M_122 instead of
            // validating again.
            oDsMemberServerDet = new DataSet();
            string sErr = string.Empty;
            try
            {

                #region URL check
                if (txtMemberServerURL.Text.Trim().Equals(string.Empty))
                {
                    rsErr = MsgManager.GetMessage("M_116");
                    return -1;
                }

                if (!CustomRegularExpressions.IsValidURL(txtMemberServerURL.Text.Trim()))
                {
                    rsErr = MsgManager.GetMessage("M_117");
                    return -1;
                }
                #endregion

                ServerConfig.SatelliteServer.WrenchServer objServer = new ServerConfig.SatelliteServer.WrenchServer();
                objServer.Url = txtMemberServerURL.Text.Trim();
                CommonFunctions objCommon = new CommonFunctions();
                // The token here comes from the license file rather than CreateToken. The remote
                // call fills oDsMemberServerDet with the member's server list.
                if (objServer.ValidateMemberServer(objCommon.CreateTokenFromLicenseFile(LicenseFileName), ref oDsMemberServerDet, ref sErr) < 0)
                {
                    rsErr = MsgManager.GetMessage("M_118") + sErr;
                    return -1;
                }
                if (oDsMemberServerDet == null || oDsMemberServerDet.Tables.Count == 0 || oDsMemberServerDet.Tables[0].Rows.Count == 0)
                {
                    rsErr = MsgManager.GetMessage("M_119");
                    return -1;
                }

                // With the different-domain box checked, an impersonation user name must already
                // be set. With it unchecked, any stored impersonation credentials are cleared as a
                // side effect of validating.
                if (chkDiffDomain.CheckState == CheckState.Checked)
                {
                    if (sImpUsr_UserName.Trim().Length == 0)
                    {
                        rsErr = MsgManager.GetMessage("M_120");
                        return -1;
                    }
                }
                else
                {
                    sImpUsr_Password = string.Empty;
                    sImpUsr_UserName = string.Empty;
                }

                // The member's own row is found by its URL. If no row matches, the first row with
                // SERVER_TYPE=1 is used instead. The untrimmed text is passed through CompileSQL
                // before being placed in the filter.
                DataRow[] drsMain = oDsMemberServerDet.Tables[0].Select("SERVER_URL='" + CompileSQL(txtMemberServerURL.Text) + "'");
                if (drsMain.Length == 0)
                    drsMain = oDsMemberServerDet.Tables[0].Select("SERVER_TYPE=1");

                if (drsMain.Length == 0)
                {
                    rsErr = MsgManager.GetMessage("M_121");
                    return -1;
                }
                else
                {
                    // A member whose chosen row carries this installation's native server ID is
                    // rejected with M_118.
                    if (drsMain[0]["SERVER_ID"].ToString().Equals(iNativeServerID.ToString()))//BUTO-4566 changes
                    {
                        rsErr = MsgManager.GetMessage("M_118");
                        return -1;
                    }
                    this.txtMemberName.Text = drsMain[0]["SERVER_DESC"].ToString();
                    this.txtMemberPublicURL.Text = drsMain[0]["EXT_SERVER_URL"].ToString();
                    this.txtMemberInternalAtomURL.Text = drsMain[0]["INTERNAL_ATOM_URL"].ToString();
                    this.txtMemberExternalAtomURL.Text = drsMain[0]["EXTERNAL_ATOM_URL"].ToString();
                    this.txtMemberVaultPath.Text = drsMain[0]["SERVER_VAULT_PATH"].ToString();
                    this.txtMemberRemarks.Text = drsMain[0]["REMARKS"].ToString();
                    // Only the exact text "1" checks the box. Any other value, including an empty
                    // string from DBNull, leaves it unchecked.
                    if (drsMain[0]["DISABLED"].ToString() == "1")
                        chkMemberDisabled.Checked = true;
                    else
                        chkMemberDisabled.Checked = false;
                    if (drsMain[0]["ALLOW_REPLICATION"].ToString() == "1")
                        chkMemberReplication.Checked = true;
                    else
                        chkMemberReplication.Checked = false;
                }
                iRetVal = 1;
            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                iRetVal = -1;
            }
            finally
            {

            }
            return iRetVal;
        }

        /// <summary>
        /// Add the Satelite Server to the Main Server in DB
        /// </summary>
        /// <param name="rsErr"></param>
        /// <returns></returns>
        /// 
        private int AddMemberServer(ref string rsErr)
        {

            #region Variables
            // Returns the value of ConfigureMemberServer on success and -1 on failure, with the
            // message in rsErr. Errors, including those thrown by helpers, end up in rsErr.
            int iRetVal = -1;

            DataSet oDs = new DataSet();
            int iPubId = 0;
            int iNewServerId = 0;

            int iTotalServers = 0;
            string[] sSql = new string[2];
            #endregion
            try
            {
                // Validation runs here only if it has never run. An earlier result, successful or
                // not, is reused as it is.
                if (oDsMemberServerDet == null)
                {
                    if (ValidateMemberServer(ref rsErr) < 1)
                    {
                        return -1;
                    }
                }
                if (oDsMemberServerDet == null || oDsMemberServerDet.Tables.Count == 0 || oDsMemberServerDet.Tables[0].Rows.Count == 0)
                {
                    rsErr = MsgManager.GetMessage("M_122");
                    return -1;
                }

                // GetListOfServers throws when this database has no servers, and the catch below
                // turns that into rsErr.
                GetListOfServers(ref oDs);

                //Check the GUID of the Member Servers are available
                for (int i = 0; i < oDsMemberServerDet.Tables[0].Rows.Count; i++)
                {
                    // Every GUI_ID in the member's server list must already exist locally. A
                    // single missing one rejects the member with M_123.
                    if (oDs.Tables[0].Select("GUI_ID='" + oDsMemberServerDet.Tables[0].Rows[i]["GUI_ID"].ToString() + "'").Length == 0)
                    {
                        rsErr = MsgManager.GetMessage("M_123");
                        return -1;
                    }
                }

                //Get Native Server ID
                iPubId = iNativeServerID;
                // The native server ID acts as the publisher, and 0 is treated as not configured.
                if (iPubId == 0)
                {
                    rsErr = MsgManager.GetMessage("M_124");
                    return -1;
                }
                iTotalServers = oDsMemberServerDet.Tables[0].Rows.Count;
                //Generate a new Server ID to Assign in Member Server
                iNewServerId = GetNextServerID(iTotalServers);

                ServerConfig.SatelliteServer.WrenchServer objServer = new ServerConfig.SatelliteServer.WrenchServer();
                objServer.Url = txtMemberServerURL.Text.Trim();
                CommonFunctions objCommon = new CommonFunctions();
                // The member receives its new server ID and this server's ID as its publisher.
                iRetVal = objServer.ConfigureMemberServer(objCommon.CreateTokenFromLicenseFile(LicenseFileName), iNewServerId, iPubId, ref rsErr);
                if (iRetVal < 1)
                {
                    rsErr = MsgManager.GetMessage("M_125") + rsErr;
                    return -1;
                }
                // If this server's row does not yet name itself as publisher, it and every row
                // whose parent it is are pointed at it. For example, with native ID 3, rows with
                // SERVER_ID=3 and PARENT_SERVER_ID=3 get PUBLISHER_SERVER_ID=3.
                if (oDs.Tables[0].Select("SERVER_ID=" + iNativeServerID.ToString() + " AND PUBLISHER_SERVER_ID=" + iPubId.ToString()).Length == 0)
                {
                    sSql[0] = "UPDATE SERVER_MST SET PUBLISHER_SERVER_ID=" + iPubId.ToString() + " WHERE SERVER_ID=" + iNativeServerID.ToString();
                    sSql[1] = "UPDATE SERVER_MST SET PUBLISHER_SERVER_ID=" + iPubId.ToString() + " WHERE PARENT_SERVER_ID=" + iNativeServerID.ToString();
                    ExecuteQuery(ConnectionString, sSql);
                }

            }
            catch (Exception ex)
            {
                rsErr = ex.Message;
                iRetVal = -1;
            }
            finally
            {

            }
            return iRetVal;
        }

        /// <summary>
        /// Get the list of Servers in the DB
        /// </summary>
        /// <param name="oDsServers"></param>
        private void GetListOfServers(ref DataSet oDsServers)
        {
            // Returns every SERVER_MST row through the ref parameter and throws M_087 when there
            // are none. The empty DataSet created first is replaced by GetData's result.
            string sSQL = "SELECT * FROM SERVER_MST";
            oDsServers = new DataSet();
            oDsServers = GetData(ConnectionString, sSQL);
            if (oDsServers == null || oDsServers.Tables.Count == 0 || oDsServers.Tables[0].Rows.Count == 0)
                throw new Exception(MsgManager.GetMessage("M_087"));
        }

        /// <summary>
        /// Get the native server ID
        /// </summary>
        /// <returns></returns>
        private int GetNativeServerID()
        {
            // This local variable shadows the field of the same name, so the field is not set
            // here. Callers must store the result themselves.
            int iNativeServerID = 0;
            string sSQL = "SELECT NATIVE_SERVER_ID FROM SYS_CONFIG";
            DataSet oDs = new DataSet();
            oDs = GetData(ConnectionString, sSQL);
            if (oDs == null || oDs.Tables.Count == 0 || oDs.Tables[0].Rows.Count == 0 || oDs.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString().Length == 0)
                throw new Exception("Failed to get native server ID.");
            // A non-empty value that is not numeric makes TryParse return 0, which AddMemberServer
            // treats as a missing native ID.
            Int32.TryParse(oDs.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iNativeServerID);
            return iNativeServerID;
        }

        /// <summary>
        /// Get the Publisher Server ID and URL
        /// </summary>
        /// <param name="iServerID"></param>
        /// <param name="iPublisherID"></param>
        /// <param name="sPublisherURL"></param>
        private void GetPublisherServerDetails(int iServerID, ref int iPublisherID, ref string sPublisherURL)
        {
            // The self-join returns the publisher's ID together with the publisher row's own URL.
            // When no row matches, both ref arguments keep the values the caller passed in.
            string sQuery = @"SELECT SM1.PUBLISHER_SERVER_ID,SM2.SERVER_URL FROM SERVER_MST SM1
                            INNER JOIN SERVER_MST SM2 ON SM1.PUBLISHER_SERVER_ID=SM2.SERVER_ID
                            WHERE SM1.SERVER_ID=" + iServerID;
            DataSet oDs = new DataSet();
            oDs = GetData(ConnectionString, sQuery);
            // Only a null result or a missing table throws. An empty result leaves the outputs
            // unchanged without any error.
            if (oDs == null || oDs.Tables.Count == 0)
                throw new Exception(MsgManager.GetMessage("M_126"));
            if (oDs.Tables[0].Rows.Count > 0)
            {
                Int32.TryParse(oDs.Tables[0].Rows[0]["PUBLISHER_SERVER_ID"].ToString(), out iPublisherID);
                sPublisherURL = oDs.Tables[0].Rows[0]["SERVER_URL"].ToString();
            }
        }

        /// <summary>
        /// Generate a new Server ID to be assigned
        /// </summary>
        /// <param name="iNativeServerID"></param>
        /// <param name="iPublisherID"></param>
        /// <param name="sPublisherURL"></param>
        /// <returns></returns>
        private int GenerateNextServerID(int iNativeServerID, int iPublisherID, string sPublisherURL)
        {
            // The ID comes from the publisher's web service when this server has a separate
            // publisher. When there is no publisher, or this server is its own publisher, the
            // local GetNextServerID(0) supplies it.
            int iNewServID = 0;
            string sErr = string.Empty;
            //get new from publisher
            if (iPublisherID > 0 && iNativeServerID != iPublisherID)
            {
                // A separate publisher without a URL cannot be asked, so M_127 is thrown.
                if (sPublisherURL.Length == 0)
                    throw new Exception(MsgManager.GetMessage("M_127"));
                CommonFunctions objCommon = new CommonFunctions();
                ServerConfig.SatelliteServer.WrenchServer objServer = new ServerConfig.SatelliteServer.WrenchServer();
                objServer.Url = sPublisherURL.Trim();
                // A remote return below 1 is failure, and the server's error text is thrown as it
                // is.
                if (objServer.GetNextServerID(objCommon.CreateTokenFromLicenseFile(LicenseFileName), ref iNewServID, ref sErr) < 1)
                {

                    throw new Exception(sErr);
                }
            }
            //get new from local
            else
            {
                iNewServID = GetNextServerID(0);
            }
            return iNewServID;
        }
    }
}
