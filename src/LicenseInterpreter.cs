/*
 * Reads a license file made by LicenseGenerator and fills a LicenseData value from it.
 * GetLicenseData decrypts the whole file into a fixed-name file in the startup folder and loads it
 * as XML. It then compares the MAC id stored in each table with the ids from
 * frmServerConfig.GetMACIDs, and only a match lets the remaining fields be decrypted and copied.
 * GetLicenseValue does the lookup by key and the decryption of a single value. It returns 1 on
 * success; every failure returns -1 with the same message.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Management;
using System.Windows.Forms;
using Shared;


namespace ServerConfig
{
    public class LicenseInterpreter
    {
        /// <summary>
        /// structLicenseData.MACID is overwritten during the check even when the license is then
        /// rejected.
        /// </summary>
        public static int GetLicenseData(ref Enumerators.LicenseData structLicenseData, string LicenseFileName, ref string ErrorOnFailure)
        {
            try
            {
                if (LicenseFileName.ToString().Trim().Equals(""))
                    throw new Exception("Please give a license file name");

                if (!File.Exists(LicenseFileName))
                {
                    throw new Exception("Please upload a valid License file.");
                }
                // The decrypted copy always goes to the same file name under
                // Application.StartupPath.
                string sDecryptFileName = Application.StartupPath;
                sDecryptFileName += @"\WrenchLICDecr.LIC";

                if (Cryptography.Decrypt_File(LicenseFileName, sDecryptFileName, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                DataTable dtXML = new DataTable();
                DataSet dsXML = new DataSet();

                Boolean IsLicenseValied = false;

                // ReadXml infers the table layout here, so Key_Field may come back as a string
                // column; GetLicenseValue handles both an Int32 and a string key column.
                dsXML.ReadXml(sDecryptFileName);
                // Tables are tried in turn, and the loop stops at the first one whose MAC id
                // matches; dtXML is left pointing at that table for the field reads below.
                for (int iIndex = 0; iIndex < dsXML.Tables.Count; iIndex++)
                {
                    dtXML = dsXML.Tables[iIndex];
                    structLicenseData.MACID = GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.MACID, true);
                    // NUL characters are removed from the decrypted id, since a plain string
                    // comparison with the machine's ids would fail with them present.
                    structLicenseData.MACID = structLicenseData.MACID.Replace("\0", "");

                    // Any error while creating the form or reading the machine's MAC ids is
                    // swallowed, and that table simply counts as unmatched.
                    try
                    {
                        frmServerConfig oFrm = new frmServerConfig();
                        ArrayList arList = new ArrayList();
                        arList = oFrm.GetMACIDs();

                        foreach (string sMacId in arList)
                        {
                            if (sMacId == structLicenseData.MACID)
                            {
                                IsLicenseValied = true;
                                break;
                            }
                        }
                        if (IsLicenseValied)
                        {
                            break;
                        }
                    }
                    catch
                    { }
                }

                File.Delete(sDecryptFileName);

                if (IsLicenseValied)
                {
                    // Enum fields are stored as integer text and cast back; text that is not a
                    // number throws and is reported as an invalid license.
                    structLicenseData.eLicenseMode = (Enumerators.LicenseMode)System.Convert.ToInt32(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.LicenseMode, true));
                    structLicenseData.MACID = GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.MACID, true);
                    structLicenseData.MaxNumberOfSatelliteServers = System.Convert.ToInt32(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.MaxNumberOfSatelliteServers, true));
                    structLicenseData.NumberOfLicenses = System.Convert.ToInt32(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.NumberOfLicenses, true));
                    structLicenseData.SatelliteMACID = GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.SatelliteMACID, true);
                    // ServerType and MaxNumberOfReplicationAllowed are optional: when the
                    // decrypted value is empty, the struct field is left as it was.
                    if (GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.ServerType, true).ToString() != "")
                        structLicenseData.eServerType = (Enumerators.ServerType)System.Convert.ToInt32(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.ServerType, true));
                    structLicenseData.CreatedOn = System.Convert.ToDateTime(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.CreatedOn, true));
                    if (GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.MaxNumberOfRepliationAllowed, true).ToString() != "")
                        structLicenseData.MaxNumberOfReplicationAllowed = System.Convert.ToInt32(GetLicenseValue(dtXML, Enumerators.LicenseDataKeys.MaxNumberOfRepliationAllowed, true));

                    return 1;
                }

                ErrorOnFailure = "Please upload a valid License file.";
                return -1;
            }
            catch (Exception)
            {
                // Decryption, lookup and conversion errors all give the same generic message; the
                // original exception text is not kept.
                ErrorOnFailure = "Please upload a valid License file.";
                return -1;
            }
        }

        /// <summary>
        /// Returns the Value_Field of the first row whose Key_Field equals the enum's integer
        /// value, decrypted when Decrypt is true. For key 3, an Int32 column is filtered with
        /// "Key_Field = 3" and a string column with "Key_Field = '3'". If no row matches, the [0]
        /// index throws. If the table has no columns, the lookup is skipped and an empty string is
        /// decrypted.
        /// </summary>
        static string GetLicenseValue(DataTable oDt, Enumerators.LicenseDataKeys eLicenseKey, bool Decrypt)
        {
            string sRes = string.Empty;

            if (oDt.Columns.Count > 0)
                if (oDt.Columns[0].DataType == typeof(System.Int32))
                    sRes = oDt.Select("Key_Field = " + ((int)eLicenseKey).ToString())[0]["Value_Field"].ToString();
                else
                    sRes = oDt.Select("Key_Field = '" + ((int)eLicenseKey).ToString() + "'")[0]["Value_Field"].ToString();

            if (Decrypt == true)
            {
                string errorOnFailure = string.Empty;
                string sDecryptData = string.Empty;
                string sKey = "LICENSE_KEY_PLACEHOLDER";

                // Only a result of exactly 1 counts as success; anything else throws with the
                // decryptor's message.
                if (Cryptography.Decrypt_String(sRes, sKey, ref sDecryptData, ref errorOnFailure) == 1)
                    return sDecryptData;
                else
                    throw new Exception(errorOnFailure);
            }

            return sRes;
        }
    }
}
