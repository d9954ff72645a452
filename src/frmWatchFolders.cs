/*
 * Lists the configured watch folders in a grid and lets the user add, edit or remove them. On
 * load, one query joins WATCH_FOLDER_MST to GENEALOGY through oTools, and the grid is bound to the
 * first result table. That table is state shared by every later handler, so New, Edit and Remove
 * only work after the load has filled it. New and Edit hand a row to frmWatchFolderEntry, which
 * writes to the database itself; this form only mirrors the returned row into its table. Remove
 * deletes from the database first and then from the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace ServerConfig
{
    public partial class frmWatchFolders : Form
    {
        #region declarations
        /// <summary>
        /// Filled by the load query. The handlers index Tables[0] directly, so if the load failed
        /// they throw and only show the error message.
        /// </summary>
        DataSet oDsFolderDetails = new DataSet();
        /// <summary>
        /// Row last handed to the entry form or chosen for removal; each handler sets it again
        /// before using it.
        /// </summary>
        DataRow oDrSelect = null;
        Tools oTools = null;
        #endregion

        #region Constructors
        public frmWatchFolders()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every database call here goes through oTools, so this is the constructor that lets the
        /// form query anything.
        /// </summary>
        public frmWatchFolders(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }
        #endregion 

        #region Events
        /// <summary>
        /// function to view the exixting configured watchfolder data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmWatchFolders_Load(object sender, EventArgs e)
        {
            string[] sSQL = new string[1];
            int iRet = -1;
            string sError = string.Empty;
            try
            {
                // GENO_KEY and STATUS_ID have no visible grid column, but they are selected
                // because the entry form reads them from the row it is given.
                sSQL[0] = "*, SELECT WM.ID , GE.GENEALOGY_STRING,GE.GENO_KEY, WM.WATCH_FOLDER_PATH, WM.STATUS_ID" +
                          " FROM WATCH_FOLDER_MST WM INNER JOIN GENEALOGY GE ON GE.GENO_KEY = WM.GENO_KEY";
                iRet = oTools.GetData(oTools.Native, sSQL, ref oDsFolderDetails, ref sError);
                // A -1 return, a null data set or a set with no tables all count as failure, and
                // the grid is then left unbound.
                if (iRet == -1 || oDsFolderDetails == null || oDsFolderDetails.Tables.Count == 0)
                    throw new Exception("Failed to get folder details");
                grdWatch.DataSource = oDsFolderDetails.Tables[0].DefaultView;
            }

            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// this function is to add a new watch folder entry
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tSBNew_Click(object sender, EventArgs e)
        {
            try
            {
                // NewRow gives a detached row with the table's columns and an empty ID, which the
                // entry form takes as an add.
                oDrSelect = oDsFolderDetails.Tables[0].NewRow();

                frmWatchFolderEntry oFrmWatchEntry = new frmWatchFolderEntry(ref oTools, ref oDrSelect);
                oFrmWatchEntry.ShowDialog();
                // The entry form sets oDrSetting only after a successful insert, and it has
                // already written the new ID into the row; a cancel or a failure leaves the row
                // detached.
                if (oFrmWatchEntry.oDrSetting != null)
                    oDsFolderDetails.Tables[0].Rows.Add(oFrmWatchEntry.oDrSetting);
                // Binding the view again makes the grid show a row added to the table.
                grdWatch.DataSource = oDsFolderDetails.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// function to edit a existing watch folder   
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbEdit_Click(object sender, EventArgs e)
        {
            int Id = -1;
            try
            {
                if (gridView1.SelectedRowsCount > 0)                                   // select the row to edit it 
                {
                    // Only the first selected row is edited; GetDataRow maps that grid row handle
                    // to its DataRow in the bound table.
                    oDrSelect = gridView1.GetDataRow(gridView1.GetSelectedRows()[0]);      // get the selected data row value
                    frmWatchFolderEntry oFrmWatchEdit = new frmWatchFolderEntry(ref oTools, ref oDrSelect);
                    oFrmWatchEdit.ShowDialog();                                                    // send it to the modify form

                    if (oFrmWatchEdit.oDrSetting != null)
                    {
                        // The saved row is found in the table by its ID. For example, ID 5 gives
                        // the filter ID ='5', and the saved values are copied onto the match.
                        Int32.TryParse(oFrmWatchEdit.oDrSetting["ID"].ToString(), out Id);
                        DataRow[] oDrModified = oDsFolderDetails.Tables[0].Select("ID ='" + Id.ToString() + "'");
                        oDrModified[0]["WATCH_FOLDER_PATH"] = oFrmWatchEdit.oDrSetting["WATCH_FOLDER_PATH"];            // modify the existing values
                        oDrModified[0]["GENEALOGY_STRING"] = oFrmWatchEdit.oDrSetting["GENEALOGY_STRING"];
                        oDrModified[0]["STATUS_ID"] = oFrmWatchEdit.oDrSetting["STATUS_ID"];
                        oDrModified[0]["GENO_KEY"] = oFrmWatchEdit.oDrSetting["GENO_KEY"];
                        // Commits the pending edit and marks every row unchanged, because the
                        // entry form has already written these values to the database.
                        oDsFolderDetails.AcceptChanges();
                        grdWatch.RefreshDataSource();
                    }
                }
                else
                {
                    MessageBox.Show("Please Select a row and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        /// <summary>
        /// this function is to delete the config entry for a watch folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRemove_Click(object sender, EventArgs e)
        {
            int Id = -1;
            int iRet = -1;
            string[] sSQL = new string[1];
            string[] sCols = new string[1];
            string sError = string.Empty;
            try
            {
                if (gridView1.SelectedRowsCount > 0)
                {
                    DialogResult oDR = MessageBox.Show("Are you sure to delete the associated document?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Only Yes goes on; No returns with nothing changed.
                    if (oDR == DialogResult.Yes)
                    {
                        oDrSelect = gridView1.GetDataRow(gridView1.GetSelectedRows()[0]);
                        Int32.TryParse(oDrSelect["ID"].ToString(), out Id);
                        sSQL[0] = " DELETE FROM WATCH_FOLDER_MST WHERE ID = " + Id.ToString();
                        // The row leaves the table only after the delete succeeds, so a failed
                        // delete keeps it in the grid.
                        iRet = oTools.ExecuteSQL(oTools.Native, sSQL, ref sCols, ref sError);
                        if (iRet == -1)
                            throw new Exception("Failed to remove the entry");
                        MessageBox.Show("If the service is running please restart the service for the changes to take effect", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        oDsFolderDetails.Tables[0].Rows.Remove(oDrSelect);
                        grdWatch.RefreshDataSource();
                    }
                    else
                        return;
                }
                else
                {
                    MessageBox.Show("Please select a row and try again", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        #endregion
    }
}
