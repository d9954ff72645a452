using System;
using System.Data;
using System.Windows.Forms;
using Shared;
using ReturnCode_Nucleus = Shared.NucleusEnumerators.ReturnCode_Nucleus;
using Mail = Shared.NucleusEnumerators.Mail;

namespace ServerConfig
{
    /// <summary>
    /// Licence agreement notification. The callers only set bFromLicense and call SendMail; the
    /// window itself is not shown.
    /// </summary>
    public partial class frmLicenseAgreement : Form
    {
        public bool bFromLicense = false;
        private Tools oTools;

        public frmLicenseAgreement(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        /// <summary>
        /// While the licence agreement is not accepted (LICENSE_CONFIG), mails the organisation
        /// (SYS_CONFIG ORG_EMAIL) that it waits for acceptance, through cMail as
        /// SendNotificationMail does, without the document and the OTP of the acceptance mail.
        /// Errors are thrown for the caller to show.
        /// </summary>
        public void SendMail()
        {
            DataSet oDs = null;
            DataSet oInput = null;
            string sErr = string.Empty;
            string[] sOutput = null;

            if (oTools.GetData(oTools.Native, new string[] { "*,SELECT ORGANISATION_NAME,ORG_EMAIL FROM SYS_CONFIG",
                "*,SELECT ISNULL(ACCEPT_LICENSE_AGREEMENT,0) ACCEPT_LICENSE_AGREEMENT FROM LICENSE_CONFIG" }, ref oDs, ref sErr) != 1)
                throw new Exception(sErr);
            if (oDs.Tables[1].Rows.Count > 0 && oDs.Tables[1].Rows[0]["ACCEPT_LICENSE_AGREEMENT"].ToString() == "1")
                return;
            string sOrgName = oDs.Tables[0].Rows[0]["ORGANISATION_NAME"].ToString().Trim();
            string sEMailId = oDs.Tables[0].Rows[0]["ORG_EMAIL"].ToString().Trim();
            if (sOrgName.Length == 0 || sEMailId.Length == 0)
                throw new Exception(ServerMsg.MsgManager.GetMessage("M_172"));

            string sContent = "Greetings,\r\n\r\n<p align='right'>Date: " + DateTime.Now.ToString("dd-MMM-yyyy hh:mm tt") + "</p>\r\n " +
                "<p align='justify'>You are receiving this email as part of deployment of SmartProject suite of software products in your organisation. " +
                "The SmartProject software license agreement on behalf of <b>" + sOrgName + "</b> is not accepted yet: please send it for acceptance " +
                "from the ‘Configuration Manager’ application and confirm it there with the OTP you receive.</p>\r\n" +
                "   -Sent from SmartProject®" + "\r\n";
            cMail oMail = new cMail(ref oTools);
            oMail.GetSchema(Mail.Operations.SendMail, ref oInput, ref sOutput);
            oInput.Tables["INPUT_MAIN"].Rows.Add(1, "SmartProject License Agreement. ", sContent, 0, 0, 0, 3, 1);
            oInput.Tables["INPUT_MAIL_RECIPIENTS_EXTERNAL"].Rows.Add(1, sEMailId, 0);
            if (oMail.MailOperations(Mail.Operations.SendMail, ref oInput, ref sOutput) != ReturnCode_Nucleus.SUCCESSFUL)
                throw new Exception(string.Join(Environment.NewLine, sOutput));
        }
    }
}
