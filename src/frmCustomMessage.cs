/*
 * Shows a message and, when the log file it is given exists, lets the user load that file's text
 * into a hidden box that makes the window taller.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Shows a script error in plain words; Details shows the error log file written for it.
    /// </summary>
    public partial class frmCustomMessage : Form
    {
        private string sLogFileName = string.Empty;

        public frmCustomMessage(ref string rsMessage, ref string rsLogFileName)
        {
            InitializeComponent();
            lblMessage.Text = rsMessage;
            sLogFileName = rsLogFileName;
            // The check runs once, at construction, so a null or empty path leaves Details
            // disabled.
            btnDetails.Enabled = File.Exists(sLogFileName);
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            try
            {
                txtDetails.Text = File.ReadAllText(sLogFileName);
                txtDetails.Visible = true;
                // Details is disabled only after a read succeeds, so the height grows once (box
                // height plus 10 pixels). A failed read leaves the button enabled for another try.
                btnDetails.Enabled = false;
                Height += txtDetails.Height + 10;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
