using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;
using Utilities;

namespace ServerConfig
{
    /// <summary>
    /// This class is used as the watch folder entry form/ Can be used to add and modify watch folder
    /// </summary>
    public partial class frmWatchFolderEntry : Form
    {
        #region Declarations
        /// <summary>
        /// Set to the edited row only after a successful save. The caller reads null as nothing
        /// saved: the user cancelled, closed the form, or the folder was refused as a duplicate or
        /// could not be saved.
        /// </summary>
        public DataRow oDrSetting = null;
        /// <summary>
        /// The row passed in by the caller. An empty ID marks a new entry; otherwise its values
        /// prefill the form.
        /// </summary>
        public DataRow oDrSet = null;
        string sConnectionstr = string.Empty;
        DataTable oDtGenealogy = new DataTable();
        Tools oTools = null;
        /// <summary>
        /// Stays -1 until a genealogy is picked on this form. On save, -1 means the key already
        /// on the row is kept.
        /// </summary>
        public int iGenoKey = -1;            // genealogy Key in genealogy table will be kept here
        int iSelectedGenealogy = -1;         // id of selected Genealogy to be stored here
        /// <summary>
        /// -1 sends btnOk_Click down the insert path; any other value is the ID that gets updated.
        /// </summary>
        int iId = -1;
        #endregion

        #region Constructor
        public frmWatchFolderEntry()
        {
            InitializeComponent();
        }
        /// <summary>
        /// constructor taking the tools and the row to add or modify
        /// </summary>
        /// <param name="roTools"></param>
        /// <param name="oDrSelected"></param>
        public frmWatchFolderEntry(ref Tools roTools, ref DataRow oDrSelected)
        {
            oDrSet = oDrSelected;
            oTools = roTools;
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// get the app path
        /// this is the app data folder of the current user
        /// </summary>
        /// <returns></returns>
        public string GetAppPath()
        {
            // The folder for the roaming current user 
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        }
        #endregion

        #region Events
        /// <summary>
        /// this function is to search and select the genealogy to which the watch folder has to be attached
        /// when a genealogy is selected its genealogy key will be stored which is then used as foreign key in watch folder mst table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void btnGenealogy_Click(object sender, EventArgs e)
        {
            int iNewId = -1;
            string sError = string.Empty;
            string sWarning = string.Empty;
            try
            {
                frmGenealogySearch oFrmSearch = new frmGenealogySearch(ref oTools);
                oFrmSearch.ShowDialog();
                // Only the first row of the search result is used. The text box shows the
                // genealogy string, but the key is what gets stored.
                if (oFrmSearch.oDtGenalogy != null && oFrmSearch.oDtGenalogy.Columns.Count > 0)
                {
                    txtGen.Text = oFrmSearch.oDtGenalogy.Rows[0]["GENEALOGY_STRING"].ToString().Trim();
                    Int32.TryParse(oFrmSearch.oDtGenalogy.Rows[0]["GENO_KEY"].ToString(), out iGenoKey);
                }
                oFrmSearch.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// the folder path will be stored in the watch dolder mst
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFolder_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
                folderBrowserDialog.ShowDialog();
                // A new dialog starts with an empty SelectedPath, so cancelling clears the field,
                // and OK then refuses the empty path.
                txtFolder.Text = folderBrowserDialog.SelectedPath;
                folderBrowserDialog.Dispose();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// Configure watch folder, if the form is opened to modify then the data will be updated else new entry will be created
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            int iNewId = -1;
            string sError = string.Empty;
            string[] sSQL = new string[1];
            string[] sCols = new string[1];
            DataSet oDsWatch = new DataSet();
            int iRet = -1;
            int iStatus = -1;
            int iExecStatus = -1;
            try
            {

                // Directory.Exists is false for an empty path and for a folder this machine cannot
                // reach, so this one test covers both cases.
                if (!txtGen.Text.Equals(string.Empty) && System.IO.Directory.Exists(txtFolder.Text))       // genealogy and folder should'nt be empty for the config to work
                {
                    if (cbActivate.Checked)                                                               // get the status 
                        iStatus = 1;
                    else
                        iStatus = 0;
                    sSQL[0] = "*, SELECT WM.ID , GE.GENEALOGY_STRING,GE.GENO_KEY, WM.WATCH_FOLDER_PATH, WM.STATUS_ID" +
                               " FROM WATCH_FOLDER_MST WM INNER JOIN GENEALOGY GE ON GE.GENO_KEY = WM.GENO_KEY";
                    // All configured folders are fetched once, before the branch, so add and
                    // update check duplicates against the same list.
                    iRet = oTools.GetData(oTools.Native, sSQL, ref oDsWatch, ref sError);

                    oDrSetting = oDrSet;
                    // Edits stay pending until EndEdit or CancelEdit. When an update is refused,
                    // CancelEdit restores the caller's grid row.
                    oDrSetting.BeginEdit();
                    oDrSetting["GENEALOGY_STRING"] = txtGen.Text;
                    oDrSetting["WATCH_FOLDER_PATH"] = txtFolder.Text;
                    oDrSetting["STATUS_ID"] = iStatus;
                    if (iGenoKey != -1)                                              // the geno key will be -1 if the user modifies without changing the genealogy
                        oDrSetting["GENO_KEY"] = iGenoKey;

                    if (iId < 0)                                                     // if the form is opened for adding then we have to add a new entry
                    {
                        // If the fetch failed or returned no rows, the duplicate check is skipped.
                        // The match is an exact, case-sensitive string comparison, so C:\In and
                        // c:\in count as different folders.
                        if (iRet != -1 && oDsWatch != null && oDsWatch.Tables.Count > 0 && oDsWatch.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < oDsWatch.Tables[0].Rows.Count; i++)
                            {
                                if (txtFolder.Text == oDsWatch.Tables[0].Rows[i]["WATCH_FOLDER_PATH"].ToString())     // checks whether the selected folder already exist
                                {
                                    MessageBox.Show("The folder selected has already another genealogy attached to it. Please check and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    // The new row is still detached from the caller's table, so
                                    // returning null is enough to discard it.
                                    oDrSetting = null;
                                    return;
                                }
                            }

                        }
                        // The counter is read before the insert. If reading it fails, nothing is
                        // written.
                        if (oTools.GetNextID("NEXT_WATCH_ID", "SYS_COUNTERS", ref iNewId, ref sError) == -1)  // get the next id for the new entry
                            throw new Exception("Failed to fetch the next Id");

                        // add new entry
                        sSQL[0] = " INSERT INTO WATCH_FOLDER_MST (ID, GENO_KEY, WATCH_FOLDER_PATH, SERVER_ID, STATUS_ID) VALUES (" +
                            iNewId.ToString() + "," + iGenoKey.ToString() + ",'" + oTools.CompileSQL(txtFolder.Text.Trim()) + "', 1 ," + iStatus.ToString() + ")";
                        iExecStatus = oTools.ExecuteSQL(oTools.Native, sSQL, ref sCols, ref sError);
                        if (iExecStatus == -1)
                            throw new Exception("Watch folder configuration failed");

                        // The caller adds this row to its grid, so it needs the new ID for later
                        // edits and deletes.
                        oDrSetting["ID"] = iNewId;
                    }
                    else          // if form is opened to modify then update the value
                    {
                        // Removing the edited row from the fetched copy stops its own current path
                        // from counting as a duplicate. The caller's table is not touched.
                        DataRow[] oDrRows = oDsWatch.Tables[0].Select("ID ='" + oDrSetting["ID"]?.ToString() + "'");                    //  this will remove the row being modified from the duplicate check
                        oDsWatch.Tables[0].Rows.Remove(oDrRows[0]);
                        if (iRet != -1 && oDsWatch != null && oDsWatch.Tables.Count > 0 && oDsWatch.Tables[0].Rows.Count > 0)          // this is to check whether the folder already exists
                        {
                            for (int i = 0; i < oDsWatch.Tables[0].Rows.Count; i++)
                            {
                                if (txtFolder.Text == oDsWatch.Tables[0].Rows[i]["WATCH_FOLDER_PATH"].ToString())
                                {
                                    MessageBox.Show("The folder selected has already another genealogy attached to it. Please check and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    oDrSetting.CancelEdit();
                                    oDrSetting = null;
                                    return;
                                }
                            }

                        }
                        // -1 means no genealogy was picked, so the key already on the row is used.
                        if (iGenoKey == -1)
                            Int32.TryParse(oDrSetting["GENO_KEY"].ToString(), out iGenoKey);

                        sSQL[0] = " UPDATE WATCH_FOLDER_MST SET ID =" + iId.ToString() + ", GENO_KEY =" + iGenoKey.ToString() +
                            ",WATCH_FOLDER_PATH = '" + oTools.CompileSQL(txtFolder.Text.Trim()) + "' ,SERVER_ID = 1, STATUS_ID = " + iStatus.ToString() + " WHERE ID =" + iId.ToString();
                        iExecStatus = oTools.ExecuteSQL(oTools.Native, sSQL, ref sCols, ref sError);
                        if (iExecStatus == -1)
                            throw new Exception("Watch folder configuration failed");

                        // The caller finds its grid row again by this ID.
                        oDrSetting["ID"] = iId;
                    }
                    MessageBox.Show("Watch Folder Configured Successfully. If the service is running please restart the service for the changes to take effect", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Close();
                }
                else
                    MessageBox.Show("Please select a genealogy and folder", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Nothing was saved: the caller's row gets its values back and is not handed out.
                if (oDrSetting != null) oDrSetting.CancelEdit();
                oDrSetting = null;
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// this method loads the watch folder entry form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWatchFolderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                int iStatusId = -1;
                cbActivate.Enabled = true;
                // A new row has no status, so it defaults to active. Otherwise 0 means inactive
                // and any other number means active; text that does not parse also gives 0.
                if (oDrSet["STATUS_ID"].ToString() == string.Empty)                  // default status id will be active
                    cbActivate.Checked = true;
                else
                {
                    Int32.TryParse(oDrSet["STATUS_ID"].ToString(), out iStatusId);
                    if (iStatusId == 0)
                        cbActivate.Checked = false;
                    else cbActivate.Checked = true;
                }

                txtGen.Text = oDrSet["GENEALOGY_STRING"].ToString();
                txtFolder.Text = oDrSet["WATCH_FOLDER_PATH"].ToString();
                // TryParse yields 0 for an empty ID, so the next check resets it to -1 to mark add
                // mode. Example: ID "" gives -1 (insert), and ID "7" gives 7 (update).
                Int32.TryParse(oDrSet["ID"].ToString(), out iId);
                if (oDrSet["ID"].ToString() == string.Empty)
                    iId = -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
