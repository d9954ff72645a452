/*
 * Applies an upgrade package from the folder typed into txtUpdates_UpdateLocation to the whole
 * installation, in one run on the calling thread. It reads the encrypted connection settings and
 * checks the package descriptor and its versions against UPGRADE_LOG. It then proves every enabled
 * vault is writable and stages client files in CLIENT_FILES\TEMP_UPGRADE: main-type servers get
 * plain file copies, and satellites get chunked web-service uploads. Next it runs the package's
 * database scripts that are not yet logged, moves the staged files into CLIENT_FILES and records
 * them in VERSION_INDEX. Server files and Web API files are copied after that, obsolete components
 * are deleted from the vaults, and a result message is shown. Three things let a failed run be
 * repeated: an UPGRADE_LOG row with status 0 that is removed on failure, the UPGRADED flags that
 * let a rerun skip finished uploads, and a leftover server-file error log that allows a rerun of
 * the server and Web API files only.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web.Services;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using System.Globalization;
using DevExpress.XtraGrid.Columns;
using System.Security.Cryptography;

using ServerMsg;
using ServerConfig.SatelliteServer;
using App = System.Windows.Forms.Application;
using Shared;

namespace ServerConfig
{
    public partial class frmServerConfig : System.Windows.Forms.Form
    {
        /// <summary>
        /// Does all its work on the calling thread, from validation to the final message, so that
        /// thread is blocked for the whole upgrade, including a fixed 62-second wait in the
        /// database phase. Progress goes through Msg and results through message boxes, and nothing
        /// is returned. The inner catch shows any error and removes the in-progress UPGRADE_LOG
        /// row. The finally block restarts the scheduler service when this run holds a handle to
        /// it.
        /// </summary>
        private void HandleUploadUpdates()
        {
            // Declared outside both try blocks because the catch uses it to find the in-progress
            // UPGRADE_LOG row. If the failure comes before the descriptor is read, it is still
            // empty, and the rollback looks for rows with an empty version.
            string sVersion = string.Empty;
            // Also kept outside the try for the rollback in the catch. If the run fails before
            // decryption, it is still empty when the rollback query runs, and any error from that
            // rollback is swallowed.
            string sDbConnection = string.Empty;
            // Non-null from the moment the scheduler service is found, whether or not it was
            // running then. The finally block therefore also starts a service that was already
            // stopped before the run. It stays null when the package has no scheduler executable
            // or no such service is installed.
            ServiceController winServiceController = null;
            try
            {
                // Every step that can fail is inside this try, so any exception reaches the catch
                // below, which shows the message and rolls back the log row. The outer try exists
                // only for its finally block.
                try
                {
                    Msg("Performing Validations..");
                    #region Variables
                    int iFileTransfer = 0;
                    string sError = string.Empty;
                    string sQuery = string.Empty;
                    string sTargetFile_Dir = string.Empty;
                    string sSrchFile = string.Empty;
                    string sServer_Desc = string.Empty;
                    string vaultpath = string.Empty;
                    string sConfigValue = string.Empty;
                    string sDecrypted = string.Empty;
                    string sProxyURL = string.Empty;
                    string sProxyUserName = string.Empty;
                    string sProxyPassword = string.Empty;
                    string sSrcFileName = string.Empty;
                    string sFilePath = string.Empty;
                    // Starts at 1 and is cleared to 0 by any enabled server still marked UPGRADED
                    // = 0. Only the value 1, when it survives the connectivity loop, triggers the
                    // reset of all upload flags.
                    int iServerUpgradePending = 1;
                    DataSet dsChunkSize = null;
                    var ds = new DataSet();
                    // Root of the package: the descriptor, client files, server files and Web API
                    // files are all read relative to it. Trimmed, so spaces around the text box
                    // value do not matter.
                    string transferPath = txtUpdates_UpdateLocation.Text.Trim();
                    DataSet dsServerUpgrades = null;
                    DataSet Servers = null;
                    // The license file beside this executable. It is turned into a token for the
                    // satellite reachability check.
                    string iLicFile = App.StartupPath + @"\WrenchLicense.LIC";
                    // One-element buffer passed by ref to GetDrives. The call's return code, not
                    // this buffer, decides whether a satellite counts as reachable.
                    string[] oServers = new string[1];
                    DataRow[] foundRows = null;
                    string sUpgradeToVersion = string.Empty;
                    int iUpgradeType = 0;
                    // Set to 1 when this version is already in UPGRADE_LOG and a server-file error
                    // log survives. It skips the satellite checks, the flag reset, the database
                    // work, both client-file passes and the obsolete-file cleanup.
                    int iServerDBNotUpgraded = 0;
                    var DsUpgradeLogValidate = new DataSet();
                    var DsScripts = new DataSet();
                    string sSourceFilename = string.Empty;
                    string sTargetFilename = string.Empty;
                    string sCurrTransferFile = string.Empty;
                    string sRetryFileName = string.Empty;
                    // Name of the probe file. It is written beside this tool and then into every
                    // enabled vault to show that the vault is writable.
                    string sTestFileName = "UploadTest.txt";
                    var oWrenchSatelliteServer = default(WrenchServer);
                    // Creates the tokens passed with every satellite call. It is recreated for
                    // each satellite in the loops below.
                    var oCmnFn = new CommonFunctions();
                    string sApplicationPath = string.Empty;
                    string sFileVersionX86 = string.Empty;
                    string sFileVersion = string.Empty;
                    bool isDLLorEXE = false;
                    string sFileExtension = string.Empty;
                    string sDisplayMsg = string.Empty;
                    string sCurrSubDirectory = string.Empty;
                    string sSourceFilename_X86 = string.Empty;
                    string sSourceFilename_X64 = string.Empty;
                    string sTargetFilename_X86 = string.Empty;
                    string sTargetFilename_X64 = string.Empty;
                    string sVersionX64 = string.Empty;
                    string sVersionX86 = string.Empty;
                    int iServerId = 0;
                    #endregion

                    // Reads the encrypted connection string from the application's configuration
                    // file. A negative result means the setting could not be read and aborts the
                    // run before anything has changed.
                    if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConfigValue, oTools.ConfigurationFileName, ref sError) < 0)
                        throw new Exception(MsgManager.GetMessage("M_013"));

                    // Decrypts into sDecrypted. A negative result aborts with the same message as
                    // a missing setting.
                    if (Cryptography.Decrypt_String(sConfigValue, ref sDecrypted, ref sError) < 0)
                        throw new Exception(MsgManager.GetMessage("M_013"));
                    // The decrypted value carries NUL padding, which is stripped before use as a
                    // connection string. The same applies to the catalog name below.
                    sDbConnection = sDecrypted.Replace("\0", "");
                    // Called after the connection string is known but before the transport mode or
                    // the package descriptor is read from the folder.
                    CheckUploadDirectoryIsValid(transferPath);

                    if (Tools.ReadConfigData(oTools.ConfigAppName, "File Transport Mode", ref sConfigValue, oTools.ConfigurationFileName, ref sError) < 0)
                        throw new Exception(MsgManager.GetMessage("M_014"));
                    // Convert.ToInt32 throws on an empty or non-numeric setting, which ends the
                    // run in the catch before anything has changed.
                    iFileTransfer = Convert.ToInt32(sConfigValue.Trim());

                    string DBName = string.Empty;
                    // The catalog name is read and then decrypted in place into the same variable.
                    // It is needed only for the two active-transaction queries, where it is quoted
                    // with doubled apostrophes.
                    if (Tools.ReadConfigData(oTools.ConfigAppName, "User_InitialCatalog", ref DBName, oTools.ConfigurationFileName, ref sError) < 0)
                        throw new Exception(MsgManager.GetMessage("M_015"));

                    if (Cryptography.Decrypt_String(DBName, ref DBName, ref sError) < 0)
                        throw new Exception(MsgManager.GetMessage("M_015"));

                    DBName = DBName.Replace("\0", "");

                    // The descriptor must sit directly in the package folder. Every table used
                    // later (GENERAL, SERVER_FILES, CLIENT_FILES, SCRIPT_TABLE, WEB_API_FILES)
                    // comes from this one XML file.
                    sSrchFile = transferPath + @"\Wrench Upgrade.xml";

                    if (!System.IO.File.Exists(sSrchFile))
                        throw new Exception(MsgManager.GetMessage("M_016"));

                    // The package descriptor must have at least one table with one row. GENERAL is
                    // read next without its own check, so a missing GENERAL table throws.
                    ds.ReadXml(sSrchFile);
                    if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                        throw new Exception(MsgManager.GetMessage("M_017"));
                    // Only the presence of this table is tested here. Its file rows are copied
                    // much later, after the database phase.
                    if (ds.Tables.Contains("SERVER_FILES"))
                    {
                        // The scheduler service is stopped only when the package ships
                        // WrenchENTScheduler.exe, so the running executable can be overwritten in
                        // the server-file section. winServiceController stays null otherwise, and
                        // the finally block uses that null to decide whether to restart. Stop() is
                        // not waited on; the copy step refreshes the status and refuses to copy if
                        // the service is still running. Any error here is swallowed, and the
                        // upgrade goes on with the service as it was.
                        if (ds.Tables["SERVER_FILES"].Select("FILE_NAME like '%WrenchENTScheduler.exe'").Length != 0)
                        {
                            try
                            {
                                ServiceController[] scServices;
                                // All installed services are listed and compared by upper-cased
                                // name, so the match ignores case. The controller is then built
                                // with the fixed service name.
                                scServices = ServiceController.GetServices();
                                string sTmp = string.Empty;
                                for (int i = 0; i <= scServices.Length - 1; i++)
                                {
                                    sTmp = scServices[i].ServiceName;
                                    if (sTmp.ToUpper() == "WRENCHEPCSCHEDULERSERVICE")
                                    {
                                        winServiceController = new ServiceController("WrenchEPCSchedulerService");
                                        if (winServiceController != null)
                                        {
                                            if (winServiceController.Status == ServiceControllerStatus.Running)
                                                winServiceController.Stop();
                                        }
                                        break;
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    // PRODUCT_VERSION is the version this run logs in UPGRADE_LOG and writes to
                    // SERVER_MST.DB_VERSION. For types 0 and 1 it is also split and compared with
                    // the database version.
                    sVersion = ds.Tables["GENERAL"].Rows[0]["PRODUCT_VERSION"].ToString();
                    // LAST_BUILD_VERSION is the target that the last logged version, or
                    // DB_VERSION, is measured against. An empty value fails the type 0 and 1
                    // checks below.
                    sUpgradeToVersion = ds.Tables["GENERAL"].Rows[0]["LAST_BUILD_VERSION"].ToString();

                    // An empty UPGRADE_TYPE counts as 0, a full upgrade; 1 is incremental; any
                    // other value skips the version checks.
                    if (ds.Tables["GENERAL"].Rows[0]["UPGRADE_TYPE"].ToString() != string.Empty)
                        iUpgradeType = Convert.ToInt32(ds.Tables["GENERAL"].Rows[0]["UPGRADE_TYPE"].ToString());


                    // dsVault holds the native server's row. vaultPath, read from it, later fills
                    // VI_VAULT_PATH in VERSION_INDEX, and sServerPath is the Web API folder used
                    // at the end.
                    DataSet dsVault = new DataSet();
                    string vaultPath = string.Empty;
                    string sVaultPathSourceFilename = string.Empty;
                    string sServerPath = string.Empty;
                    // The main vault and Web API path come from NATIVE_SERVER_ID, or from server 1
                    // when that is NULL or 0.
                    sQuery = "SELECT SERVER_VAULT_PATH,WEB_API_SERVER_PATH FROM SERVER_MST WHERE  SERVER_ID=( SELECT  CASE WHEN ISNULL(NATIVE_SERVER_ID,0)=0 THEN 1 ELSE NATIVE_SERVER_ID END SERVER_ID   FROM SYS_CONFIG)";

                    // When no row comes back, both paths stay empty, and the empty Web API path
                    // then aborts the run.
                    dsVault = GetData(sDbConnection, sQuery);
                    if (dsVault != null && dsVault.Tables.Count > 0 && dsVault.Tables[0].Rows.Count > 0)
                    {
                        vaultPath = dsVault.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString();
                        sServerPath = dsVault.Tables[0].Rows[0]["WEB_API_SERVER_PATH"].ToString();
                    }
                    // The Web API path must be configured and reachable before anything is
                    // changed, because its files are copied at the end.
                    if (sServerPath.Trim().Length == 0)
                    {
                        throw new Exception("Please configure Web API Server and update the Server Path and URL in Server Config.");
                    }
                    else if (!Directory.Exists(sServerPath))
                    {
                        throw new Exception("Please give a valid Web API Server Path. ");
                    }

                    // When the Web API folder has no EPCSysConfig.XML, this tool's copy is placed
                    // there. Otherwise the two connection strings are compared ignoring case and
                    // spaces. Any exception in this block, including the mismatch, is swallowed.
                    if (System.IO.File.Exists(System.IO.Path.Combine(App.StartupPath, "EPCSysConfig.XML")))
                    {
                        try
                        {
                            // The copy is made only when the Web API folder lacks the file, so an
                            // existing file there is never overwritten by this step.
                            if (!System.IO.File.Exists(System.IO.Path.Combine(sServerPath, "EPCSysConfig.XML")))
                            {
                                System.IO.File.Copy(System.IO.Path.Combine(App.StartupPath, "EPCSysConfig.XML"), System.IO.Path.Combine(sServerPath, "EPCSysConfig.XML"), true);
                            }
                            else
                            {
                                string serverConnectionString = string.Empty;
                                string webApiServerConnectionString = string.Empty;
                                // Each call fills its ref argument from one file. Both strings are
                                // then upper-cased and stripped of all spaces, so "Server = A" and
                                // "server=a" count as equal.
                                GetConnectionString(System.IO.Path.Combine(App.StartupPath, "EPCSysConfig.XML"), ref serverConnectionString);
                                GetConnectionString(System.IO.Path.Combine(sServerPath, "EPCSysConfig.XML"), ref webApiServerConnectionString);
                                serverConnectionString = serverConnectionString.ToUpper().Replace(" ", "");
                                webApiServerConnectionString = webApiServerConnectionString.ToUpper().Replace(" ", "");
                                if (!webApiServerConnectionString.Equals(serverConnectionString))
                                {
                                    throw new Exception(MsgManager.GetMessage("M_018"));
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // The whole log is read once and reused three times: for the last applied
                    // version, for the already-applied check, and later to pick which script
                    // versions still need to run. Rows added during this run are not in this
                    // snapshot.
                    sQuery = "SELECT * FROM UPGRADE_LOG";
                    DsUpgradeLogValidate = GetData(sDbConnection, sQuery);
                    // A missing result table aborts. An empty log is allowed and leads to the
                    // DB_VERSION path.
                    if (DsUpgradeLogValidate == null || DsUpgradeLogValidate.Tables.Count == 0)
                        throw new Exception(MsgManager.GetMessage("M_019"));

                    // dbVersion is the UPGRADE_VERSION of the newest log row with UPGRADE_TYPE 0
                    // or 1; type-2 rows never count. When no such row exists, Compute returns
                    // DBNull, upgId becomes empty and dbVersion stays empty. That routes the check
                    // to the SERVER_MST.DB_VERSION branch further down.
                    string upgId = DsUpgradeLogValidate.Tables[0].Compute("MAX(UPGRADE_ID)", "UPGRADE_TYPE<2").ToString();
                    DataRow[] foundLogRows = null;
                    if (upgId != string.Empty)
                        foundLogRows = DsUpgradeLogValidate.Tables[0].Select("UPGRADE_ID=" + upgId);
                    string dbVersion = string.Empty;
                    if (foundLogRows != null && foundLogRows.Length != 0)
                        dbVersion = foundLogRows[0]["UPGRADE_VERSION"].ToString();


                    foundLogRows = null;
                    // Exact text match, so "2020.3.1.5" and "2020.3.1.05" count as different
                    // versions.
                    foundLogRows = DsUpgradeLogValidate.Tables[0].Select("UPGRADE_VERSION='" + sVersion + "'");
                    if (foundLogRows.Length != 0)
                    {
                        // Reaching here means this package version is already in UPGRADE_LOG. That
                        // is allowed only when UploadSrvFilesErrLog.txt survives from an earlier
                        // run, which happens when the server-file copy failed. In that case
                        // iServerDBNotUpgraded = 1 skips the database, client-file and cleanup
                        // phases, and only the server and Web API files are copied again.
                        if (!System.IO.File.Exists(Application.StartupPath + "\\UploadSrvFilesErrLog.txt"))
                            throw new Exception(MsgManager.GetMessage("M_020"));
                        else
                            iServerDBNotUpgraded = 1;
                    }

                    // Version checks run only for types 0 and 1, and not when resuming a
                    // server-file retry.
                    if ((iUpgradeType == 0 || iUpgradeType == 1) && iServerDBNotUpgraded == 0)
                    {
                        // An empty or blank LAST_BUILD_VERSION is rejected for both types before
                        // any comparison is made.
                        if (sUpgradeToVersion.Trim().Length == 0)
                        {
                            throw new Exception(MsgManager.GetMessage("M_021"));
                        }
                        else
                        {
                            // No check is needed when the database already reports the target
                            // version.
                            if (dbVersion != string.Empty && dbVersion != sUpgradeToVersion)
                            {

                                // Versions must have at least four dot-separated parts.
                                // arrCurrentVersion, from the package's PRODUCT_VERSION, is
                                // indexed up to the database's part count without its own length
                                // check.
                                string[] arrDbVersion = dbVersion.Split(new char[] { '.' });
                                // Split on dots only. Depending on the branch below, parts are
                                // compared as trimmed text or as parsed integers.
                                string[] arrUpgradeVersion = sUpgradeToVersion.Split(new char[] { '.' });
                                string[] arrCurrentVersion = sVersion.Split(new char[] { '.' });
                                if (arrDbVersion.Length < 4)
                                {
                                    throw new Exception(MsgManager.GetMessage("M_022"));
                                }
                                if (arrUpgradeVersion.Length < 4)
                                {
                                    throw new Exception(MsgManager.GetMessage("M_023"));
                                }
                                if (iUpgradeType == 0)
                                {
                                    var DsDefVersion = new DataSet();
                                    if (iUpgradeType == 0)
                                    {
                                        // A full upgrade must target the version of the newest
                                        // type-0 log row, apart from the x.y.0.n to x.y.1.n case
                                        // below. When no type-0 row exists, it passes.
                                        sQuery = "SELECT TOP 1 UPGRADE_VERSION FROM UPGRADE_LOG WHERE  UPGRADE_TYPE=0 ORDER BY UPGRADE_ID DESC";
                                        // A null result or a missing table aborts. A table with no
                                        // rows is allowed.
                                        DsDefVersion = GetData(sDbConnection, sQuery);
                                        if (DsDefVersion == null || DsDefVersion.Tables.Count == 0)
                                            throw new Exception(MsgManager.GetMessage("M_024"));
                                        if (DsDefVersion.Tables[0].Rows.Count > 0 && DsDefVersion.Tables[0].Rows[0]["UPGRADE_VERSION"].ToString().Trim() != sUpgradeToVersion.Trim())
                                        {
                                            // The database parts come from dbVersion, the newest
                                            // type 0 or 1 log row. The package parts come from
                                            // PRODUCT_VERSION, not from LAST_BUILD_VERSION.
                                            string[] arrRecentDbVersion = dbVersion.Split(new char[] { '.' });
                                            string[] arrRecentUpgradVersion = sUpgradeToVersion.Split(new char[] { '.' });
                                            string[] arrRecentUpgradeCurrentVersion = sVersion.Split(new char[] { '.' });
                                            // The one exception for a full upgrade that does not
                                            // follow the last full upgrade: same first two parts,
                                            // database third part 0, package third part 1, and
                                            // equal fourth parts. Example: database 2020.3.0.5
                                            // accepts package 2020.3.1.5, but not 2020.3.1.6 or
                                            // 2020.4.1.5. Every part is parsed with
                                            // Convert.ToInt32, so a non-numeric part throws and
                                            // aborts.
                                            if (Convert.ToInt32(arrRecentDbVersion[0].ToString()) == Convert.ToInt32(arrRecentUpgradeCurrentVersion[0].ToString()) && Convert.ToInt32(arrRecentDbVersion[1].ToString()) == Convert.ToInt32(arrRecentUpgradeCurrentVersion[1].ToString()) && Convert.ToInt32(arrRecentDbVersion[2].ToString()) == 0 &&
                                                    Convert.ToInt32(arrRecentUpgradeCurrentVersion[2].ToString()) == 1 && Convert.ToInt32(arrRecentDbVersion[3].ToString()) == Convert.ToInt32(arrRecentUpgradeCurrentVersion[3].ToString()))
                                            {
                                                // a database at x.y.0.n may take the x.y.1.n package without the previous integration upgrade
                                            }
                                            else
                                                throw new Exception(MsgManager.GetMessage("M_025") + sUpgradeToVersion + MsgManager.GetMessage("M_026"));
                                        }
                                    }
                                }
                                else if (iUpgradeType == 1)
                                {
                                    // Locals for the part-by-part loop. iPackageValue and iDBValue
                                    // start at -1, but TryParse overwrites them on every pass.
                                    string sDBValue = string.Empty;
                                    string sPackageValueStr = string.Empty;
                                    int iPackageValue = -1;
                                    int iDBValue = -1;
                                    string upgID = string.Empty;
                                    string setError = string.Empty;
                                    // Type-1 packages are checked part by part against the
                                    // database version. Parts 0 and 1 must match as text, so "03"
                                    // and "3" differ. If part 2 differs, the package's part 2 must
                                    // be one more and its part 3 must be "0", e.g. database
                                    // 2020.3.2.9 accepts 2020.3.3.0. Otherwise part 3 must be
                                    // exactly one more, e.g. database 2020.3.2.4 accepts
                                    // 2020.3.2.5 but rejects 2020.3.2.4 and 2020.3.2.6.
                                    for (int i = 0; i < arrDbVersion.Length; i++)
                                    {
                                        // Both parts are trimmed before comparison, so spaces
                                        // around a part do not matter.
                                        sDBValue = arrDbVersion[i].ToString().Trim();
                                        sPackageValueStr = arrCurrentVersion[i].ToString().Trim();
                                        // TryParse leaves 0 when a part is not numeric, so the +1
                                        // comparisons then act on 0.
                                        int.TryParse(sPackageValueStr, out iPackageValue);
                                        int.TryParse(sDBValue, out iDBValue);
                                        // The loop runs over the database's part count. It leaves
                                        // at part 2 when that part changed; otherwise part 3 is
                                        // always the last part checked.
                                        if (i == 0 || i == 1)
                                        {
                                            if (sDBValue != sPackageValueStr)
                                            {
                                                throw new Exception(MsgManager.GetMessage("M_025") + sUpgradeToVersion + MsgManager.GetMessage("M_026"));

                                            }
                                        }
                                        else if (i == 2)
                                        {
                                            if (sDBValue != sPackageValueStr)
                                            {
                                                // Example: database part 2 is 2, so the package's
                                                // part 2 must be 3, and a jump to 4 throws.
                                                if (iPackageValue != iDBValue + 1)
                                                {
                                                    setError = upgID + "." + (iDBValue++) + ".0";
                                                    throw new Exception(MsgManager.GetMessage("M_025") + setError + MsgManager.GetMessage("M_026"));
                                                }
                                                // With part 2 increased, the package's part 3 must
                                                // be exactly the text "0", so "00" fails.
                                                if (arrCurrentVersion[i + 1].ToString().Trim() != "0")
                                                {
                                                    throw new Exception(MsgManager.GetMessage("M_027"));
                                                }
                                                // Once part 2 changed, part 3 is not compared with
                                                // the database.
                                                break;
                                            }
                                        }
                                        else if (i == 3)
                                        {
                                            // An equal part 3 means the package repeats the
                                            // database version, and it gets its own message.
                                            if (sDBValue == sPackageValueStr)
                                            {
                                                throw new Exception(MsgManager.GetMessage("M_028"));
                                            }
                                            // Example: database part 3 is 4, so the package must
                                            // have 5.
                                            if (iPackageValue != iDBValue + 1)
                                            {
                                                setError = upgID + "." + (iDBValue++).ToString();
                                                throw new Exception(MsgManager.GetMessage("M_025") + setError + MsgManager.GetMessage("M_026"));

                                            }
                                            // Parts after the fourth are never compared.
                                            break;
                                        }
                                        if (upgID.Trim().Length > 0)
                                            upgID = upgID + ".";
                                        // upgID collects the database parts already compared,
                                        // joined with dots, e.g. "2020.3" after parts 0 and 1. The
                                        // error messages for parts 2 and 3 use it as their prefix.
                                        upgID = upgID + sDBValue;
                                    }
                                }
                                else
                                {
                                    throw new Exception(MsgManager.GetMessage("M_025") + sUpgradeToVersion + MsgManager.GetMessage("M_026"));
                                }
                            }
                            else if (dbVersion == string.Empty)
                            {
                                // The first row is read only when the package has scripts. An
                                // empty SYS_CONFIG then throws and aborts the run.
                                sQuery = "SELECT NATIVE_SERVER_ID FROM SYS_CONFIG ";
                                DataSet dsNativeServerId = GetData(sDbConnection, sQuery);
                                // With no usable log history, the server's DB_VERSION is used
                                // instead. iServerId becomes NATIVE_SERVER_ID, or 1 when that is 0
                                // or unparsable, and only when the package has scripts.
                                if (ds.Tables.Contains("SCRIPT_TABLE") && ds.Tables["SCRIPT_TABLE"].Rows.Count > 0)
                                {
                                    // A NULL or non-numeric NATIVE_SERVER_ID parses to 0, which
                                    // becomes 1 on the next line.
                                    int.TryParse(dsNativeServerId.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iServerId);
                                    if (!(iServerId > 0))
                                        iServerId = 1;
                                }
                                // Uses the same fallback as the vault query: NATIVE_SERVER_ID, or
                                // server 1 when it is NULL or 0.
                                sQuery = @"SELECT DB_VERSION FROM SERVER_MST WHERE SERVER_ID=(SELECT case when isnull(NATIVE_SERVER_ID,0)=0 THEN 1 ELSE NATIVE_SERVER_ID end NATIVE_SERVER_ID FROM SYS_CONFIG) ";
                                dsNativeServerId = GetData(sDbConnection, sQuery);
                                if (dsNativeServerId != null && dsNativeServerId.Tables.Count > 0 && dsNativeServerId.Tables[0].Rows.Count > 0)
                                {
                                    // Without scripts in the package this check is skipped, so
                                    // DB_VERSION is then not tested at all.
                                    if (ds.Tables.Contains("SCRIPT_TABLE") && ds.Tables["SCRIPT_TABLE"].Rows.Count > 0)
                                    {
                                        foundLogRows = null;
                                        // DB_VERSION is compared as text with each script row's
                                        // VERSION.
                                        foundLogRows = ds.Tables["SCRIPT_TABLE"].Select("VERSION='" + dsNativeServerId.Tables[0].Rows[0]["DB_VERSION"].ToString() + "'");
                                        // The main server's DB_VERSION must be one of the script
                                        // versions shipped in the package, or already equal to the
                                        // target version. Otherwise the scripts could not bring
                                        // the database up to the target.
                                        if (foundLogRows.Length == 0 && dsNativeServerId.Tables[0].Rows[0]["DB_VERSION"].ToString() != sUpgradeToVersion)
                                            throw new Exception(MsgManager.GetMessage("M_025") + sUpgradeToVersion + MsgManager.GetMessage("M_026"));
                                    }
                                }
                            }
                        }
                    }
                    // This block sits outside the version checks, so it runs for a type-0 package
                    // even when only server files are being redone.
                    if (iUpgradeType == 0)
                    {
                        // Split again here because the arrays from the check block are out of
                        // scope.
                        string[] arrRecentDbVersion = dbVersion.Split(new char[] { '.' });
                        string[] arrRecentUpgradVersion = sUpgradeToVersion.Split(new char[] { '.' });
                        string[] arrRecentUpgradeCurrentVersion = sVersion.Split(new char[] { '.' });
                        // An empty dbVersion (no type 0 or 1 log rows) was checked against
                        // SERVER_MST.DB_VERSION above.
                        if (dbVersion != string.Empty && arrRecentDbVersion.Length < 4)
                        {
                            throw new Exception(MsgManager.GetMessage("M_022"));
                        }
                        // The target must have four parts even when dbVersion is empty.
                        // PRODUCT_VERSION is then indexed up to part 3 in the test below, and
                        // Convert.ToInt32 on its first two parts throws if they are not numeric.
                        if (arrRecentUpgradVersion.Length < 4)
                        {
                            throw new Exception(MsgManager.GetMessage("M_023"));
                        }
                        // A full upgrade whose PRODUCT_VERSION looks like Y.M.0.0, with Y at least
                        // 2019 and M above 2, asks for confirmation first. Answering No returns
                        // before anything is written. The finally block still runs and restarts
                        // the scheduler if it was stopped.
                        if (Convert.ToInt32(arrRecentUpgradeCurrentVersion[0]) >= 2019 && Convert.ToInt32(arrRecentUpgradeCurrentVersion[1]) > 2 && arrRecentUpgradeCurrentVersion[2].Equals("0") && arrRecentUpgradeCurrentVersion[3].Equals("0"))
                        {

                            DialogResult result1 = DialogResult.None;
                            // Shown modally on the calling thread. The run continues only when the
                            // answer is not No.
                            result1 = MessageBox.Show(MsgManager.GetMessage("M_029"), oTools.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (result1 == DialogResult.No)
                                return;
                        }
                    }
                    foundLogRows = null;
                    // Falls back to server 1 for the VERSION_INDEX insert when no native server ID
                    // was read.
                    if (!(iServerId > 0))
                        iServerId = 1;

                    // The configured components. CLIENT_FILES rows whose COMPONENT_NAME is not
                    // found here are skipped in both file passes.
                    sQuery = "SELECT * FROM CONFIG_INTEGRATION_DTL";
                    DsScripts = GetData(sDbConnection, sQuery);
                    if (DsScripts == null || DsScripts.Tables.Count == 0)
                        throw new Exception("Failed to read component details.");

                    // There is no join condition, so every SERVER_MST row is paired with the
                    // single SYS_CONFIG row to carry NATIVE_SERVER_ID. Rows come highest SERVER_ID
                    // first, and that first row must have a vault path.
                    sQuery = @"SELECT SERVER_ID,SERVER_VAULT_PATH,SERVER_URL, SERVER_DESC, DISABLED, UPGRADED,SERVER_TYPE ,NATIVE_SERVER_ID FROM SERVER_MST,SYS_CONFIG
                ORDER BY SERVER_ID DESC";

                    // The server list is read once and reused by the connectivity check, both file
                    // passes and the cleanup. UPGRADED changes made during the run are not
                    // reflected in it.
                    Servers = GetData(sDbConnection, sQuery);
                    if (Servers == null || Servers.Tables.Count == 0 || Servers.Tables[0].Rows.Count == 0 || Servers.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString().Trim().Equals(string.Empty))
                        throw new Exception(MsgManager.GetMessage("M_030"));

                    // Skipped on a server-file-only rerun. Only the server-file and Web API
                    // sections below then run.
                    if (iServerDBNotUpgraded == 0)
                    {
                        // Connectivity pass. No file or database change happens inside this loop.
                        foreach (DataRow dr1 in Servers.Tables[0].Rows)
                        {
                            // A row is the main server only when SERVER_TYPE is 1 and its
                            // SERVER_ID equals NATIVE_SERVER_ID; every other enabled row is
                            // reached through the web service. Every enabled satellite is
                            // contacted before the database is touched, so one unreachable
                            // satellite aborts the whole upgrade with nothing changed.
                            if (!(Convert.ToInt32(dr1["SERVER_TYPE"].ToString()) == 1 && Convert.ToInt32(dr1["NATIVE_SERVER_ID"].ToString()) == Convert.ToInt32(dr1["SERVER_ID"].ToString())) && Convert.ToInt32(dr1["DISABLED"].ToString()) == 0)
                            {
                                // Any failure for this server, including a negative GetDrives
                                // result, is rethrown with the server's description.
                                try
                                {

                                    // Satellites and the main server both feed
                                    // iServerUpgradePending, but only enabled rows count.
                                    if (Convert.ToInt32(dr1["UPGRADED"].ToString()) == 0)
                                    {
                                        iServerUpgradePending = 0;
                                    }
                                    // A fresh proxy for each server, pointed at that row's
                                    // SERVER_URL.
                                    oWrenchSatelliteServer = new WrenchServer();
                                    oWrenchSatelliteServer.Url = dr1["SERVER_URL"].ToString().Trim();

                                    sServer_Desc = dr1["SERVER_DESC"].ToString();
                                    Msg("Validating connection to the Satellite " + sServer_Desc);
                                    // Proxy settings are read again from the configuration file
                                    // for each server and applied before the call.
                                    oTools.GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                                    SetProxyForAuxiliaryServer(ref oWrenchSatelliteServer, sProxyURL, sProxyUserName, sProxyPassword);
                                    // GetDrives serves as the reachability and authorization test,
                                    // using a token built from the license file. A negative result
                                    // carries its reason in sError.
                                    if (oWrenchSatelliteServer.GetDrives(oCmnFn.CreateTokenFromLicenseFile(iLicFile), ref oServers, ref sError) < 0)
                                        throw new Exception(sError);
                                }
                                catch (Exception ex01)
                                {
                                    throw new Exception("Upgrade aborted due to the following error.\nConnection to the Satelite server (" + sServer_Desc + ") failed. " + ex01.Message);
                                }
                            }
                            else
                            {
                                // For the main-server row, or a disabled row, nothing is
                                // contacted. Only the flag is considered, and only when the row is
                                // enabled.
                                if (Convert.ToInt32(dr1["UPGRADED"].ToString()) == 0 && Convert.ToInt32(dr1["DISABLED"].ToString()) == 0)
                                {
                                    iServerUpgradePending = 0;
                                }

                            }
                        }
                        // iServerUpgradePending stays 1 only when every enabled server already had
                        // UPGRADED = 1, meaning the previous upgrade finished. Only then are the
                        // per-server and per-file flags reset so this package uploads everything.
                        // If any enabled server is still 0, a previous run stopped part way. The
                        // flags are then kept, and files already marked in SERVER_UPGRADES are
                        // skipped below, which makes a rerun resume.
                        if (iServerUpgradePending == 1)
                        {
                            // Clears every file flag for every server, so the coming pass uploads
                            // all client files again.
                            sQuery = "UPDATE SERVER_UPGRADES SET UPGRADED = 0";
                            ExecuteQuery(sDbConnection, sQuery);
                            // Clears every server flag. Each server gets its flag back only after
                            // its probe and all its client files are done.
                            sQuery = "UPDATE SERVER_MST SET UPGRADED = 0";
                            ExecuteQuery(sDbConnection, sQuery);
                        }
                        // Counts active user transactions (transaction_state 2) in this database.
                        // Any open transaction aborts the upgrade before the log row is written.
                        // The same check is repeated after the wait below.
                        sQuery = @"SELECT  COUNT(*) AS TRN_COUNT  FROM sys.dm_tran_active_transactions tas  INNER JOIN sys.dm_tran_database_transactions tds  ON (tas.transaction_id = tds.transaction_id )  INNER JOIN sys.dm_tran_session_transactions trans  ON (trans.transaction_id=tas.transaction_id)  WHERE  trans.is_user_transaction = 1  AND  tas.transaction_state = 2  AND tds.database_id = db_id ('" + DBName.Replace("'", "''") + "')";
                        // A missing or empty result is treated as no open transactions.
                        DataSet dsTransaction = GetData(sDbConnection, sQuery);
                        if (dsTransaction != null && dsTransaction.Tables.Count > 0 && dsTransaction.Tables[0].Rows.Count > 0)
                        {
                            if (Convert.ToInt32(dsTransaction.Tables[0].Rows[0]["TRN_COUNT"].ToString()) > 0)
                            {
                                throw new Exception("Failed to Upgrade. System database is currently handling large number of transactions. It is recommended to do upgrades when no users are logged in. Please try after some time.");
                            }
                        }
                        // Empties LOGIN_DETAILS when the table exists, before the 62-second wait
                        // and the second transaction check.
                        sQuery = @"IF EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[LOGIN_DETAILS]') AND type in (N'U'))
                                DELETE FROM LOGIN_DETAILS";
                        ExecuteQuery(sDbConnection, sQuery);

                        // Logs this version with UPGRADE_STATUS = 0 as in progress. UPGRADE_ID is
                        // the current maximum plus 1, or 1 for an empty table. The catch at the
                        // end deletes only status-0 rows for this version, and the final step sets
                        // status 1. Changing the status values breaks both the rollback and the
                        // "already applied" check.
                        sQuery = @"IF EXISTS (SELECT UPGRADE_ID FROM UPGRADE_LOG) INSERT INTO UPGRADE_LOG(UPGRADE_ID,UPGRADE_VERSION,UPGRADED_ON,UPGRADE_TYPE,COMPONENT_ID,UPGRADE_STATUS) SELECT MAX(ISNULL(UPGRADE_ID,0))+1,'" + sVersion.Replace("'", "''") + "','" + System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm tt", CultureInfo.CreateSpecificCulture("en-US")) + "'," + iUpgradeType.ToString() + ",NULL,0 FROM UPGRADE_LOG ELSE INSERT INTO UPGRADE_LOG(UPGRADE_ID,UPGRADE_VERSION,UPGRADED_ON,UPGRADE_TYPE,COMPONENT_ID,UPGRADE_STATUS) VALUES(1,'" + sVersion.Replace("'", "''") + "','" + System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm tt", CultureInfo.CreateSpecificCulture("en-US")) + "'," + iUpgradeType.ToString() + ",NULL,0)";
                        // Written after the satellite checks and the first transaction check, so
                        // failures there leave no log row to roll back. The flag reset and the
                        // LOGIN_DETAILS delete above are not undone by the rollback.
                        ExecuteQuery(sDbConnection, sQuery);

                        Msg("Closing Client Connections..");
                        // Gives clients 62 seconds to drop off before the transaction count is
                        // checked again. The log row is already written, so a failure from here on
                        // goes through the rollback in the outer catch.
                        Thread.Sleep(62000);
                        dsTransaction = null;
                        sQuery = @"SELECT  COUNT(*) AS TRN_COUNT  FROM sys.dm_tran_active_transactions tas  INNER JOIN sys.dm_tran_database_transactions tds  ON (tas.transaction_id = tds.transaction_id )  INNER JOIN sys.dm_tran_session_transactions trans  ON (trans.transaction_id=tas.transaction_id)  WHERE  trans.is_user_transaction = 1  AND  tas.transaction_state = 2  AND tds.database_id = db_id ('" + DBName.Replace("'", "''") + "')";
                        dsTransaction = GetData(sDbConnection, sQuery);
                        if (dsTransaction != null && dsTransaction.Tables.Count > 0 && dsTransaction.Tables[0].Rows.Count > 0)
                        {
                            if (Convert.ToInt32(dsTransaction.Tables[0].Rows[0]["TRN_COUNT"].ToString()) > 0)
                            {
                                throw new Exception("Failed to Upgrade. System database is currently handling large number of transactions. It is recommended to do upgrades when no users are logged in. Please try after some time.");
                            }
                        }
                        sQuery = "SELECT SERVER_ID, FILE_NAME, UPGRADED FROM SERVER_UPGRADES ";
                        // Read after the optional reset. A reset run sees every flag as 0, and a
                        // resumed run sees the flags left by the interrupted one.
                        dsServerUpgrades = GetData(sDbConnection, sQuery);
                        // The chunk size defaults to 300000 bytes. SYS_CONFIG.FILE_CHUNK_SIZE is
                        // in thousands of bytes, so 500 gives 500000. A non-numeric value throws
                        // and aborts after the log row is written.
                        int size = 300000;
                        byte[] bytes = null;
                        // recLen starts at 1 only so that the chunk loop is entered. These
                        // counters are shared by all satellite uploads and reset for each attempt.
                        int recLen = 1;
                        int readoffset = 0;
                        int recTotalLen = 0;
                        int iFileSize = 0;
                        // Tells the satellite which chunk completes the file.
                        bool bLastSegment = false;
                        DataRow[] foundRows2 = null;

                        sQuery = "SELECT FILE_CHUNK_SIZE FROM SYS_CONFIG";
                        dsChunkSize = GetData(sDbConnection, sQuery);
                        if (dsChunkSize != null && dsChunkSize.Tables.Count > 0 && dsChunkSize.Tables[0].Rows.Count > 0)
                        {
                            // An empty FILE_CHUNK_SIZE keeps the 300000-byte default.
                            if (dsChunkSize.Tables[0].Rows[0]["FILE_CHUNK_SIZE"].ToString() != string.Empty)
                                size = Convert.ToInt32(dsChunkSize.Tables[0].Rows[0]["FILE_CHUNK_SIZE"].ToString()) * 1000;
                        }
                        // A throwaway file is written to every enabled vault before any real
                        // upload. This proves the path exists and is writable while nothing has
                        // changed yet in any vault.
                        System.IO.File.WriteAllLines(Application.StartupPath + "\\" + sTestFileName, new string[] { "This file is only for testing" });
                        // oDs is a template with a PRODUCT VERSION row. It is passed by ref to
                        // GetFileAttributes, which replaces it with the satellite's reply.
                        DataTable oTbl = new DataTable();
                        DataSet oDs = new DataSet();
                        oTbl.Columns.Add("ATTRIBUTE_NAME", typeof(string));
                        oTbl.Columns.Add("ATTRIBUTE_VALUE", typeof(string));
                        oTbl.AcceptChanges();
                        DataRow oRow = null;
                        oRow = oTbl.NewRow();
                        // The single row asks for the PRODUCT VERSION attribute. The reply's
                        // matching row supplies the version compared with VERSION_NO.
                        oRow["ATTRIBUTE_NAME"] = "PRODUCT VERSION";
                        oTbl.Rows.Add(oRow);
                        oTbl.AcceptChanges();
                        oTbl.TableName = "FILE_ATTRIBUTES";
                        oDs.Tables.Add(oTbl);
                        oDs.AcceptChanges();
                        // Local CLIENT_FILES tree beside this tool, with X86 and X64 subfolders.
                        // The second pass copies main-server files into it.
                        if (Directory.Exists(Application.StartupPath + "\\CLIENT_FILES") == false)
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\CLIENT_FILES");
                        }
                        if (Directory.Exists(Application.StartupPath + "\\CLIENT_FILES\\X86") == false)
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\CLIENT_FILES\\X86");
                        }
                        if (Directory.Exists(Application.StartupPath + "\\CLIENT_FILES\\X64") == false)
                        {
                            Directory.CreateDirectory(Application.StartupPath + "\\CLIENT_FILES\\X64");
                        }

                        // First pass over the servers, highest SERVER_ID first as the query orders
                        // them. For each enabled server it probes the vault, then stages every
                        // applicable client file.
                        foreach (DataRow InitRow in Servers.Tables[0].Rows)
                        {
                            // Reset for each server, so every server gets its own single retry for
                            // a file that fails once.
                            sRetryFileName = string.Empty;
                            // Disabled servers are skipped here and in every later server loop.
                            if (Convert.ToInt32(InitRow["DISABLED"].ToString()) == 0)
                            {
                                // Trimmed vault root. All probe and staging paths are built by
                                // appending to it with backslashes.
                                vaultpath = InitRow["SERVER_VAULT_PATH"].ToString().Trim();
                                if (!(Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) == 1 && Convert.ToInt32(InitRow["NATIVE_SERVER_ID"].ToString()) == Convert.ToInt32(InitRow["SERVER_ID"].ToString())))
                                {
                                    // A new proxy and token source for each satellite row,
                                    // configured the same way as in the connectivity check.
                                    oWrenchSatelliteServer = new WrenchServer();
                                    oWrenchSatelliteServer.Url = InitRow["SERVER_URL"].ToString().Trim();
                                    oTools.GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                                    SetProxyForAuxiliaryServer(ref oWrenchSatelliteServer, sProxyURL, sProxyUserName, sProxyPassword);
                                    oCmnFn = new CommonFunctions();

                                    // The FileStream(path, FileMode) constructor asks for read and
                                    // write access, so the probe file beside this tool must be
                                    // writable. Only its length is used.
                                    using (var fs1 = new System.IO.FileStream(Application.StartupPath + "\\" + sTestFileName, System.IO.FileMode.Open))
                                    {

                                        byte[] bytes1 = new byte[fs1.Length];
                                        // Appends one line per probe to ReportLog.txt beside this
                                        // tool. Nothing here trims that file.
                                        System.IO.File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from HandleUploadUpdates Path:" + vaultpath + "\\" + sTestFileName + " Size:" + fs1.Length.ToString() + Environment.NewLine);
                                        // A single zero-filled buffer of the test file's length is
                                        // sent as the last segment. Only the remote write
                                        // permission is being probed. Any result below 1 is a
                                        // failure.
                                        if (oWrenchSatelliteServer.PutFileNew(oCmnFn.CreateToken(), vaultpath + @"\" + sTestFileName, bytes1, true, (int)fs1.Length, ref sError) < 1)
                                        {
                                            System.IO.File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tExit from HandleUploadUpdates Line No:5222" + Environment.NewLine);
                                            // Two common path errors get a message that names the
                                            // server. Any other error text is passed on unchanged.
                                            if (sError.Contains("The device is not ready") || sError.Contains("The network path was not found"))
                                            {
                                                sError = "Unable to process file to the Vault in server '" + InitRow["SERVER_DESC"].ToString() + "'.\nPlease check if the vault is a valid path or necessary privileges are specified. ";
                                            }
                                            throw new Exception(sError);
                                        }

                                        // The probe file is deleted on the satellite, and the
                                        // result is not checked.
                                        oWrenchSatelliteServer.KillFile(oCmnFn.CreateToken(), vaultpath + @"\" + sTestFileName, ref sError);
                                    }
                                }
                                else
                                {
                                    // Any failure in the local probe, including a missing vault
                                    // folder, becomes the error below. It aborts the run after the
                                    // log row was written, so the catch rolls that row back.
                                    try
                                    {
                                        // On the main server the vault is a local or UNC path, so
                                        // the probe is a plain file copy. A stale probe file is
                                        // deleted first because File.Copy without overwrite would
                                        // throw.
                                        if (System.IO.File.Exists(vaultpath + @"\" + sTestFileName))
                                            System.IO.File.Delete(vaultpath + @"\" + sTestFileName);
                                        System.IO.File.Copy(Application.StartupPath + "\\" + sTestFileName, vaultpath + @"\" + sTestFileName);
                                    }
                                    catch (Exception expTest)
                                    {
                                        if (expTest.Message.Contains("The device is not ready") || expTest.Message.Contains("The network path was not found"))
                                        {
                                            sError = "Unable to process file to the Vault in server '" + InitRow["SERVER_DESC"].ToString() + "'.\nPlease check if the vault is a valid path or necessary privileges are specified. ";
                                        }
                                        else
                                            sError = expTest.Message;
                                        throw new Exception(sError);
                                    }
                                }
                                // Without a CLIENT_FILES table, the server is still marked
                                // upgraded once its probe succeeds.
                                if (ds.Tables.Contains("CLIENT_FILES"))
                                {
                                    // Rows are processed in descriptor order. Each one is checked,
                                    // staged and flagged before the next one starts.
                                    foreach (DataRow dr in ds.Tables["CLIENT_FILES"].Rows)
                                    {
                                        // Files tied to a component are uploaded only when that
                                        // component is listed in CONFIG_INTEGRATION_DTL. Files
                                        // with no component are always uploaded.
                                        if (dr["COMPONENT_NAME"].ToString() != string.Empty)
                                        {
                                            foundRows2 = null;
                                            // The component name must match a
                                            // CONFIG_INTEGRATION_DTL row exactly for the filter to
                                            // find it.
                                            foundRows2 = DsScripts.Tables[0].Select("COMPONENT_NAME='" + dr["COMPONENT_NAME"].ToString() + "'");
                                            if (foundRows2.Length == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        // VERSION_NO is the version a DLL or EXE must report after
                                        // staging. It is ignored for other file types.
                                        sFileVersion = dr["VERSION_NO"].ToString();
                                        // Only the bare file name is used for flags, status text
                                        // and the flat target. The full relative name is used for
                                        // the source path.
                                        sSrcFileName = Path.GetFileName(dr["FILE_NAME"].ToString());
                                        sFileExtension = Path.GetExtension(sSrcFileName);
                                        // Reset for each row, so a non-binary file does not
                                        // inherit the previous file's version check.
                                        isDLLorEXE = false;

                                        // Skips files that SERVER_UPGRADES already marks as
                                        // uploaded for this server, which makes an interrupted run
                                        // resume.
                                        foundRows = dsServerUpgrades.Tables[0].Select(@"SERVER_ID =" + InitRow["SERVER_ID"].ToString() + " AND FILE_NAME = '" + sSrcFileName + "'");
                                        if (foundRows.Length == 0 || Convert.ToInt32(foundRows[0]["UPGRADED"].ToString()) == 0)
                                        {
                                            Msg("Uploading File " + sSrcFileName + " to Server (" + InitRow["SERVER_DESC"].ToString() + ")");
                                            // The source keeps the descriptor's relative path,
                                            // e.g. transferPath\X86\a.dll.
                                            sSourceFilename = transferPath + @"\" + dr["FILE_NAME"].ToString();
                                            WriteLog("SourceFileName: " + sSourceFilename);
                                            // Files are staged in CLIENT_FILES\TEMP_UPGRADE first.
                                            // They move into CLIENT_FILES only after the database
                                            // scripts have run, in the second pass below. Names
                                            // under X86\ or X64\ keep that subfolder; all others
                                            // are flattened to the bare file name.
                                            sTargetFilename = vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + sSrcFileName;
                                            sCurrSubDirectory = System.IO.Path.GetDirectoryName(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + dr["FILE_NAME"].ToString()).ToUpper();
                                            if (dr["FILE_NAME"].ToString().ToUpper().Contains("X86\\") || dr["FILE_NAME"].ToString().ToUpper().Contains("X64\\"))
                                            {
                                                sTargetFilename = vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + dr["FILE_NAME"].ToString();
                                            }
                                            WriteLog("TargetFileName_X86: " + sTargetFilename);
                                            // Here the choice of plain file copy rests on
                                            // SERVER_TYPE alone. Other types go through the web
                                            // service.
                                            if (Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) == 1)
                                            {
                                                // TEMP_UPGRADE and both architecture folders are
                                                // created before the copy, so a flat or an X86\/X64\
                                                // target both have a folder.
                                                if (Directory.Exists(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\") == false)
                                                {
                                                    Directory.CreateDirectory(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\");
                                                }

                                                if (Directory.Exists(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X86\") == false)
                                                {
                                                    Directory.CreateDirectory(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X86\");
                                                }

                                                if (Directory.Exists(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X64\") == false)
                                                {
                                                    Directory.CreateDirectory(vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X64\");
                                                }

                                                // Overwrites any copy left in TEMP_UPGRADE by an
                                                // earlier run.
                                                System.IO.File.Copy(sSourceFilename, sTargetFilename, true);


                                                if (sFileExtension.ToUpper() == ".DLL" || sFileExtension.ToUpper() == ".EXE")
                                                {
                                                    isDLLorEXE = true;
                                                    // The version is read from the staged copy, so the
                                                    // check compares what actually landed in the vault.
                                                    sFileVersionX86 = System.Diagnostics.FileVersionInfo.GetVersionInfo(sTargetFilename).FileVersion.ToString();
                                                    sVersionX86 = System.Diagnostics.FileVersionInfo.GetVersionInfo(sTargetFilename).FileVersion.ToString();
                                                    sVersionX64 = System.Diagnostics.FileVersionInfo.GetVersionInfo(sTargetFilename).FileVersion.ToString();
                                                    if (sVersionX64.Equals(sVersionX86))
                                                    {
                                                        sFileVersionX86 = sVersionX86;
                                                    }
                                                    else
                                                    {
                                                        throw new Exception(System.IO.Path.GetFileName(sTargetFilename_X86) + " versions are different in X86 and X64");
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Each folder is checked and created through the web
                                                // service. A negative CreateDirectory result aborts
                                                // the run.
                                                if (!oWrenchSatelliteServer.IsDirectoryExists(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\"))
                                                    if (oWrenchSatelliteServer.CreateDirectory(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\", ref sError) < 0)
                                                        throw new Exception("Failed to create the path " + vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\");

                                                if (!oWrenchSatelliteServer.IsDirectoryExists(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X86\"))
                                                    if (oWrenchSatelliteServer.CreateDirectory(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X86\", ref sError) < 0)
                                                        throw new Exception("Failed to create the path " + vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X86\");

                                                if (!oWrenchSatelliteServer.IsDirectoryExists(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X64\"))
                                                    if (oWrenchSatelliteServer.CreateDirectory(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X64\", ref sError) < 0)
                                                        throw new Exception("Failed to create the path " + vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\X64\");

                                                // Each file gets one retry per server.
                                                // sRetryFileName remembers the file that failed
                                                // once, and a second failure of the same file
                                                // throws. The retry restarts from offset 0 after
                                                // deleting the T_ temporary file on the satellite.
                                                bool bRetryUpload = true;
                                                // One iteration is one upload attempt. A failed
                                                // chunk sets bRetryUpload so the file starts over.
                                                while (bRetryUpload)
                                                {
                                                    // Clearing the flag first means that a clean upload
                                                    // passes through this loop only once.
                                                    bRetryUpload = false;
                                                    // The chunk counters start over for each attempt, so
                                                    // a retry resends the whole file from the first
                                                    // byte.
                                                    recLen = 1;
                                                    readoffset = 0;
                                                    recTotalLen = 0;

                                                    // A leftover T_ file from an interrupted upload is
                                                    // removed before sending.
                                                    sCurrTransferFile = System.IO.Path.GetDirectoryName(sTargetFilename) + @"\T_" + System.IO.Path.GetFileName(sTargetFilename);
                                                    if (oWrenchSatelliteServer.IsFileExists(oCmnFn.CreateToken(), sCurrTransferFile))
                                                    {
                                                        // A KillFile result other than 1 is not fatal. Its
                                                        // error text is cleared so it does not show up in a
                                                        // later message.
                                                        if (!(oWrenchSatelliteServer.KillFile(oCmnFn.CreateToken(), sCurrTransferFile, ref sError) == 1))
                                                            sError = string.Empty;
                                                    }

                                                    // The source is reopened for each attempt. This
                                                    // FileStream constructor asks for read and write
                                                    // access, so the package folder must be writable.
                                                    using (var fs = new System.IO.FileStream(sSourceFilename, System.IO.FileMode.Open))
                                                    {
                                                        iFileSize = Convert.ToInt32(fs.Length);
                                                        //do till record length is not 0
                                                        while (recLen > 0 && !bRetryUpload)
                                                        {
                                                            // Splits the file into chunks of size bytes, and the
                                                            // chunk that reaches the end of the file is flagged as
                                                            // the last. Example: a 700000-byte file with size
                                                            // 300000 sends 300000, 300000 and then 100000 flagged
                                                            // last; an empty file is sent as one empty last chunk.
                                                            // Convert.ToInt32 on fs.Length throws for files over
                                                            // 2 GB.
                                                            recTotalLen = (iFileSize - readoffset) > size ? size : (iFileSize - readoffset);
                                                            if (!(readoffset + size > iFileSize))
                                                                recTotalLen = size;
                                                            else
                                                                recTotalLen = iFileSize - readoffset;

                                                            // A new buffer for each chunk, sized to exactly the
                                                            // bytes expected.
                                                            bytes = new byte[recTotalLen];

                                                            // Example with size 300000 and a 700000-byte file:
                                                            // the chunks at offsets 0 and 300000 are not last,
                                                            // and the one at 600000 carrying 100000 bytes is.
                                                            if (readoffset + recTotalLen >= iFileSize)
                                                                bLastSegment = true;
                                                            else
                                                                bLastSegment = false;

                                                            // Read may return fewer bytes than requested.
                                                            // readoffset then advances only by what was actually
                                                            // read.
                                                            recLen = fs.Read(bytes, 0, recTotalLen);
                                                            // A zero-byte read ends the loop, except for an
                                                            // empty file, where the single zero-length chunk is
                                                            // still sent.
                                                            if (recLen != 0 || iFileSize == 0)
                                                            {
                                                                try
                                                                {
                                                                    System.IO.File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tCalled from HandleUploadUpdates Path:" + sTargetFilename + " Size:" + iFileSize.ToString() + Environment.NewLine);
                                                                    // PutFileNew below 0 means failure. The file's full
                                                                    // size goes with every chunk.
                                                                    if (oWrenchSatelliteServer.PutFileNew(oCmnFn.CreateToken(), sTargetFilename, bytes, bLastSegment, iFileSize, ref sError) < 0)
                                                                    {
                                                                        System.IO.File.AppendAllText(Path.Combine(Application.StartupPath, "ReportLog.txt"), DateTime.Now.ToString("dd-MMM-yyyy HH:mm") + "\tExit from HandleUploadUpdates Line No:5390" + Environment.NewLine);
                                                                        // A second failure of the same file ends the whole
                                                                        // run in the catch.
                                                                        if (sRetryFileName == sSrcFileName)
                                                                            throw new Exception("Failed to upload '" + sSrcFileName + "' " + sError);
                                                                        sRetryFileName = sSrcFileName;
                                                                        // Ends the chunk loop. The using block closes the
                                                                        // stream and the outer loop starts the file again.
                                                                        bRetryUpload = true;
                                                                    }
                                                                    else
                                                                        WriteLog("Satellite TargetFileName_X86: " + sTargetFilename);

                                                                }

                                                                catch (Exception expUpLoad)
                                                                {
                                                                    // Exceptions from the call count as failures too and
                                                                    // share the same single retry.
                                                                    if (sRetryFileName == sSrcFileName)
                                                                        throw new Exception("Failed to upload '" + sSrcFileName + "' " + expUpLoad.Message);
                                                                    sRetryFileName = sSrcFileName;
                                                                    bRetryUpload = true;
                                                                }
                                                            }
                                                            // Advances even after a failed chunk, but a retry
                                                            // resets it to 0.
                                                            readoffset = readoffset + recLen;
                                                        }
                                                        bytes = null;
                                                        fs.Close();
                                                    }
                                                }
                                                // For binaries, the version is read on the satellite
                                                // from the staged file.
                                                if (sFileExtension.ToUpper() == ".DLL" || sFileExtension.ToUpper() == ".EXE")
                                                {
                                                    isDLLorEXE = true;
                                                    // oDs is replaced by the reply. Only a result of 1
                                                    // is used.
                                                    if (oWrenchSatelliteServer.GetFileAttributes(oCmnFn.CreateToken(), sTargetFilename, ref oDs) == 1)
                                                    {
                                                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables.Contains("FILE_ATTRIBUTES") && oDs.Tables["FILE_ATTRIBUTES"].Rows.Count > 0)
                                                        {
                                                            DataRow[] foundAttRows = oDs.Tables["FILE_ATTRIBUTES"].Select("ATTRIBUTE_NAME='PRODUCT VERSION'");
                                                            if (foundAttRows.Length != 0)
                                                            {
                                                                sFileVersionX86 = foundAttRows[0]["ATTRIBUTE_VALUE"].ToString();
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                            // A DLL or EXE whose version, read on the target,
                                            // differs from the package's VERSION_NO aborts the
                                            // whole upgrade. Files already staged stay in
                                            // TEMP_UPGRADE.
                                            if (isDLLorEXE && !sFileVersion.Equals(sFileVersionX86))
                                            {
                                                sDisplayMsg = "Failed to copy file from media to temporary location.\n(Target file version is different.)\nPlease delete all files from " + Path.GetDirectoryName(sTargetFilename).ToString() + " and try again.";
                                                throw new Exception(sDisplayMsg);
                                            }
                                            // Apostrophes are doubled for the SQL literal.
                                            string sQuotedSrcFileName = sSrcFileName.Replace("'", "''");
                                            // Marks the file uploaded for this server, inserting
                                            // the row on first upload. A later rerun then skips
                                            // it.
                                            sQuery = "IF EXISTS (SELECT * FROM SERVER_UPGRADES WHERE SERVER_ID = " + InitRow["SERVER_ID"].ToString() + " AND FILE_NAME = '" + sQuotedSrcFileName + "') UPDATE SERVER_UPGRADES SET UPGRADED = 1 WHERE SERVER_ID = " + InitRow["SERVER_ID"].ToString() + " AND FILE_NAME = '" + sQuotedSrcFileName + "' ELSE  INSERT INTO SERVER_UPGRADES (SERVER_ID, FILE_NAME, UPGRADED)  VALUES (" + InitRow["SERVER_ID"].ToString() + ",'" + sQuotedSrcFileName + @"',1)";
                                            // Written right after each file, so if a later step
                                            // fails, this file stays marked and a rerun skips it.
                                            ExecuteQuery(sDbConnection, sQuery);
                                        }
                                    }
                                }
                                // The server is marked upgraded only after all its client files
                                // are staged. A server whose files failed part way keeps UPGRADED
                                // = 0, so the next run keeps the per-file flags.
                                sQuery = " UPDATE SERVER_MST SET UPGRADED = 1 WHERE SERVER_ID = " + InitRow["SERVER_ID"].ToString();
                                ExecuteQuery(sDbConnection, sQuery);
                            }
                        }

                        // Runs only after every enabled server has all its client files staged, so
                        // a staging failure leaves the database schema untouched.
                        if (ds.Tables.Contains("SCRIPT_TABLE") && ds.Tables["SCRIPT_TABLE"].Rows.Count > 0)
                        {
                            Msg("Updating the Database Changes");
                            string[] arrTmpQuery = new string[1];
                            DataRow[] drScripts = null;
                            DataSet dsScripts1 = new DataSet();
                            string column = string.Empty;
                            DataTable dtDistinctVersion = new DataTable();

                            // Scripts are grouped by distinct VERSION. All scripts of the versions
                            // still missing from UPGRADE_LOG are merged into one table and handed
                            // to ExecuteQuery together with sVersion.
                            dtDistinctVersion = new DataView(ds.Tables["SCRIPT_TABLE"]).ToTable(true, new string[] { "VERSION" });
                            foreach (DataRow drVersion in dtDistinctVersion.Rows)
                            {
                                // The log snapshot was taken before this run's in-progress row was
                                // inserted, so scripts tagged with this package's own version
                                // still count as missing and are run.
                                drScripts = DsUpgradeLogValidate.Tables[0].Select("UPGRADE_VERSION='" + drVersion["VERSION"].ToString() + "'");
                                if (drScripts.Length == 0)
                                {
                                    drScripts = null;
                                    drScripts = ds.Tables["SCRIPT_TABLE"].Select("VERSION='" + drVersion["VERSION"].ToString() + "'");
                                    // Merge copies the selected rows into dsScripts1, and every
                                    // merged version ends up in its first table.
                                    dsScripts1.Merge(drScripts);
                                }
                            }
                            // If every script version is already logged, no script runs, but
                            // DB_VERSION is still updated below.
                            if (dsScripts1 != null && dsScripts1.Tables.Count > 0 && dsScripts1.Tables[0].Rows.Count > 0)
                            {
                                // The whole merged table goes to ExecuteQuery in one call,
                                // together with the package version.
                                ExecuteQuery(sDbConnection, dsScripts1.Tables[0], sVersion);
                            }
                            // Type-2 packages run their scripts but never change
                            // SERVER_MST.DB_VERSION. This matches their exclusion from the
                            // dbVersion lookup above.
                            if (sVersion != string.Empty && !(iUpgradeType == 2))
                            {
                                // There is no WHERE clause, so every SERVER_MST row gets the
                                // package's PRODUCT_VERSION.
                                sQuery = "UPDATE SERVER_MST SET DB_VERSION='" + sVersion.Replace("'", "''") + "'";
                                ExecuteQuery(sDbConnection, sQuery);
                            }
                            Msg();
                        }

                        // Declared outside both loops, so its value also carries over from one
                        // server to the next.
                        int iFileType = 0;
                        // Second pass: files move from TEMP_UPGRADE into CLIENT_FILES on every
                        // enabled server, and VERSION_INDEX is updated from the main-server rows.
                        // The test here is only SERVER_TYPE 1, unlike the first pass, which also
                        // compares SERVER_ID with NATIVE_SERVER_ID.
                        foreach (DataRow InitRow in Servers.Tables[0].Rows)
                        {
                            sRetryFileName = string.Empty;
                            if (Convert.ToInt32(InitRow["DISABLED"].ToString()) == 0)
                            {
                                vaultpath = InitRow["SERVER_VAULT_PATH"].ToString().Trim();
                                // In this pass, any SERVER_TYPE other than 1 gets a web-service
                                // proxy, and type 1 rows use local file operations.
                                if (Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) != 1)
                                {
                                    oWrenchSatelliteServer = new WrenchServer();
                                    oWrenchSatelliteServer.Url = InitRow["SERVER_URL"].ToString().Trim();
                                    oTools.GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                                    SetProxyForAuxiliaryServer(ref oWrenchSatelliteServer, sProxyURL, sProxyUserName, sProxyPassword);
                                    oCmnFn = new CommonFunctions();
                                }
                                else
                                {
                                    // The main vault root, kept for the FILE_VERSION backfill
                                    // after this loop.
                                    sApplicationPath = InitRow["SERVER_VAULT_PATH"].ToString().Trim();
                                }

                                if (ds.Tables.Contains("CLIENT_FILES"))
                                {
                                    foreach (DataRow dr in ds.Tables["CLIENT_FILES"].Rows)
                                    {
                                        // Same component filter as the first pass, so both passes
                                        // handle the same rows.
                                        if (dr["COMPONENT_NAME"].ToString() != string.Empty)
                                        {
                                            foundRows = null;
                                            foundRows = DsScripts.Tables[0].Select("COMPONENT_NAME='" + dr["COMPONENT_NAME"].ToString() + "'");
                                            if (foundRows.Length == 0)
                                            {
                                                continue;
                                            }
                                        }
                                        // iFileType is not reset between rows. A row with an empty
                                        // FILE_TYPE keeps the previous row's value.
                                        if (dr["FILE_TYPE"].ToString() != string.Empty)
                                            iFileType = Convert.ToInt32(dr["FILE_TYPE"].ToString());

                                        // The bare file name identifies the component in
                                        // VERSION_INDEX and in messages.
                                        sFilePath = Path.GetFileName(dr["FILE_NAME"].ToString());
                                        isDLLorEXE = false;
                                        sFileVersion = dr["VERSION_NO"].ToString();
                                        Msg("Resetting the FilePath of " + sFilePath + " in Server (" + InitRow["SERVER_DESC"].ToString() + ")");
                                        // Source and target are first set from the full relative
                                        // name, then set again below depending on whether the name
                                        // has an architecture folder.
                                        sSourceFilename = vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + dr["FILE_NAME"].ToString();
                                        sTargetFilename = vaultpath + @"\CLIENT_FILES\" + dr["FILE_NAME"].ToString();
                                        sCurrSubDirectory = System.IO.Path.GetDirectoryName(sSourceFilename);
                                        sCurrSubDirectory = sCurrSubDirectory.ToUpper();

                                        if (dr["FILE_NAME"].ToString().ToUpper().Contains("X86\\") || dr["FILE_NAME"].ToString().ToUpper().Contains("X64\\"))
                                        {
                                            sSourceFilename = vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + dr["FILE_NAME"].ToString();
                                            sTargetFilename = vaultpath + @"\CLIENT_FILES\" + dr["FILE_NAME"].ToString();
                                        }
                                        else
                                        {
                                            // Flat files live directly in TEMP_UPGRADE and move
                                            // directly into CLIENT_FILES, matching how the first
                                            // pass staged them.
                                            sSourceFilename = vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE\" + sFilePath;
                                            sTargetFilename = vaultpath + @"\CLIENT_FILES\" + sFilePath;
                                        }

                                        // These local folder checks run on every enabled row,
                                        // before the server type is tested.
                                        if (!Directory.Exists(vaultpath + @"\CLIENT_FILES\X86\"))
                                        {
                                            Directory.CreateDirectory(vaultpath + @"\CLIENT_FILES\X86\");
                                        }

                                        if (!Directory.Exists(vaultpath + @"\CLIENT_FILES\X64\"))
                                        {
                                            Directory.CreateDirectory(vaultpath + @"\CLIENT_FILES\X64\");
                                        }

                                        WriteLog("*********Rearranging the Files**********");
                                        WriteLog("SourceFileName_X86: " + sSourceFilename_X86);
                                        WriteLog("SourceFileName_X64: " + sSourceFilename_X64);
                                        WriteLog("TargetFileName_X86: " + sTargetFilename_X86);
                                        WriteLog("TargetFileName_X64: " + sTargetFilename_X64);


                                        sFileExtension = Path.GetExtension(sFilePath);
                                        sCurrSubDirectory = string.Empty;
                                        if (Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) == 1)
                                        {
                                            // Moves the staged file into place in the main vault,
                                            // overwriting the previous version.
                                            System.IO.File.Copy(sSourceFilename, sTargetFilename, true);


                                            // The UpgradeAngel file is copied both to the vault's
                                            // CLIENT_FILES root and to the local CLIENT_FILES next
                                            // to this tool.
                                            if (sFilePath == oTools.UpgradeAngel)
                                            {
                                                // UpgradeAngel also goes to the local CLIENT_FILES
                                                // root beside this tool.
                                                System.IO.File.Copy(sSourceFilename, Application.StartupPath + @"\CLIENT_FILES\" + sFilePath, true);
                                                System.IO.File.Copy(sSourceFilename, vaultpath + @"\CLIENT_FILES\" + sFilePath, true);
                                                sCurrSubDirectory = string.Empty;
                                            }
                                            else
                                            {
                                                if (dr["FILE_NAME"].ToString().ToUpper().Contains("X86\\") || dr["FILE_NAME"].ToString().ToUpper().Contains("X64\\"))
                                                {
                                                    // Architecture files keep their subfolder in the
                                                    // local copy, e.g. X64\a.dll goes to
                                                    // CLIENT_FILES\X64\a.dll beside this tool.
                                                    File.Copy(sSourceFilename, Application.StartupPath + @"\CLIENT_FILES\" + dr["FILE_NAME"].ToString(), true);
                                                    sCurrSubDirectory = "X86";
                                                }
                                                else
                                                {
                                                    System.IO.File.Copy(sSourceFilename, Application.StartupPath + @"\CLIENT_FILES\" + sFilePath, true);
                                                    sCurrSubDirectory = string.Empty;
                                                }
                                            }

                                            // Normalizes the case of the architecture folder so
                                            // the "X86"/"X64" removal below matches.
                                            dr["FILE_NAME"] = dr["FILE_NAME"].ToString().Replace(@"x86\", @"X86\");
                                            // Written back into the package row, so later servers
                                            // in this loop see the upper-cased folder name.
                                            dr["FILE_NAME"] = dr["FILE_NAME"].ToString().Replace(@"x64\", @"X64\");
                                            // Takes the file's subfolder without the architecture
                                            // folder or backslashes. Example: "Sub\a.dll" gives
                                            // "Sub", while "X86\a.dll" and "a.dll" give "". An
                                            // empty result is stored as a NULL VI_TARGET_PATH.
                                            sTargetFile_Dir = dr["FILE_NAME"].ToString().Replace(sFilePath, "").Replace(@"\", "").Replace("X64", "").Replace("X86", "");

                                            if (sCurrSubDirectory.Trim().Length > 0)
                                            {
                                                sCurrSubDirectory = "\\" + Path.Combine("CLIENT_FILES", sCurrSubDirectory, Path.GetFileName(sFilePath));
                                            }
                                            else
                                            {
                                                sCurrSubDirectory = "\\" + Path.Combine("CLIENT_FILES", Path.GetFileName(sFilePath));
                                            }

                                            if (dr["FILE_NAME"].ToString().ToUpper().Contains("X86\\") || dr["FILE_NAME"].ToString().ToUpper().Contains("X64\\"))
                                            {
                                                // VI_VAULT_PATH uses vaultPath, read from SERVER_MST
                                                // for the native server, not the loop's vaultpath.
                                                // Architecture files are always recorded under
                                                // CLIENT_FILES\X86.
                                                sVaultPathSourceFilename = vaultPath + @"\CLIENT_FILES\X86\" + Path.GetFileName(sFilePath);
                                            }
                                            else
                                            {
                                                // Flat files are recorded directly under the main
                                                // vault's CLIENT_FILES.
                                                sVaultPathSourceFilename = vaultPath + @"\CLIENT_FILES\" + Path.GetFileName(sFilePath);
                                            }
                                            string sQuotedFilePath = sFilePath.Replace("'", "''");
                                            string sQuotedVaultPath = sVaultPathSourceFilename.Replace("'", "''");
                                            string sQuotedTargetDir = sTargetFile_Dir.Replace("'", "''");
                                            // All four values have their apostrophes doubled
                                            // before being placed in the SQL text.
                                            string sQuotedVersionNo = dr["VERSION_NO"].ToString().Replace("'", "''");
                                            if (sFileExtension.ToUpper() == ".DLL" || sFileExtension.ToUpper() == ".EXE")
                                            {
                                                isDLLorEXE = true;
                                                // Read from the copy just placed in CLIENT_FILES. It
                                                // is compared with VERSION_NO after the query runs.
                                                sFileVersionX86 = System.Diagnostics.FileVersionInfo.GetVersionInfo(sTargetFilename).FileVersion.ToString();
                                                // An existing component gets VI_VERSION + 1 and the
                                                // package's file version. A new one gets VI_ID = max
                                                // + 1 and VI_VERSION 1, with VI_IS_ESSENTIAL 2 for
                                                // UpgradeAngel and 1 otherwise. The INSERT ...
                                                // SELECT FROM SERVER_MST inserts nothing when no
                                                // server has SERVER_ID = iServerId.
                                                sQuery = "IF EXISTS (SELECT * FROM VERSION_INDEX WHERE VI_COMPONENT = '" + sQuotedFilePath + "') UPDATE VERSION_INDEX SET VI_VERSION = VI_VERSION + 1,FILE_VERSION='" + sQuotedVersionNo + "', VI_VAULT_PATH='" + sQuotedVaultPath + @"' ,FILE_TYPE = " + iFileType.ToString() + " WHERE VI_COMPONENT = '" + sQuotedFilePath + "' ELSE  INSERT INTO VERSION_INDEX (VI_ID, VI_COMPONENT, VI_VERSION, VI_VAULT_PATH,  VI_TARGET_PATH, VI_REGISTER, VI_IS_ESSENTIAL,FILE_VERSION,FILE_TYPE)  SELECT (select ISNULL(max(VI_ID),0)+1 from  VERSION_INDEX ),'" + sQuotedFilePath + @"' , 1, '" + sQuotedVaultPath + "'," + (sTargetFile_Dir.Trim() == string.Empty ? " NULL" : "'" + sQuotedTargetDir + "'") + ",0," + (sFilePath == oTools.UpgradeAngel ? 2 : 1).ToString() + ",'" + sQuotedVersionNo + "'," + iFileType.ToString() + @" FROM SERVER_MST WHERE SERVER_ID = " + iServerId.ToString();
                                            }
                                            else
                                            {
                                                // Non-binary files have no file version, so
                                                // FILE_VERSION follows the incremented VI_VERSION.
                                                sQuery = "IF EXISTS (SELECT * FROM VERSION_INDEX WHERE VI_COMPONENT = '" + sQuotedFilePath + "') UPDATE VERSION_INDEX SET VI_VERSION = VI_VERSION + 1,FILE_VERSION=VI_VERSION + 1, VI_VAULT_PATH='" + sQuotedVaultPath + @"'  ,FILE_TYPE = " + iFileType.ToString() + " WHERE VI_COMPONENT = '" + sQuotedFilePath + "' ELSE  INSERT INTO VERSION_INDEX (VI_ID, VI_COMPONENT, VI_VERSION, VI_VAULT_PATH,  VI_TARGET_PATH, VI_REGISTER, VI_IS_ESSENTIAL,FILE_VERSION,FILE_TYPE)  SELECT (select ISNULL(max(VI_ID),0)+1 from  VERSION_INDEX ),'" + sQuotedFilePath + @"' , 1, '" + sQuotedVaultPath + "'," + (sTargetFile_Dir.Trim() == string.Empty ? " NULL" : "'" + sQuotedTargetDir + "'") + ",0," + (sFilePath == oTools.UpgradeAngel ? 2 : 1).ToString() + ",1," + iFileType.ToString() + @" FROM SERVER_MST WHERE SERVER_ID = " + iServerId.ToString();
                                            }
                                            // Runs once for each enabled SERVER_TYPE 1 row, so
                                            // VI_VERSION rises by one per such row. The satellite
                                            // branch writes nothing to VERSION_INDEX.
                                            ExecuteQuery(sDbConnection, sQuery);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                // Satellite folders are created through the web
                                                // service, with the same negative-result rule as in
                                                // staging.
                                                if (!oWrenchSatelliteServer.IsDirectoryExists(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\X86\"))
                                                    if (oWrenchSatelliteServer.CreateDirectory(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\X86\", ref sError) < 0)
                                                        throw new Exception("Failed to create the path " + vaultpath + @"\CLIENT_FILES\X86\");

                                                if (!oWrenchSatelliteServer.IsDirectoryExists(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\X64\"))
                                                    if (oWrenchSatelliteServer.CreateDirectory(oCmnFn.CreateToken(), vaultpath + @"\CLIENT_FILES\X64\", ref sError) < 0)
                                                        throw new Exception("Failed to create the path " + vaultpath + @"\CLIENT_FILES\X64\");

                                                // Satellites copy from TEMP_UPGRADE to CLIENT_FILES
                                                // on their own side with CloneFile, so nothing is
                                                // sent over the wire again.
                                                if (sFilePath == oTools.UpgradeAngel)
                                                {
                                                    if (oWrenchSatelliteServer.CloneFile(oCmnFn.CreateToken(), sSourceFilename, vaultpath + @"\CLIENT_FILES\" + sFilePath, ref sError) < 0)
                                                    {
                                                        throw new Exception("Failed to Clone the X86 file: '" + sFilePath + "' " + sError);
                                                    }

                                                }
                                                // Every staged file is cloned to its CLIENT_FILES
                                                // target. For a flat UpgradeAngel this is the same
                                                // target as the clone above.
                                                if (oWrenchSatelliteServer.CloneFile(oCmnFn.CreateToken(), sSourceFilename, sTargetFilename, ref sError) < 0)
                                                {
                                                    throw new Exception("Failed to Clone the X86 file: '" + sFilePath + "' " + sError);
                                                }

                                                if (sFileExtension.ToUpper() == ".DLL" || sFileExtension.ToUpper() == ".EXE")
                                                {
                                                    isDLLorEXE = true;

                                                    // As in staging, the satellite reports PRODUCT
                                                    // VERSION for the placed binary.
                                                    if (oWrenchSatelliteServer.GetFileAttributes(oCmnFn.CreateToken(), sTargetFilename, ref oDs) == 1)
                                                    {
                                                        if (oDs != null && oDs.Tables.Count > 0 && oDs.Tables.Contains("FILE_ATTRIBUTES") && oDs.Tables["FILE_ATTRIBUTES"].Rows.Count > 0)
                                                        {
                                                            DataRow[] foundAttRows = oDs.Tables["FILE_ATTRIBUTES"].Select("ATTRIBUTE_NAME='PRODUCT VERSION'");
                                                            if (foundAttRows.Length != 0)
                                                            {
                                                                sFileVersionX86 = foundAttRows[0]["ATTRIBUTE_VALUE"].ToString();
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            catch (Exception clonEx)
                                            {
                                                // Raised after the scripts and the DB_VERSION update
                                                // have run. The catch still removes the in-progress
                                                // log row.
                                                throw new Exception("Failed to Clone '" + sFilePath + "' " + clonEx.Message);
                                            }
                                        }

                                        // A version mismatch here does not abort, since the
                                        // database is already upgraded. Instead it is added to
                                        // sDisplayMsg and FileUploadError.txt with the copy to run
                                        // by hand; on the main server this includes the COPY
                                        // command. The end of the run shows them.
                                        if (isDLLorEXE && !sFileVersion.Equals(sFileVersionX86))
                                        {
                                            int iServerType = 0;
                                            int iRowServerId = 0;
                                            int.TryParse(InitRow["SERVER_ID"].ToString(), out iRowServerId);
                                            int.TryParse(InitRow["SERVER_TYPE"].ToString(), out iServerType);
                                            // Messages for main-type servers add a COPY command
                                            // built from the staged source and the CLIENT_FILES
                                            // folder.
                                            if (iServerType == 1)
                                            {
                                                sDisplayMsg += "Failed to copy ' " + sFilePath + " ' from ' " + vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE ' to ' " + vaultpath + @"\CLIENT_FILES ' of ' " + InitRow["SERVER_DESC"].ToString() + " '.\t Please execute the DOS-COMMAND : COPY " + sSourceFilename + " " + vaultpath + @"\CLIENT_FILES\" + Environment.NewLine;
                                            }
                                            else
                                            {
                                                sDisplayMsg += "Failed to copy ' " + sFilePath + " ' from ' " + vaultpath + @"\CLIENT_FILES\TEMP_UPGRADE ' to ' " + vaultpath + @"\CLIENT_FILES ' of ' " + InitRow["SERVER_DESC"].ToString() + " '." + Environment.NewLine;
                                            }
                                            // Rewritten with the whole accumulated message each
                                            // time, so the file always holds every mismatch found
                                            // so far.
                                            System.IO.File.WriteAllText(System.Windows.Forms.Application.StartupPath + "\\FileUploadError.txt", sDisplayMsg);
                                        }
                                    }
                                }
                            }
                        }
                        Msg();
                        try
                        {
                            System.Diagnostics.FileVersionInfo fvi;
                            ArrayList arr = new ArrayList();

                            // Backfills FILE_VERSION where it is still NULL. DLL and EXE rows read
                            // the version from the main vault's CLIENT_FILES\X86 (sApplicationPath
                            // was set for the SERVER_TYPE 1 row above), and only when the file
                            // exists there. Other rows copy VI_VERSION. Any failure here is
                            // ignored.
                            sQuery = "SELECT * FROM VERSION_INDEX WHERE FILE_VERSION IS NULL";
                            DataSet ds1 = GetData(sDbConnection, sQuery);
                            if (ds1 != null && ds1.Tables.Count > 0 && ds1.Tables[0].Rows.Count > 0)
                            {
                                // The LIKE patterns select components whose names end in .dll or
                                // .exe.
                                ds1.Tables[0].DefaultView.RowFilter = "VI_COMPONENT LIKE '%.dll' OR VI_COMPONENT LIKE '%.exe'";
                                DataTable dtDll = ds1.Tables[0].DefaultView.ToTable();
                                if (dtDll != null && dtDll.Rows.Count > 0)
                                {
                                    foreach (DataRow drDll in dtDll.Rows)
                                    {
                                        // Components missing from the main vault's X86 folder keep
                                        // a NULL FILE_VERSION.
                                        if (System.IO.File.Exists(sApplicationPath + @"\CLIENT_FILES\X86\" + drDll["VI_COMPONENT"].ToString()))
                                        {
                                            fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(sApplicationPath + @"\CLIENT_FILES\X86\" + drDll["VI_COMPONENT"].ToString());
                                            // A null FileVersion is stored as an empty string.
                                            arr.Add("UPDATE VERSION_INDEX SET FILE_VERSION='" + (fvi.FileVersion ?? string.Empty).Replace("'", "''") + "' WHERE VI_ID =" + drDll["VI_ID"].ToString());
                                        }
                                    }
                                }
                                // The second filter takes every other component, whose
                                // FILE_VERSION is copied from VI_VERSION.
                                ds1.Tables[0].DefaultView.RowFilter = "VI_COMPONENT NOT LIKE '%.dll' AND VI_COMPONENT NOT LIKE '%.exe'";
                                dtDll = null;
                                dtDll = ds1.Tables[0].DefaultView.ToTable();
                                if (dtDll != null && dtDll.Rows.Count > 0)
                                {
                                    foreach (DataRow drDll in dtDll.Rows)
                                    {
                                        arr.Add("UPDATE VERSION_INDEX SET FILE_VERSION=VI_VERSION WHERE VI_ID =" + drDll["VI_ID"].ToString());
                                    }
                                }
                            }
                            // All collected statements go to ExecuteQuery in one array call.
                            // Nothing runs when none were collected.
                            if (arr.Count > 0)
                            {
                                string[] sArr = new string[arr.Count];
                                arr.CopyTo(sArr);
                                ExecuteQuery(sDbConnection, sArr);
                            }
                        }
                        catch
                        {

                        }

                        // Marks this version complete with status 1. When the in-progress row is
                        // missing, it inserts one with UPGRADE_ID 1.
                        sQuery = "IF EXISTS (SELECT UPGRADE_ID FROM UPGRADE_LOG WHERE UPGRADE_VERSION='" + sVersion.Replace("'", "''") + "' AND UPGRADE_STATUS=0) UPDATE UPGRADE_LOG SET UPGRADE_STATUS=1,UPD_MAIN_VERSION='" + sVersion.Replace("'", "''") + "' WHERE  UPGRADE_VERSION='" + sVersion.Replace("'", "''") + "'ELSE INSERT INTO UPGRADE_LOG(UPGRADE_ID,UPGRADE_VERSION,UPGRADED_ON,UPGRADE_TYPE,COMPONENT_ID,UPGRADE_STATUS,UPD_MAIN_VERSION) VALUES(1,'" + sVersion.Replace("'", "''") + "','" + System.DateTime.Now.ToString("dd/MMM/yyyy HH:mm tt", CultureInfo.CreateSpecificCulture("en-US")) + "'," + iUpgradeType.ToString() + ",NULL,1,'" + sVersion.Replace("'", "''") + "')";
                        // The UPDATE sets status 1 on every row with this version, whatever its
                        // current status.
                        ExecuteQuery(sDbConnection, sQuery);
                    }


                    //*****************************************************Upload server files section.
                    string sUploadServerFilesError = string.Empty;
                    // Stays 0 until any server file fails, and decides whether the error log is
                    // deleted.
                    int iUploadServerFilesStatus = 0;
                    StreamWriter writer = null;
                    try
                    {
                        try
                        {
                            // This log's presence after the run is the marker that lets the same
                            // version be applied again. It is deleted below only when every server
                            // file copied.
                            if (System.IO.File.Exists(Application.StartupPath + "\\UploadSrvFilesErrLog.txt"))
                                System.IO.File.Delete(Application.StartupPath + "\\UploadSrvFilesErrLog.txt");
                            // Recreated empty. If it cannot be created, writer stays null and the
                            // section goes on.
                            writer = new StreamWriter(Application.StartupPath + "\\UploadSrvFilesErrLog.txt");
                        }
                        catch
                        {

                        }
                        // Reached on every path that gets this far, including a server-file-only
                        // rerun.
                        if (ds.Tables.Contains("SERVER_FILES"))
                        {
                            string straux = string.Empty;
                            Msg("Uploading Server Files.");
                            foreach (DataRow drSF in ds.Tables["SERVER_FILES"].Rows)
                            {
                                // Reset for each file, so the target path is built from scratch.
                                sApplicationPath = string.Empty;
                                // The source keeps the descriptor's relative name under the
                                // package folder.
                                sSourceFilename = transferPath + @"\" + drSF["FILE_NAME"].ToString();
                                // The "Config Files\" prefix is dropped and any remaining
                                // subfolder is recreated under this tool's folder. Example:
                                // "Config Files\Sub\a.xml" goes to StartupPath\Sub\a.xml.
                                straux = drSF["FILE_NAME"].ToString().Replace("Config Files\\", "");
                                if (straux.Contains("\\"))
                                {
                                    sApplicationPath = straux;
                                    // Keeps everything up to and including the last backslash as
                                    // the subfolder.
                                    sApplicationPath = sApplicationPath.Substring(0, sApplicationPath.LastIndexOf("\\") + 1);
                                }
                                // Server files go under this tool's own folder, not into a vault.
                                sApplicationPath = Application.StartupPath + "\\" + sApplicationPath;
                                if (Directory.Exists(sApplicationPath) == false)
                                { Directory.CreateDirectory(sApplicationPath); }
                                // Final target: the subfolder plus the bare file name.
                                sApplicationPath = sApplicationPath + Path.GetFileName(drSF["FILE_NAME"].ToString());
                                Msg("Uploading File " + System.IO.Path.GetFileName(drSF["FILE_NAME"].ToString()) + " to server.");
                                try
                                {
                                    // The scheduler executable is copied only if the service
                                    // stopped earlier is now reported Stopped. Otherwise the
                                    // failure is logged and the error log file is kept.
                                    if (System.IO.Path.GetFileName(drSF["FILE_NAME"].ToString()) == "WrenchENTScheduler.exe")
                                    {
                                        // The name test is an exact, case-sensitive string
                                        // comparison. With no controller, the file is copied
                                        // without any service check.
                                        if (winServiceController != null)
                                        {
                                            // Refresh rereads the status, which is cached from the
                                            // earlier read; the stop requested at the start may
                                            // have finished since.
                                            winServiceController.Refresh();
                                            if (winServiceController.Status == ServiceControllerStatus.Stopped)
                                                System.IO.File.Copy(sSourceFilename, sApplicationPath, true);
                                            else
                                            {
                                                // writer is null if the log file could not be
                                                // created. A write here then throws into the outer
                                                // catch, which uses the same writer.
                                                writer.WriteLine("Failed to upload the file " + sSourceFilename + ".Service is not stopped");
                                                // Marks failure, so the error log is kept and the
                                                // final message reports it. The loop goes on with
                                                // the next file.
                                                iUploadServerFilesStatus = 1;
                                                sUploadServerFilesError = "Service is not stopped";
                                            }
                                        }
                                        else
                                            System.IO.File.Copy(sSourceFilename, sApplicationPath, true);
                                    }
                                    else
                                        System.IO.File.Copy(sSourceFilename, sApplicationPath, true);
                                }
                                catch (Exception expUpload)
                                {
                                    // A failed copy is logged and the loop moves on, so one bad
                                    // file does not stop the rest.
                                    writer.WriteLine("Failed to upload the file " + sSourceFilename + "." + expUpload.ToString());
                                    iUploadServerFilesStatus = 1;
                                    sUploadServerFilesError = expUpload.Message;
                                }
                            }
                        }
                    }
                    catch (Exception expUploadFiles)
                    {
                        writer.WriteLine("Failed to upload server files." + expUploadFiles.ToString());
                        iUploadServerFilesStatus = 1;
                        sUploadServerFilesError = expUploadFiles.Message;
                    }

                    // Closed before the delete below, so the log file is no longer held open.
                    if (writer != null)
                        writer.Close();


                    // On success the log is removed, and with it the permission to rerun this same
                    // version.
                    if (iUploadServerFilesStatus == 0)
                    {
                        if (System.IO.File.Exists(Application.StartupPath + "\\UploadSrvFilesErrLog.txt"))
                            System.IO.File.Delete(Application.StartupPath + "\\UploadSrvFilesErrLog.txt");
                    }

                    //*****************************************************Upload Web API files section.
                    string sUploadWebAPIServerFilesError = string.Empty;
                    // Tracked apart from the server files. It only decides whether its own log is
                    // deleted.
                    int iUploadWebAPIFilesStatus = 0;
                    StreamWriter writerWebAPIServer = null;
                    try
                    {
                        try
                        {
                            if (System.IO.File.Exists(Application.StartupPath + "\\UploadWebAPISrvFilesErrLog.txt"))
                                System.IO.File.Delete(Application.StartupPath + "\\UploadWebAPISrvFilesErrLog.txt");
                            // Recreated empty on each run. If it cannot be created, the writer
                            // stays null.
                            writerWebAPIServer = new StreamWriter(Application.StartupPath + "\\UploadWebAPISrvFilesErrLog.txt");
                        }
                        catch
                        {

                        }
                        // This section is not gated by iServerDBNotUpgraded, so Web API files are
                        // copied on reruns too.
                        if (ds.Tables.Contains("WEB_API_FILES"))
                        {
                            string straux = string.Empty;
                            Msg("Uploading Web API Server Files.");
                            foreach (DataRow drSF in ds.Tables["WEB_API_FILES"].Rows)
                            {
                                sApplicationPath = string.Empty;
                                sSourceFilename = transferPath + @"\" + drSF["FILE_NAME"].ToString();
                                // Web API files keep their subfolders below "Web API Files\" and
                                // are copied under the configured WEB_API_SERVER_PATH.
                                straux = drSF["FILE_NAME"].ToString().Replace("Web API Files\\", "");
                                if (straux.Contains("\\"))
                                {
                                    sApplicationPath = straux;
                                    sApplicationPath = sApplicationPath.Substring(0, sApplicationPath.LastIndexOf("\\") + 1);
                                }
                                // sServerPath was checked to exist during validation. Subfolders
                                // are created under it as needed.
                                sApplicationPath = sServerPath + "\\" + sApplicationPath;
                                if (Directory.Exists(sApplicationPath) == false)
                                { Directory.CreateDirectory(sApplicationPath); }
                                sApplicationPath = sApplicationPath + Path.GetFileName(drSF["FILE_NAME"].ToString());
                                Msg("Uploading File " + System.IO.Path.GetFileName(drSF["FILE_NAME"].ToString()) + " to Web API Server.");
                                try
                                {
                                    // Overwrites existing Web API files.
                                    System.IO.File.Copy(sSourceFilename, sApplicationPath, true);
                                }
                                catch (Exception expUpload)
                                {
                                    writerWebAPIServer.WriteLine("Failed to upload Web API Server File " + sSourceFilename + "." + expUpload.ToString());
                                    iUploadWebAPIFilesStatus = 1;
                                    sUploadWebAPIServerFilesError = expUpload.Message;
                                }
                            }
                        }
                    }
                    catch (Exception expUploadFiles)
                    {
                        writerWebAPIServer.WriteLine("Failed to upload Web API Server files." + expUploadFiles.ToString());
                        iUploadWebAPIFilesStatus = 1;
                        sUploadWebAPIServerFilesError = expUploadFiles.Message;
                    }

                    if (writerWebAPIServer != null)
                        writerWebAPIServer.Close();


                    // On failure the log is kept for inspection. Unlike the server-file log, it
                    // plays no part in reruns.
                    if (iUploadWebAPIFilesStatus == 0)
                    {
                        if (System.IO.File.Exists(Application.StartupPath + "\\UploadWebAPISrvFilesErrLog.txt"))
                            System.IO.File.Delete(Application.StartupPath + "\\UploadWebAPISrvFilesErrLog.txt");
                    }

                    // Cleanup is skipped on a server-file-only rerun, and any error inside it is
                    // swallowed.
                    if (iServerDBNotUpgraded == 0)
                    {
                        try
                        {
                            var Dts = new DataSet();
                            // Components with VI_IS_ESSENTIAL = -1 are deleted from the
                            // CLIENT_FILES of every enabled vault. On the main server they are
                            // also deleted from this tool's own CLIENT_FILES.
                            sQuery = @"SELECT * FROM VERSION_INDEX WHERE VI_IS_ESSENTIAL=-1";
                            // VI_IS_ESSENTIAL = -1 marks a component for removal. The
                            // VERSION_INDEX rows themselves are left in place.
                            Dts = GetData(sDbConnection, sQuery);
                            // Same server list and order as the file passes.
                            foreach (DataRow InitRow in Servers.Tables[0].Rows)
                            {
                                sRetryFileName = string.Empty;
                                if (Convert.ToInt32(InitRow["DISABLED"].ToString()) == 0)
                                {
                                    vaultpath = InitRow["SERVER_VAULT_PATH"].ToString().Trim();
                                    if (Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) != 1)
                                    {
                                        oWrenchSatelliteServer = new WrenchServer();
                                        oWrenchSatelliteServer.Url = InitRow["SERVER_URL"].ToString().Trim();
                                        oTools.GetProxyDetailsFromConfigFile(ref sProxyURL, ref sProxyUserName, ref sProxyPassword);
                                        SetProxyForAuxiliaryServer(ref oWrenchSatelliteServer, sProxyURL, sProxyUserName, sProxyPassword);
                                        oCmnFn = new CommonFunctions();
                                    }
                                    else
                                    {
                                        sApplicationPath = InitRow["SERVER_VAULT_PATH"].ToString().Trim();
                                    }

                                    if (Dts != null && Dts.Tables.Count > 0)
                                    {
                                        foreach (DataRow dr in Dts.Tables[0].Rows)
                                        {
                                            // The file name comes from the recorded vault path and
                                            // is then looked up under each server's own vault.
                                            sFilePath = Path.GetFileName(dr["VI_VAULT_PATH"].ToString());

                                            sCurrSubDirectory = System.IO.Path.GetDirectoryName(dr["VI_VAULT_PATH"].ToString()).ToUpper();
                                            // The flat target in this server's CLIENT_FILES.
                                            sSourceFilename = System.IO.Path.Combine(vaultpath, @"CLIENT_FILES", sFilePath);

                                            sSourceFilename_X86 = string.Empty;
                                            sSourceFilename_X64 = string.Empty;

                                            // The last three characters of the directory in
                                            // VI_VAULT_PATH decide whether the X86 and X64 copies
                                            // or the flat copy are removed. A directory shorter
                                            // than three characters throws and ends the whole
                                            // cleanup silently.
                                            if (sCurrSubDirectory.ToUpper().Substring(sCurrSubDirectory.Length - 3, 3) == "X86" || sCurrSubDirectory.ToUpper().Substring(sCurrSubDirectory.Length - 3, 3) == "X64")
                                            {
                                                // Both architecture copies are targeted, whichever
                                                // of the two folders was recorded.
                                                sSourceFilename_X86 = vaultpath + @"\CLIENT_FILES\X86\" + sFilePath;
                                                sSourceFilename_X64 = vaultpath + @"\CLIENT_FILES\X64\" + sFilePath;
                                            }
                                            // Main-type rows delete locally, and other rows go
                                            // through the web service.
                                            if (Convert.ToInt32(InitRow["SERVER_TYPE"].ToString()) == 1)
                                            {
                                                try
                                                {
                                                    if (sCurrSubDirectory.ToUpper().Substring(sCurrSubDirectory.Length - 3, 3) == "X86" || sCurrSubDirectory.ToUpper().Substring(sCurrSubDirectory.Length - 3, 3) == "X64")
                                                    {
                                                        if (File.Exists(sSourceFilename_X86)) File.Delete(sSourceFilename_X86);
                                                        if (File.Exists(sSourceFilename_X64)) File.Delete(sSourceFilename_X64);

                                                        // Also removes the copies in the local CLIENT_FILES
                                                        // beside this tool.
                                                        if (System.IO.File.Exists(Application.StartupPath + @"\CLIENT_FILES\X86\" + sFilePath))
                                                            System.IO.File.Delete(Application.StartupPath + @"\CLIENT_FILES\X86\" + sFilePath);

                                                        if (System.IO.File.Exists(Application.StartupPath + @"\CLIENT_FILES\X64\" + sFilePath))
                                                            System.IO.File.Delete(Application.StartupPath + @"\CLIENT_FILES\X64\" + sFilePath);
                                                    }
                                                    else
                                                    {
                                                        if (System.IO.File.Exists(sSourceFilename))
                                                            System.IO.File.Delete(sSourceFilename);

                                                        if (System.IO.File.Exists(Path.Combine(Application.StartupPath, @"CLIENT_FILES", sFilePath)))
                                                            System.IO.File.Delete(Path.Combine(Application.StartupPath, @"CLIENT_FILES", sFilePath));
                                                    }
                                                }
                                                catch { }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    // On satellites only the X86 and X64 paths are
                                                    // deleted. Both are empty strings for components
                                                    // outside an architecture folder, and errors are
                                                    // ignored.
                                                    oWrenchSatelliteServer.KillFile(oCmnFn.CreateToken(), sSourceFilename_X86, ref sError);
                                                    oWrenchSatelliteServer.KillFile(oCmnFn.CreateToken(), sSourceFilename_X64, ref sError);
                                                }
                                                catch { }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch { }
                    }

                    // Non-empty only after a version mismatch in the second pass, and it takes
                    // precedence over the server-file result.
                    if (sDisplayMsg.Length > 0)
                    {
                        MessageBox.Show("Irrecoverable operation." + sDisplayMsg, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Opens FileUploadError.txt with the program the shell associates with it.
                        System.Diagnostics.Process.Start(Application.StartupPath + @"\FileUploadError.txt");
                    }
                    else
                    {
                        // Only a server-file failure changes the final message. A Web API copy
                        // failure appears only in UploadWebAPISrvFilesErrLog.txt.
                        if (sUploadServerFilesError == string.Empty)
                        {
                            MessageBox.Show("Update completed successfully.", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show("Failed to upload server files." + sUploadServerFilesError, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // Runs only on the success path, after the result message is shown.
                    CorrectExistingLicenseFile();
                    // Also reached after a server-file failure, since that failure is only
                    // reported, not thrown.
                    CorrectLicenceFile();
                }
                catch (Exception expUpload)
                {
                    // Shows the exception text, which for most checks is a MsgManager message.
                    MessageBox.Show(expUpload.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    try
                    {
                        // Removes only the in-progress log row, so the version can be applied
                        // again. Files already placed in vaults and their
                        // SERVER_UPGRADES/SERVER_MST flags are left as they are, so the next run
                        // skips what was finished.
                        string rb = @"IF EXISTS (SELECT UPGRADE_ID FROM UPGRADE_LOG WHERE UPGRADE_VERSION='" + sVersion.Replace("'", "''") + @"' AND UPGRADE_STATUS=0) DELETE FROM UPGRADE_LOG WHERE  UPGRADE_VERSION='" + sVersion.Replace("'", "''") + "' AND UPGRADE_STATUS=0";
                        ExecuteQuery(sDbConnection, rb);
                    }
                    catch
                    {

                    }
                }
            }
            finally
            {
                Msg();
                try
                {
                    // Restarts the scheduler only if this run stopped it and it is still stopped.
                    // That covers success, failure and the early return alike.
                    if (winServiceController != null)
                    {
                        // Refresh reads the real status before deciding. Start is not waited on,
                        // and its errors are swallowed.
                        winServiceController.Refresh();
                        if (winServiceController.Status == ServiceControllerStatus.Stopped)
                            winServiceController.Start();
                    }
                }
                catch
                {

                }
                // Cleared so nothing holds the service handle after the method ends.
                winServiceController = null;
            }
        }
    }
}
