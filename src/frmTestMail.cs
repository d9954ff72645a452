using System;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Sends a test mail with the SMTP page's settings, which the caller copies into the public
    /// fields before ShowDialog. iAuthMode is an Enumerators.SMTP_Mode value, SSLMode an
    /// Enumerators.SSLMode value.
    /// </summary>
    public partial class frmTestMail : Form
    {
        public string SMailServer = string.Empty;
        public string Spassword = string.Empty;
        public string SScope = string.Empty;
        public string SEWS_SERVER_URL = string.Empty;
        public string SsystemEmailAddress = string.Empty;
        public bool BlnEditFromMailAddress = true;
        public bool BlnShowPassword = true;
        public int PortNumber = 25;
        public int UseSmtpAuthentication = 0;
        public int SSLMode = 0;
        public int iAuthMode = 0;
        public string ClientId = string.Empty;
        public string TenantId = string.Empty;
        public string CLIENT_SECRET = string.Empty;
        public string REPLY_URL = string.Empty;
        public string LOGIN_URL = string.Empty;

        public frmTestMail()
        {
            InitializeComponent();
        }

        private void frmTestMail_Load(object sender, EventArgs e)
        {
            txtFrom.Text = SsystemEmailAddress;
            txtFrom.ReadOnly = !BlnEditFromMailAddress;
            if (!BlnShowPassword)
            {
                // The rows below the password move up into its place.
                lblPassword.Visible = false;
                txtPassword.Visible = false;
                foreach (Control oControl in Controls)
                    if (oControl.Top > txtPassword.Top)
                        oControl.Top -= 30;
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                SendTestMail();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SendTestMail()
        {
            throw new NotImplementedException("Mail: settings, test mail, notification mail");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
