/*
 * Shows a borderless login window that checks a user's name and password against the database and
 * lets through only members of the group whose GROUP_CODE is 1. The login button, or Enter in
 * either text box, runs ValidateLogin, which hashes the password and queries the user and group
 * tables using the connection string held by the shared Tools object. On success the form sets
 * LoginSuccessfull to 1, runs GetWebAPI and closes; GetWebAPI reads and decrypts the native
 * connection string, gets the server id from GetServerId and stores that server's web API URL on
 * Tools. Both boxes show grey italic placeholder text that is cleared on first use and restored
 * when the box is left empty. Errors appear in message boxes, and the form stays open.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using Shared;

namespace ServerConfig
{
    public partial class frmLogin : Form
    {
        #region Variable Declaration Section
        
        //------------------------------------------------------------------
        private Tools oTools = new Tools();

        //------------------------------------------------------------------
        // Database connection
        private string sConnectionString = string.Empty;
        /// <summary>
        /// Holds the login outcome: -1 at the start and after any failed attempt, 1 after a
        /// validated admin login.
        /// </summary>
        private int iLoginSuccessfull = -1;
        #endregion
        /// <summary>
        /// Lets code that holds this form read the login outcome after the form closes. The form
        /// itself only ever writes 1 or -1.
        /// </summary>
        public int LoginSuccessfull
        {
            get { return iLoginSuccessfull; }
            set { iLoginSuccessfull = value; }
        }
        //------------------------------------------------------------------

        public frmLogin()
        {
            InitializeComponent();
        }
        //------------------------------------------------------------------
        public frmLogin(ref Tools roTools)
        {
            InitializeComponent();
            // Replaces the Tools instance created by the field initializer with the caller's
            // object, so WebAPIURL and ServerID written later by this form are seen by the caller.
            oTools = roTools;
           
        }
        //------------------------------------------------------------------

        #region Validate Login 
        //--------------------------------------------------------------
        //
        /// <summary>
        /// Validates the login credentials.
        /// </summary>
        /// <returns></returns>
        ///  Returns 1 on success
        /// Returns 0 if the user is not in the admin group.
        /// Returns -1 if the login/password is invalid.
        private int ValidateLogin(ref string sErr)
        {
            // Stays -1 unless a matching admin row is found or the catch for ApplicationException
            // sets 0.
            int iRet = -1;
            StringBuilder sbSql = new StringBuilder();

            string sSql = string.Empty;
            string sHashedPassword = string.Empty;
            DataSet dsUsrDetails = new DataSet();

            try
            {
                // Get hashed password
                if (txtPassword.Text!="Password") Cryptography.HashPassword(txtPassword.Text.Trim(), ref sHashedPassword, ref sErr);
                else Cryptography.HashPassword("",ref sHashedPassword,ref sErr);

                // Returns one row per group the user belongs to, and only when both the login name
                // and the hashed password match. ISNULL turns a NULL stored password into an empty
                // string before the comparison.
                sbSql.Append(" SELECT UM.LOGIN_NAME,UGM.GROUP_DESC,UGM.GROUP_CODE ");
                sbSql.Append(" FROM USERS_IN_GROUP UIG ");
                sbSql.Append(" INNER JOIN USER_GROUP_MSTR UGM ON UIG.GROUP_CODE = UGM.GROUP_CODE ");
                sbSql.Append(" INNER JOIN USER_MSTR UM ON UIG.LOGIN_NAME = UM.LOGIN_NAME ");
                sbSql.Append(" WHERE UM.LOGIN_NAME = @LoginName AND ISNULL(PASSWORD,'') = @Password");
             
                sSql = sbSql.ToString();

                // The login name is trimmed and upper-cased, so " jdoe " is sent as "JDOE". If the
                // name box still shows its placeholder, "LOGIN NAME" is sent and no row matches.
                SqlParameter[] arrParams = new SqlParameter[]
                {
                    new SqlParameter("@LoginName", txtLoginName.Text.Trim().ToUpper()),
                    new SqlParameter("@Password", sHashedPassword.Trim())
                };

                // A database or connection failure is thrown by GetData and reported with its own
                // message, not as an invalid login/password.
                dsUsrDetails = GetData(oTools.ConnectionString, sSql, arrParams);

                // A missing DataSet, a DataSet with no tables, and a table with no rows all lead
                // to the same invalid login/password message and a return of -1.
                if ((dsUsrDetails != null) && (dsUsrDetails.Tables.Count >= 1))
                {
                    if (dsUsrDetails.Tables[0].Rows.Count >= 1)
                    {
                        // Check if the user is in admin group
                        DataRow[] drArr = dsUsrDetails.Tables[0].Select("GROUP_CODE=1");
                        // Picks out the admin group row among the user's groups. For a user in
                        // groups 2 and 1, the query returns two rows, one of them matches, and the
                        // result is 1. For a user only in group 2, nothing matches, and the
                        // ApplicationException leads to a return of 0.
                        if (drArr.Length == 0) throw new ApplicationException("Login Denied. Access to server restricted to Wrench Admin Group.");

                        iRet = 1;
                    }
                    else
                        throw new Exception("Specified login/password is invalid.");
                }
                else
                    throw new Exception("Specified login/password is invalid.");
            }
            catch (ApplicationException aEx)
            {
                // This catch must stay above the general one. ApplicationException derives from
                // Exception, so in the other order the compiler rejects the code, and the admin
                // denial could not be told apart from a bad password.
                iRet = 0;
                sErr = aEx.Message;
            }
            catch (Exception Ex)
            {
                iRet = -1;
                sErr = Ex.Message;
            }

            return iRet;
        }
        #endregion
        //--------------------------------------------------------------

        //---------------------------------------------------------------
        private DataSet GetData(string ConnectionString, string SQL)
        {
             // Swallows every failure and returns whatever the DataSet holds. Callers see a failed
             // read as no tables or no rows, and they check Tables.Count and Rows.Count before
             // reading a value.
             SqlDataAdapter da = null;
             DataSet ds = new DataSet();
            try
            {
                // A blank connection string or command is turned into an exception here. In this
                // overload the catch below absorbs it, and the caller simply gets an empty
                // DataSet.
                if (ConnectionString.Trim().Equals(string.Empty)) throw new Exception("Connection string is empty");
                if (SQL.Trim().Equals(string.Empty)) throw new Exception("Command string is empty");
                da = new SqlDataAdapter(SQL, ConnectionString);
                da.Fill(ds);
            }
            catch (Exception)
            {
            }
            return ds;
        }
        //---------------------------------------------------------------
        private DataSet GetData(string ConnectionString, string SQL, SqlParameter[] Parameters)
        {
            // Unlike the two-argument overload, this one lets failures reach the caller, which is
            // what ValidateLogin relies on to report them.
            SqlDataAdapter da = null;
            DataSet ds = new DataSet();
            try
            {
                if (ConnectionString.Trim().Equals(string.Empty)) throw new Exception("Connection string is empty");
                if (SQL.Trim().Equals(string.Empty)) throw new Exception("Command string is empty");
                da = new SqlDataAdapter(SQL, ConnectionString);
                // The parameters belong to the adapter's select command, so the login name and
                // hash are passed as values and never spliced into the SQL text.
                da.SelectCommand.Parameters.AddRange(Parameters);
                da.Fill(ds);
            }
            catch (Exception)
            {
                throw;
            }
            return ds;
        }
        //---------------------------------------------------------------

        private void btnLogin_Click(object sender, EventArgs e)
        {
            int iRet = -1;
            string sErr = string.Empty;

            try
            {
                iRet = ValidateLogin(ref sErr);

                // Only 1 counts as success. Both 0 (not an admin) and -1 (bad credentials or a
                // database error) take the else branch, where the message from ValidateLogin is
                // shown.
                if (iRet == 1)
                {
                    iLoginSuccessfull = 1;
                    GetWebAPI();
                }
                else
                {
                    iLoginSuccessfull = -1;
                    // Throwing skips the Close below, so the catch shows sErr and the user can try
                    // again.
                    throw new Exception(sErr);
                }

                // Reached only after a successful validation and the web API lookup. GetWebAPI
                // handles its own errors, so a lookup failure does not stop the form from closing.
                Close();
                base.Dispose();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //----------------------------------------------------------------

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                base.Dispose();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //----------------------------------------------------------------

        private void txtLoginName_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Clears the placeholder only while it is still shown, so clicking into a name the
                // user has typed leaves it unchanged.
                if (txtLoginName.Text == "Login Name")
                {
                    txtLoginName.Text = string.Empty;
                    txtLoginName.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                    txtLoginName.ForeColor = Color.Black;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //---------------------------------------------------------------

        private void txtLoginName_Leave(object sender, EventArgs e)
        {
            try
            {
                // A name made only of spaces also counts as empty and brings back the grey italic
                // placeholder.
                if (txtLoginName.Text.Trim() == string.Empty) 
                {
                    txtLoginName.Text = "Login Name";
                    txtLoginName.ForeColor = Color.Gray;
                    txtLoginName.Font = new Font("Tahoma", 8F, FontStyle.Italic);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //-----------------------------------------------------------------

        private void txtPassword_Enter(object sender, EventArgs e)
        {
            try
            {
                // Detaches TextChanged while the box is cleared. Otherwise setting Text would fire
                // txtPassword_TextChanged, which copies Text into Tag. The finally block
                // reattaches the handler even if something here throws.
                txtPassword.TextChanged -= new System.EventHandler(this.txtPassword_TextChanged);
                // Tag holds what the user has typed. An empty or null Tag means no password has
                // been entered, so the placeholder is cleared and masking is switched on. A box
                // that already holds a typed password keeps it.
                if ((txtPassword.Tag == null) || (txtPassword.Tag.ToString().Length == 0))
                {
                    txtPassword.Text = "";
                    txtPassword.Tag = "";
                    txtPassword.PasswordChar = '*';
                    txtPassword.UseSystemPasswordChar = true;
                    txtPassword.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                }
            }
            catch
            {
            }
            finally
            {
                txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            }
        }
        //-----------------------------------------------------------------

        private void txtPassword_Leave(object sender, EventArgs e)
        {
            try
            {
                // Detaches both handlers while the placeholder is restored, so writing "Password"
                // into Text does not copy it into Tag. The finally block attaches them again.
                txtPassword.TextChanged -= new System.EventHandler(this.txtPassword_TextChanged);
                txtPassword.Enter -= new System.EventHandler(this.txtPassword_Enter);
                // Only a box with nothing typed gets its placeholder back. When the user has
                // entered a password, the masked text stays as it is.
                if (txtPassword.Tag == null || txtPassword.Tag.ToString().Length == 0)
                {
                    txtPassword.Font = new Font("Tahoma", 8F, FontStyle.Italic);
                    txtPassword.PasswordChar = '\0';
                    txtPassword.UseSystemPasswordChar = false;
                    txtPassword.ForeColor = Color.Gray;
                    // Masking was turned off just above, so the placeholder shows as readable grey
                    // text and not as asterisks.
                    txtPassword.Text = "Password";
                    txtPassword.Tag = "";
                }
            }
            catch
            {
            }
            finally
            {
                txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
                txtPassword.Enter += new System.EventHandler(this.txtPassword_Enter);
            }
        }
       
        //-------------------------------------------------------------------------

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Each real edit switches the box to masked, black, regular text. Placeholder
                // writes happen with this handler detached, so they never reach here.
                txtPassword.PasswordChar = '*';
                txtPassword.UseSystemPasswordChar = true;
                txtPassword.ForeColor = Color.Black;
                txtPassword.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                // Copies the current text into Tag, the marker the Enter and Leave handlers check.
                // After the user deletes every character, Tag becomes empty, and the next Leave
                // restores the placeholder.
                txtPassword.Tag = txtPassword.Text;
            }
            catch
            {
            }
        }
        //---------------------------------------------------------------

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter and Escape reuse the button handlers, which show their own messages, so
                // the empty catch here does not hide login errors.
                if (e.KeyCode == Keys.Return)
                {
                    btnLogin_Click(sender, e);

                }
                else if (e.KeyCode == Keys.Escape)
                {
                    btnExit_Click(sender, e);
                }
                
            }
            catch (Exception)
            {
            }
        }
        //---------------------------------------------------------------

        private void frmLogin_Load(object sender, EventArgs e)
        {
            int iRet = -1;
            string sErr = string.Empty;

            try
            {
            }
            catch (Exception)
            {
            }
        }
        //--------------------------------------------------------------------------

        #region KeyDown Event For LoginName TextBox
        //---------------------------------------------------------------
        //
        /// <summary>
        /// KeyDown event of LoginName - set the font style of username textbox.
        /// If the user presses Enter in the username textbox, the login is validated.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtLoginName_KeyDown(object sender, KeyEventArgs e)
        {
            int iRet = -1;
            string sErr = string.Empty;

            try
            {
                // Runs on every key before the character is inserted, so the first typed key lands
                // in an empty box and not after the placeholder text.
                if (txtLoginName.Text == "Login Name")
                {
                    txtLoginName.Text = string.Empty;
                    txtLoginName.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                    txtLoginName.ForeColor = Color.Black;
                }
                // Follows the same steps as btnLogin_Click, except that any failure shows the
                // fixed admin-group message.
                if (e.KeyCode == Keys.Return)
                {
                    iRet = ValidateLogin(ref sErr);

                    if (iRet == 1)
                    {
                        iLoginSuccessfull = 1;
                        GetWebAPI();
                    }
                    else
                    {
                        iLoginSuccessfull = -1;
                        // Unlike the button path, this fixed message replaces the one from
                        // ValidateLogin. The catch below shows it and the form stays open.
                        throw new Exception("Invalid login. Only users in the admin user group can login to server.");
                    }

                    Close();
                    base.Dispose();
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        //---------------------------------------------------------------

        //------------------------------------------------------------
        private void PasswordFocused(object sender, EventArgs e)
        {
            try
            {
                if (txtPassword.Text == "Password")
                {
                    txtPassword.Text = string.Empty;
                    txtPassword.ForeColor = Color.Black;
                    txtPassword.PasswordChar = '*';
                    txtPassword.UseSystemPasswordChar = true;
                    txtPassword.Font = new Font("Tahoma", 8F, FontStyle.Regular);
                }

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //---------------------------------------------------------------
        #region Read Web API
        //
        /// <summary>
        /// Reads the web API URL of the native server.
        /// </summary>
        private void GetWebAPI()
        {
            DataSet ds = new DataSet();
            string[] sSQL = new string[1];
            string sErr = string.Empty;

            try
            {
                // Get connect string
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnectionString, oTools.ConfigurationFileName, ref sErr) == 1)
                {
                    // Decrypts the stored value in place and removes the NUL characters left after
                    // decryption. If the read fails, sConnectionString stays empty, GetData
                    // returns an empty DataSet, and WebAPIURL keeps its earlier value.
                    if (Cryptography.Decrypt_String(sConnectionString, ref sConnectionString, ref sErr) == 1)
                        sConnectionString = sConnectionString.Replace("\0", "");
                }

                int iSrvId = -1;
                // GetServerId reads and decrypts the configuration again on its own, and it sets
                // iSrvId to at least 1 whenever that read succeeds. The value is always an int, so
                // adding it to the SQL text below only ever adds digits.
                GetServerId(ref iSrvId);

                sSQL[0] = "SELECT SERVER_DESC,SERVER_URL,EXT_SERVER_URL,WEB_API_SERVER_URL,WEB_API_SERVER_EXTERNAL_URL FROM SERVER_MST WHERE SERVER_ID = " + iSrvId.ToString();

                // Read data from db
                ds = GetData(sConnectionString, sSQL[0]);
                // Only the first row's WEB_API_SERVER_URL is used. When no row matches,
                // oTools.WebAPIURL is left untouched.
                if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    oTools.WebAPIURL = ds.Tables[0].Rows[0]["WEB_API_SERVER_URL"].ToString();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        //---------------------------------------------------------------
        #region Get Native ServerID
        //
        /// <summary>
        /// Api get Server ID from configuration file
        /// </summary>
        /// <param name="iSrvID"></param>
        /// <returns></returns>
        private int GetServerId(ref int iSrvID)
        {
            string sConn = string.Empty;
            string sErr = string.Empty;
            int iRet = -1;

            try
            {
                // Everything below, including the ServerID update, runs only when the
                // configuration entry was read. Otherwise any error text is shown and iSrvID keeps
                // the caller's value.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConn, oTools.ConfigurationFileName, ref sErr) == 1)
                {
                    // When decryption fails with an error message, the message is shown and the
                    // method returns before querying or changing iSrvID.
                    if (Cryptography.Decrypt_String(sConn, ref sConn, ref sErr) == 1)
                        sConn = sConn.Replace("\0", "");
                    else
                        if (sErr.Trim().Length > 0) { MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); return iRet; }

                    // The two-argument GetData is used here, so a failed query gives no rows and
                    // iSrvID falls through to the default below.
                    string sSQL = " SELECT NATIVE_SERVER_ID FROM SYS_CONFIG";
                    DataSet ds = GetData(sConn, sSQL);

                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // When parsing fails, TryParse writes 0 to iSrvID, so a NULL or
                        // non-numeric NATIVE_SERVER_ID becomes 0 and then 1 on the next line. When
                        // there is no row at all, the caller's -1 stays and is likewise raised to
                        // 1.
                        int.TryParse(ds.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iSrvID);
                    }

                    // if server id is empty set default to 1
                    if (iSrvID < 1) iSrvID = 1;

                    // Reset gateway diagnostics
                    try
                    {
                        // This step sits in its own try, so a gateway failure cannot stop the
                        // server id from being stored below.
                        Nucleus_GateWay oNativeGateway = new Nucleus_GateWay(iSrvID);
                        oNativeGateway.ResetDiagnosticsVariables(ref sErr);
                    }
                    catch
                    {
                    }

                    // Stores the id on the shared Tools object, so it is also visible to the code
                    // that passed Tools to this form.
                    oTools.ServerID = iSrvID;

                }
                else
                    if (sErr.Trim().Length > 0) MessageBox.Show(sErr, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception Ex) { MessageBox.Show(Ex.ToString()); }
            return iRet;
        }
        #endregion
    }
}
