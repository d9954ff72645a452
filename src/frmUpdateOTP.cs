/*
 * Shows a prompt for a 4-character one-time code that confirms acceptance of the license
 * agreement. On load it sets up a separate Shared.Tools session and looks up the user id,
 * organisation name and email. Confirm posts the code to the Utilities/ValidateOTP web API; if
 * validation passes, it marks the agreement accepted in LICENSE_CONFIG and sets iAccept to 1. The
 * text box's Tag mirrors what the user has typed, so the Leave and KeyPress handlers can tell real
 * input from the gray "Enter the code" placeholder.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Data.SqlClient;
using System.Web;
using ServerConfig.Utilities;
using ServerMsg;
using Shared;

namespace ServerConfig
{
    public partial class frmUpdateOTP : Form
    {
        Tools oTools;
        public bool bFromLicense = false;
        public bool bFromLicenseAgreemnetLink = false;
        /// <summary>
        /// Stays -1 unless Confirm gets a successful validation, which sets it to 1.
        /// </summary>
        public int iAccept = -1;
        public Shared.Tools roTools;
        /// <summary>
        /// Filled during load from SYS_CONFIG.ORG_EMAIL, then shown in the caption and written to
        /// MAIL_ID when the agreement is accepted.
        /// </summary>
        string sEmailId = string.Empty; DataSet oDsMailDetails = new DataSet();
        string docPath = Application.StartupPath + @"\License Agreement\SmartProject License Agreement.docx";
        string htmPath = Application.StartupPath + @"\License Agreement\SmartProject License Agreement.htm"; DataSet oDsVaultPath = new DataSet(); DataSet oDsAcceptDetails = new DataSet();
        string sErr = string.Empty; DataSet oDsFileDetails = new DataSet();
        /// <summary>
        /// oDsOrg receives two result tables, in the order of the two queries built in Load.
        /// </summary>
        DataSet oDsOrg = new DataSet(); string sUserId = string.Empty; string sOrganization = string.Empty;
        /// <summary>
        /// The ref argument is kept in oTools; the public roTools field is a different object,
        /// replaced in Load.
        /// </summary>
        public frmUpdateOTP(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();        }
        private void frmUpdateOTP_Load(object sender, EventArgs e)
        {
            // Any exception here, including the one GetNativeServerID throws when the server id is
            // missing, is swallowed and leaves the caption unset.
            try
            {
                roTools = new Shared.Tools();
                String[] squery = new String[2];
                string[] args = new string[2];
                int result = -1; CommonFunctions oCommonFunctions = new CommonFunctions(); string sMsg = string.Empty;
                if (oCommonFunctions.InitiliseTools(ref roTools, ref sMsg) == -1)
                {
                    MessageBox.Show(sMsg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The token is built from the native server id, the login name and this machine's
                // IP, so the server id must be resolved first.
                roTools.ServerID = GetNativeServerID(); string sClientIp = oCommonFunctions.GetMachineIp();
                roTools.sToken = oCommonFunctions.GenerateToken(roTools.ServerID.ToString(), "-1", roTools.LoginName, sClientIp);
                // Table 0 holds the user id and table 1 holds the organisation row, which is how
                // the two checks below index oDsOrg.
                squery[0] = "*,SELECT USER_ID FROM USER_MSTR WHERE LOGIN_NAME='" + oTools.CompileSQL(roTools.LoginName) + "'";
                squery[1] = "*,SELECT ORGANISATION_NAME,ORG_EMAIL FROM SYS_CONFIG";
                result = roTools.GetData(roTools.Native, squery, ref oDsOrg, ref sMsg);
                if (oDsOrg != null && oDsOrg.Tables.Count > 0 && oDsOrg.Tables[0].Rows.Count > 0)
                {
                    sUserId = oDsOrg.Tables[0].Rows[0]["USER_ID"].ToString();
                }
                if (oDsOrg != null && oDsOrg.Tables.Count > 1 && oDsOrg.Tables[1].Rows.Count > 0)
                {
                    sOrganization = oDsOrg.Tables[1].Rows[0]["ORGANISATION_NAME"].ToString();
                    sEmailId = oDsOrg.Tables[1].Rows[0]["ORG_EMAIL"].ToString();
                }
                lblCaption.Text = "To confirm the acceptance of Wrench SmartProject License agreement, please provide the OTP sent via email to " + sEmailId;
                // Tag is cleared after setting the placeholder text because TextChanged has just
                // copied "Enter the code" into Tag; an empty Tag means nothing has been typed yet.
                txtOTP.ForeColor = System.Drawing.Color.Gray; txtOTP.Text = "Enter the code"; txtOTP.Tag = "";
            }
            catch (Exception ex)
            { }
        }
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Exceptions anywhere in the confirm path are swallowed, leaving the form open without
            // a message.
            try
            {
                string[] sQuery = new string[1];
                string[] sArgs = new string[1];
                string sResult = string.Empty;int result = -1;
                OTPAuthentication objRequest = new OTPAuthentication();
                DataResponse response = new DataResponse();
                int iServerId = GetNativeServerID();
                Nucleus_GateWay gate = new Nucleus_GateWay(iServerId);
                string sToken = gate.GenerateToken(iServerId.ToString(), "-1", "ADMIN", gate.GetMachineIp());
                cWebAPI oWebAPI = new cWebAPI(ref oTools);
                // MaxLength is 4, so together with the length check exactly four characters are
                // required.
                if (txtOTP.Text == string.Empty || txtOTP.Text == "Enter the code" || txtOTP.Text.Length < 4)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_171"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);return;
                }
                if(objRequest!= null && objRequest.Token ==null)
                {
                   // OBJECT_ID comes from the USER_ID loaded in Load; the token here is generated
                   // for "ADMIN" rather than the login name.
                   objRequest = new OTPAuthentication { AUTHENTICATION_ID = roTools.LoginName, OTP = txtOTP.Text, Token = sToken, OBJECT_TYPE = 20, OBJECT_ID = Convert.ToInt32(sUserId) };
                    response = oWebAPI.Post<OTPAuthentication, DataResponse>("Utilities/ValidateOTP", objRequest);
                }
               
                if (response!=null && response.ProcessDetails[0].ProcessStatus == 1)
                {
                    // There is no WHERE clause, so every LICENSE_CONFIG row is updated. AGREED_ON
                    // is stored as DateTime.Now.ToString(), in the current culture's format.
                    sQuery[0] = "update LICENSE_CONFIG set accept_license_agreement =1,AGREED_BY = '" + oTools.CompileSQL(roTools.LoginName) + "', AGREED_COMPANY_NAME = '" + oTools.CompileSQL(sOrganization) + "',MAIL_ID = '" + oTools.CompileSQL(sEmailId) + "',AGREED_ON = '" + DateTime.Now.ToString() + "' ";
                    result = roTools.ExecuteSQL(roTools.Native, sQuery, ref sArgs, ref sErr);
                    iAccept = 1;
                }
                else
                {
                  
                    if (response != null && response.ProcessDetails.Count > 0 && response.ProcessDetails[0].ErrorDetails.Count > 0)
                    {
                        // Duplicate messages are dropped, and each pass overwrites sResult, so
                        // only the last distinct message is shown.
                        var err = response.ProcessDetails[0].ErrorDetails.Distinct();
                        foreach (ErrorDetail oErrorDetail in err)
                        {
                            sResult = oErrorDetail.ErrorMsg.ToString();
                        }
                    }
                }
                if (sResult != string.Empty)
                {
                    MessageBox.Show(sResult, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);return;
                }
                // Reached on success, and also when validation failed without any error details;
                // in that case iAccept remains -1.
                this.Close();
            }
            catch (Exception ex)
            { }

        }
        /// <summary>
        /// Reads the encrypted native connection string from the config file, decrypts it, and
        /// returns SYS_CONFIG.NATIVE_SERVER_ID.
        /// </summary>
        private int GetNativeServerID()
        {
            int iServerId = 0;
            string sValue = string.Empty;
            string sError = string.Empty;
            // If the config read fails, sValue stays empty and GetData throws M_038.
            if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sValue, oTools.ConfigurationFileName, ref sError) == 1)
            {
                if (Cryptography.Decrypt_String(sValue, ref sValue, ref sError) == 1)
                    sValue = sValue.Replace("\0", "");
            }
            string sSql = "SELECT NATIVE_SERVER_ID FROM SYS_CONFIG";
            DataSet ds = GetData(sValue, sSql);
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString().Length == 0)
                throw new Exception(MsgManager.GetMessage("M_048"));
            // A non-empty value that is not an integer leaves iServerId at 0 instead of throwing.
            int.TryParse(ds.Tables[0].Rows[0]["NATIVE_SERVER_ID"].ToString(), out iServerId);
            return iServerId;
        }
        /// <summary>
        /// Checks both arguments, then lets SqlDataAdapter.Fill open and close its own connection
        /// built from ConnectionString.
        /// </summary>
        private DataSet GetData(string ConnectionString, string SQL)
        {
            SqlDataAdapter da = null;
            DataSet ds = new DataSet();
            if (ConnectionString.Trim().Equals(string.Empty))
                throw new Exception(MsgManager.GetMessage("M_038"));
            if (SQL.Trim().Equals(string.Empty))
                throw new Exception(MsgManager.GetMessage("M_039"));
            da = new System.Data.SqlClient.SqlDataAdapter(SQL, ConnectionString);
            da.Fill(ds);
            return ds;
        }
        private void txtOTP_Leave(object sender, EventArgs e)
        {
            try
            {
                // TextChanged is detached so writing the placeholder does not copy it into Tag.
                // The finally block reattaches it even if an exception occurs.
                txtOTP.TextChanged -= new EventHandler(txtOTP_TextChanged);
                // An empty Tag means the box was left empty, for example after deleting every
                // character, so masking is turned off and the gray placeholder returns.
                if (txtOTP.Tag == null || txtOTP.Tag.ToString().Length == 0)
                {
                    txtOTP.Font = new Font("Tahoma", 14, FontStyle.Regular);
                    txtOTP.PasswordChar = '\0';
                    txtOTP.UseSystemPasswordChar = false;
                    txtOTP.ForeColor = System.Drawing.Color.Gray;
                    txtOTP.Text = "Enter the code";
                    txtOTP.Tag = "";
                }
            }
            catch { }
            finally
            {
                txtOTP.TextChanged += new EventHandler(txtOTP_TextChanged);
            }
        }

        private void txtOTP_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtOTP.Tag = txtOTP.Text;
            }
            catch { }
        }

        private void txtOTP_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Runs only while the placeholder is showing. It clears the box, turns on masking
                // and inserts the typed character itself.
                if (txtOTP.Tag == null || txtOTP.Tag.ToString().Length == 0)
                {
                    txtOTP.Text = ""; txtOTP.Tag = ""; txtOTP.PasswordChar = '*'; txtOTP.UseSystemPasswordChar = true;
                    txtOTP.ForeColor = System.Drawing.Color.Black;
                    txtOTP.Font = new Font("Tahoma", 14, FontStyle.Regular);
                    // Setting Text fires TextChanged, so Tag becomes the typed character and later
                    // key presses skip this branch.
                    txtOTP.Text = e.KeyChar.ToString();
                    txtOTP.SelectionStart = txtOTP.Text.Length;
                    // Clearing KeyChar stops the TextBox from inserting the character a second
                    // time.
                    e.KeyChar = '\0';
                }
            }
            catch { }
            finally
            {
            }
        }

  
    }
}
