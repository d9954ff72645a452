/*
 * Saves the viewer settings typed into the form to the configuration database, and keeps the
 * cached DataSets behind the viewer grid in step with each save. Each of the three viewer save
 * methods reads the text boxes and builds one SQL batch in a one-element array. It runs that batch
 * through ExecuteQuery against ConnectionString, refreshes the matching table in oDsViewerDetails,
 * sets the viewer's STATUS row in oDsViewers, and rebinds grdViewers. The server key comes from
 * iServerID or from oDrSelectedServer, so these must point at the current server before any save
 * runs. CheckAndUpdateVaultMstr keeps a type-0 VAULT_MASTER row matching the server's vault path,
 * and the two button handlers check and open the local web API URL.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;


namespace ServerConfig
{
    public partial class frmSatellite : System.Windows.Forms.Form
    {
        #region General Event's
        /// <summary>
        /// To Save Jvue Details
        /// </summary>
        private void SaveJvueDetails()
        {
            // This writes the viewer settings to CONFIG_JVUE, each empty path field taking its
            // default first. It then updates the cached details and the viewer status grid.
            string[] Query = new string[1];
            // Every failure in the steps below, from the database or from the cache, lands in the
            // single catch block at the end of this method.
            try
            {
                // Only truly empty text gets a default; a field holding only spaces is kept and
                // saved as it is. The defaults are written back into the text boxes, so the user
                // sees them and the cache refresh below stores the same values.
                if (txtCacheFolder.Text == string.Empty)
                {
                    txtCacheFolder.Text = @"C:\Oracle\AutoVue\bin\Cache";
                }
                if (txtMarkUp.Text == string.Empty)
                {
                    txtMarkUp.Text = @"C:\Oracle\AutoVue\bin\Markups\marukups.map";
                }
                if (txtUserProfile.Text == string.Empty)
                {
                    txtUserProfile.Text = @"C:\Oracle\AutoVue\bin\Profiles";
                }
                if (txtJVueServerIni.Text == string.Empty)
                {
                    txtJVueServerIni.Text = @"C:\Oracle\AutoVue\bin\VueServer.ini";
                }
                // New mode keys the row by iServerID. The other branch reads SERVER_ID from
                // oDrSelectedServer, so that row must be set whenever the form is not in New mode.
                if (eOperationMode == Enumerators.OperationMode.New)
                {
                    // An empty ini path would choose the delete branch instead of the insert; the
                    // default above fills it.
                    if (txtJVueServerIni.Text != string.Empty)
                    {
                        // Each text value passes through CompileSQL before it is placed between
                        // single quotes. The column list and the VALUES list must stay in the same
                        // order: here VUESERVLET_DLL takes txtCODEBASE, JRE_PATH takes txtJrepath
                        // and JVUE_CODEBASE takes txtJVue.
                        Query[0] = @"INSERT INTO CONFIG_JVUE ( SERVER_ID, FILE_VIEW_URL, MARKUP_PATH, FILE_MARKUP_URL, "
                                       + @" FILE_COMPARE_URL, JVIEW_CASHE_FOLDER, USER_PROFILE_FILE_PATH, "
                                       + @" FILE_MARKUP_MODE_URL, SERVER_SETTINGS_INI_PATH,VUESERVLET_DLL,JRE_PATH,JVUE_CODEBASE ) "
                                       + @" VALUES ("
                                       + iServerID
                                       + ", '" + CompileSQL(txtURLView.Text)
                                       + @"', '" + CompileSQL(txtMarkUp.Text)
                                       + @"', '" + CompileSQL(txtURLViewMarkUp.Text)
                                       + @"', '" + CompileSQL(txtURLCompare.Text)
                                       + @"', '" + CompileSQL(txtCacheFolder.Text)
                                       + @"', '" + CompileSQL(txtUserProfile.Text)
                                       + @"', '" + CompileSQL(txtCreateMarkup.Text)
                                       + @"', '" + CompileSQL(txtJVueServerIni.Text)
                                       + @"', '" + CompileSQL(txtCODEBASE.Text)
                                       + @"', '" + CompileSQL(txtJrepath.Text)
                                       + @"','" + CompileSQL(txtJVue.Text) + @"')";
                    }
                    else
                    {
                        Query[0] = @"DELETE FROM CONFIG_JVUE WHERE SERVER_ID = " + iServerID;
                    }
                }
                else
                {
                    if (txtJVueServerIni.Text != string.Empty)
                    {
                        // One batch updates the row if it exists and inserts it otherwise, so
                        // editing a server that has no viewer row yet still saves. The insert
                        // lists JVUE_CODEBASE before JRE_PATH, unlike the New-mode insert, and its
                        // values follow that order. A DBNull SERVER_ID turns into an empty string,
                        // so Convert.ToInt32 throws and the catch block reports it before any SQL
                        // runs.
                        Query[0] = @" IF EXISTS(SELECT * FROM CONFIG_JVUE WHERE SERVER_ID = "
                                       + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString())
                                       + @" ) "
                                       + @" UPDATE CONFIG_JVUE"
                                       + @" SET FILE_VIEW_URL = '" + CompileSQL(txtURLView.Text)
                                       + @"', MARKUP_PATH = '" + CompileSQL(txtMarkUp.Text)
                                       + @"', FILE_MARKUP_URL = '" + CompileSQL(txtURLViewMarkUp.Text)
                                       + @"', FILE_COMPARE_URL = '" + CompileSQL(txtURLCompare.Text)
                                       + @"', JVIEW_CASHE_FOLDER = '" + CompileSQL(txtCacheFolder.Text)
                                       + @"', USER_PROFILE_FILE_PATH = '" + CompileSQL(txtUserProfile.Text)
                                       + @"', FILE_MARKUP_MODE_URL = '" + CompileSQL(txtCreateMarkup.Text)
                                       + @"', SERVER_SETTINGS_INI_PATH = '" + CompileSQL(txtJVueServerIni.Text)
                                       + @"'  , JVUE_CODEBASE = '" + CompileSQL(txtJVue.Text)
                                       + @"'  , VUESERVLET_DLL = '" + CompileSQL(txtCODEBASE.Text)
                                       + @"'  , JRE_PATH = '" + CompileSQL(txtJrepath.Text)
                                       + @"'  WHERE SERVER_ID = " + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString())
                                       + @" ELSE "
                                       + @" INSERT INTO CONFIG_JVUE ( SERVER_ID, FILE_VIEW_URL, MARKUP_PATH, FILE_MARKUP_URL, "
                                       + @" FILE_COMPARE_URL, JVIEW_CASHE_FOLDER, USER_PROFILE_FILE_PATH, "
                                       + @" FILE_MARKUP_MODE_URL, SERVER_SETTINGS_INI_PATH , VUESERVLET_DLL,JVUE_CODEBASE,JRE_PATH ) "
                                       + @" VALUES ("
                                       + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString())
                                       + @", '" + CompileSQL(txtURLView.Text) + @"', '" + CompileSQL(txtMarkUp.Text)
                                       + @"', '" + CompileSQL(txtURLViewMarkUp.Text)
                                       + @"', '" + CompileSQL(txtURLCompare.Text)
                                       + @"', '" + CompileSQL(txtCacheFolder.Text)
                                       + @"', '" + CompileSQL(txtUserProfile.Text)
                                       + @"', '" + CompileSQL(txtCreateMarkup.Text)
                                       + @"', '" + CompileSQL(txtJVueServerIni.Text) + @"', '" + CompileSQL(txtCODEBASE.Text) + @"'"
                                       + @",'" + CompileSQL(txtJVue.Text) + @"', '" + CompileSQL(txtJrepath.Text) + @"')";
                    }
                    else
                    {
                        Query[0] = @"DELETE FROM CONFIG_JVUE WHERE SERVER_ID = "
                                       + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString());
                    }
                }
                // If this call throws, the catch block shows the error and none of the later steps
                // run, so the cache and the grid keep their old values.
                this.ExecuteQuery(ConnectionString, Query);
                MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_134"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Reached only after the database write and the success message, so the ini step
                // never runs for a failed save.
                SaveViewerDetailsToIni();
                if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0 && oDsViewerDetails.Tables.Contains("JVUEDETAILS")) //-----> For Refreshing Grid with Updated Info
                {
                    DataRow[] drjVue;
                    DataRow drNew;
                    DataRow[] dr;
                    // The cache lookup uses iServerID, while the edit-mode SQL used
                    // oDrSelectedServer. Both must name the same server, or the edit path will add
                    // a second cached row.
                    drjVue = oDsViewerDetails.Tables["JVUEDETAILS"].Select("SERVER_ID=" + iServerID.ToString());
                    // DataTable.Select returns an empty array, not null, when nothing matches, so
                    // the Length test is what sends a server with no cached row down the add path.
                    if (drjVue != null && drjVue.Length != 0)   //-----> For Edit Mode
                    {
                        // Only the first matching row is updated. The column-to-text-box pairing
                        // matches the SQL above.
                        drjVue[0]["FILE_VIEW_URL"] = txtURLView.Text;
                        drjVue[0]["MARKUP_PATH"] = txtMarkUp.Text;
                        drjVue[0]["FILE_MARKUP_URL"] = txtURLViewMarkUp.Text;
                        drjVue[0]["FILE_COMPARE_URL"] = txtURLCompare.Text;
                        drjVue[0]["JVIEW_CASHE_FOLDER"] = txtCacheFolder.Text;
                        drjVue[0]["USER_PROFILE_FILE_PATH"] = txtUserProfile.Text;
                        drjVue[0]["FILE_MARKUP_MODE_URL"] = txtCreateMarkup.Text;
                        drjVue[0]["SERVER_SETTINGS_INI_PATH"] = txtJVueServerIni.Text;
                        drjVue[0]["VUESERVLET_DLL"] = txtCODEBASE.Text;
                        drjVue[0]["JVUE_CODEBASE"] = txtJVue.Text;
                        drjVue[0]["JRE_PATH"] = txtJrepath.Text;
                        // AcceptChanges marks the edited row as unchanged, since the database
                        // already holds these values.
                        oDsViewerDetails.Tables["JVUEDETAILS"].AcceptChanges();
                    }
                    else //-----> For New Mode
                    {
                        // The new row gets SERVER_ID so a later save finds it through the Select
                        // above. No AcceptChanges runs on this table afterwards, so the row stays
                        // in the Added state.
                        drNew = oDsViewerDetails.Tables["JVUEDETAILS"].NewRow();
                        drNew["SERVER_ID"] = iServerID;
                        drNew["FILE_VIEW_URL"] = txtURLView.Text;
                        drNew["MARKUP_PATH"] = txtMarkUp.Text;
                        drNew["FILE_MARKUP_URL"] = txtURLViewMarkUp.Text;
                        drNew["FILE_COMPARE_URL"] = txtURLCompare.Text;
                        drNew["JVIEW_CASHE_FOLDER"] = txtCacheFolder.Text;
                        drNew["USER_PROFILE_FILE_PATH"] = txtUserProfile.Text;
                        drNew["FILE_MARKUP_MODE_URL"] = txtCreateMarkup.Text;
                        drNew["SERVER_SETTINGS_INI_PATH"] = txtJVueServerIni.Text;
                        drNew["VUESERVLET_DLL"] = txtCODEBASE.Text;
                        drNew["JVUE_CODEBASE"] = txtJVue.Text;
                        drNew["JRE_PATH"] = txtJrepath.Text;
                        oDsViewerDetails.Tables["JVUEDETAILS"].Rows.Add(drNew);
                    }
                    // Select matches NAME exactly against 'Jvue'. If no such row exists, dr[0]
                    // throws and the catch block reports it, but the database write and the
                    // details cache update have already happened by then.
                    dr = oDsViewers.Tables[0].Select("NAME = 'Jvue'");
                    dr[0]["STATUS"] = "Configured";
                    oDsViewers.Tables[0].AcceptChanges();
                    // Reassigning DataSource to the table's default view rebinds the grid, so the
                    // new STATUS shows.
                    grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                }
            }
            catch (Exception eX)
            {
                // Only exceptions with a non-blank message are shown. Any other exception is
                // dropped without notice.
                if (eX.Message.Trim().Length > 0)
                    MessageBox.Show(eX.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// To Save Autodesk Forge details
        /// </summary>
        private void SaveAutodeskForgeDetails()
        {
            string[] Query = new string[1];
            try
            {
                // All four fields filled means save, and all four empty means remove the
                // configuration. Any mix leaves the database untouched and shows a warning. The
                // retention combo box takes no part in this test.
                if (txtClientId.Text != "" && txtClientSecret.Text != "" && txtAutodeskForgeServerURL.Text != "" && txtRedirectURL.Text != "")
                {
                    // The EXISTS test reads SERVER_ID from oDrSelectedServer, while the UPDATE
                    // filter and the INSERT use iServerID. DATA_RETENTION_POLICY is written as a
                    // bare number, the combo's SelectedIndex, so with no item selected the value
                    // written is -1.
                    Query[0] = @" IF EXISTS(SELECT * FROM CONFIG_AUTODESK_FORGE WHERE SERVER_ID = "
                                    + Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString())
                                    + @" ) "
                                    + @" UPDATE CONFIG_AUTODESK_FORGE"
                                    + @" SET CLIENT_ID = '" + this.CompileSQL(txtClientId.Text)
                                    + @"', CLIENT_SECRET = '" + CompileSQL(txtClientSecret.Text)
                                    + @"', AUTODESK_FORGE_SERVER_URL = '" + CompileSQL(txtAutodeskForgeServerURL.Text)
                                    + @"', REDIRECT_URL = '" + CompileSQL(txtRedirectURL.Text) + " " 
                                    + @"', DATA_RETENTION_POLICY = " + cmbDataRetentionPolicy.SelectedIndex.ToString() + " " 
                                    + @" WHERE SERVER_ID = " + this.iServerID
                                    + @" ELSE"
                                    + @" INSERT INTO CONFIG_AUTODESK_FORGE (SERVER_ID, CLIENT_ID, CLIENT_SECRET, AUTODESK_FORGE_SERVER_URL, REDIRECT_URL, DATA_RETENTION_POLICY) "
                                    + @" VALUES (" + this.iServerID
                                    + @",'" + this.CompileSQL(txtClientId.Text)
                                    + @"', '" + CompileSQL(txtClientSecret.Text)
                                    + @"', '" + CompileSQL(txtAutodeskForgeServerURL.Text)
                                    + @"', '" + CompileSQL(txtRedirectURL.Text) + @"', " + cmbDataRetentionPolicy.SelectedIndex + ")";
                    // A failed statement jumps to the catch block, which skips the success message
                    // and the cache refresh.
                    this.ExecuteQuery(ConnectionString, Query);
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_134"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0 && oDsViewerDetails.Tables.Contains("AUTODESKFORGEDETAILS")) //-----> For Refreshing Grid with Updated Info
                    {
                        DataRow drAutodesk;
                        DataRow[] dr;
                        // The cached table is cleared before the single new row is added, so it
                        // holds one row for the form's server however many times the user saves.
                        oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows.Clear();
                        drAutodesk = oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].NewRow();
                        drAutodesk["CLIENT_ID"] = txtClientId.Text;
                        drAutodesk["CLIENT_SECRET"] = txtClientSecret.Text;
                        drAutodesk["AUTODESK_FORGE_SERVER_URL"] = txtAutodeskForgeServerURL.Text;
                        drAutodesk["REDIRECT_URL"] = txtRedirectURL.Text;
                        // The cache keeps the same SelectedIndex number that was written to the
                        // database, not the item's text.
                        drAutodesk["DATA_RETENTION_POLICY"] = cmbDataRetentionPolicy.SelectedIndex;
                        oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows.Add(drAutodesk);
                        // Sets the grid row named exactly 'Autodesk Forge Viewer'. If that row is
                        // missing, dr[0] throws after the database has already been written.
                        dr = oDsViewers.Tables[0].Select("NAME = 'Autodesk Forge Viewer'");
                        dr[0]["STATUS"] = "Configured";
                        oDsViewers.Tables[0].AcceptChanges();
                        grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                    }
                }
                else if (txtClientId.Text == "" && txtClientSecret.Text == "" && txtAutodeskForgeServerURL.Text == "" && txtRedirectURL.Text == "")
                {
                    // With every field blank, the server's row is removed rather than stored with
                    // empty values.
                    Query[0] = @" DELETE FROM CONFIG_AUTODESK_FORGE WHERE SERVER_ID = " 
                                   + this.iServerID;
                    this.ExecuteQuery(ConnectionString, Query);
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_134"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the cached rows and setting the grid row to 'Not Configured' makes
                    // the grid show this viewer as unset, matching the deleted database row.
                    oDsViewerDetails.Tables["AUTODESKFORGEDETAILS"].Rows.Clear();
                    DataRow[] dr = oDsViewers.Tables[0].Select("NAME = 'Autodesk Forge Viewer'");
                    dr[0]["STATUS"] = "Not Configured";
                    oDsViewers.Tables[0].AcceptChanges();
                    grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                }
                else
                {
                    // Partial input: nothing is written, and both the cache and the grid keep
                    // their previous state.
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_135"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception eX)
            {
                // As in the other save methods, an exception with a blank message produces no
                // message box.
                if (eX.Message.Trim().Length > 0)
                    MessageBox.Show(eX.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// To Save Rasterix
        /// </summary>
        private void SaveRasterix()
        {
            string[] Query = new string[1];
            try
            {
                // Uses the same rule as the Forge save. All four paths filled upserts, all four
                // empty deletes, and anything else only warns.
                if (txtRatserisBaseURL.Text != "" && txtRasterixCachePath.Text != "" && txtPDFJSpath.Text != "" && txtNoteImagepath.Text != "")
                {
                    // Unlike the other two upserts, this batch uses iServerID for both the EXISTS
                    // test and the UPDATE filter. Every value is escaped through CompileSQL and
                    // quoted.
                    Query[0] = @" IF EXISTS(SELECT * FROM CONFIG_RASTERIX WHERE SERVER_ID = "
                                   + iServerID
                                   + @" ) "
                                   + @" UPDATE CONFIG_RASTERIX"
                                   + @" SET BASE_URL = '" + this.CompileSQL(txtRatserisBaseURL.Text)
                                   + @"', RASTERIX_CACHE_PATH = '" + CompileSQL(txtRasterixCachePath.Text)
                                   + @"', PDFJS_PATH = '" + CompileSQL(txtPDFJSpath.Text)
                                   + @"', NOTEIMAGE_PATH = '" + CompileSQL(txtNoteImagepath.Text)
                                   + @"' "
                                   + @" WHERE SERVER_ID = " + iServerID
                                   + @" ELSE"
                                   + @" INSERT INTO CONFIG_RASTERIX (SERVER_ID, BASE_URL, RASTERIX_CACHE_PATH, PDFJS_PATH, NOTEIMAGE_PATH) "
                                   + @" VALUES (" + this.iServerID
                                   + @",'" + this.CompileSQL(txtRatserisBaseURL.Text)
                                   + @"', '" + CompileSQL(txtRasterixCachePath.Text)
                                   + @"', '" + CompileSQL(txtPDFJSpath.Text)
                                   + @"', '" + CompileSQL(txtNoteImagepath.Text) + @"')";
                    // Runs the upsert. A failure here skips everything below through the catch
                    // block.
                    this.ExecuteQuery(ConnectionString, Query);
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_134"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    if (oDsViewerDetails != null && oDsViewerDetails.Tables.Count > 0 && oDsViewerDetails.Tables.Contains("RASTERIXDETAILS")) //-----> For Refreshing Grid with Updated Info
                    {
                        DataRow drRasterix;
                        DataRow[] dr;
                        // Clearing first keeps a single cached row for this server across repeated
                        // saves.
                        oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows.Clear();
                        drRasterix = oDsViewerDetails.Tables["RASTERIXDETAILS"].NewRow();
                        drRasterix["BASE_URL"] = txtRatserisBaseURL.Text;
                        drRasterix["RASTERIX_CACHE_PATH"] = txtRasterixCachePath.Text;
                        drRasterix["PDFJS_PATH"] = txtPDFJSpath.Text;
                        drRasterix["NOTEIMAGE_PATH"] = txtNoteImagepath.Text;
                        oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows.Add(drRasterix);
                        // The grid row is matched by the exact name 'Rasterex', which must match
                        // the NAME value loaded into oDsViewers.
                        dr = oDsViewers.Tables[0].Select("NAME = 'Rasterex'");
                        dr[0]["STATUS"] = "Configured";
                        oDsViewers.Tables[0].AcceptChanges();
                        grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                    }
                }
                else if (txtRatserisBaseURL.Text == "" && txtRasterixCachePath.Text == "" && txtPDFJSpath.Text == "" && txtNoteImagepath.Text == "")
                {
                    // All four paths blank removes this server's row.
                    Query[0] = @" DELETE FROM CONFIG_RASTERIX WHERE SERVER_ID = " + this.iServerID;
                    this.ExecuteQuery(ConnectionString, Query);
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_134"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The cache and the status are reset so the grid shows the viewer as not
                    // configured.
                    oDsViewerDetails.Tables["RASTERIXDETAILS"].Rows.Clear();
                    DataRow[] dr = oDsViewers.Tables[0].Select("NAME = 'Rasterex'");
                    dr[0]["STATUS"] = "Not Configured";
                    oDsViewers.Tables[0].AcceptChanges();
                    grdViewers.DataSource = oDsViewers.Tables[0].DefaultView;
                }
                else
                {
                    // Partial input writes nothing and leaves the grid as it was.
                    MessageBox.Show(ServerMsg.MsgManager.GetMessage("M_135"), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception eX)
            {
                if (eX.Message.Trim().Length > 0)
                    MessageBox.Show(eX.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// To check vault details exists or not 
        /// </summary>
        /// <param name="NextServerID"></param>
        private void CheckAndUpdateVaultMstr(int NextServerID)
        {
            string[] Query = new string[1];
            DataSet ds = new DataSet();
            string[] arrUpdateQry = new string[1];
            string[] arrServerQry = new string[1];
            string[] arrMaxVaultIdQry = new string[1];
            string sVaultPath = string.Empty;
            DataSet dsServer = new DataSet();
            DataSet dsMaxVaultId = new DataSet();
            string[] arrInsertQry = new string[1];
            try
            {
                // Looks for this server's type-0 vault row and joins server_mst to get the
                // server's current SERVER_VAULT_PATH in the same read.
                Query[0] = string.Format(@"select vm.*,sm.SERVER_VAULT_PATH from vault_master vm inner join server_mst sm on vm.server_id = sm.server_id where vm.VAULT_TYPE = 0 and sm.server_id = {0} ", NextServerID);
                ds = this.GetData(ConnectionString, Query[0]);
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Single quotes are doubled so the path can sit inside a SQL string literal.
                    // For example, D:\It's\Vault becomes D:\It''s\Vault.
                    sVaultPath = ds.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString().Replace("'", "''");
                    // VAULT_PATH and VAULT_PATH_INTERNAL both take the same value. Every type-0
                    // row for this server is updated, not only the first row read.
                    arrUpdateQry[0] = @" Update VAULT_MASTER SET VAULT_PATH='" + sVaultPath + "',VAULT_PATH_INTERNAL='" + sVaultPath + "' where SERVER_ID=" + NextServerID + " AND VAULT_TYPE=0 ";
                    this.ExecuteQuery(ConnectionString, arrUpdateQry);
                }
                else
                {
                    // No type-0 vault row exists for this server, so the server row and the
                    // highest existing VAULT_ID are read to build a new row.
                    arrServerQry[0] = string.Format(@"select * from server_mst where server_id = {0} ", NextServerID);
                    arrMaxVaultIdQry[0] = string.Format(@"select ISNULL(max(VAULT_ID),0) as max_vault_id from VAULT_MASTER ");
                    dsServer = this.GetData(ConnectionString, arrServerQry[0]);
                    dsMaxVaultId = this.GetData(ConnectionString, arrMaxVaultIdQry[0]);
                    // If the server row does not exist, nothing is inserted and no message is
                    // shown.
                    if (dsServer != null && dsServer.Tables.Count > 0 && dsServer.Tables[0].Rows.Count > 0)
                    {
                        if (dsMaxVaultId != null && dsMaxVaultId.Tables.Count > 0 && dsMaxVaultId.Tables[0].Rows.Count > 0)
                        {
                            // An empty VAULT_MASTER counts as a maximum of 0, so the first
                            // VAULT_ID is 1. With a current maximum of 7, the new VAULT_ID is 8.
                            var iNewVaultID = Convert.ToInt32(dsMaxVaultId.Tables[0].Rows[0]["max_vault_id"].ToString()) + 1;
                            var sServerVaultPath = dsServer.Tables[0].Rows[0]["SERVER_VAULT_PATH"].ToString().Replace("'", "''");
                            // The new row has VAULT_TYPE 0 and LAST_EDITED_BY 1. LAST_EDITED_ON is
                            // the local time formatted with the invariant culture as yyyy/MM/dd
                            // HH:mm, so the text does not depend on the machine's regional
                            // settings.
                            arrInsertQry[0] = @"INSERT INTO VAULT_MASTER(VAULT_ID,SERVER_ID,VAULT_TYPE,VAULT_PATH,VAULT_PATH_INTERNAL,LAST_EDITED_BY,LAST_EDITED_ON) " +
                                        " VALUES(" + iNewVaultID.ToString() + "," + NextServerID + ",0,'" + sServerVaultPath + "','" + sServerVaultPath + "',1,'" + DateTime.Now.ToString("yyyy/MM/dd HH:mm", System.Globalization.CultureInfo.InvariantCulture) + "') ";
                            this.ExecuteQuery(ConnectionString, arrInsertQry);
                        }
                    }
                }
            }
            catch (Exception eX)
            {
                // Errors from any of the reads or writes above end up here. Only a non-blank
                // message is shown.
                if (eX.Message.Trim().Length > 0)
                    MessageBox.Show(eX.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region Button Click's
        /// <summary>
        /// To Open URL in Browser to View
        /// </summary>        
        private void btnWebAPILocalGo_Click(object sender, EventArgs e)
        {
            try
            {
                {
                    // Text made only of spaces counts as empty here, but the untrimmed text is
                    // what gets passed to GotoSatelliteServer.
                    if (txtWebAPILocal.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("Please provide Web API Local URL.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                        GotoSatelliteServer(txtWebAPILocal.Text);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// To Validate URL
        /// </summary>
        private void btnWebAPILocalValidate_Click(object sender, EventArgs e)
        {
            // Any exception in this handler is swallowed with no message, as in the Go button
            // handler.
            try
            {
                // A blank or whitespace-only URL stops here with a warning, before any check runs.
                if (txtWebAPILocal.Text.Trim().Length == 0)
                {
                    MessageBox.Show("Please provide Web API Local URL.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    CommonFunctions oCommon = new CommonFunctions();
                    string checkUrl = string.Empty;
                    // UrlIsValid reports through checkUrl and its return value is not used. Any
                    // text left in checkUrl is shown as a warning, and an empty checkUrl shows
                    // nothing.
                    oCommon.UrlIsValid(txtWebAPILocal.Text, ref checkUrl, true);
                    if (checkUrl.Length > 0)
                        MessageBox.Show(checkUrl, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Dispose of all resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only when called with disposing true,
            // that is from Dispose() and not from a finalizer. The base call then releases the
            // form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
