/*
 * Wraps calls to a Utilities web service for the server configuration tool. The constructor reads
 * an encrypted service URL from a configuration XML file in the application base folder and
 * decrypts it. It then points the oUtility proxy at the Utilities.asmx endpoint on the same server
 * and builds an access token from the server id and this machine's address. Each public service
 * method passes that token and a one-slot error array to the proxy, then flattens any returned
 * messages with RemoveMessageTag. A failure anywhere in the constructor is swallowed, and sToken
 * is then left empty.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Net;
using System.Configuration;
using System.IO;
using ServerConfig.Nucleus_Utilities;
using System.Reflection;
using Microsoft.Win32;
using Shared;

namespace ServerConfig
{
    public class Nucleus_GateWay
    {
        /// <summary>
        /// Proxy shared by every service method; only the constructor sets its Url.
        /// </summary>
        private global::ServerConfig.Nucleus_Utilities.Utilities oUtility = new ServerConfig.Nucleus_Utilities.Utilities();

        /// <summary>
        /// The token passed by ref to every proxy call; it is set once, at the end of the
        /// constructor.
        /// </summary>
        private string sToken = string.Empty;

        public Nucleus_GateWay(Int32 iNativeServerId)
        {
            try
            {
                string sServiceUrl = string.Empty;
                string sWebServerName = string.Empty;
                string sErr = string.Empty;
                Int32 iRet = -1;

                string sFile = AppDomain.CurrentDomain.BaseDirectory;
                // Adds a trailing backslash to the base folder if it lacks one, before the file
                // name is appended.
                if (!sFile[sFile.Length - 1].ToString().Equals(@"\"))
                    sFile += @"\";
                sFile += "WrenchConfig.xml";

                if (!File.Exists(sFile))
                    throw new Exception("Configuration file is missing");

                // Looks up the row for application "SERVER" and key "SERVER_URL"; the value stored
                // there is ciphertext.
                iRet = ReadData("SERVER", "SERVER_URL", ref sWebServerName, sFile, ref sErr);

                if (iRet != 1)
                    throw new Exception("Configuration URL is missing");
                else
                {
                    // This Decrypt_String overload takes no key, and only a result of -1 is
                    // treated as failure here.
                    if (Cryptography.Decrypt_String(sWebServerName, ref sServiceUrl, ref sErr) == -1)
                        throw new Exception(sErr);

                    sServiceUrl = sServiceUrl.Replace("\0", "");

                    //added the function for replacing "/" of the Dot net Address (which we got from Decyrpted XML File.)
                    if (sServiceUrl.Contains(@"http:\\"))
                    {
                        sServiceUrl = sServiceUrl.Replace(@"\", @"/");
                    }

                    // The service file name in the URL is replaced, ignoring case, with
                    // Utilities.asmx so the proxy targets that endpoint on the same server; a URL
                    // without that name is used as it is.
                    oUtility.Url = Regex.Replace(sServiceUrl, "WrenchENTService.asmx", "Utilities.asmx", RegexOptions.IgnoreCase);

                    // The login id "-1" and login name "Admin" are fixed, so the token always
                    // names the same login for whichever server id is given.
                    sToken = GenerateToken(iNativeServerId.ToString(), "-1", "Admin", GetMachineIp());
                }
            }
            catch (Exception) { }
            finally { }
        }

        /// <summary>
        /// Function to read the data from the configuration file
        /// </summary>
        /// <param name="vsApp">String : Name of the Application</param>
        /// <param name="vsKey">String : Name of the Key</param>
        /// <param name="rsValue">String REF : Value of the Key</param>
        /// <param name="vsFile">String : File name </param>
        /// <param name="rsErr">String REF : Error in retrieving the value</param>
        /// <returns>Interger : 1 if success, 0 or -1 if failure</returns>
        private static int ReadData(string vsApp, string vsKey, ref string rsValue, string vsFile, ref string rsErr)
        {
            // Return codes: 0 for blank names, a missing file, a wrong first table, an empty table
            // or any exception; -1 only when the key pair has no row; 1 with rsValue set on
            // success.
            int iRet = 0;
            string[] sKeys = new string[2];
            String[] AppKey = new String[3];
            DataRow dr;
            DataSet dsXml = new DataSet();
            sKeys[0] = vsApp;
            sKeys[1] = vsKey;

            if (vsApp.Trim() == "" || vsKey.Trim() == "")
                rsErr = "Invalid Application name or key name.";
            else
            {
                if (System.IO.File.Exists(vsFile))
                {
                    try
                    {
                        // ReadSchema uses the schema stored in the file, which must give
                        // CONFIG_DATA a two-column primary key for Rows.Find to work; without one,
                        // Find throws and the catch leaves the result at 0.
                        dsXml.ReadXml(vsFile, XmlReadMode.ReadSchema);

                        // Only the first table's name is checked before CONFIG_DATA is accessed by
                        // name.
                        if (dsXml.Tables[0].TableName != "CONFIG_DATA")
                            rsErr = "Invalid configuration file format.";
                        else if (dsXml.Tables["CONFIG_DATA"].Rows.Count == 0)
                            rsErr = "Configuration file is empty";
                        else
                        {
                            DataRowCollection doCol;
                            doCol = dsXml.Tables["CONFIG_DATA"].Rows;
                            // The two values are matched to the primary key columns in order:
                            // application name first, then key name.
                            object[] oPrimaryKey = sKeys;
                            dr = doCol.Find(oPrimaryKey);

                            if (dr == null)
                            {
                                rsErr = "The Key " + vsKey + " Does not exist";
                                iRet = -1;
                            }
                            else
                            {
                                // The value is converted with ToString, so a DBNull KEY_VALUE also
                                // gives an empty string.
                                if (dr["KEY_VALUE"] == null)
                                    rsValue = "";
                                else
                                    rsValue = dr["KEY_VALUE"].ToString();

                                iRet = 1;
                            }
                        }
                    }
                    catch (Exception Ex)
                    {
                        rsErr = Ex.Message;
                    }
                }
                else
                    rsErr = "Configuration file " + vsFile + " Does not exist";
            }
            return iRet;
        }

        /// <summary>
        /// To get the macIP of the current PC
        /// </summary>
        /// <returns>MacIp</returns>
        public string GetMachineIp()
        {
            string sMachineName = string.Empty;
            string sWorkStationID = string.Empty;

            try
            {
                // Resolves the machine name and returns the first address in the host entry as
                // text; an empty address list makes the index throw, and since there is no catch
                // the exception reaches the caller.
                sMachineName = Environment.MachineName;
                IPHostEntry ipHostEntry = Dns.GetHostByName(sMachineName);
                IPAddress[] ipaddr = ipHostEntry.AddressList;
                sWorkStationID = ipaddr[0].ToString();
            }
            finally
            {
            }

            return sWorkStationID;
        }

        /// <summary>
        /// To Generate the token for the current user for authorized access in server
        /// </summary>
        /// <param name="sServerID">String: Server Id</param>
        /// <param name="sLoginId">String : Login Id</param>
        /// <param name="sLoginName">String : Login Name</param>
        /// <param name="sWorkStationId">String :WorkStation Id</param>
        /// <returns>Token</returns>
        public string GenerateToken(string sServerID, string sLoginId, string sLoginName, string sWorkStationId)
        {
            string sTK = string.Empty;
            string sCD = string.Empty;
            string sPKey = string.Empty;
            string sErr = string.Empty;
            int iRet = -1;

            try
            {
                // Any empty argument throws, and the exception leaves the method because there is
                // no catch.
                if (sServerID.Length == 0 || sLoginId.Length == 0 || sLoginName.Length == 0 || sWorkStationId.Length == 0)
                {
                    throw new Exception("Invalid parameters supplied for generating token.");
                }

                // Server id and login id are right-aligned with spaces to 16 characters and the
                // login name to 32, with the workstation id appended unpadded. For example, server
                // id "7" becomes 15 spaces followed by "7", and a longer value is kept whole.
                sServerID = sServerID.PadLeft(16);
                sLoginId = sLoginId.PadLeft(16);
                sLoginName = sLoginName.PadLeft(32);
                sTK = sServerID + sLoginId + sLoginName + sWorkStationId;
                // The current local time in a fixed format is the key for the first encryption and
                // is then put in clear in front of that ciphertext.
                sCD = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");

                iRet = Cryptography.Encrypt_String(sTK, sCD, ref sPKey, ref sErr);

                sTK = sCD + sPKey;
                sPKey = string.Empty;
                // The combined text is encrypted again with the overload that takes no key; the
                // return codes are not checked, and only an empty result counts as failure.
                iRet = Cryptography.Encrypt_String(sTK, ref sPKey, ref sErr);

                if (sPKey.Length == 0)
                {
                    throw new Exception("Failed to generate token.");
                }
            }
            finally
            {
            }

            return sPKey;
        }

        /// <summary>
        ///To get the messages for the specified module
        /// </summary>
        /// <param name="iModuleId">Int32 : Module Id</param>
        /// <param name="oDsMessages">Dataset Ref : Of the messages</param>
        /// <param name="sError">Error</param>
        /// <returns>Int 1 on success and -1 on failure</returns>
        public int GetMessages(Int32 iModuleId, ref DataSet oDsMessages, ref string sError)
        {
            int iRet = -1;
            string[] sErr = new string[1];
            try
            {
                // The proxy can fill the single slot of sErr; the finally converts it into sError
                // even when the call throws, before the exception propagates.
                iRet = oUtility.GetMessages(ref sToken, iModuleId, ref oDsMessages, ref sErr);
            }
            finally
            {
                sError = RemoveMessageTag(sErr);
                sErr = null;
            }
            return iRet;
        }

        /// <summary>
        /// To Remove the message identifier tags from the string
        /// </summary>
        /// <param name="sErr">Error String[]</param>
        /// <returns>String</returns>
        public string RemoveMessageTag(string[] sErr)
        {
            // Each non-null entry goes on its own line, and an entry containing "<ID " and ">"
            // loses everything up to and including the first '>'. For example, { "<ID 1>A", null,
            // "B" } gives "A\nB", because the final Trim removes the leading newline.
            Int32 c = 0;
            string sMessage = string.Empty;

            try
            {
                if (sErr != null && sErr.Length > 0)
                {
                    for (Int32 i = 0; i < sErr.Length; i++)
                    {
                        if (sErr[i] != null)
                        {
                            if (sErr[i].Contains("<ID ") && sErr[i].Contains(">"))
                            {
                                c = sErr[i].IndexOf(">");
                                c += 1;

                                sMessage = sMessage + "\n" + sErr[i].Substring(c, sErr[i].Length - c);
                            }
                            else
                                sMessage = sMessage + "\n" + sErr[i];
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The exception is rethrown with its message only.
                throw new Exception(Ex.Message);
            }

            return sMessage.Trim();
        }

        public int GetSchemaBulkCopy(ref DataSet oDsInput, ref string sError)
        {
            int iRet = -1;
            string[] sErr = new string[1];

            try
            {
                // Same token and error handling as GetMessages, sending oDsInput by ref to the
                // schema call.
                iRet = oUtility.GetSchema_BulkCopyFiles(ref sToken, ref oDsInput, ref sErr);
            }
            finally
            {
                sError = RemoveMessageTag(sErr);
                sErr = null;
            }
            return iRet;
        }

        // Bulk Copy File
        public int BulkCopyFile(ref DataSet oDsInput, ref string sError)
        {
            int iRet = -1;
            string[] sErr = new string[1];

            try
            {
            }
            finally
            {
                sError = RemoveMessageTag(sErr);
                sErr = null;
            }
            return iRet;
        }

        public int ResetDiagnosticsVariables(ref string sError)
        {
            int iRet = -1;
            string[] sErr = new string[1];

            try
            {
                // Same token and error handling as GetMessages; the proxy's return value is passed
                // straight back.
                iRet = oUtility.ResetDiagnosticsVariables(ref sToken, ref sErr);
            }
            finally
            {
                sError = RemoveMessageTag(sErr);
                sErr = null;
            }
            return iRet;
        }
    }
}
