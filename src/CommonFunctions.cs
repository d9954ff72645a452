using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Management;
using System.Net;
using System.Windows.Forms;
using ServerConfig.SatelliteServer;
using Shared;

namespace ServerConfig
{
    /// <summary>
    /// Helpers shared by the forms: filling a Tools from the settings file, tokens for the web
    /// services, and this machine's identity (IP, MAC ids).
    /// </summary>
    public class CommonFunctions
    {
        /// <summary>
        /// Local temporary folder; ends with a separator so a file name can be appended.
        /// </summary>
        public static string sTempFolder = Path.Combine(Path.GetTempPath(), "ServerConfig") + Path.DirectorySeparatorChar;

        // The login the tool acts as; frmLogin admits only the admin group and keeps no name.
        private const string sAdminLoginName = "ADMIN";

        // Token and IP helpers come from the gateway, built once per instance.
        private Nucleus_GateWay oGateWay = null;
        private int iNativeServerID = 0;

        private Nucleus_GateWay GateWay
        {
            get
            {
                if (oGateWay == null)
                    oGateWay = new Nucleus_GateWay(-1);
                return oGateWay;
            }
        }

        /// <summary>
        /// Fills roTools from the settings file: connection string, Native and LoginName.
        /// </summary>
        /// <returns>1 on success; -1 with rsErr = M_148 when the program is not configured yet (no
        /// settings file, or no database connection saved in it), -1 with the reason otherwise.</returns>
        public int InitiliseTools(ref Tools roTools, ref string rsErr)
        {
            int iRet = -1;
            string sValue = string.Empty;
            string sPlain = string.Empty;
            string sErr = string.Empty;

            try
            {
                if (roTools == null)
                    roTools = new Tools();

                if (!File.Exists(roTools.ConfigurationFileName))
                {
                    rsErr = ServerMsg.MsgManager.GetMessage("M_148");
                    return -1;
                }

                iRet = Tools.ReadConfigData(roTools.ConfigAppName, "Native DB Connect String", ref sValue, roTools.ConfigurationFileName, ref sErr);
                if (iRet == -1)
                {
                    rsErr = ServerMsg.MsgManager.GetMessage("M_148");
                    return -1;
                }
                if (iRet != 1)
                    throw new Exception(sErr);
                if (Cryptography.Decrypt_String(sValue, ref sPlain, ref sErr) != 1)
                    throw new Exception(sErr);

                roTools.SetConnectionString();
                roTools.LoginName = sAdminLoginName;
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
                iRet = -1;
            }
            return iRet;
        }

        /// <summary>
        /// First address of this host (see Nucleus_GateWay.GetMachineIp).
        /// </summary>
        public string GetMachineIp()
        {
            return GateWay.GetMachineIp();
        }

        /// <summary>
        /// Token for the web services (see Nucleus_GateWay.GenerateToken).
        /// </summary>
        public string GenerateToken(string sServerID, string sLoginId, string sLoginName, string sWorkStationId)
        {
            return GateWay.GenerateToken(sServerID, sLoginId, sLoginName, sWorkStationId);
        }

        /// <summary>
        /// Token for the satellite web service: the native server id, login id -1, the admin login
        /// and this machine's IP.
        /// </summary>
        public string CreateToken()
        {
            return GenerateToken(GetNativeServerID().ToString(), "-1", sAdminLoginName, GetMachineIp());
        }

        /// <summary>
        /// Token for calls made where no database login exists yet: server id -1, login id -1, the
        /// licence's MAC id as the login name and this machine's IP. Throws when the licence
        /// cannot be read.
        /// </summary>
        public string CreateTokenFromLicenseFile(string vsLicenseFileName)
        {
            string sErr = string.Empty;
            string sMACID = string.Empty;
            string sDecryptFileName = sTempFolder + "WrenchLICToken.LIC";
            DataSet dsXML = new DataSet();

            try
            {
                if (!File.Exists(vsLicenseFileName))
                    throw new Exception("Please upload a valid License file.");
                if (!Directory.Exists(sTempFolder))
                    Directory.CreateDirectory(sTempFolder);

                if (Cryptography.Decrypt_File(vsLicenseFileName, sDecryptFileName, ref sErr) < 1)
                    throw new Exception(sErr);
                dsXML.ReadXml(sDecryptFileName);

                // Key_Field holds the key's number (text or int, depending on how the XML was read).
                foreach (DataRow dr in dsXML.Tables[0].Rows)
                {
                    if (dr["Key_Field"].ToString() == ((int)Enumerators.LicenseDataKeys.MACID).ToString())
                    {
                        if (Cryptography.Decrypt_String(dr["Value_Field"].ToString(), "LICENSE_KEY_PLACEHOLDER", ref sMACID, ref sErr) != 1)
                            throw new Exception(sErr);
                        break;
                    }
                }
                sMACID = sMACID.Replace("\0", "");
                if (sMACID.Length == 0)
                    throw new Exception("Please upload a valid License file.");
            }
            finally
            {
                if (File.Exists(sDecryptFileName))
                    File.Delete(sDecryptFileName);
            }

            return GenerateToken("-1", "-1", sMACID, GetMachineIp());
        }

        /// <summary>
        /// Fills the list with the MAC ids of this machine (WMI form AA:BB:CC:DD:EE:FF), each once;
        /// these decide which servers count as local. rsErr is filled on failure.
        /// </summary>
        public void GetMACIDsForServerCreation(ref List<string> rlstMacIDs, ref string rsErr)
        {
            try
            {
                if (rlstMacIDs == null)
                    rlstMacIDs = new List<string>();

                using (ManagementClass oMgmt = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection oMoc = oMgmt.GetInstances())
                foreach (ManagementObject oObj in oMoc)
                {
                    if (oObj["MACAddress"] != null && !rlstMacIDs.Contains(oObj["MACAddress"].ToString()))
                        rlstMacIDs.Add(oObj["MACAddress"].ToString());
                }
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
            }
        }

        /// <summary>
        /// Checks that sUrl is well formed and that a web server answers it (through the proxy of
        /// the settings file), and says so (M_108). A Web API (bIsWebAPI) has no page at its root,
        /// so any HTTP answer counts; other addresses must answer with success. sErr holds the
        /// reason when the URL is not valid.
        /// </summary>
        public void UrlIsValid(string sUrl, ref string sErr, bool bIsWebAPI)
        {
            sErr = CheckURL(sUrl);
            if (sErr.Length > 0)
                return;
            try
            {
                WebRequest oRequest = WebRequest.Create(sUrl.Trim());
                oRequest.Proxy = GetProxy() ?? oRequest.Proxy;
                oRequest.GetResponse().Close();
            }
            catch (WebException Ex)
            {
                if (!bIsWebAPI || Ex.Response == null)
                {
                    sErr = ServerMsg.MsgManager.GetMessage("M_109") + Ex.Message;
                    return;
                }
            }
            MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_108"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Checks that the server at sUrl answers its file service (GetDrives, with the licence's
        /// token) and says so (M_108); sErr holds the reason when it does not.
        /// </summary>
        public void ValidateSatelliteServer(string sUrl, ref string sErr)
        {
            sErr = CheckURL(sUrl);
            if (sErr.Length > 0)
                return;
            try
            {
                string sError = string.Empty;
                string[] sDrives = null;
                using (WrenchServer oServer = new WrenchServer())
                {
                    oServer.Url = sUrl.Trim();
                    oServer.Proxy = GetProxy() ?? oServer.Proxy;
                    if (oServer.GetDrives(CreateTokenFromLicenseFile(new Tools().LicenseFileName), ref sDrives, ref sError) < 0)
                        throw new Exception(ServerMsg.MsgManager.GetMessage("M_106") + sError);
                }
                if (sDrives == null || sDrives.Length < 1)
                    throw new Exception(ServerMsg.MsgManager.GetMessage("M_107"));
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_108"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                sErr = ServerMsg.MsgManager.GetMessage("M_109") + Ex.Message;
            }
        }

        // "" for a well-formed URL, else the message to show.
        private string CheckURL(string sUrl)
        {
            if (sUrl == null || sUrl.Trim().Length == 0)
                return ServerMsg.MsgManager.GetMessage("M_103");
            return CustomRegularExpressions.IsValidURL(sUrl.Trim()) ? string.Empty : ServerMsg.MsgManager.GetMessage("M_104");
        }

        // The proxy named in the settings file (local addresses bypass it); null when none is set.
        private IWebProxy GetProxy()
        {
            string sURL = string.Empty, sUserName = string.Empty, sPassword = string.Empty;
            new Tools().GetProxyDetailsFromConfigFile(ref sURL, ref sUserName, ref sPassword);
            if (sURL.Trim().Length == 0)
                return null;
            return new WebProxy(sURL, true) { Credentials = new NetworkCredential(sUserName, sPassword) };
        }

        /// <summary>
        /// Lets the user pick a folder (with iSelectFilesAlso 1, a file) on this machine; "" when
        /// nothing was picked.
        /// </summary>
        public string BrowsePathForMainServer(int iSelectFilesAlso)
        {
            if (iSelectFilesAlso == 1)
                using (OpenFileDialog oDialog = new OpenFileDialog())
                    return oDialog.ShowDialog() == DialogResult.OK ? oDialog.FileName : string.Empty;
            using (FolderBrowserDialog oDialog = new FolderBrowserDialog())
                return oDialog.ShowDialog() == DialogResult.OK ? oDialog.SelectedPath : string.Empty;
        }

        /// <summary>
        /// Lets the user pick a folder (and, with iSelectFilesAlso 1, a file) on the server at
        /// sServerURL through its file service; "" when nothing was picked.
        /// </summary>
        public string BrowsePathFromSatelliteServer(int iSelectFilesAlso, string sServerURL)
        {
            using (frmOpenFileDialog oDialog = new frmOpenFileDialog())
            {
                oDialog.DisplayMessage = "Select a path from the server " + sServerURL;
                oDialog.AuxiliaryServerURL = sServerURL;
                oDialog.SelectFilesAlso = iSelectFilesAlso;
                oDialog.ShowDialog();
                return oDialog.DirectoryName;
            }
        }

        // NATIVE_SERVER_ID of the native database, read once per instance; 1 when it cannot be
        // read, as the login does.
        private int GetNativeServerID()
        {
            if (iNativeServerID > 0)
                return iNativeServerID;

            Tools oTools = new Tools();
            DataSet oDs = new DataSet();
            string sErr = string.Empty;
            int iServerID = 0;

            oTools.SetConnectionString();
            if (oTools.GetData(oTools.Native, new string[] { "*,SELECT NATIVE_SERVER_ID FROM SYS_CONFIG" }, ref oDs, ref sErr) == 1
                && oDs.Tables.Count > 0 && oDs.Tables[0].Rows.Count > 0)
                int.TryParse(oDs.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iServerID);

            iNativeServerID = iServerID < 1 ? 1 : iServerID;
            return iNativeServerID;
        }
    }
}
