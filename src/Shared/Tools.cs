using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace Shared
{
    /// <summary>
    /// Session and settings object handed from form to form: the names of the settings files and
    /// sections, the native database connection, and helpers that read and write the settings file
    /// and run SQL on the native database.
    /// The settings file is DataSet XML with inline schema: table CONFIG_DATA, columns APPLICATION,
    /// KEY and KEY_VALUE, primary key (APPLICATION, KEY).
    /// </summary>
    public class Tools
    {
        private const string sConfigTable = "CONFIG_DATA";
        private const string sNativeConnectKey = "Native DB Connect String";

        private string sConnectionString = string.Empty;

        #region Names

        public string ConfigurationFileName { get { return Application.StartupPath + "\\EPCSysConfig.XML"; } }

        public string ConfigAppName { get { return "OPTIONS"; } }

        public string DiagnosticsAppName { get { return "DIAGNOSTICS"; } }

        public string LicenseFileName { get { return Application.StartupPath + "\\WrenchLicense.LIC"; } }

        /// <summary>
        /// The database script (XML, SCRIPT_TABLE rows with SQL_SCRIPT) that ships beside the exe.
        /// </summary>
        public string ScriptFileName { get { return Application.StartupPath + "\\WrenchEPC6.XML"; } }

        /// <summary>
        /// The manifest a server-update folder holds.
        /// </summary>
        public string UpdateFileName { get { return "Wrench Upgrade.xml"; } }

        /// <summary>
        /// File name (without folder) of the upgrade component; compared with Path.GetFileName of
        /// the manifest's FILE_NAME.
        /// </summary>
        public string UpgradeAngel { get { return "UpgradeAngel.exe"; } }

        public string ApplicationName { get { return "Server Configuration"; } }

        #endregion

        #region Session values

        /// <summary>
        /// The native database connection string; empty until SetConnectionString finds one.
        /// </summary>
        public string ConnectionString { get { return sConnectionString; } }

        /// <summary>
        /// What GetData and ExecuteSQL take as their connection: the native connection string.
        /// </summary>
        public object Native { get; set; } = string.Empty;

        public string LoginName { get; set; } = string.Empty;

        public int ServerID { get; set; } = -1;

        public string sToken { get; set; } = string.Empty;

        public string WebAPIURL { get; set; } = string.Empty;

        #endregion

        #region Settings file

        /// <summary>
        /// Reads a value from a settings file.
        /// </summary>
        /// <returns>1 when found, -1 when the key is missing, -2 on any other failure (no file,
        /// wrong format, exception); rsErr is filled on failure.</returns>
        public static int ReadConfigData(string vsApp, string vsKey, ref string rsValue, string vsFile, ref string rsErr)
        {
            int iRet = -2;
            DataSet dsXml = new DataSet();

            try
            {
                if (vsApp.Trim() == "" || vsKey.Trim() == "")
                    throw new Exception("Invalid Application name or key name.");
                if (!File.Exists(vsFile))
                    throw new Exception("Configuration file " + vsFile + " Does not exist");

                dsXml.ReadXml(vsFile, XmlReadMode.ReadSchema);
                if (dsXml.Tables.Count == 0 || dsXml.Tables[0].TableName != sConfigTable)
                    throw new Exception("Invalid configuration file format.");

                DataRow dr = dsXml.Tables[sConfigTable].Rows.Find(new object[] { vsApp, vsKey });
                if (dr == null)
                {
                    rsErr = "The Key " + vsKey + " Does not exist";
                    iRet = -1;
                }
                else
                {
                    rsValue = dr["KEY_VALUE"].ToString();
                    iRet = 1;
                }
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
            }
            return iRet;
        }

        /// <summary>
        /// Adds or updates a value; creates the file when it does not exist.
        /// </summary>
        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public static int WriteConfigData(string vsApp, string vsKey, string vsValue, string vsFile, ref string rsErr)
        {
            int iRet = -1;

            try
            {
                if (vsApp.Trim() == "" || vsKey.Trim() == "")
                    throw new Exception("Invalid Application name or key name.");

                DataSet dsXml = LoadConfigFile(vsFile, true);
                DataTable dtConfig = dsXml.Tables[sConfigTable];
                DataRow dr = dtConfig.Rows.Find(new object[] { vsApp, vsKey });
                if (dr == null)
                    dtConfig.Rows.Add(vsApp, vsKey, vsValue);
                else
                    dr["KEY_VALUE"] = vsValue;

                dsXml.WriteXml(vsFile, XmlWriteMode.WriteSchema);
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
            }
            return iRet;
        }

        /// <summary>
        /// Removes a key from a settings file.
        /// </summary>
        /// <returns>1 when removed, -1 when the key is missing, -2 on any other failure.</returns>
        public static int EraseConfigKey(string vsApp, string vsKey, string vsFile, ref string rsErr)
        {
            int iRet = -2;

            try
            {
                if (!File.Exists(vsFile))
                    throw new Exception("Configuration file " + vsFile + " Does not exist");

                DataSet dsXml = LoadConfigFile(vsFile, false);
                DataRow dr = dsXml.Tables[sConfigTable].Rows.Find(new object[] { vsApp, vsKey });
                if (dr == null)
                {
                    rsErr = "The Key " + vsKey + " Does not exist";
                    iRet = -1;
                }
                else
                {
                    dr.Delete();
                    dsXml.WriteXml(vsFile, XmlWriteMode.WriteSchema);
                    iRet = 1;
                }
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
            }
            return iRet;
        }

        // Reads a settings file, or gives an empty one when it does not exist and vbCreate is set.
        private static DataSet LoadConfigFile(string vsFile, bool vbCreate)
        {
            DataSet dsXml = new DataSet("CONFIG");

            if (File.Exists(vsFile) || !vbCreate)
            {
                dsXml.ReadXml(vsFile, XmlReadMode.ReadSchema);
                if (dsXml.Tables.Count == 0 || dsXml.Tables[0].TableName != sConfigTable)
                    throw new Exception("Invalid configuration file format.");
            }
            else
            {
                DataTable dtConfig = dsXml.Tables.Add(sConfigTable);
                dtConfig.Columns.Add("APPLICATION", typeof(string));
                dtConfig.Columns.Add("KEY", typeof(string));
                dtConfig.Columns.Add("KEY_VALUE", typeof(string));
                // Column order of the key is application, then key, as the readers' Find expects.
                dtConfig.PrimaryKey = new DataColumn[] { dtConfig.Columns["APPLICATION"], dtConfig.Columns["KEY"] };
            }
            return dsXml;
        }

        /// <summary>
        /// Managed counterpart of the Win32 INI writer: sets key=value under [section], adding the
        /// section or key when missing. Section and key names compare case-insensitively.
        /// </summary>
        /// <returns>Non-zero on success, 0 on failure.</returns>
        public static long WritePrivateProfileString(string vsSection, string vsKey, string vsValue, string vsIniFile)
        {
            try
            {
                List<string> lstLines = File.Exists(vsIniFile) ? new List<string>(File.ReadAllLines(vsIniFile)) : new List<string>();
                int iSection = -1;
                int iInsertAt = -1;
                string sLine;

                for (int i = 0; i < lstLines.Count; i++)
                {
                    sLine = lstLines[i].Trim();
                    if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                    {
                        // The next section header ends the one being searched.
                        if (iSection >= 0)
                            break;
                        if (string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), vsSection, StringComparison.OrdinalIgnoreCase))
                        {
                            iSection = i;
                            iInsertAt = i + 1;
                        }
                        continue;
                    }
                    if (iSection < 0 || sLine.Length == 0)
                        continue;

                    // A new key goes after the last non-blank line of the section.
                    iInsertAt = i + 1;
                    int iPos = sLine.IndexOf('=');
                    if (iPos > 0 && string.Equals(sLine.Substring(0, iPos).Trim(), vsKey, StringComparison.OrdinalIgnoreCase))
                    {
                        lstLines[i] = sLine.Substring(0, iPos).Trim() + "=" + vsValue;
                        File.WriteAllLines(vsIniFile, lstLines.ToArray());
                        return 1;
                    }
                }

                if (iSection < 0)
                {
                    lstLines.Add("[" + vsSection + "]");
                    lstLines.Add(vsKey + "=" + vsValue);
                }
                else
                    lstLines.Insert(iInsertAt, vsKey + "=" + vsValue);

                File.WriteAllLines(vsIniFile, lstLines.ToArray());
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads and decrypts the proxy settings. A value that cannot be read or decrypted comes
        /// back empty.
        /// </summary>
        public void GetProxyDetailsFromConfigFile(ref string ProxyURL, ref string ProxyUserName, ref string ProxyPassword)
        {
            ProxyURL = ReadDecrypted("Proxy URL");
            ProxyUserName = ReadDecrypted("Proxy User Name");
            ProxyPassword = ReadDecrypted("Proxy Password");
        }

        // An encrypted value of the settings section, decrypted and without NUL padding; empty
        // when it cannot be read or decrypted.
        private string ReadDecrypted(string vsKey)
        {
            string sValue = string.Empty;
            string sPlain = string.Empty;
            string sErr = string.Empty;

            if (ReadConfigData(ConfigAppName, vsKey, ref sValue, ConfigurationFileName, ref sErr) == 1)
                if (Cryptography.Decrypt_String(sValue, ref sPlain, ref sErr) == 1)
                    return sPlain.Replace("\0", "");
            return string.Empty;
        }

        #endregion

        #region Database

        /// <summary>
        /// Fills ConnectionString (and Native) from the "Native DB Connect String" of the settings
        /// file; empty when there is no settings file or the value cannot be read.
        /// </summary>
        public void SetConnectionString()
        {
            sConnectionString = ReadDecrypted(sNativeConnectKey);
            Native = sConnectionString;
        }

        /// <summary>
        /// Returns 1 when a connection on ConnectionString opens, -1 otherwise.
        /// </summary>
        public int CheckDBConnection()
        {
            try
            {
                if (sConnectionString.Trim().Length == 0)
                    return -1;
                using (SqlConnection oConn = new SqlConnection(sConnectionString))
                {
                    oConn.Open();
                }
                return 1;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Runs each query and puts one table per query, in order, into a new roDs. Each query has
        /// the form "&lt;table&gt;,&lt;SQL&gt;": the part before the first comma names the result
        /// table, and "*" leaves the default name (Table, Table1, ...).
        /// </summary>
        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public int GetData(object voNative, string[] vsQueries, ref DataSet roDs, ref string rsErr)
        {
            int iRet = -1;
            SqlConnection oConn = null;
            roDs = new DataSet();

            try
            {
                string sConn = Convert.ToString(voNative);
                if (sConn.Trim().Length == 0) throw new Exception("Connection string is empty");
                if (vsQueries == null || vsQueries.Length == 0) throw new Exception("Command string is empty");

                oConn = new SqlConnection(sConn);
                oConn.Open();
                for (int i = 0; i < vsQueries.Length; i++)
                {
                    int iPos = vsQueries[i].IndexOf(',');
                    if (iPos < 0) throw new Exception("Invalid query format: " + vsQueries[i]);

                    string sTable = vsQueries[i].Substring(0, iPos).Trim();
                    if (sTable == "*" || sTable == "")
                        sTable = "Table" + (i == 0 ? "" : i.ToString());

                    DataTable dtResult = new DataTable(sTable);
                    using (SqlCommand oCmd = new SqlCommand(vsQueries[i].Substring(iPos + 1), oConn))
                    using (SqlDataAdapter oDa = new SqlDataAdapter(oCmd))
                    {
                        oCmd.CommandTimeout = 3600;
                        oDa.Fill(dtResult);
                    }
                    roDs.Tables.Add(dtResult);
                }
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
            }
            finally
            {
                if (oConn != null) oConn.Close();
            }
            return iRet;
        }

        /// <summary>
        /// Runs the statements in one transaction; if one fails, all are rolled back. Null or blank
        /// entries are skipped. rsResults gets the affected row count of each statement.
        /// </summary>
        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public int ExecuteSQL(object voNative, string[] vsStatements, ref string[] rsResults, ref string rsErr)
        {
            if (vsStatements == null || vsStatements.Length == 0)
            {
                rsErr = "Command string is empty";
                return -1;
            }
            string[] sResults = new string[vsStatements.Length];
            int iRet = InTransaction(Convert.ToString(voNative), (oConn, oTrans) =>
            {
                for (int i = 0; i < vsStatements.Length; i++)
                {
                    if (vsStatements[i] == null || vsStatements[i].Trim().Length == 0)
                        continue;
                    using (SqlCommand oCmd = new SqlCommand(vsStatements[i], oConn, oTrans))
                    {
                        oCmd.CommandTimeout = 3600;
                        sResults[i] = oCmd.ExecuteNonQuery().ToString();
                    }
                }
            }, ref rsErr);
            rsResults = sResults;
            return iRet;
        }

        /// <summary>
        /// Runs fWork on an open connection of vsConnectionString inside one transaction, committed
        /// when fWork returns and rolled back when it throws.
        /// </summary>
        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public static int InTransaction(string vsConnectionString, Action<SqlConnection, SqlTransaction> fWork, ref string rsErr)
        {
            int iRet = -1;
            SqlConnection oConn = null;
            SqlTransaction oTrans = null;

            try
            {
                if (vsConnectionString.Trim().Length == 0) throw new Exception("Connection string is empty");

                oConn = new SqlConnection(vsConnectionString);
                oConn.Open();
                oTrans = oConn.BeginTransaction();
                fWork(oConn, oTrans);
                oTrans.Commit();
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = Ex.Message;
                try
                {
                    if (oTrans != null && oTrans.Connection != null) oTrans.Rollback();
                }
                catch (Exception) { }
            }
            finally
            {
                if (oConn != null) oConn.Close();
            }
            return iRet;
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL literal.
        /// </summary>
        public string CompileSQL(string vsValue)
        {
            if (vsValue == null)
                return string.Empty;
            return vsValue.Replace("'", "''");
        }

        /// <summary>
        /// Takes the next id from counter column vsCounterName of the one-row table vsTableName and
        /// moves the counter on by one, in one transaction. A NULL or non-positive counter counts
        /// as 1.
        /// </summary>
        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public int GetNextID(string vsCounterName, string vsTableName, ref int riNextID, ref string rsErr)
        {
            int iNextID = 0;
            int iRet = InTransaction(sConnectionString, (oConn, oTrans) =>
            {
                DataTable dtCounter = new DataTable();
                // The names are the caller's constants, not user input.
                using (SqlCommand oCmd = new SqlCommand("SELECT " + vsCounterName + " FROM " + vsTableName, oConn, oTrans))
                using (SqlDataAdapter oDa = new SqlDataAdapter(oCmd))
                {
                    oDa.Fill(dtCounter);
                }
                if (dtCounter.Rows.Count == 0) throw new Exception("The counter " + vsCounterName + " does not exist in " + vsTableName);

                int.TryParse(dtCounter.Rows[0][0].ToString(), out iNextID);
                if (iNextID < 1) iNextID = 1;

                using (SqlCommand oCmd = new SqlCommand("UPDATE " + vsTableName + " SET " + vsCounterName + " = @NextID", oConn, oTrans))
                {
                    oCmd.Parameters.AddWithValue("@NextID", iNextID + 1);
                    oCmd.ExecuteNonQuery();
                }
            }, ref rsErr);
            if (iRet == 1)
                riNextID = iNextID;
            return iRet;
        }

        #endregion
    }
}
