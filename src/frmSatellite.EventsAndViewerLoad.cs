/*
 * Supports the satellite-server configuration form in three ways: it finds this machine's
 * main-server record from its network adapter MAC addresses, it checks folders and URLs typed into
 * the form, and it loads the per-server viewer settings into a status grid and detail panels.
 * GetMACIDs fills the shared lstMacIDs list, and GetMainServerDetails turns that list into a LIKE
 * filter on SERVER_MST, so the list has to be gathered first. GetViewerDetails runs one
 * three-statement query for iServerID and names the result tables in oDsViewerDetails. The Fill
 * methods read those named tables when cmbViewers switches panels. Most handlers catch their own
 * exceptions, either silently or by showing the message in a box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Management;
using System.Windows.Forms;

using Newtonsoft.Json;

namespace ServerConfig
{
    public partial class frmSatellite : Form
    {

        #region PROPERTIES

        #endregion PROPERTIES


        #region EVENTS
        /// <summary>
        /// Finds the SERVER_TYPE 1 row that matches this machine and returns, through the ref
        /// parameters, its id, URL and MAC plus its publisher's id and URL. Every output is reset
        /// to 0 or empty first, so a caller sees those defaults when no row matches. It reads
        /// lstMacIDs, so GetMACIDs must have filled the list beforehand.
        /// </summary>
        private void GetMainServerDetails(ref int iMainServerID, ref string sMainServerURL, ref string sMainServerMACID, ref int iPublisherID, ref string sPublisherURL)
        {
            string sSQL = string.Empty;
            iMainServerID = 0;
            sMainServerURL = string.Empty;
            sMainServerMACID = string.Empty;
            iPublisherID = 0;
            sPublisherURL = string.Empty;
            string sConditionStr = string.Empty;

            // Builds one substring match per adapter MAC, joined with OR. For MACs A and B the
            // result is SM1.MAC_ID LIKE '%A%' OR SM1.MAC_ID LIKE '%B%'. Single quotes are doubled
            // so each value stays inside its literal.
            for (int i = 0; i < lstMacIDs.Count; i++)
            {
                // A null entry becomes an empty string, which gives LIKE '%%' and matches any
                // non-null MAC_ID.
                string sMacID = lstMacIDs[i] == null ? string.Empty : lstMacIDs[i].Replace("'", "''");
                if (sConditionStr.Length == 0) sConditionStr = "SM1.MAC_ID LIKE '%" + sMacID + "%'";
                else sConditionStr += " OR " + "SM1.MAC_ID LIKE '%" + sMacID + "%'";
            }
            // The self-join looks up the publisher's URL through PUBLISHER_SERVER_ID. LEFT JOIN
            // keeps a server that has no publisher, and that row's PUBLISHER_URL comes back null.
            sSQL = string.Format(@"SELECT SM1.SERVER_ID,SM1.MAC_ID,SM1.PUBLISHER_SERVER_ID,SM2.SERVER_URL AS PUBLISHER_URL
                                        ,SM1.SERVER_URL AS MAIN_SERVER_URL FROM SERVER_MST SM1
                                        LEFT JOIN SERVER_MST SM2 ON SM1.PUBLISHER_SERVER_ID=SM2.SERVER_ID
                                        WHERE SM1.SERVER_TYPE=1");
            // Rows with no MAC recorded also qualify, so a server not yet bound to any machine is
            // still found. With an empty MAC list the filter reduces to the NULL-or-empty test
            // alone.
            sSQL += @" AND (SM1.MAC_ID IS NULL OR SM1.MAC_ID=''" + (sConditionStr.Length > 0 ? " OR (" + sConditionStr + ")" : "") + ")";
            DataSet dsMain = GetData(ConnectionString, sSQL);
            // A null DataSet, or one with no tables, is treated as a query failure and thrown with
            // message M_128. An empty table is not an error and leaves the defaults in place.
            if (dsMain == null || dsMain.Tables.Count == 0) throw new Exception(ServerMsg.MsgManager.GetMessage("M_128"));
            // Only the first row is read when several match. The query has no ORDER BY, so which
            // row comes first is up to the database.
            if (dsMain.Tables[0].Rows.Count > 0)
            {
                // A null SERVER_ID converts to an empty string, TryParse fails, and the id stays
                // 0. The same holds for PUBLISHER_SERVER_ID below.
                int.TryParse(dsMain.Tables[0].Rows[0]["SERVER_ID"].ToString(), out iMainServerID);
                sMainServerMACID = dsMain.Tables[0].Rows[0]["MAC_ID"].ToString();
                sMainServerURL = dsMain.Tables[0].Rows[0]["MAIN_SERVER_URL"].ToString();
                int.TryParse(dsMain.Tables[0].Rows[0]["PUBLISHER_SERVER_ID"].ToString(), out iPublisherID);
                sPublisherURL = dsMain.Tables[0].Rows[0]["PUBLISHER_URL"].ToString();
            }

        }

        /// <summary>
        /// Collects the MacAddress of every Win32_NetworkAdapterConfiguration instance reported by
        /// WMI into lstMacIDs. Returns enumReturnVal.Succ or Fail as an int. On failure rsErr
        /// receives message M_129 followed by the exception text.
        /// </summary>
        private int GetMACIDs(ref string rsErr)
        {
            int iRetVal = (int)enumReturnVal.Succ;

            try
            {
                // A new list is made on every call, so MACs from an earlier run never carry over
                // into this one.
                lstMacIDs = new List<string>();

                ManagementClass oMClass = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection oMCollection = oMClass.GetInstances();
                try
                {
                    foreach (ManagementObject oItem in oMCollection)
                    {
                        try
                        {
                            // An adapter with no MAC makes the indexer return null, and ToString
                            // then throws. The empty catch skips that adapter and keeps going with
                            // the rest.
                            lstMacIDs.Add(oItem["MacAddress"].ToString());
                        }
                        catch { }
                    }
                }
                catch { throw; }
                finally
                {
                    // Both WMI objects are disposed whether enumeration succeeds or fails. The
                    // rethrow above still passes errors to the outer catch, which sets Fail.
                    oMCollection.Dispose();
                    oMClass.Dispose();
                }

            }
            catch (System.Exception ex)
            {
                iRetVal = (int)enumReturnVal.Fail;
                rsErr = ServerMsg.MsgManager.GetMessage("M_129") + "\r\n" + ex.Message;
            }

            return iRetVal;
        }



        /// <summary>
        /// Only reports whether the folder typed in txtWrenchDrive exists, showing M_130 if it does
        /// and M_131 if not. No dialog is opened and the text is not changed.
        /// </summary>
        private void btnWDPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(txtWrenchDrive.Text))
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_130"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_131"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception)
            {
            }
        }

        private void lblWrenchDrive_Click(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enables the lnlImpUserDtls link only while chkDiffDomain is checked. Both the unchecked
        /// and indeterminate states disable it.
        /// </summary>
        private void chkDiffDomain_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkDiffDomain.CheckState == CheckState.Checked)
                {
                    lnlImpUserDtls.Enabled = true;
                }
                else
                {
                    lnlImpUserDtls.Enabled = false;
                }
            }
            catch (System.Exception)
            {

            }
        }

        private void chkDiffDomain_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens frmImpersonateUserDtls preloaded with the stored user name and password. The
        /// edited values are copied back only when the dialog returns OK, so Cancel keeps the
        /// previous values.
        /// </summary>
        private void lnlImpUserDtls_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                frmImpersonateUserDtls oImpUsrDetails = new frmImpersonateUserDtls();
                oImpUsrDetails.sUserName = sImpUsr_UserName;
                oImpUsrDetails.sPassword = sImpUsr_Password;
                oImpUsrDetails.ShowDialog();
                if (oImpUsrDetails.DialogResult == DialogResult.OK)
                {
                    sImpUsr_UserName = oImpUsrDetails.sUserName;
                    sImpUsr_Password = oImpUsrDetails.sPassword;
                }
                oImpUsrDetails.Dispose();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Opens the URL as typed, with no empty check, unlike the WebAPI Go buttons.
        /// </summary>
        private void btnATOM_Click(object sender, EventArgs e)
        {
            try
            {
                GotoSatelliteServer(txtInternalAtomURL.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// UrlIsValid reports problems through errString, and an empty string afterwards means
        /// there is nothing to show. The third argument is false for the internal atom and web
        /// access URLs and true for both WebAPI URLs.
        /// </summary>
        private void btnATOMValidate_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFunctions ocommon = new CommonFunctions();
                string errString = string.Empty;
                ocommon.UrlIsValid(txtInternalAtomURL.Text,ref errString, false);
                if (errString.Length > 0)
                    MessageBox.Show(errString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// An empty or whitespace-only URL is rejected with M_132 before navigation.
        /// </summary>
        private void btnWebAPIGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtWebAPIUrl.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_132"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                    GotoSatelliteServer(txtWebAPIUrl.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same empty check as the Go button, then validates the URL with the flag set
        /// to true.
        /// </summary>
        private void btnWebAPIValidate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtWebAPIUrl.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_132"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CommonFunctions ocommon = new CommonFunctions();
                string errString = string.Empty;
                ocommon.UrlIsValid(txtWebAPIUrl.Text, ref errString, true);
                if (errString.Length > 0)
                    MessageBox.Show(errString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// The path is copied only when it names an existing folder. A cancelled dialog leaves
        /// SelectedPath empty, Directory.Exists returns false, and the textbox keeps its text.
        /// </summary>
        private void btnWebAPIPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog oWebAPIPath = new FolderBrowserDialog();
            oWebAPIPath.ShowDialog();
            if (System.IO.Directory.Exists(oWebAPIPath.SelectedPath))
            {
                txtWebAPIPath.Text = oWebAPIPath.SelectedPath;
            }
        }

        /// <summary>
        /// Works like the internal WebAPI check but uses txtWebAPIUrlExt and message M_133.
        /// </summary>
        private void btnWebAPIExtValidate_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtWebAPIUrlExt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_133"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CommonFunctions ocommon = new CommonFunctions();
                string errString = string.Empty;
                ocommon.UrlIsValid(txtWebAPIUrlExt.Text, ref errString, true);
                if (errString.Length > 0)
                    MessageBox.Show(errString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Rejects an empty external URL with M_133; otherwise it opens the URL.
        /// </summary>
        private void btnWebAPIExternalGo_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtWebAPIUrlExt.Text.Trim().Length == 0)
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_133"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                    GotoSatelliteServer(txtWebAPIUrlExt.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Like the atom Go button, this navigates with no empty check.
        /// </summary>
        private void btnWebAccessGo_Click(object sender, EventArgs e)
        {
            try
            {
                GotoSatelliteServer(txtWebAccessServiceInternal.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Validates the internal web access URL with the flag false, as the atom URL does.
        /// </summary>
        private void btnWebAccessValidate_Click(object sender, EventArgs e)
        {
            try
            {
                CommonFunctions ocommon = new CommonFunctions();
                string errString = string.Empty;
                ocommon.UrlIsValid(txtWebAccessServiceInternal.Text, ref errString, false);
                if (errString.Length > 0)
                    MessageBox.Show(errString, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (System.Exception)
            {
            }
        }

        private void chkAllowReplication_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkAllowReplication_CheckStateChanged(object sender, EventArgs e)
        {
        }

        private void lblCloudServerPath_Click(object sender, EventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
        }

        private void txtWebAccessServiceInternal_TextChanged(object sender, EventArgs e)
        {

        }

        #endregion EVENTS


        #region FUNCTIONS

        /// <summary>
        /// Checks only that the folder exists, showing the same M_130/M_131 messages as the
        /// txtWrenchDrive button.
        /// </summary>
        private void btnLocalServerRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(txtLocalServerRootPath.Text))
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_130"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_131"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same existence check for txtCloudServerRootPath.
        /// </summary>
        private void btnCloudServerRootPath_Click(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.Directory.Exists(txtCloudServerRootPath.Text))
                {
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_130"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_131"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Starts the dialog on the current file only when that file exists, and writes back only
        /// on OK, so cancelling keeps the text. CheckFileExists means only an existing file can be
        /// accepted.
        /// </summary>
        private void btnDtSearchIntstallationPath_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd_DtSearchInstallationPath = new OpenFileDialog();
                ofd_DtSearchInstallationPath.CheckFileExists = true;
                ofd_DtSearchInstallationPath.CheckPathExists = true;
                ofd_DtSearchInstallationPath.Multiselect = false;
                string InstallationPath = txtDTSearchInstallationPath.Text.Trim();
                if (!InstallationPath.Equals(string.Empty) && System.IO.File.Exists(InstallationPath))
                    ofd_DtSearchInstallationPath.FileName = InstallationPath;
                if (ofd_DtSearchInstallationPath.ShowDialog() == DialogResult.OK)
                    txtDTSearchInstallationPath.Text = ofd_DtSearchInstallationPath.FileName;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Starts the dialog on the current folder only when it exists, and writes back only on OK.
        /// </summary>
        private void btnDtSearchIndexingRepositry_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd_DtSearchIndexingRepositry = new FolderBrowserDialog();
                string IndexingRepositry = txtSearchIndexingRepositry.Text.Trim();
                if (!IndexingRepositry.Equals(string.Empty) && System.IO.Directory.Exists(IndexingRepositry))
                    fbd_DtSearchIndexingRepositry.SelectedPath = IndexingRepositry;
                if (fbd_DtSearchIndexingRepositry.ShowDialog() == DialogResult.OK)
                    txtSearchIndexingRepositry.Text = fbd_DtSearchIndexingRepositry.SelectedPath;
            }
            catch
            {
            }

        }

        /// <summary>
        /// Copies the first AUTODESKFORGEDETAILS row into the panel fields. That table name is set
        /// by GetViewerDetails, so until it has run, Contains is false and the fields stay
        /// unchanged.
        /// </summary>
        private void FillAutodeskForgeDetails()
        {
            try
            {
                if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0
                    && oDsViewerDetails.Tables.Contains("AUTODESKFORGEDETAILS")
                    && oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows.Count > 0)
                {
                    txtClientId.Text = oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["CLIENT_ID"].ToString();
                    txtClientSecret.Text = oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["CLIENT_SECRET"].ToString();
                    txtAutodeskForgeServerURL.Text = oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["AUTODESK_FORGE_SERVER_URL"].ToString();
                    txtRedirectURL.Text = oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["REDIRECT_URL"].ToString();
                    // DATA_RETENTION_POLICY is stored as the combo index: a stored 1 selects the
                    // second item, and null falls back to index 0. A number outside the combo's
                    // item range throws, and the catch below shows the message.
                    if (oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["DATA_RETENTION_POLICY"] != DBNull.Value)
                        cmbDataRetentionPolicy.SelectedIndex = Convert.ToInt32(oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows[0]["DATA_RETENTION_POLICY"].ToString());
                    else
                        cmbDataRetentionPolicy.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Copies the first RASTERIXDETAILS row into the four path and URL fields. If the table is
        /// absent or empty, nothing changes.
        /// </summary>
        private void FillRsterixDetails()
        {
            try
            {
                if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0
                    && oDsViewerDetails.Tables.Contains("RASTERIXDETAILS")
                    && oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows.Count > 0)
                {
                    txtRatserisBaseURL.Text = oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows[0]["BASE_URL"].ToString();
                    txtRasterixCachePath.Text = oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows[0]["RASTERIX_CACHE_PATH"].ToString();
                    txtPDFJSpath.Text = oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows[0]["PDFJS_PATH"].ToString();
                    txtNoteImagepath.Text = oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows[0]["NOTEIMAGE_PATH"].ToString();
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }



        /// <summary>
        /// Runs three SELECTs for iServerID in one batch. The code treats Tables[0], [1] and [2] as
        /// the results of the JVUE, forge and rasterix statements in that order, and renames them
        /// to match.
        /// </summary>
        private void GetViewerDetails()
        {
            string sSql = string.Empty;
            try
            {
                sSql = " SELECT SERVER_ID,JVUE_CODEBASE,FILE_VIEW_URL, MARKUP_PATH, FILE_MARKUP_URL,  FILE_COMPARE_URL, JVIEW_CASHE_FOLDER, USER_PROFILE_FILE_PATH, FILE_MARKUP_MODE_URL, SERVER_SETTINGS_INI_PATH, VUESERVLET_DLL,JRE_PATH FROM CONFIG_JVUE WHERE SERVER_ID = " + iServerID.ToString() + " ; SELECT CLIENT_ID,CLIENT_SECRET,AUTODESK_FORGE_SERVER_URL,REDIRECT_URL,DATA_RETENTION_POLICY FROM CONFIG_AUTODESK_FORGE WHERE SERVER_ID = " + iServerID.ToString() + " ; SELECT BASE_URL, RASTERIX_CACHE_PATH, PDFJS_PATH, NOTEIMAGE_PATH FROM CONFIG_RASTERIX WHERE SERVER_ID = " + iServerID.ToString();


                oDsViewerDetails = GetData(ConnectionString, sSql);
                if (oDsViewerDetails != null)
                {

                    DataRow oRow = null;
                    // Builds a NAME/STATUS summary in oDsViewers.Tables[0], which is what
                    // grdViewers is bound to at the end.
                    oDsViewers.Tables.Add();
                    oDsViewers.Tables[0].Columns.Add("NAME", typeof(string));
                    oDsViewers.Tables[0].Columns.Add("STATUS", typeof(string));
                    // Each viewer row is added only if its result set came back. Its status is
                    // Configured when that set holds at least one row for this server, and Not
                    // Configured otherwise.
                    if (oDsViewerDetails.Tables.Count > 1)
                    {
                        // This name is what FillAutodeskForgeDetails looks up later. The Tables[1]
                        // row is added before the Tables[0] row, and that order is the grid's
                        // display order.
                        oDsViewerDetails.Tables[1].TableName = "AUTODESKFORGEDETAILS";
                        oRow = oDsViewers.Tables[0].NewRow();
                        oRow["NAME"] = "Autodesk Forge Viewer";
                        if (oDsViewerDetails.Tables[1].Rows.Count > 0)
                            oRow["STATUS"] = "Configured";
                        else
                            oRow["STATUS"] = "Not Configured";

                        oDsViewers.Tables[0].Rows.Add(oRow);
                    }

                    if (oDsViewerDetails.Tables.Count > 0)
                    {
                        // The JVUEDETAILS name labels the first result set; it is set here only
                        // when that set exists.
                        oDsViewerDetails.Tables[0].TableName = "JVUEDETAILS";
                        oRow = oDsViewers.Tables[0].NewRow();
                        oRow["NAME"] = "Jvue";
                        if (oDsViewerDetails.Tables[0].Rows.Count > 0)
                            oRow["STATUS"] = "Configured";
                        else
                            oRow["STATUS"] = "Not Configured";
                        oDsViewers.Tables[0].Rows.Add(oRow);
                    }


                    if (oDsViewerDetails.Tables.Count > 2)
                    {
                        // This name is what FillRsterixDetails looks up. If the batch returned
                        // fewer than three tables, no Rasterex row appears.
                        oDsViewerDetails.Tables[2].TableName = "RASTERIXDETAILS";
                        oRow = oDsViewers.Tables[0].NewRow();
                        oRow["NAME"] = "Rasterex";
                        if (oDsViewerDetails.Tables[2].Rows.Count > 0)
                            oRow["STATUS"] = "Configured";
                        else
                            oRow["STATUS"] = "Not Configured";
                        oDsViewers.Tables[0].Rows.Add(oRow);
                    }

                    // The last two rows are always marked Configured; no query result is checked
                    // for them.
                    oRow = oDsViewers.Tables[0].NewRow();
                    oRow["NAME"] = "Web Browser";
                    oRow["STATUS"] = "Configured";
                    oDsViewers.Tables[0].Rows.Add(oRow);

                    oRow = oDsViewers.Tables[0].NewRow();
                    oRow["NAME"] = "Wrench Viewer";
                    oRow["STATUS"] = "Configured";
                    oDsViewers.Tables[0].Rows.Add(oRow);
                    // The grid is bound only after every row is added, and only when the query
                    // returned a DataSet.
                    grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion FUNCTIONS

        /// <summary>
        /// Sets iViewerTabVisited to Succ when tpViewerDetails is the selected tab at the moment
        /// this event fires. Nothing here resets it.
        /// </summary>
        private void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tabControl1.SelectedTab == tpViewerDetails)
                {
                    iViewerTabVisited = (int)enumMessage.Succ;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Combo index 0 shows the forge panel, 1 the Jvue panel and 2 the Rasterx panel. Any other
        /// index, including -1 for no selection, shows pnlWrenchWeb. Each branch hides the other
        /// panels and docks the shown one to fill.
        /// </summary>
        private void cmbViewers_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbViewers.SelectedIndex == 0)
                {
                    pnlAutoDeskForge.Visible = true;
                    pnlAutoDeskForge.Dock = DockStyle.Fill;
                    pnlRasterx.Visible = false;
                    pnlWrenchWeb.Visible = false;
                    pnlJvue.Visible = false;
                    // The fields are refilled from oDsViewerDetails on every switch, so unsaved
                    // edits in this panel are replaced by the loaded values.
                    FillAutodeskForgeDetails();
                }
                else if (cmbViewers.SelectedIndex == 2)
                {
                    pnlAutoDeskForge.Visible = false;
                    pnlRasterx.Visible = true;
                    pnlRasterx.Dock = DockStyle.Fill;
                    pnlWrenchWeb.Visible = false;
                    pnlJvue.Visible = false;
                    // Testing 2 before 1 does not matter, because the branches are exclusive.
                    FillRsterixDetails();
                }
                else if (cmbViewers.SelectedIndex == 1)
                {
                    pnlAutoDeskForge.Visible = false;
                    pnlRasterx.Visible = false;
                    pnlWrenchWeb.Visible = false;
                    pnlJvue.Visible = true;
                    pnlJvue.Dock = DockStyle.Fill;
                    // FillJvueDetails reads the same loaded data set for the Jvue panel.
                    FillJvueDetails();
                }
                else
                {
                    pnlAutoDeskForge.Visible = false;
                    pnlRasterx.Visible = false;
                    pnlWrenchWeb.Visible = true;
                    pnlWrenchWeb.Dock = DockStyle.Fill;
                    // No fill call is made here, since this panel has no loaded row to show.
                    pnlJvue.Visible = false;
                }


            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Any exception from SaveRasterix is shown in a box, and the typed values stay in the
        /// panel.
        /// </summary>
        private void btnRasterxOK_Click(object sender, EventArgs e)
        {
            try
            {
                SaveRasterix();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnRasterxCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Errors from SaveAutodeskForgeDetails are shown rather than propagated, so the form stays
        /// open.
        /// </summary>
        private void btnAutodeskForgeOK_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAutodeskForgeDetails();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnAutodeskForgeCancel_Click(object sender, EventArgs e)
        {
            try
            {

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// A failure in SaveJvueDetails is reported the same way, in a message box.
        /// </summary>
        private void btnJvueOK_Click(object sender, EventArgs e)
        {
            try
            {

                SaveJvueDetails();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnJvueCancel_Click(object sender, EventArgs e)
        {

        }
    }
}
