using System;
using System.Collections.Specialized;
using System.Net;
using System.Net.Mail;
using System.Security;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Newtonsoft.Json.Linq;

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
                // A mail exception tells its cause (refused connection, failed sign-in) in its inner exception.
                MessageBox.Show(ex.InnerException == null ? ex.Message : ex.Message + " " + ex.InnerException.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// OAuth app-only: through Exchange (SendThroughExchange). Otherwise through SMTP (the page
        /// offers no test for delegated OAuth); with
        /// authentication the sender signs in as the From address with the password typed here when
        /// this form shows its password box, else as the system address with the server password.
        /// </summary>
        private void SendTestMail()
        {
            using (MailMessage oMessage = new MailMessage(txtFrom.Text.Trim(), txtTo.Text.Trim(), txtSubject.Text, txtBody.Text))
            {
                if (iAuthMode == (int)Enumerators.SMTP_Mode.SMTP_OAUTH_APP_TOKEN)
                    SendThroughExchange(oMessage);
                else if (UseSmtpAuthentication == 1)
                    cMail.SendSmtp(SMailServer, PortNumber, SSLMode, BlnShowPassword ? txtFrom.Text.Trim() : SsystemEmailAddress,
                        BlnShowPassword ? txtPassword.Text : Spassword, oMessage);
                else
                    cMail.SendSmtp(SMailServer, PortNumber, SSLMode, null, null, oMessage);
            }
            MessageBox.Show("Test mail sent.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Gets an app-only token for ClientId from the sign-in service at LOGIN_URL of TenantId for
        /// SScope, then sends the message as the From mailbox with an EWS CreateItem request to
        /// SEWS_SERVER_URL.
        /// </summary>
        private void SendThroughExchange(MailMessage oMessage)
        {
            string sLogin = LOGIN_URL.Trim().TrimEnd('/');
            string sFrom = SecurityElement.Escape(oMessage.From.Address);
            string sToken;
            using (WebClient oClient = new WebClient())
            {
                NameValueCollection oForm = new NameValueCollection();
                oForm.Add("grant_type", "client_credentials");
                oForm.Add("client_id", ClientId);
                oForm.Add("client_secret", CLIENT_SECRET);
                oForm.Add("scope", SScope);
                byte[] aAnswer = oClient.UploadValues(sLogin + "/" + TenantId.Trim() + "/oauth2/v2.0/token", oForm);
                sToken = (string)JObject.Parse(Encoding.UTF8.GetString(aAnswer))["access_token"];
            }
            string sRequest = "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
                + "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:t=\"http://schemas.microsoft.com/exchange/services/2006/types\" xmlns:m=\"http://schemas.microsoft.com/exchange/services/2006/messages\">"
                + "<soap:Header><t:RequestServerVersion Version=\"Exchange2013_SP1\"/>"
                + "<t:ExchangeImpersonation><t:ConnectingSID><t:PrimarySmtpAddress>" + sFrom + "</t:PrimarySmtpAddress></t:ConnectingSID></t:ExchangeImpersonation></soap:Header>"
                + "<soap:Body><m:CreateItem MessageDisposition=\"SendOnly\"><m:Items><t:Message>"
                + "<t:Subject>" + SecurityElement.Escape(oMessage.Subject) + "</t:Subject>"
                + "<t:Body BodyType=\"Text\">" + SecurityElement.Escape(oMessage.Body) + "</t:Body>"
                + "<t:ToRecipients><t:Mailbox><t:EmailAddress>" + SecurityElement.Escape(oMessage.To[0].Address) + "</t:EmailAddress></t:Mailbox></t:ToRecipients>"
                + "<t:From><t:Mailbox><t:EmailAddress>" + sFrom + "</t:EmailAddress></t:Mailbox></t:From>"
                + "</t:Message></m:Items></m:CreateItem></soap:Body></soap:Envelope>";
            XmlDocument oAnswer = new XmlDocument();
            using (WebClient oClient = new WebClient())
            {
                oClient.Encoding = Encoding.UTF8;
                oClient.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                oClient.Headers[HttpRequestHeader.Authorization] = "Bearer " + sToken;
                oClient.Headers["X-AnchorMailbox"] = oMessage.From.Address;
                oAnswer.LoadXml(oClient.UploadString(SEWS_SERVER_URL, sRequest));
            }
            XmlElement oResult = (XmlElement)oAnswer.SelectSingleNode("//*[@ResponseClass]");
            if (oResult == null || oResult.GetAttribute("ResponseClass") != "Success")
                throw new Exception(oResult == null ? "Exchange gave no answer." : oResult.SelectSingleNode("*[local-name()='MessageText']").InnerText);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
