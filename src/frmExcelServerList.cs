/*
 * Collects a URL, checks it and writes it to EXCEL_SERVER_MST. In New mode it inserts a row for
 * the server ID passed to the constructor; in any other mode it updates the row the caller placed
 * in oDrSelectedServer. Load fills the box from that row only in Properties mode. OK checks, saves
 * and closes with DialogResult OK. Any failure is shown as a message and leaves the dialog open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Adds (OperationMode.New) or edits (Properties, row in oDrSelectedServer) an Excel server
    /// URL of satellite server iServerID in EXCEL_SERVER_MST. DialogResult OK means saved.
    /// </summary>
    public partial class frmExcelServerList : Form
    {
        /// <summary>
        /// When the mode is not New, the caller must set this before OK. SaveExcelServer reads its
        /// EXCEL_SERV_ID.
        /// </summary>
        public DataRow oDrSelectedServer = null;
        private string sConnectionString;
        private Enumerators.OperationMode eOperationMode;
        private int iServerID;

        public frmExcelServerList(string vsConnectionString, Enumerators.OperationMode veOperationMode, int viServerID)
        {
            sConnectionString = vsConnectionString;
            eOperationMode = veOperationMode;
            iServerID = viServerID;
            InitializeComponent();
        }

        private void frmExcelServerList_Load(object sender, EventArgs e)
        {
            // In New mode the box starts empty.
            if (eOperationMode == Enumerators.OperationMode.Properties && oDrSelectedServer != null)
                txtURL.Text = oDrSelectedServer["EXCEL_SERVER_URL"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // The same trimmed text is both checked and saved, so spaces at either end never
                // reach the table.
                if (!CustomRegularExpressions.IsValidURL(txtURL.Text.Trim()))
                    throw new Exception("Please enter a valid Excel server URL.");
                SaveExcelServer(txtURL.Text.Trim());
                // This is reached only when the save returned without an exception.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        // New: a row of server iServerID under the next EXCEL_SERV_ID; Properties: the URL of the
        // selected row.
        private void SaveExcelServer(string vsUrl)
        {
            using (SqlConnection oCon = new SqlConnection(sConnectionString))
            using (SqlCommand oCmd = oCon.CreateCommand())
            {
                if (eOperationMode == Enumerators.OperationMode.New)
                {
                    // The new ID comes from the same statement: the largest EXCEL_SERV_ID of all
                    // servers plus 1, or 1 when the table is empty. For example, IDs 1, 2 and 5
                    // give 6.
                    oCmd.CommandText = "INSERT INTO EXCEL_SERVER_MST (EXCEL_SERV_ID, SERVER_ID, EXCEL_SERVER_URL, IS_DELETED) SELECT ISNULL(MAX(EXCEL_SERV_ID), 0) + 1, @SERVER_ID, @URL, 0 FROM EXCEL_SERVER_MST";
                    oCmd.Parameters.AddWithValue("@SERVER_ID", iServerID);
                }
                else
                {
                    // Every mode other than New takes this update branch.
                    oCmd.CommandText = "UPDATE EXCEL_SERVER_MST SET EXCEL_SERVER_URL = @URL WHERE EXCEL_SERV_ID = @EXCEL_SERV_ID";
                    oCmd.Parameters.AddWithValue("@EXCEL_SERV_ID", Convert.ToInt32(oDrSelectedServer["EXCEL_SERV_ID"]));
                }
                // Both statements use @URL, so it is added after the branch.
                oCmd.Parameters.AddWithValue("@URL", vsUrl);
                // The connection opens only after the command is built. The using blocks dispose
                // both even if execution throws.
                oCon.Open();
                oCmd.ExecuteNonQuery();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel makes no database change.
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
