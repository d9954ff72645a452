using System;
using System.Windows.Forms;
using Shared;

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

        public void SendMail()
        {
            throw new NotImplementedException("Mail: settings, test mail, notification mail");
        }
    }
}
