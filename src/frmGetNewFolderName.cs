using System;
using System.Collections;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Asks for the name of a new folder (IsForFolder = 1) or file (0) on a remote server.
    /// sFileOrFolderName stays empty when the dialog is cancelled.
    /// </summary>
    public partial class frmGetNewFolderName : Form
    {
        public int IsForFolder = 1;
        /// <summary>
        /// Names already in the parent folder, upper case.
        /// </summary>
        public ArrayList ExistingFolderList = new ArrayList();
        public string sFileOrFolderName = string.Empty;

        public frmGetNewFolderName()
        {
            InitializeComponent();
        }

        private void frmGetNewFolderName_Load(object sender, EventArgs e)
        {
            lblName.Text = IsForFolder == 1 ? "Folder name:" : "File name:";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string sName = txtName.Text.Trim();
            string sError = string.Empty;
            // The names are checked against the rules of the remote (Windows) file system.
            if (sName.Length == 0)
                sError = "Please enter a name.";
            else if (sName.IndexOfAny("\\/:*?\"<>|".ToCharArray()) >= 0)
                sError = "A name cannot contain any of these characters: \\ / : * ? \" < > |";
            else if (ExistingFolderList != null && ExistingFolderList.Contains(sName.ToUpper()))
                sError = "'" + sName + "' already exists.";
            if (sError.Length > 0)
            {
                MessageBox.Show(sError, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtName.Focus();
                return;
            }
            sFileOrFolderName = sName;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            sFileOrFolderName = string.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
