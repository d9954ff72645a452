/*
 * Builds an encrypted license file from a LicenseData value. GenerateLicense first makes sure it
 * has an existing output folder, asking the user with a folder picker when it does not. It then
 * encrypts each license field as a string with a fixed key and stores the ciphertexts as key/value
 * rows in the table built by CreateLicenseXMLData and filled by AddLicenseValue. The DataSet is
 * written as plain XML to a temporary file, which is encrypted as a whole into the final license
 * file and then deleted. It returns 1 on success, 0 when the user cancels the picker, and -1 with
 * ErrorOnFailure set on any exception.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Shared;


namespace ServerConfig
{
    public class LicenseGenerator
    {
        /// <summary>
        /// On success LicenseFilePath no longer holds the folder passed in but the full path of the
        /// written license file, so the caller gets the output location back through the ref
        /// argument.
        /// </summary>
        public static int GenerateLicense(Enumerators.LicenseData structLicenseInput, ref string LicenseFilePath, ref string ErrorOnFailure)
        {
            try
            {
                Boolean bGotFolderPath = true;
                // The same literal is used by LicenseInterpreter.GetLicenseValue to decrypt each
                // value, so the two must stay equal or every field read fails.
                string sKey = "LICENSE_KEY_PLACEHOLDER";
                string sLicenseTempFileName = "WrenchLicTemp.LIC";
                string sLicenseFileName = "WrenchLicense.LIC";

                string sNoOfLicense = string.Empty;
                string sMaxSatelliteServers = string.Empty;
                string sMACId = string.Empty;
                string sLicenseMode = string.Empty;
                string sSatelliteMACID = string.Empty;
                string sServerType = string.Empty;
                string sLicenseExpiredOn = string.Empty;
                string sExpiredOn = string.Empty;
                string sVersionNo = string.Empty;
                string sMaxReplicationAllowed = string.Empty;

                if (LicenseFilePath.Trim().Equals(string.Empty))
                    bGotFolderPath = false;
                // An empty path and a path to a folder that does not exist both lead to the folder
                // picker; an existing folder skips the dialog.
                if (!Directory.Exists(LicenseFilePath.Trim()))
                    bGotFolderPath = false;

                if (!bGotFolderPath)
                {
                    FolderBrowserDialog fdlg = new FolderBrowserDialog();
                    // The dialog opens at the application's startup folder.
                    fdlg.SelectedPath = System.Windows.Forms.Application.StartupPath;
                    fdlg.ShowNewFolderButton = true;
                    fdlg.Description = "Select a folder to write the license file";

                    if (fdlg.ShowDialog() == DialogResult.OK)
                        LicenseFilePath = fdlg.SelectedPath;
                    else
                        return 0; //User rejected license generation -- so just return
                    fdlg.Dispose();
                }
                // Both file names are joined to the folder with a backslash, e.g. folder "C:\Lic"
                // gives "C:\Lic\" followed by the file name.
                sLicenseTempFileName = LicenseFilePath + "\\" + sLicenseTempFileName;
                sLicenseFileName = LicenseFilePath + "\\" + sLicenseFileName;
                LicenseFilePath = sLicenseFileName;


                // Each field becomes text before encryption: enums as their integer value, so
                // LicenseInterpreter can turn them back with Convert.ToInt32, and numbers and ids
                // through ToString. Any Encrypt_String result below 1 throws with the message it
                // left in ErrorOnFailure, and the catch returns -1.
                if (Cryptography.Encrypt_String(Convert.ToString((int)structLicenseInput.eLicenseMode), sKey, ref sLicenseMode, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.MACID.ToString(), sKey, ref sMACId, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.MaxNumberOfSatelliteServers.ToString(), sKey, ref sMaxSatelliteServers, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.MaxNumberOfReplicationAllowed.ToString(), sKey, ref sMaxReplicationAllowed, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.NumberOfLicenses.ToString(), sKey, ref sNoOfLicense, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.SatelliteMACID.ToString(), sKey, ref sSatelliteMACID, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(Convert.ToString((int)structLicenseInput.eServerType), sKey, ref sServerType, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                // CreatedOn is written with the fixed pattern "yyyy/MM/dd HH:mm:ss" so
                // LicenseInterpreter can read it back with Convert.ToDateTime; the ciphertext is
                // held in sExpiredOn and stored under the CreatedOn key.
                if (Cryptography.Encrypt_String(structLicenseInput.CreatedOn.ToString("yyyy/MM/dd HH:mm:ss"), sKey, ref sExpiredOn, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);


                // ExpireOn is already a string and is encrypted exactly as given.
                if (Cryptography.Encrypt_String(structLicenseInput.ExpireOn, sKey, ref sLicenseExpiredOn, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                if (Cryptography.Encrypt_String(structLicenseInput.VersionNo.ToString(), sKey, ref sVersionNo, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);




                DataSet dsXML;
                DataTable dtXML;
                // CreateLicenseXMLData returns a DataSet holding one table, so Tables[0] is the
                // "Options" table.
                dsXML = CreateLicenseXMLData();


                dtXML = dsXML.Tables[0];
                // Rows go in this order, but LicenseInterpreter looks each value up by its key, so
                // the order does not affect reading.
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.NumberOfLicenses, sNoOfLicense);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.MaxNumberOfSatelliteServers, sMaxSatelliteServers);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.MACID, sMACId);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.LicenseMode, sLicenseMode);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.SatelliteMACID, sSatelliteMACID);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.ServerType, sServerType);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.CreatedOn, sExpiredOn);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.MaxNumberOfRepliationAllowed, sMaxReplicationAllowed);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.LicenseExpiredOn, sLicenseExpiredOn);
                AddLicenseValue(ref dtXML, Enumerators.LicenseDataKeys.VersionNo, sVersionNo);


                // Clearing the attributes lets WriteXml overwrite a leftover temporary file that
                // was marked read-only.
                if (File.Exists(sLicenseTempFileName))
                    File.SetAttributes(sLicenseTempFileName, FileAttributes.Normal);
                // The unencrypted XML exists on disk only between this write and the delete below.
                dsXML.WriteXml(sLicenseTempFileName);

                // Encrypt_File reads the temporary XML and writes its encrypted form to the final
                // license path.
                if (Cryptography.Encrypt_File(sLicenseTempFileName, sLicenseFileName, ref ErrorOnFailure) < 1)
                    throw new Exception(ErrorOnFailure);

                File.Delete(sLicenseTempFileName);

                return 1;
            }
            catch (Exception ex)
            {
                // Dialog, file and encryption errors all end here, with the exception message
                // passed back in ErrorOnFailure.
                ErrorOnFailure = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Makes the empty container: a DataSet with one table "Options" that has an Int32
        /// Key_Field and a String Value_Field. The DataSet and table names become the element names
        /// in the XML that WriteXml produces.
        /// </summary>
        static DataSet CreateLicenseXMLData()
        {
            DataSet dsXML = new DataSet("WrenchLicense");
            DataTable dtXML = dsXML.Tables.Add("Options");

            dtXML.Columns.Add("Key_Field", System.Type.GetType("System.Int32"));
            dtXML.Columns.Add("Value_Field", System.Type.GetType("System.String"));
            dsXML.AcceptChanges();
            return dsXML;
        }


        /// <summary>
        /// Appends one row that maps the enum's integer value to the given string and accepts the
        /// change at once. A repeated key simply adds another row; GetLicenseValue uses only the
        /// first row that Select returns for a key.
        /// </summary>
        static void AddLicenseValue(ref DataTable oDt, Enumerators.LicenseDataKeys eLicenseDataKeys, string LicenseValueField)
        {
            DataRow dRow = oDt.NewRow();

            dRow["Key_Field"] = (int)eLicenseDataKeys;
            dRow["Value_Field"] = LicenseValueField;

            oDt.Rows.Add(dRow);
            oDt.AcceptChanges();
        }
    }
}
