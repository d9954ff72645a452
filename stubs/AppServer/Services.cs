// Stand-in for the product's application server used by this program's runs and tests: the operations
// (see Program.cs for the wire). Written from the program's callers of each operation.
//
// Paths: '\' and '/' both separate, so "\home\x" and "/home/x" are the same folder, and a path that is not
// rooted is taken under --root. Folders and files come back with '\' (e.g. "\home\x"), as the program cuts
// names at the last '\'; GetDrives gives the one drive "/".
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace AppServerStandIn
{
    static class Services
    {
        static readonly object oLock = new object();

        static readonly string[] aOps = { "GetDrives", "GetDirectories", "GetFiles", "CreateDirectory", "IsDirectoryExists",
            "IsFileExists", "PutFile", "PutFileNew", "GetFileNew", "KillFile", "CloneFile", "GetFileAttributes",
            "ValidateMemberServer", "ConfigureMemberServer", "GetNextServerID",
            "GetMessages", "GetSchema_BulkCopyFiles", "ResetDiagnosticsVariables" };

        /// <summary>
        /// Runs a SOAP operation: returns its result and puts its ref parameters into roCall.Out. A failure
        /// gives -1 (false for the Is..Exists calls) with the reason in rsErr, where the operation has one.
        /// </summary>
        public static object Run(SoapCall c)
        {
            if (!aOps.Contains(c.Op))
                throw new Exception("Unknown operation " + c.Op + ".");
            bool bUtilities = c.Op == "GetMessages" || c.Op == "GetSchema_BulkCopyFiles" || c.Op == "ResetDiagnosticsVariables";
            string sToken = bUtilities ? c.Str("rsToken") : c.Str("vsToken");
            try
            {
                if (string.IsNullOrEmpty(sToken))
                    throw new Exception("Invalid token.");
                if (bUtilities)
                    c.Put("rsToken", sToken);
                string sFile;
                switch (c.Op)
                {
                    case "GetDrives":
                        c.Put("sLogicalDrives", new[] { "/" });
                        break;
                    case "GetDirectories":
                        c.Put("sDirectories", Directory.GetDirectories(Local(c.Str("RootDirectory"))).Select(Client).OrderBy(s => s).ToArray());
                        break;
                    case "GetFiles":
                        c.Put("sFileNames", Directory.GetFiles(Local(c.Str("DirectoryName"))).Select(Client).OrderBy(s => s).ToArray());
                        break;
                    case "CreateDirectory":
                        Directory.CreateDirectory(Local(c.Str("vsDirectoryName")));
                        break;
                    case "IsDirectoryExists":
                        return Directory.Exists(Local(c.Str("DirectoryName")));
                    case "IsFileExists":
                        return File.Exists(Local(c.Str("FileName")));
                    case "PutFile":
                        sFile = Local(c.Str("vsFileName"));
                        Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                        File.WriteAllBytes(sFile, c.Bytes("vbyContent") ?? new byte[0]);
                        break;
                    case "PutFileNew":
                        PutChunk(Local(c.Str("vsFileName")), c.Bytes("vbyBuffer") ?? new byte[0], c.Bool("vbLastChunk"), c.Int("viTotalBytes"));
                        break;
                    case "GetFileNew":
                        int iOffset = c.Int("riOffset");
                        using (FileStream oFs = File.OpenRead(Local(c.Str("vsFileName"))))
                        {
                            byte[] aChunk = new byte[Math.Max(0, Math.Min(c.Int("viChunkSize"), oFs.Length - iOffset))];
                            oFs.Seek(iOffset, SeekOrigin.Begin);
                            int iRead = oFs.Read(aChunk, 0, aChunk.Length);
                            c.Put("rbyContent", aChunk);
                            c.Put("riOffset", iOffset + iRead);
                        }
                        break;
                    case "KillFile":
                        File.Delete(Local(c.Str("vsFileName")));
                        break;
                    case "CloneFile":
                        sFile = Local(c.Str("vsTargetFile"));
                        Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                        File.Copy(Local(c.Str("vsSourceFile")), sFile, true);
                        break;
                    case "GetFileAttributes":
                        c.Put("roDsAttributes", FileAttributes(Local(c.Str("vsFileName"))));
                        return 1;
                    case "ValidateMemberServer":
                        c.Put("roDsServerDetails", ToDataSet(Sql("SELECT * FROM SERVER_MST")));
                        break;
                    case "ConfigureMemberServer":
                        ConfigureMemberServer(c.Int("viNewServerId"), c.Int("viPublishingServerId"));
                        break;
                    case "GetNextServerID":
                        c.Put("riNewServerId", NextServerID());
                        break;
                    case "GetMessages":
                        c.Put("roDsMessages", Messages(c.Int("viModuleId")));
                        break;
                    case "GetSchema_BulkCopyFiles":
                        DataTable oInput = new DataTable("INPUT_MAIN");
                        oInput.Columns.Add("PROCESS_ID", typeof(int));
                        oInput.Columns.Add("SOURCE_PATH", typeof(string));
                        oInput.Columns.Add("TARGET_PATH", typeof(string));
                        c.Put("roDsSchema", ToDataSet(oInput));
                        break;
                    case "ResetDiagnosticsVariables":
                        break;
                }
                // An unchanged ref string goes back as it came.
                if (!bUtilities)
                    c.Put("rsErr", c.Str("rsErr"));
                return 1;
            }
            catch (Exception ex)
            {
                c.Out.Clear();
                if (c.Op == "IsDirectoryExists" || c.Op == "IsFileExists")
                    return false;
                if (bUtilities)
                {
                    c.Put("rsToken", sToken);
                    c.Put("rsErr", new[] { ex.Message });
                }
                else if (c.Op != "GetFileAttributes")
                    c.Put("rsErr", ex.Message);
                return -1;
            }
        }

        #region Files

        static string Local(string sPath)
        {
            if (string.IsNullOrEmpty(sPath))
                throw new Exception("No path given.");
            string s = Regex.Replace(sPath.Replace('\\', '/'), "/+", "/");
            if (!s.StartsWith("/"))
                s = Path.Combine(Program.Root, s);
            return s.Length > 1 ? s.TrimEnd('/') : s;
        }

        static string Client(string sLocal)
        {
            return sLocal.Replace('/', '\\');
        }

        // Chunks are appended to T_<name> beside the file (the name the program clears before an upload);
        // the last chunk, or the one that reaches the total size, puts it in place. A part already holding
        // more than fits with this chunk is left from a broken upload and starts again.
        static void PutChunk(string sFile, byte[] aChunk, bool bLastChunk, int iTotalBytes)
        {
            string sPart = Path.Combine(Path.GetDirectoryName(sFile), "T_" + Path.GetFileName(sFile));
            lock (oLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                if (File.Exists(sPart) && new FileInfo(sPart).Length + aChunk.Length > iTotalBytes)
                    File.Delete(sPart);
                using (var oFs = new FileStream(sPart, FileMode.Append))
                    oFs.Write(aChunk, 0, aChunk.Length);
                if (bLastChunk || new FileInfo(sPart).Length >= iTotalBytes)
                {
                    File.Delete(sFile);
                    File.Move(sPart, sFile);
                }
            }
        }

        // Table FILE_ATTRIBUTES, one row per attribute (ATTRIBUTE_NAME, ATTRIBUTE_VALUE); the program reads
        // the PRODUCT VERSION row of an uploaded DLL or EXE.
        static DataSet FileAttributes(string sFile)
        {
            var oInfo = new FileInfo(sFile);
            if (!oInfo.Exists)
                throw new FileNotFoundException("File not found.", sFile);
            FileVersionInfo oVersion = FileVersionInfo.GetVersionInfo(sFile);
            var oTable = new DataTable("FILE_ATTRIBUTES");
            oTable.Columns.Add("ATTRIBUTE_NAME", typeof(string));
            oTable.Columns.Add("ATTRIBUTE_VALUE", typeof(string));
            oTable.Rows.Add("FILE NAME", oInfo.Name);
            oTable.Rows.Add("FILE SIZE", oInfo.Length.ToString());
            oTable.Rows.Add("MODIFIED ON", oInfo.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
            oTable.Rows.Add("FILE VERSION", oVersion.FileVersion ?? "");
            oTable.Rows.Add("PRODUCT VERSION", oVersion.ProductVersion ?? "");
            return ToDataSet(oTable);
        }

        #endregion

        #region Database

        // Runs one batch with parameters @P0, @P1, ... and returns its first result set (empty without one).
        static DataTable Sql(string sSql, params object[] aArgs)
        {
            if (string.IsNullOrEmpty(Program.Db))
                throw new Exception("No database: start with --db.");
            using (var oCn = new SqlConnection(Program.Db))
            {
                oCn.Open();
                using (SqlTransaction oTx = oCn.BeginTransaction())
                using (var oCmd = new SqlCommand(sSql, oCn, oTx))
                {
                    for (int i = 0; i < aArgs.Length; i++)
                        oCmd.Parameters.AddWithValue("@P" + i, aArgs[i]);
                    var oTable = new DataTable("Table");
                    using (SqlDataReader oRd = oCmd.ExecuteReader())
                        oTable.Load(oRd);
                    oTx.Commit();
                    return oTable;
                }
            }
        }

        static DataSet ToDataSet(DataTable oTable)
        {
            var oDs = new DataSet();
            oDs.Tables.Add(oTable);
            return oDs;
        }

        // This server takes the id its new main server gave it (SERVER_MST, its satellites' PARENT_SERVER_ID,
        // SYS_CONFIG.NATIVE_SERVER_ID) and that server as its publisher, it and its satellites.
        static void ConfigureMemberServer(int iNewServerId, int iPublishingServerId)
        {
            lock (oLock)
            {
                DataTable oTable = Sql("SELECT NATIVE_SERVER_ID FROM SYS_CONFIG");
                int iOldId = 0;
                if (oTable.Rows.Count > 0 && oTable.Rows[0][0] != DBNull.Value)
                    iOldId = Convert.ToInt32(oTable.Rows[0][0]);
                if (iOldId < 1) iOldId = 1;
                Sql("UPDATE SERVER_MST SET SERVER_ID=@P0, PUBLISHER_SERVER_ID=@P1 WHERE SERVER_ID=@P2;"
                    + " UPDATE SERVER_MST SET PARENT_SERVER_ID=@P0, PUBLISHER_SERVER_ID=@P1 WHERE PARENT_SERVER_ID=@P2;"
                    + " UPDATE SYS_CONFIG SET NATIVE_SERVER_ID=@P0", iNewServerId, iPublishingServerId, iOldId);
            }
        }

        // SYS_COUNTERS.NEXT_SERVER_ID (NULL or 0 counts as 1), counted on by one.
        static int NextServerID()
        {
            lock (oLock)
            {
                DataTable oTable = Sql("SELECT NEXT_SERVER_ID FROM SYS_COUNTERS");
                if (oTable.Rows.Count == 0)
                    throw new Exception("SYS_COUNTERS has no row.");
                int iNext = oTable.Rows[0][0] == DBNull.Value ? 0 : Convert.ToInt32(oTable.Rows[0][0]);
                if (iNext < 1) iNext = 1;
                Sql("UPDATE SYS_COUNTERS SET NEXT_SERVER_ID=@P0", iNext + 1);
                return iNext;
            }
        }

        #endregion

        #region Utilities

        // The system messages of a module (-1: all) from Messages.xml: MSG_ID, MODULE_ID, MODULE_NAME, MESSAGE.
        // The custom texts are the program's own (CUSTOM_MSG\MODULE_<id>.XML), merged by it.
        static DataSet Messages(int iModuleId)
        {
            var oTable = new DataTable("MESSAGES");
            oTable.Columns.Add("MSG_ID", typeof(int));
            oTable.Columns.Add("MODULE_ID", typeof(int));
            oTable.Columns.Add("MODULE_NAME", typeof(string));
            oTable.Columns.Add("MESSAGE", typeof(string));
            var oDoc = new XmlDocument();
            oDoc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Messages.xml"));
            foreach (XmlElement oModule in oDoc.SelectNodes("/MESSAGES/MODULE"))
            {
                int iId = int.Parse(oModule.GetAttribute("ID"));
                if (iModuleId != -1 && iId != iModuleId) continue;
                foreach (XmlElement oMsg in oModule.SelectNodes("MSG"))
                    oTable.Rows.Add(int.Parse(oMsg.GetAttribute("ID")), iId, oModule.GetAttribute("NAME"), oMsg.InnerText.Trim());
            }
            return ToDataSet(oTable);
        }

        #endregion

        #region Web API

        // MODULE_MASTER rows matching every filter (OPERATOR 1, equal to PROPERTY_VALUE), as MODULE_ID,
        // MODULE_NAME and IS_LICENSED (true when MODULE_MASTER.IS_LICENSED is 1).
        public static JArray GetModuleLicenseDetails(JObject oReq)
        {
            DataTable oTable = Sql("SELECT * FROM MODULE_MASTER");
            var lFilters = new List<KeyValuePair<DataColumn, string>>();
            foreach (JToken oFilter in (oReq["filterCriteria"] as JArray) ?? new JArray())
            {
                string sProperty = (string)oFilter["PROPERTY"] ?? "";
                if (!oTable.Columns.Contains(sProperty))
                    throw new Exception("Unknown property '" + sProperty + "'.");
                if ((int?)oFilter["OPERATOR"] != 1)
                    throw new Exception("Unsupported operator " + oFilter["OPERATOR"] + ".");
                lFilters.Add(new KeyValuePair<DataColumn, string>(oTable.Columns[sProperty], (string)oFilter["PROPERTY_VALUE"]));
            }
            var aRows = new JArray();
            foreach (DataRow oRow in oTable.Rows)
            {
                if (lFilters.Any(f => !string.Equals(Convert.ToString(oRow[f.Key]), f.Value, StringComparison.OrdinalIgnoreCase)))
                    continue;
                string sLicensed = oTable.Columns.Contains("IS_LICENSED") ? Convert.ToString(oRow["IS_LICENSED"]) : "";
                aRows.Add(new JObject
                {
                    ["MODULE_ID"] = Convert.ToInt32(oRow["MODULE_ID"]),
                    ["MODULE_NAME"] = Convert.ToString(oRow["MODULE_NAME"]),
                    ["IS_LICENSED"] = sLicensed == "1" || sLicensed == "True"
                });
            }
            return aRows;
        }

        // One-time codes: 4 digits (the program's OTP box takes 4), kept per AUTHENTICATION_ID, OBJECT_TYPE and
        // OBJECT_ID for 10 minutes, used up by a right ValidateOTP.
        class Otp { public string Code; public DateTime Expires; }
        static readonly Dictionary<string, Otp> dOtps = new Dictionary<string, Otp>();
        static string sLastOtpKey;

        static string OtpKey(JObject oReq)
        {
            return ((string)oReq["AUTHENTICATION_ID"] ?? "").ToUpperInvariant() + "|" + (int?)oReq["OBJECT_TYPE"] + "|" + (int?)oReq["OBJECT_ID"];
        }

        public static JArray GenerateOTP(JObject oReq)
        {
            if (string.IsNullOrEmpty((string)oReq["AUTHENTICATION_ID"]))
                throw new Exception("AUTHENTICATION_ID is required.");
            byte[] aRandom = new byte[4];
            using (var oRng = RandomNumberGenerator.Create())
                oRng.GetBytes(aRandom);
            lock (dOtps)
            {
                sLastOtpKey = OtpKey(oReq);
                dOtps[sLastOtpKey] = new Otp { Code = (BitConverter.ToUInt32(aRandom, 0) % 10000).ToString("D4"), Expires = DateTime.Now.AddMinutes(10) };
            }
            return null;
        }

        // The request names a REGISTRATION_CODE, which GenerateOTP does not carry: the code given is the last
        // one generated, while it is valid.
        public static JArray GetOTP(JObject oReq)
        {
            lock (dOtps)
            {
                Otp oOtp;
                if (sLastOtpKey == null || !dOtps.TryGetValue(sLastOtpKey, out oOtp) || oOtp.Expires < DateTime.Now)
                    throw new Exception("No OTP has been generated.");
                string sRegistration = (string)oReq["objectProperties"]?.FirstOrDefault(p => (string)p["PROPERTY"] == "REGISTRATION_CODE")?["PROPERTY_VALUE"];
                return new JArray(new JObject { ["OTP"] = oOtp.Code, ["REGISTRATION_CODE"] = sRegistration, ["EXPIRES_ON"] = oOtp.Expires.ToString("yyyy-MM-dd HH:mm:ss") });
            }
        }

        public static JArray ValidateOTP(JObject oReq)
        {
            lock (dOtps)
            {
                Otp oOtp;
                string sKey = OtpKey(oReq);
                if (!dOtps.TryGetValue(sKey, out oOtp))
                    throw new Exception("Invalid OTP.");
                if (oOtp.Expires < DateTime.Now)
                {
                    dOtps.Remove(sKey);
                    throw new Exception("The OTP has expired.");
                }
                if (oOtp.Code != ((string)oReq["OTP"] ?? "").Trim())
                    throw new Exception("Invalid OTP.");
                dOtps.Remove(sKey);
                return null;
            }
        }

        #endregion
    }
}
