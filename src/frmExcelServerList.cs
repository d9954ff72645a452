using System;
using System.Data;
using System.Windows.Forms;

namespace ServerConfig
{
    /// <summary>
    /// Adds (OperationMode.New) or edits (Properties, row in oDrSelectedServer) an Excel server
    /// URL of satellite server iServerID in EXCEL_SERVER_MST. DialogResult OK means saved.
    /// </summary>
    public partial class frmExcelServerList : Form
    {
        public DataRow oDrSelectedServer = null;
        private string sConnectionString;
        private Enumerators.OperationMode eOperationMode;
        private int iServerID;

        public frmExcelServerList(string vsConnectionString, Enumerators.OperationMode veOperationMode, int viServerID)
        {
            sConnectionString = vsConnectionString;
            eOperationMode = veOperationMode;
            iServerID = viServerID;
            InitializeComponent();
        }

        private void frmExcelServerList_Load(object sender, EventArgs e)
        {
            if (eOperationMode == Enumerators.OperationMode.Properties && oDrSelectedServer != null)
                txtURL.Text = oDrSelectedServer["EXCEL_SERVER_URL"].ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (!CustomRegularExpressions.IsValidURL(txtURL.Text.Trim()))
                    throw new Exception("Please enter a valid Excel server URL.");
                SaveExcelServer(txtURL.Text.Trim());
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void SaveExcelServer(string vsUrl)
        {
            throw new NotImplementedException("Satellite servers");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
