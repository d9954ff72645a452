using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Shared;

namespace Utilities
{
    /// <summary>
    /// Document store: Add_File stores a file and returns its new id through rFileId (> 0 = ok).
    /// A stored file is kept in the system vault (SYS_CONFIG.SYSTEM_VAULT_PATH) as
    /// FILES\&lt;id&gt;\&lt;file name&gt; and indexed in FILE_INDEX: FILE_ID = the id, SERVER_ID = the
    /// native server, VAULT_PATH = the stored file's full path, VAULT_TYPE = 0. A reader finds a
    /// document by its id through FILE_INDEX.VAULT_PATH.
    /// </summary>
    public class DocumentTools
    {
        private Tools oTools;

        public DocumentTools(ref Tools roTools)
        {
            oTools = roTools;
        }

        /// <returns>1 on success, -1 on failure with rsErr filled.</returns>
        public int Add_File(ref int rFileId, string vsFilePath, ref string rsErr, NucleusEnumerators.Document.DocumentType veDocType)
        {
            int iFileId = 0;
            if (!File.Exists(vsFilePath))
            {
                rsErr = "File " + vsFilePath + " does not exist";
                return -1;
            }
            int iRet = Tools.InTransaction(Convert.ToString(oTools.Native), (oConn, oTrans) =>
            {
                DataTable dtConfig = new DataTable();
                using (SqlCommand oCmd = new SqlCommand("SELECT SYSTEM_VAULT_PATH, NATIVE_SERVER_ID FROM SYS_CONFIG", oConn, oTrans))
                using (SqlDataAdapter oDa = new SqlDataAdapter(oCmd))
                    oDa.Fill(dtConfig);
                string sVault = dtConfig.Rows.Count > 0 ? dtConfig.Rows[0]["SYSTEM_VAULT_PATH"].ToString().Trim() : string.Empty;
                if (sVault.Length == 0)
                    throw new Exception("The vault path is not set.");

                using (SqlCommand oCmd = new SqlCommand("SELECT ISNULL(MAX(FILE_ID),0) + 1 FROM FILE_INDEX", oConn, oTrans))
                    iFileId = Convert.ToInt32(oCmd.ExecuteScalar());

                // The caller's path may use either separator.
                string sName = vsFilePath.Substring(vsFilePath.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                string sFolder = sVault.TrimEnd('\\', '/') + "\\FILES\\" + iFileId.ToString();
                string sTarget = sFolder + "\\" + sName;

                using (SqlCommand oCmd = new SqlCommand("INSERT INTO FILE_INDEX (FILE_ID, SERVER_ID, VAULT_PATH, VAULT_TYPE) VALUES (@FileId, @ServerId, @VaultPath, 0)", oConn, oTrans))
                {
                    oCmd.Parameters.AddWithValue("@FileId", iFileId);
                    oCmd.Parameters.AddWithValue("@ServerId", dtConfig.Rows[0]["NATIVE_SERVER_ID"]);
                    oCmd.Parameters.AddWithValue("@VaultPath", sTarget);
                    oCmd.ExecuteNonQuery();
                }
                Directory.CreateDirectory(sFolder);
                File.Copy(vsFilePath, sTarget, true);
            }, ref rsErr);
            if (iRet == 1)
                rFileId = iFileId;
            return iRet;
        }
    }
}
