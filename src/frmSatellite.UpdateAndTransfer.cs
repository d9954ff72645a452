/*
 * Saves a satellite server's settings to SQL Server and copies client files to that server through
 * its web service. UpdateSelectedServer calls ValidateEntries, adds trailing slashes to the URL
 * fields, and builds a SERVER_MST update plus an optional FILE_INDEX path rewrite. Both statements
 * run in one transaction through the array overload of ExecuteQuery, and the method then writes an
 * encrypted root path into a hidden XML key file. TransferToSatelite uploads every VERSION_INDEX
 * component in chunks to a staging folder, then clones each into CLIENT_FILES. These methods share
 * form state: sImpUsr_UserName and sImpUsr_Password, sOldVaultPath, bChanageVaultOfExistingFiles
 * and oDrSelectedServer. The proxy helpers read encrypted proxy settings and attach them to each
 * WrenchServer object before its first remote call.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Management;
using System.IO;
using ServerConfig.SatelliteServer;
using Shared;

namespace ServerConfig
{
    public partial class frmSatellite : Form
    {
        #region Methods

        /// <summary>
        /// Updates the selected/newly added server
        /// </summary>
        /// <exception cref="Exception">Throws this exception when the entries are invalid or the folder key cannot be written</exception>
        private void UpdateSelectedServer()
        {
            // Validation runs first. It throws on the first missing field. When a different domain
            // is checked and no user name is held yet, it may also prompt for credentials and fill
            // sImpUsr_UserName and sImpUsr_Password, which the domain check below reads.
            ValidateEntries();
            string[] sSQL = null;

            string sMACIDClause = string.Empty;
            string sEcyImpUsrDmnPsw = string.Empty;
            string sErr = string.Empty;

            // Slot 0 holds the SERVER_MST update and slot 2 the optional FILE_INDEX rewrite. Slot
            // 1 stays null, and the array overload of ExecuteQuery skips null or empty entries, so
            // the array can be passed as it is.
            sSQL = new string[3];
           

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
            // The MAC IDs are joined with commas, so ["A1","B2"] becomes "A1,B2" and is kept in
            // the form field sMACID. The clause is appended only when the list has entries, so an
            // empty list leaves the stored MAC_ID column as it is.
            if (lstMacIDs.Count > 0)
            {
                sMACID = string.Join(",", lstMacIDs);
                sMACIDClause = ",MAC_ID='" + CompileSQL(sMACID) + "'";
            }

            // When the vault is in a different domain, a user name is required. Without one, the
            // method throws before any SQL runs, so nothing is saved. With a user name but an
            // empty password, an empty encrypted password is stored.
            if (chkDiffDomain.CheckState == CheckState.Checked)
            {
                if (sImpUsr_UserName.Trim().Length > 0)
                {
                    if (sImpUsr_Password.Trim().Length > 0)
                    {
                        // The encrypted text goes into sEcyImpUsrDmnPsw, and only that value
                        // reaches the VAULT_PASSWORD column below; the plain password stays in the
                        // form field.
                        Cryptography.Encrypt_String(sImpUsr_Password, ref sEcyImpUsrDmnPsw, ref sErr);
                    }
                }
                else
                {
                    throw (new Exception(ServerMsg.MsgManager.GetMessage("M_101")));
                }
            }
            else
            {
                // Leaving the different-domain box unchecked also discards the held credentials,
                // so the row is saved with empty VAULT_USER_NAME and VAULT_PASSWORD.
                sImpUsr_Password = string.Empty;
                sImpUsr_UserName = string.Empty;
                sEcyImpUsrDmnPsw = string.Empty;
            }

            // Every text value passes through CompileSQL, which trims it, doubles single quotes
            // and strips "|". Flags are written as 1 or 0, CLIENT_LIC_NO comes from the numeric
            // up-down, and UPGRADED is always set to 1. EXTERNAL_ATOM_SERVICE_URL takes the
            // external web access box and ATOM_SERVICE_URL takes the internal one.
            sSQL[0] = "UPDATE SERVER_MST " +
                 "SET SERVER_DESC = '" + CompileSQL(txtServerName.Text) +
                 "', DISABLED = " + (chkIsDisabled.Checked ? 1 : 0 ) +
                 ", CLIENT_LIC_NO = " + nudClientLicenses.Value +
                 ", SERVER_URL = '" + CompileSQL(txtServerURL.Text) +
                 "', EXT_SERVER_URL = '" + CompileSQL(txtExtServerURL.Text) +
                 "', INTERNAL_ATOM_URL = '" + CompileSQL(txtInternalAtomURL.Text) +
                 "', EXTERNAL_ATOM_SERVICE_URL = '" + CompileSQL(txtWebAccessServiceExternal.Text) +
                 "', ATOM_SERVICE_URL = '" + CompileSQL(txtWebAccessServiceInternal.Text) +
                 "', SERVER_VAULT_PATH = '" + CompileSQL(txtServerVaultPath.Text) +
                 "', REMARKS = '" + CompileSQL(txtRemarks.Text) +
                 "', PDF_LICENSE_KEY = '" + CompileSQL(txtPdfLicenseKey.Text) +
                 "', ALLOW_REPLICATION = " + (chkAllowReplication.Checked ? 1 : 0) +
                 ", UPGRADED = " + 1 +
                 ", EXTERNAL_ATOM_URL = '" + CompileSQL(txtExternalAtomURL.Text) +
                 "',WRENCH_DRIVE_SHARED_PATH = '" + CompileSQL(txtWrenchDrive.Text) +
                  "',LOCAL_SHARED_PATH = '" + CompileSQL(txtLocalServerRootPath.Text) +
                  "',CLOUD_SHARED_PATH = '" + CompileSQL(txtCloudServerRootPath.Text) +
                  "',IS_VAULT_IN_DIFF_DOMAIN = " + (chkDiffDomain.Checked ? 1 : 0) + //0or1
                  ", VAULT_USER_NAME = '" + CompileSQL(sImpUsr_UserName) +
                 "', VAULT_PASSWORD = '" + CompileSQL(sEcyImpUsrDmnPsw) +
                  "',WEB_API_SERVER_PATH = '" + CompileSQL(txtWebAPIPath.Text) +
                  "',WEB_API_SERVER_URL = '" + CompileSQL(txtWebAPIUrl.Text) +
                  "',WEB_API_SERVER_EXTERNAL_URL = '" + CompileSQL(txtWebAPIUrlExt.Text) +
                  "',WEB_API_LOCAL_URL = '" + CompileSQL(txtWebAPILocal.Text) + "'";

            sSQL[0] = sSQL[0] + sMACIDClause;

            // SERVER_ID is parsed with Convert.ToInt32 before it is placed in the WHERE clause, so
            // a non-numeric value throws FormatException before any SQL runs.
            sSQL[0] = sSQL[0] + " WHERE SERVER_ID = " + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString()).ToString();

            // The vault path rewrite is built only when editing an existing server with the
            // change-vault flag set, and then only if a disabled satellite is being re-enabled or
            // the vault path text changed. For example, with old "D:\Vault" and new "E:\Vault",
            // "D:\Vault\a.dat" becomes "E:\Vault\a.dat". Rows with VAULT_TYPE 1 are left alone
            // (null counts as 0), and only this server's rows are touched.
            if (eOperationMode != Enumerators.OperationMode.Add && bChanageVaultOfExistingFiles) //Drive has been changed
            {
                if ((iWasSateliteDisabled == 1 && !chkIsDisabled.Checked) || sOldVaultPath != txtServerVaultPath.Text)
                {
                    if (sOldVaultPath.Length > 0)
                    {
                        sSQL[2] = "UPDATE FILE_INDEX SET VAULT_PATH = REPLACE(VAULT_PATH,'" + CompileSQL(sOldVaultPath) + "','" + CompileSQL(txtServerVaultPath.Text) + "') FROM FILE_INDEX"
                                  + " WHERE VAULT_PATH LIKE '" + CompileSQL(sOldVaultPath) + "%' AND ISNULL(VAULT_TYPE,0) <> 1 AND SERVER_ID = " + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString()).ToString();
                    }
                }
            }

            // Both statements share one transaction, so if the FILE_INDEX update fails, the
            // SERVER_MST update is rolled back as well and the exception reaches the caller.
            ExecuteQuery(ConnectionString, sSQL);
            // Clear the flag once the path update has run so that a later save in the same
            // session does not rewrite the paths again; after a failure it is tried again.
            if (sSQL[2] != null) bChanageVaultOfExistingFiles = false;

            int iServerID = -1;
            iServerID = Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString());


            // This is reached only after the transaction has committed; any failure in
            // ExecuteQuery throws past this call.
            CheckAndUpdateVaultMstr(iServerID);


            #region Save Cloud and/or Local Path to FolderKey.XML
            // The cloud root path takes precedence over the local one. With cloud "\\srv\share"
            // and local "C:\root", the key file is "\\srv\share\W_FolderKey.XML" and its encrypted
            // value is the cloud path. When both boxes are blank, no key file is written.
            if (txtCloudServerRootPath.Text.Trim() != "" || txtLocalServerRootPath.Text.Trim() != "")
            {
                string sFilePath = string.Empty;
                string sRootPath = string.Empty;

                if (txtCloudServerRootPath.Text.Trim() != "") sRootPath = txtCloudServerRootPath.Text.Trim();
                else if (txtLocalServerRootPath.Text.Trim() != "") sRootPath = txtLocalServerRootPath.Text.Trim();

                sFilePath = sRootPath + @"\W_FolderKey.XML";

                string sValue = string.Empty;
                int iRetVal = -1;

                // sErr is reused here. After encryption, WriteConfigData uses it as its error
                // output, so any non-empty value after that call is treated as an error message
                // and thrown.
                iRetVal = Cryptography.Encrypt_String(sRootPath, ref sValue, ref sErr);

                // The file is written only when encryption returns a positive value; otherwise
                // this block is skipped without an error.
                if (iRetVal > 0)
                {
                    
                    // An existing key file is deleted so WriteConfigData starts from a fresh file.
                    // The delete happens only when the root directory exists, but WriteConfigData
                    // is called either way.
                    if (Directory.Exists(sRootPath))
                    {
                        if (File.Exists(sFilePath))
                        {
                            File.Delete(sFilePath);
                        }

                    }

                    iRetVal = Tools.WriteConfigData("SERVER", "ROOT_PATH", sValue, sFilePath, ref sErr);
                    
                    if (sErr != string.Empty && sErr.Length > 0)
                        throw (new Exception(sErr));

                    // The file is hidden after it is written. SetAttributes throws if no file
                    // exists at that path.
                    File.SetAttributes(sFilePath, FileAttributes.Hidden);
                }
            }
            #endregion
        }

        /// <summary>
        /// Uploads client files to the newly added satellite server
        /// </summary>
        /// <param name="iServerID"></param>
        private void TransferToSatelite(int iServerID)
        {
            // The whole transfer sits in one try block. Any failure, including a retry that failed
            // twice, ends in a message box and is not rethrown, so the caller returns normally
            // either way.
            try
            {
                Msg("Please wait while we upload your client files...");

                string sError = string.Empty;
                string sTargetPath = string.Empty;
                string sTempTargetPath = string.Empty;
                string sFileTargetPath = string.Empty;
                string sComponentName = string.Empty;
                string sLastFailedComponent = string.Empty;
                string sNativeVaultPath = string.Empty;

                DataSet oDs = null;
                // A single WrenchServer object, pointed at the server URL box, serves every remote
                // call below; each call gets a fresh token from CreateToken.
                WrenchServer oWebService = new WrenchServer();
                CommonFunctions oCmnFns = new CommonFunctions();

                string sBaseVaultPath = txtServerVaultPath.Text.Trim();
                // Ensures a trailing backslash, so "E:\Vault" becomes "E:\Vault\". An empty vault
                // path makes the index -1 and throws, which the outer catch reports.
                if (!sBaseVaultPath[sBaseVaultPath.Length - 1].ToString().Equals("\\")) sBaseVaultPath = sBaseVaultPath + "\\";

                oWebService.Url = txtServerURL.Text;

                string sClientFilesVaultPath = sBaseVaultPath + @"CLIENT_FILES\";
                string sMailPath = sBaseVaultPath + "Mails";

                string sProxyURL = string.Empty;
                string sProxyUserName = string.Empty;
                string sProxyPassword = string.Empty;

                // The staging folder is, for example, "E:\Vault\CLIENT_FILES\TEMP_UPGRADE\".
                // Components are uploaded here first and cloned into CLIENT_FILES only after all
                // of them have arrived.
                sTargetPath = sClientFilesVaultPath + @"TEMP_UPGRADE\";
                string sSQL = string.Empty;
                // iChunkFileSize defaults to 1000000 bytes and is kept when SYS_CONFIG returns no
                // row.
                int iReadBytes = -1, iTotalBytes = 0, iChunkSize = 0, iTotalReadBytes = 0, iChunkFileSize = 1000000;
                byte[] buffer = null;

                bool lastChunk;
                bool bRetry;

                sSQL = "SELECT FILE_CHUNK_SIZE FROM SYS_CONFIG";
                DataSet oDsChunk = GetData(ConnectionString, sSQL);
                if (oDsChunk != null && oDsChunk.Tables.Count > 0 && oDsChunk.Tables[0].Rows.Count > 0)
                {
                    // FILE_CHUNK_SIZE is multiplied by 1000, so a stored 512 gives 512000-byte
                    // chunks.
                    iChunkFileSize = Convert.ToInt32(oDsChunk.Tables[0].Rows[0]["FILE_CHUNK_SIZE"].ToString()) * 1000;
                }

                // Source files are read from the local disk, under the vault path of SERVER_ID 1
                // followed by "\CLIENT_FILES\". Without that row, sNativeVaultPath stays empty and
                // the files are opened by relative name.
                sSQL = "SELECT SERVER_VAULT_PATH FROM SERVER_MST WHERE SERVER_ID = 1";
                DataSet dsServer = GetData(ConnectionString, sSQL);
                if (dsServer != null && dsServer.Tables.Count > 0 && dsServer.Tables[0].Rows.Count > 0)
                {
                    sNativeVaultPath = dsServer.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString() + "\\CLIENT_FILES\\";
                }

                // The proxy is configured before the first remote call, so the folder checks below
                // already go through it.
                GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                SetProxyForAuxiliaryServer(ref oWebService, sProxyURL, sProxyUserName, sProxyPassword);

                // Four remote folders are created when missing: the staging folder, Mails, and
                // staging X86 and X64 subfolders. A negative CreateDirectory result throws with
                // the service's error text.
                if (!oWebService.IsDirectoryExists(oCmnFns.CreateToken(), sTargetPath))
                    if (oWebService.CreateDirectory(oCmnFns.CreateToken(), sTargetPath, ref sError) < 0) throw (new Exception(sError));

                if (!oWebService.IsDirectoryExists(oCmnFns.CreateToken(), sMailPath))
                    if (oWebService.CreateDirectory(oCmnFns.CreateToken(), sMailPath, ref sError) < 0) throw (new Exception(sError));

                if (!oWebService.IsDirectoryExists(oCmnFns.CreateToken(), sTargetPath + "\\X86"))
                    if (oWebService.CreateDirectory(oCmnFns.CreateToken(), sTargetPath + "\\X86", ref sError) < 0) throw (new Exception(sError));

                if (!oWebService.IsDirectoryExists(oCmnFns.CreateToken(), sTargetPath + "\\X64"))
                    if (oWebService.CreateDirectory(oCmnFns.CreateToken(), sTargetPath + "\\X64", ref sError) < 0) throw (new Exception(sError));

                sSQL = "SELECT VI_COMPONENT,VI_VAULT_PATH FROM VERSION_INDEX ";
                oDs = GetData(ConnectionString, sSQL);
                string sPath = string.Empty;
                if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow oDr in oDs.Tables[0].Rows)
                    {
                        // Retry loop for one component. Each pass restarts the upload from byte 0
                        // with a new stream, and leaves through break after a full upload.
                        // sLastFailedComponent allows one retry per component: the first failure
                        // of "a.dll" records the name and retries, and a second failure of "a.dll"
                        // throws.
                        while (true)
                        {
                            bRetry = false;
                            iReadBytes = 1;
                            iChunkSize = 0;
                            iTotalReadBytes = 0;
                            sComponentName = oDr["VI_COMPONENT"].ToString();
                            // The "T_"-prefixed staging name is deleted if present, while the
                            // upload itself goes to sFileTargetPath. A failed delete only clears
                            // sError and is otherwise ignored.
                            sTempTargetPath = sTargetPath + "T_" + sComponentName;
                            sFileTargetPath = sTargetPath + sComponentName;
                            sPath = string.Empty;
                            // The architecture comes from VI_VAULT_PATH, matched
                            // case-insensitively through ToUpper, and X86 is checked before X64.
                            // The chosen subfolder applies to both the local source path and the
                            // remote target.
                            if (oDr["VI_VAULT_PATH"].ToString().ToUpper().Contains("\\X86"))
                            {
                                sPath = "X86\\";
                                sFileTargetPath = sTargetPath + "X86\\" + sComponentName;
                            }
                            else if (oDr["VI_VAULT_PATH"].ToString().ToUpper().Contains("\\X64"))
                            {
                                sPath = "X64\\";
                                sFileTargetPath = sTargetPath + "X64\\" + sComponentName;
                            }
                            if (oWebService.IsFileExists(oCmnFns.CreateToken(), sTempTargetPath))
                            {
                                if (oWebService.KillFile(oCmnFns.CreateToken(), sTempTargetPath, ref sError) != 1)
                                {
                                    sError = string.Empty;
                                }
                            }
                            // FileMode.Open throws if the local component is missing. That
                            // exception is outside the per-chunk catch, so it goes straight to the
                            // outer handler and stops the whole transfer with no retry.
                            FileStream oFs = new FileStream(sNativeVaultPath + sPath + oDr["VI_COMPONENT"].ToString(), FileMode.Open);
                            try
                            {
                                iTotalBytes = (int)oFs.Length;
                                while (iReadBytes > 0)
                                {

                                    // The chunk size is the smaller of the remaining bytes and
                                    // iChunkFileSize. For 2,500,000 bytes in 1,000,000-byte
                                    // chunks, the sizes are 1,000,000, 1,000,000 and 500,000, and
                                    // the third is flagged last. The loop then runs once more with
                                    // size 0; Read returns 0, nothing is sent, and the loop ends.
                                    iChunkSize = ((iTotalBytes - iTotalReadBytes) > iChunkFileSize) ? iChunkFileSize : (iTotalBytes - iTotalReadBytes);
                                    if (!((iTotalReadBytes + iChunkFileSize) > iTotalBytes))
                                    {
                                        iChunkSize = iChunkFileSize;
                                    }
                                    else
                                    {
                                        iChunkSize = (iTotalBytes - iTotalReadBytes);
                                    }
                                    buffer = null;
                                    buffer = new byte[iChunkSize];

                                    // A chunk is flagged as last when it reaches the end of the
                                    // file; an empty file is sent as one empty last chunk.
                                    if (iTotalReadBytes + iChunkSize >= iTotalBytes)
                                        lastChunk = true;
                                    else
                                        lastChunk = false;

                                    iReadBytes = oFs.Read(buffer, 0, iChunkSize);
                                    if (iReadBytes != 0 || iTotalBytes == 0)
                                    {
                                        try
                                        {
                                            // A timestamped line is appended to ReportLog.txt in
                                            // the startup folder before every chunk, so a file of
                                            // three chunks adds three lines.
                                            File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from TransferToSatelite" + Environment.NewLine);
                                            // PutFileNew receives the target path, the chunk
                                            // bytes, the last-chunk flag and the total size. A
                                            // negative result is handled exactly like an
                                            // exception: the first time it marks a retry, and the
                                            // second time for the same component it throws.
                                            if (oWebService.PutFileNew(oCmnFns.CreateToken(), sFileTargetPath, buffer, lastChunk, iTotalBytes, ref sError) < 0)
                                            {
                                                if (sLastFailedComponent == sComponentName)
                                                {
                                                    throw (new Exception(ServerMsg.MsgManager.GetMessage("M_095") + sComponentName + "' " + sError));
                                                }
                                                sLastFailedComponent = sComponentName;
                                                bRetry = true;
                                            }
                                        }
                                        catch (Exception Ex)
                                        {
                                            if (sLastFailedComponent == sComponentName)
                                            {
                                                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_095") + sComponentName + "' " + Ex.Message));
                                            }
                                            sLastFailedComponent = sComponentName;
                                            bRetry = true;
                                        }
                                        // break leaves the chunk loop. The check after the loop
                                        // then continues the outer while, and the finally block
                                        // disposes the current stream before the file is reopened.
                                        if (bRetry) break;
                                    }
                                    // The running byte count drives both the next chunk size and
                                    // the last-chunk test.
                                    iTotalReadBytes = iTotalReadBytes + iReadBytes;
                                }
                                if (bRetry) continue;
                                buffer = null;
                                oFs.Close();
                                break;
                            }
                            finally
                            {
                                if (oFs != null)
                                    oFs.Dispose();
                            }
                        }
                    }

                    // The second pass starts only after every component has uploaded. It clones
                    // each file from staging into CLIENT_FILES using the same X86 or X64 choice. A
                    // clone failure throws at once with no retry, and clones already made remain
                    // in place.
                    foreach (DataRow oDr in oDs.Tables[0].Rows)
                    {
                        if (oDr["VI_VAULT_PATH"].ToString().ToUpper().Contains("\\X86"))
                        {
                            if (oWebService.CloneFile(oCmnFns.CreateToken(), sTargetPath + "X86\\" + oDr["VI_COMPONENT"].ToString(),
                                                                         sClientFilesVaultPath + "X86\\" + oDr["VI_COMPONENT"].ToString(), ref sError) < 0)
                            {
                                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_095") + oDr["VI_COMPONENT"].ToString() + "' " + sError));
                            }
                        }
                        else if (oDr["VI_VAULT_PATH"].ToString().ToUpper().Contains("\\X64"))
                        {
                            if (oWebService.CloneFile(oCmnFns.CreateToken(), sTargetPath + "X64\\" + oDr["VI_COMPONENT"].ToString(),
                                                                         sClientFilesVaultPath + "X64\\" + oDr["VI_COMPONENT"].ToString(), ref sError) < 0)
                            {
                                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_095") + oDr["VI_COMPONENT"].ToString() + "' " + sError));
                            }
                        }
                        else
                        {
                            if (oWebService.CloneFile(oCmnFns.CreateToken(), sTargetPath + oDr["VI_COMPONENT"].ToString(),
                                                                         sClientFilesVaultPath + oDr["VI_COMPONENT"].ToString(), ref sError) < 0)
                            {
                                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_095") + oDr["VI_COMPONENT"].ToString() + "' " + sError));
                            }
                        }
                    }

                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Transfer Files to Valut
        /// </summary>
        private void TransferFileToVault(ref DataSet oDsExistingVaultPaths)
        {
            string sError = string.Empty;
            DataSet oDs = null;
            // The gateway is built for the native server's ID and performs the schema lookup and
            // the bulk copy below.
            Nucleus_GateWay oNGTWObj = new Nucleus_GateWay(iNativeServerID);
            string sVaultPath = string.Empty;
            DataRow oDr = null;

            try
            {
                // Nothing happens unless there are existing vault path rows, the old vault path is
                // non-empty, and it exists as a directory on this machine.
                if (oDsExistingVaultPaths != null && oDsExistingVaultPaths.Tables.Count > 0 && oDsExistingVaultPaths.Tables[0].Rows.Count > 0)
                {
                    if (sOldVaultPath.Length > 0)
                    {
                        if (Directory.Exists(sOldVaultPath))
                        {
                            sVaultPath = txtServerVaultPath.Text.Trim();
                            // Ensures a trailing backslash so each target path can be built by
                            // appending a file name.
                            if (!sVaultPath[sVaultPath.Length - 1].ToString().Equals("\\")) sVaultPath = sVaultPath + "\\";

                            // GetSchemaBulkCopy fills oDs with the input table layout. Any error
                            // text aborts before rows are added.
                            oNGTWObj.GetSchemaBulkCopy(ref oDs, ref sError);
                            if (sError.Length > 0) throw new Exception(sError);
                            // The method continues only when exactly one table comes back. That
                            // table is used by the name "INPUT_MAIN" and also as Tables[0] below.
                            if (oDs != null && oDs.Tables.Count == 1)
                            {
                                for (int iIndex = 0; iIndex < oDsExistingVaultPaths.Tables[0].Rows.Count; iIndex++)
                                {
                                    oDr = null;
                                    oDr = oDs.Tables["INPUT_MAIN"].NewRow();

                                    // PROCESS_ID counts from 1. The target keeps only the file
                                    // name, so "D:\Old\ab\c.dat" goes to "E:\New\c.dat" and source
                                    // subfolders are not kept.
                                    oDr["PROCESS_ID"] = (iIndex + 1);
                                    oDr["SOURCE_PATH"] = oDsExistingVaultPaths.Tables[0].Rows[iIndex]["VAULT_PATH"].ToString();

                                    oDr["TARGET_PATH"] = sVaultPath + Path.GetFileName(oDsExistingVaultPaths.Tables[0].Rows[iIndex]["VAULT_PATH"].ToString());
                                    oDs.Tables["INPUT_MAIN"].Rows.Add(oDr);

                                }
                                // AcceptChanges marks the added rows as unchanged; they stay in
                                // the table that BulkCopyFile receives.
                                oDs.AcceptChanges();

                                if (oDs.Tables[0].Rows.Count > 0)
                                {
                                    oNGTWObj.BulkCopyFile(ref oDs, ref sError);
                                    if (sError.Length > 0) throw new Exception(sError);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Validates the entries
        /// </summary>
        /// <exception cref="Exception">Throws this exception when the data entered is not valid</exception>
        private void ValidateEntries()
        {
            // The checks run in order, and the first empty field gets focus before throwing, so
            // only one problem is reported per save.
            if (txtServerName.Text.Trim().Equals(string.Empty))
            {
                txtServerName.Focus();
                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_096")));
            }
            if (txtServerURL.Text.Trim().Equals(string.Empty))
            {
                txtServerURL.Focus();
                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_097")));
            }
            // The Web API path and URL are required only when the main-server option is selected.
            if (rbMain.Checked)
            {
                if (txtWebAPIPath.Text.Trim().Equals(string.Empty))
                {
                    txtWebAPIPath.Focus();
                    throw (new Exception(ServerMsg.MsgManager.GetMessage("M_098")));
                }
                if (txtWebAPIUrl.Text.Trim().Equals(string.Empty))
                {
                    txtWebAPIUrl.Focus();
                    throw (new Exception(ServerMsg.MsgManager.GetMessage("M_099")));
                }
            }
            if (txtServerVaultPath.Text.Trim().Equals(string.Empty))
            {
                txtServerVaultPath.Focus();
                throw (new Exception(ServerMsg.MsgManager.GetMessage("M_100")));
            }

            // When a different domain is checked and no user name is held, a modal dialog opens
            // prefilled with the current values. Cancelling or leaving the user name blank throws,
            // while a blank password is accepted.
            if (chkDiffDomain.CheckState == CheckState.Checked)
            {
                if(sImpUsr_UserName.Trim().Length == 0)
                {
                    frmImpersonateUserDtls frmImpUsrDtls = new frmImpersonateUserDtls();
                    frmImpUsrDtls.sUserName = sImpUsr_UserName;
                    frmImpUsrDtls.sPassword = sImpUsr_Password;
                    frmImpUsrDtls.ShowDialog();
                    if (frmImpUsrDtls.DialogResult == DialogResult.OK && frmImpUsrDtls.sUserName.Trim().Length > 0)
                    {
                        sImpUsr_UserName = frmImpUsrDtls.sUserName;
                        sImpUsr_Password = frmImpUsrDtls.sPassword;
                    }
                    else
                    {
                        throw (new Exception(ServerMsg.MsgManager.GetMessage("M_101")));
                    }
                }
            }
            else
            {
                // Unchecking the different-domain box discards the held credentials here, before
                // the update statement is built.
                sImpUsr_Password = string.Empty;
                sImpUsr_UserName = string.Empty;
            }
        }

        /// <summary>
        /// Gives next valid server ID
        /// </summary>
        /// <param name="iTotalServerID">total number of servers</param>
        /// <exception cref="Exception">Throws this exception when there is some data error or some database error</exception>
        /// <returns>Integer value server ID</returns>
        private int GetNextServerID(int iTotalServerID)
        {
            // Reserves a block of server IDs. It returns the current counter and advances it by
            // iTotalServerID, or by 1 when that is below 1. With a counter of 5 and a total of 3,
            // it returns 5 and stores 8. A null or 0 counter is treated as 1, so with a total of 2
            // it returns 1 and stores 3.
            int iNextServerID = 0;
            int iNewNextServerID = 0;
            string[] sSQL = new string[1];
            sSQL[0] = "SELECT NEXT_SERVER_ID FROM SYS_COUNTERS";
            DataSet oDs = GetData(ConnectionString, sSQL[0]);
            if (oDs == null || oDs.Tables.Count == 0) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_102")));

            if (oDs.Tables[0].Rows[0][0] == DBNull.Value) iNextServerID = 1;
            else
            {
                if (Convert.ToInt32(oDs.Tables[0].Rows[0][0].ToString()) == 0) iNextServerID = 1;
                else iNextServerID = Convert.ToInt32(oDs.Tables[0].Rows[0][0].ToString());
            }

            if (iTotalServerID < 1)
                iNewNextServerID = iNextServerID + 1;
            else
                iNewNextServerID = iNextServerID + iTotalServerID;

            sSQL[0] = "UPDATE SYS_COUNTERS SET NEXT_SERVER_ID=" + iNewNextServerID.ToString();
            // The counter update goes through the array overload, so it runs inside its own
            // transaction.
            ExecuteQuery(ConnectionString, sSQL);
            return iNextServerID;
        }

        /// <summary>
        /// The genric method to execute the select SQL statements
        /// </summary>
        /// <param name="ConnectionString">Connection string of datasource</param>
        /// <param name="SQL">Select SQL Statement to be executed</param>
        /// <exception cref="Exception">Throw this exception when the select SQL statements are failed</exception>
        /// <returns>Dataset which contains requested data</returns>
        private DataSet GetData(string ConnectionString, string SQL)
        {
            System.Data.SqlClient.SqlDataAdapter oSQLDataAdapter = null;
            DataSet oDs = new DataSet();
            // Empty arguments throw before any connection is made. SqlDataAdapter.Fill opens and
            // closes the connection itself, so no explicit connection handling is needed here.
            if (ConnectionString.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_038")));
            if (SQL.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_039")));
            oSQLDataAdapter = new System.Data.SqlClient.SqlDataAdapter(SQL, ConnectionString);
            oSQLDataAdapter.Fill(oDs);
            return oDs;
        }

        /// <summary>
        /// Escape single quote(') from the given input string
        /// </summary>
        /// <param name="Input">Input string from where single quote needed to be escaped</param>
        /// <returns>modified string in SQL complaint format</returns>
        private string CompileSQL(string Input)
        {
            // Trims the input, doubles single quotes, then removes every "|": " O'Brien|x "
            // becomes "O''Brienx". A null input throws on Trim.
            return Input.Trim().Replace("'", "''").Replace("|", "");
        }

        /// <summary>
        /// Generic method to execute SQL statements
        /// </summary>
        /// <param name="ConnectionString">Connection string of datasource</param>
        /// <param name="SQL">SQL statement to be executed</param>
        /// <exception cref="Exception">Throw this exception when the SQL statement execution is failed</exception>
        private void ExecuteQuery(string ConnectionString, string SQL)
        {
            System.Data.SqlClient.SqlCommand oCmd = null;
            System.Data.SqlClient.SqlConnection oCon = null;
            try
            {

                if (ConnectionString.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_038")));
                if (SQL.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_039")));

                oCon = new System.Data.SqlClient.SqlConnection();
                oCon.ConnectionString = ConnectionString;
                oCon.Open();

                oCmd = new System.Data.SqlClient.SqlCommand();
                // The timeout is 3600 seconds, so a statement may run for up to an hour before
                // failing.
                oCmd.CommandTimeout = 3600;
                oCmd.Connection = oCon;
                oCmd.CommandText = SQL;
                oCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                try
                {
                    // The connection is closed in finally whether or not the statement succeeded.
                    // A failure while closing is shown in a message box rather than thrown.
                    if (oCon != null && oCon.State == ConnectionState.Open)
                        oCon.Close();
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Generic method to execute SQL statements
        /// </summary>
        /// <param name="ConnectionString">Connection string of datasource</param>
        /// <param name="SQL">Array of SQL Statements to be executed</param>
        /// <exception cref="Exception">Throw this exception when the SQL statement execution is failed</exception>
        private void ExecuteQuery(string ConnectionString, string[] SQL)
        {
            System.Data.SqlClient.SqlCommand oCmd = null;
            System.Data.SqlClient.SqlConnection oCon = null;
            System.Data.SqlClient.SqlTransaction oTran = null;
            try
            {
                if (ConnectionString.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_038")));
                if (SQL == null || SQL.Length == 0) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_039")));
                oCon = new System.Data.SqlClient.SqlConnection();
                oCon.ConnectionString = ConnectionString;
                oCon.Open();

                // Every statement in the array runs under this one transaction, so either all of
                // them commit or all of them roll back.
                oTran = oCon.BeginTransaction();

                foreach (string sSQl in SQL)
                {
                    // Null or empty entries are skipped, which lets callers pass sparse arrays
                    // such as UpdateSelectedServer's array with its unused slot 1.
                    if (sSQl == null || !(sSQl.Length > 0)) continue;

                    oCmd = null;
                    oCmd = new System.Data.SqlClient.SqlCommand();
                    oCmd.CommandTimeout = 3600;
                    oCmd.Connection = oCon;
                    oCmd.CommandText = sSQl;
                    oCmd.Transaction = oTran;
                    oCmd.ExecuteNonQuery();
                }

                oTran.Commit();
            }
            catch (Exception ex)
            {
                // Errors during rollback are swallowed so that the original exception is the one
                // rethrown.
                try
                {
                    if (oTran != null)
                        oTran.Rollback();
                }
                catch { }
                throw ex;
            }
            finally
            {
                try
                {
                    if (oCon != null && oCon.State == ConnectionState.Open)
                        oCon.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Browse method to browse all the folders on Main/Satelite Server
        /// </summary>
        /// <param name="SelectFilesAlso">Indicates whether the selection of file also allowed or not</param>
        /// <param name="sServerURL">The Server URL</param>
        /// <returns>Selected path</returns>
        private string Browse(int SelectFilesAlso, string sServerURL)
        {
            try
            {
                // IsMainServer selects a local browse dialog or a remote browse through the
                // satellite's service. Any error is shown, and an empty string is returned.
                if (IsMainServer)
                {
                    CommonFunctions oCmnFunctions = new CommonFunctions();
                    return oCmnFunctions.BrowsePathForMainServer(SelectFilesAlso);
                }
                else
                {
                    return BrowseSatelliteServer(SelectFilesAlso, sServerURL);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }
        }

        /// <summary>
        /// Browse method to browse the folders on Satelite Server
        /// </summary>
        /// <param name="SelectFilesAlso">Indicates whether the selection of file also allowed or not</param>
        /// <param name="sServerURL">The Server URL</param>
        /// <exception cref="Exception">The method throws exception when the given URL is invalid</exception>
        /// <returns>Selected path</returns>
        private string BrowseSatelliteServer(int SelectFilesAlso, string sServerURL)
        {
            WrenchServer oWebService = null;

            try
            {
                // The URL must be non-empty and pass IsValidURL before any service object is
                // created.
                if (sServerURL.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_103")));
                if (!CustomRegularExpressions.IsValidURL(sServerURL.Trim())) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_104")));

                oWebService = new WrenchServer();
                oWebService.Url = sServerURL.Trim();
                string sProxyURL = string.Empty;
                string sProxyUserName = string.Empty;
                string sProxyPassword = string.Empty;
                string sError = string.Empty;
                string[] sDrives = new string[1];

                GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                SetProxyForAuxiliaryServer(ref oWebService, sProxyURL, sProxyUserName, sProxyPassword);

                CommonFunctions oCmnFunctions = new CommonFunctions();
                // GetDrives, called with a token built from the license file, acts as a
                // reachability check. A negative result or an empty drive list throws, and the
                // drives themselves are not used; browsing is handed off with only the URL.
                if (oWebService.GetDrives(oCmnFunctions.CreateTokenFromLicenseFile(LicenseFileName), ref sDrives, ref sError) < 0) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_105")));
                if (sDrives == null || sDrives.Length < 1) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_105")));

                return oCmnFunctions.BrowsePathFromSatelliteServer(SelectFilesAlso, sServerURL);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                try
                {
                    // The service object is disposed in finally, and disposal errors are ignored
                    // so they cannot replace the original exception.
                    if (oWebService != null) { oWebService.Dispose(); }
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the sprcified URL in browser
        /// </summary>
        /// <param name="sURL">The URL to be opened</param>
        /// <exception cref="Exception">The method throws exception when the given URL is invalid</exception>
        private void GotoSatelliteServer(string sURL)
        {
            try
            {
                if (sURL.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_103")));
                if (!CustomRegularExpressions.IsValidURL(sURL.Trim())) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_104")));

                // The URL is trimmed and checked before Process.Start hands it to the system to
                // open.
                System.Diagnostics.Process.Start(sURL.Trim());
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Validates the given Server URL
        /// </summary>
        /// <param name="sURL">The Server URL</param>
        private void ValidateSatelliteServer(string sURL)
        {
            try
            {
                if (sURL.Trim().Equals(string.Empty)) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_103")));
                if (!CustomRegularExpressions.IsValidURL(sURL.Trim())) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_104")));

                // The inner try separates connection failures, reported with a prefixed message
                // and no caption, from URL format errors, which the outer catch reports with an
                // exclamation icon.
                try
                {
                    WrenchServer oWebService = new WrenchServer();
                    oWebService.Url = sURL.Trim();
                    string sProxyURL = string.Empty;
                    string sProxyUserName = string.Empty;
                    string sProxyPassword = string.Empty;
                    string sError = string.Empty;
                    string[] sDrives = new string[1];

                    GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                    SetProxyForAuxiliaryServer(ref oWebService, sProxyURL, sProxyUserName, sProxyPassword);

                    CommonFunctions oCmnFunctions = new CommonFunctions();
                    // Failure to list drives includes the service's error text in the message, and
                    // an empty list raises a separate message; only a non-empty list reaches the
                    // success box.
                    if (oWebService.GetDrives(oCmnFunctions.CreateTokenFromLicenseFile(LicenseFileName), ref sDrives, ref sError) < 0) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_106") + sError));
                    if (sDrives == null || sDrives.Length < 1) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_107")));

                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_108"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_109") + ex.Message);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Sets proxy settings to the connection
        /// </summary>
        /// <param name="oSatelliteServer">Server URL to be connected</param>
        /// <param name="ProxyURL">URL through which the connection needs to be established</param>
        /// <param name="ProxyUserName">User name</param>
        /// <param name="ProxyPassword">Password</param>
        private void SetProxyForAuxiliaryServer(ref WrenchServer oSatelliteServer, string ProxyURL, string ProxyUserName, string ProxyPassword)
        {
            if (oSatelliteServer == null) throw (new Exception(ServerMsg.MsgManager.GetMessage("M_110")));
            // A proxy is attached only when a proxy URL is configured; otherwise the service
            // object's proxy is left unchanged. WebProxy(url, true) bypasses the proxy for local
            // addresses, and the credentials may be empty strings.
            if (!ProxyURL.Trim().Equals(string.Empty))
            {
                System.Net.NetworkCredential oNetworkCredential = new System.Net.NetworkCredential(ProxyUserName, ProxyPassword);
                System.Net.WebProxy oWebProxy = new System.Net.WebProxy(ProxyURL, true);
                oWebProxy.Credentials = oNetworkCredential;
                oSatelliteServer.Proxy = oWebProxy;
            }
        }

        /// <summary>
        /// Retrieves proxy settings from the configuration file
        /// </summary>
        /// <param name="ProxyURL">URL through which the connection needs to be established</param>
        /// <param name="ProxyUserName">User name</param>
        /// <param name="ProxyPassword">Password</param>
        private void GetProxyDetailsFromConfigFile(ref string ProxyURL, ref string ProxyUserName, ref string ProxyPassword)
        {
            string sError = string.Empty;
            string sEncryptedProxyURL = string.Empty;
            string sEncryptedProxyUserName = string.Empty;
            string sEncryptedProxyPassword = string.Empty;

            // The outputs are reset first, so a missing or unreadable entry yields an empty
            // string. Each value is read from the configuration file, decrypted only when the read
            // returned 1, and then stripped of "\0" characters when decryption returned 1. sError
            // is shared and overwritten by each call.
            ProxyURL = string.Empty;
            ProxyUserName = string.Empty;
            ProxyPassword = string.Empty;
            if (Tools.ReadConfigData(ConfigAppName, "Proxy URL", ref sEncryptedProxyURL, ConfigurationFileName, ref sError) == 1)
                if (Cryptography.Decrypt_String(sEncryptedProxyURL, ref ProxyURL, ref sError) == 1)
                    ProxyURL = ProxyURL.Replace("\0", "");
            if (Tools.ReadConfigData(ConfigAppName, "Proxy User Name", ref sEncryptedProxyUserName, ConfigurationFileName, ref sError) == 1)
                if (Cryptography.Decrypt_String(sEncryptedProxyUserName, ref ProxyUserName, ref sError) == 1)
                    ProxyUserName = ProxyUserName.Replace("\0", "");
            if (Tools.ReadConfigData(ConfigAppName, "Proxy Password", ref sEncryptedProxyPassword, ConfigurationFileName, ref sError) == 1)
                if (Cryptography.Decrypt_String(sEncryptedProxyPassword, ref ProxyPassword, ref sError) == 1)
                    ProxyPassword = ProxyPassword.Replace("\0", "");
        }

        #endregion Methods
    }
}
