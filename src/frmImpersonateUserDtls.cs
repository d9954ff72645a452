using System;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Edits the user name and password used to reach a vault in another domain. The caller sets
    /// sUserName/sPassword and reads them back when DialogResult is OK.
    /// </summary>
    public partial class frmImpersonateUserDtls : Form
    {
        public string sUserName = string.Empty;
        public string sPassword = string.Empty;

        public frmImpersonateUserDtls()
        {
            InitializeComponent();
        }

        private void frmImpersonateUserDtls_Load(object sender, EventArgs e)
        {
            txtUserName.Text = sUserName;
            txtPassword.Text = sPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            sUserName = txtUserName.Text.Trim();
            sPassword = txtPassword.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
