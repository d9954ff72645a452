/*
 * Edits one row of the PUBLISH_MST table, which holds a publish server's URL, its two folders and
 * a republish flag. The constructor stores a connection string, a mode and a server id. In
 * Properties mode, Load fills the controls from the caller's DataRow. The OK button then runs
 * either an INSERT, using a next id worked out from MAX(PUBLISH_SERV_ID), or an UPDATE keyed on
 * SERVER_ID and PUBLISH_SERV_ID. Both paths run through ExecuteQuery, and their return value of 1
 * or -1 becomes the dialog result. Go and Validate act on the URL box and need no database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;


namespace ServerConfig
{
    public partial class frmPublishingServerLists : Form
    {
        /// <summary>
        /// The caller must set this before showing the form in Properties mode. Load reads
        /// PUBLISH_SERVER_URL, PDF_PUBLISH_FOLDER, DOC_PUBLISH_FOLDER, IS_REPUBLISH and
        /// PUBLISH_SERV_ID from it, and UpdateSelectedServer reads SERVER_ID from it.
        /// </summary>
        public DataRow oDrSelectedServer;
        public frmPublishingServerLists(string sConnetionString, Enumerators.OperationMode veOperationMode, int Serverid)
        {
            sConnectionStr = sConnetionString;
            eOperationMode = veOperationMode;
            // Only the INSERT uses this; the UPDATE takes SERVER_ID from oDrSelectedServer
            // instead.
            iServerID = Serverid;
            InitializeComponent();

        }

        private string sConnectionStr = string.Empty;
        private Enumerators.OperationMode eOperationMode;
        private int iServerID = -1;
        /// <summary>
        /// Set only in Properties mode from PUBLISH_SERV_ID, and used in the UPDATE's WHERE clause.
        /// If the cell does not parse, TryParse leaves it at 0, so the UPDATE targets id 0.
        /// </summary>
        private int iPublishServerID = -1;
        private void frmPublishingServerLists_Load(object sender, EventArgs e)
        {
            string sSql = string.Empty;
            // New mode leaves every control empty and the check box unchecked.
            if (eOperationMode == Enumerators.OperationMode.New)
            {
            }
            else if (eOperationMode == Enumerators.OperationMode.Properties)
            {
                if (oDrSelectedServer != null)
                {
                    txtPublishSerURL.Text = oDrSelectedServer["PUBLISH_SERVER_URL"].ToString();
                    txtPublishedFolder.Text = oDrSelectedServer["PDF_PUBLISH_FOLDER"].ToString();
                    txtToBePublishedFoldr.Text = oDrSelectedServer["DOC_PUBLISH_FOLDER"].ToString();
                    int nIsRepublish = 0;
                    // Only a value that parses to exactly 1 checks the box. A stored "True" fails
                    // the parse, becomes 0 and leaves the box unchecked.
                    int.TryParse(oDrSelectedServer["IS_REPUBLISH"].ToString(),out nIsRepublish);
                    chkRepublish.Checked = (nIsRepublish == 1);
                    int.TryParse(oDrSelectedServer["PUBLISH_SERV_ID"].ToString(), out iPublishServerID);
                }
            }
        }

        /// <summary>
        /// Both helpers catch their own errors and return -1, so the catch here rarely runs.
        /// Setting DialogResult in this handler replaces the button's preset OK and closes the
        /// modal form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (eOperationMode == Enumerators.OperationMode.New)
                {
                    if (CreateNewPublishServer() != 1)
                        DialogResult = DialogResult.Cancel;
                    else
                        DialogResult = DialogResult.OK;
                }
                else
                {
                    // As for a new server, only a return of 1 means the update ran.
                    if (UpdateSelectedServer() != 1)
                        DialogResult = DialogResult.Cancel;
                    else
                        DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally { }
        }

        /// <summary>
        /// Doubles single quotes, strips every "|" and trims the ends, so the value can sit inside
        /// a quoted SQL literal. For example, "  a'b|c " becomes "a''bc".
        /// </summary>
        private string CompileSQL(string InputString)
        {
            return InputString.Replace("'", "''").Replace("|", "").Trim();
        }

        private int UpdateSelectedServer()
        {
            // Returns 1 when the UPDATE ran without throwing, and -1 when a field is blank or any
            // step fails. It does not check how many rows changed.
            int iIsUpdated = -1, nIsRepublish = 1;
            try
            {
                nIsRepublish = (chkRepublish.Checked ? 1 : 0);
                string sSQL = string.Empty, sPublishFolder = string.Empty, sToBePublishFolder = string.Empty;
                if (txtPublishSerURL.Text.Trim().Length > 0 && txtToBePublishedFoldr.Text.Trim().Length > 0 && txtPublishedFolder.Text.Trim().Length > 0)
                {
                    sPublishFolder = txtPublishedFolder.Text;
                    sToBePublishFolder = txtToBePublishedFoldr.Text;
                    // The URL and both folders go in as parameters, so they are not run through
                    // CompileSQL. The republish flag and the two ids are integers written straight
                    // into the text.
                    sSQL = "UPDATE PUBLISH_MST SET PUBLISH_SERVER_URL=@PublishServerUrl" +
                        ",IS_REPUBLISH=" + nIsRepublish.ToString() +
                        ",DOC_PUBLISH_FOLDER=@DocPublishFolder" + 
                        ",PDF_PUBLISH_FOLDER=@PdfPublishFolder WHERE SERVER_ID= " + 
                        Convert.ToInt32(oDrSelectedServer["SERVER_ID"].ToString()).ToString() + " AND PUBLISH_SERV_ID=" + iPublishServerID.ToString();
                    ExecuteQuery(sConnectionStr, sSQL,
                        new SqlParameter("@PublishServerUrl", txtPublishSerURL.Text.Trim()),
                        new SqlParameter("@DocPublishFolder", sToBePublishFolder),
                        new SqlParameter("@PdfPublishFolder", sPublishFolder));
                    // A null oDrSelectedServer or a SERVER_ID that is not an integer throws before
                    // this line, and the catch shows the message.
                    iIsUpdated = 1;
                }
                else
                {
                    MessageBox.Show("Some of the mandatory fields not entered.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return iIsUpdated;
        }

        private int CreateNewPublishServer()
        {
            string sErr = string.Empty, sSQL = string.Empty;
            int iIsCreated = -1, nIsRepublish = 1;
            try
            {
                // This is called before the fields are checked, so a database error shows even
                // when the form is incomplete.
                int nNextServer = NextServerID(ref sErr);
                // -1 means the lookup failed. An empty sErr skips the message, but the method
                // still stops here.
                if (nNextServer < 0)
                {
                    if (sErr.Length > 0)
                        MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }

                nIsRepublish = (chkRepublish.Checked ? 1 : 0);
                if (txtPublishSerURL.Text.Trim().Length > 0 && txtToBePublishedFoldr.Text.Trim().Length > 0 && txtPublishedFolder.Text.Trim().Length > 0)
                {
                    // Unlike the UPDATE, this builds a single literal string, with each text value
                    // passed through CompileSQL inside quotes.
                    sSQL = "INSERT INTO PUBLISH_MST(PUBLISH_SERV_ID,SERVER_ID,PUBLISH_SERVER_URL,DOC_PUBLISH_FOLDER,PDF_PUBLISH_FOLDER,IS_REPUBLISH) VALUES (" +
                        nNextServer.ToString() + "," + iServerID.ToString() + ",'" + CompileSQL(txtPublishSerURL.Text.Trim()) +
                        "','" + CompileSQL(txtToBePublishedFoldr.Text.Trim()) + "','" + CompileSQL(txtPublishedFolder.Text.Trim()) + "'," + nIsRepublish.ToString() + ")";

                    ExecuteQuery(sConnectionStr, sSQL);
                    iIsCreated = 1;
                }
                else
                {
                    iIsCreated = -1;
                    MessageBox.Show("Some of the mandatory fields not entered.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally { }
            return iIsCreated;

        }

        /// <summary>
        /// Returns MAX(PUBLISH_SERV_ID)+1. A NULL maximum (empty table) or 0 gives 1, and a maximum
        /// of 7 gives 8. A result with no rows throws on Rows[0], and the catch turns that into -1.
        /// </summary>
        private int NextServerID(ref string sErr)
        {
            try
            {
                string sSQL = "SELECT MAX(PUBLISH_SERV_ID) FROM PUBLISH_MST";
                DataSet ds = GetData(sConnectionStr, sSQL);
                if (ds == null) throw new Exception("Failed to get server details");
                if (ds.Tables.Count == 0) throw new Exception("Failed to get server details");
                if (ds.Tables[0].Rows[0][0] == System.DBNull.Value) return 1;
                if ((Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString())) == 0) return 1;
                return (Convert.ToInt32(ds.Tables[0].Rows[0][0].ToString()) + 1);
            }
            catch (Exception ex)
            {
                // Any failure returns -1 with its message in sErr, which the caller shows.
                sErr = ex.Message;
                return -1;
            }
        }
       
        private void ExecuteQuery(string ConnectionString, string SQL, params SqlParameter[] Parameters)
        {
            SqlCommand Command = null;
            SqlConnection Connection = null;
            try
            {
                // A null string throws NullReferenceException from Trim rather than this message.
                // Either way the exception reaches the caller's catch.
                if (ConnectionString.Trim().Equals(String.Empty))
                    throw new Exception("Connection string is empty");
                if (SQL.Trim().Equals(String.Empty))
                    throw new Exception("Command string is empty");
                Connection = new SqlConnection();
                Connection.ConnectionString = ConnectionString;
                Connection.Open();
                Command = new SqlCommand();
                // The value is in seconds, so a statement may run for up to an hour before it
                // times out.
                Command.CommandTimeout = 3600;
                Command.Connection = Connection;
                Command.CommandText = SQL;
                // When no parameters are passed, the params array is empty rather than null, and
                // AddRange then adds nothing.
                if (Parameters != null)
                    Command.Parameters.AddRange(Parameters);
                Command.ExecuteNonQuery();
            }
            catch (Exception e)
            {

                // Rethrown so that the calling method shows the message and returns -1 instead of
                // 1.
                throw e;
            }
            finally
            {
                try
                {
                    // Only an open connection is closed, and any error while closing is dropped so
                    // that it cannot hide the first exception.
                    if ((Connection != null))
                        if ((Connection.State == ConnectionState.Open))
                            Connection.Close();
                }
                catch { }
            }
        }

        private DataSet GetData(string ConnectionString, string SQL)
        {
            SqlDataAdapter DataAdapter = null;

            DataSet DataSet = new DataSet();


            if (ConnectionString.Trim().Equals(String.Empty))
                throw new Exception("Connection string is empty");

            if (SQL.Trim().Equals(String.Empty))
                throw new Exception("Command string is empty");

            // Given a connection string, the adapter opens and closes its own connection around
            // Fill, so there is nothing to close here.
            DataAdapter = new SqlDataAdapter(SQL, ConnectionString);
            DataAdapter.Fill(DataSet);

            return DataSet;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel.
            Close();
        }

        /// <summary>
        /// An empty URL or one rejected by CustomRegularExpressions.IsValidURL raises a message box
        /// instead of launching anything; otherwise the trimmed URL goes to Process.Start.
        /// </summary>
        private void GotoSatelliteServer(string sURL)
        {
            try
            {
                if (sURL.Trim().Equals(string.Empty))
                    throw new Exception("Please give a satellite server URL");
                if (!CustomRegularExpressions.IsValidURL(sURL.Trim()))
                    throw new Exception("Given satellite server URL is not valid");
                Process.Start(sURL.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// sErr is cleared first, so any text left in it afterwards came from
        /// CommonFunctions.ValidateSatelliteServer, and that text is shown here.
        /// </summary>
        private void ValidateSatelliteServer(string sURL, ref string sErr)
        {
            CommonFunctions oCommon = new CommonFunctions();
            sErr = string.Empty;
            oCommon.ValidateSatelliteServer(sURL, ref sErr);
            if (sErr.Length > 0)
                MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        }
      
        private void btnGoPublishUrl_Click(object sender, EventArgs e)
        {
            GotoSatelliteServer(txtPublishSerURL.Text);
        }

        private void btnValidatePublishUrl_Click(object sender, EventArgs e)
        {
            // The error text is already shown inside ValidateSatelliteServer, so this handler does
            // nothing more with sErr.
            string sErr = string.Empty;
            ValidateSatelliteServer(txtPublishSerURL.Text, ref sErr);
        }
    }
}
