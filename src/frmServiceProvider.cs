/*
 * Fills the edit controls from the caller's provider row and binds the header and prefix tables to
 * two grids on load. Save checks that the name is not empty and not used by another live provider,
 * and picks the id to use. It then writes the controls back into the same row and stamps that id
 * on every header and prefix row. All changes land in objects the caller passed in, so the caller
 * reads bSaved after the form closes to decide whether to keep them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Shared;

namespace ServerConfig
{
    /// <summary>
    /// Edits one SMS service provider in memory: the caller's row (oDrServiceProviderRow), its
    /// headers (oDtHeader) and country prefixes (oDtCountryCode). On Save every value is written
    /// to them, bSaved is set and the caller merges them into its data sets. A new provider
    /// (bAdd) gets the next free SMS_PROVIDER_ID of oDsExistingServiceProviders.
    /// </summary>
    public partial class frmServiceProvider : Form
    {
        public DataSet oDsExistingServiceProviders = null;
        public DataRow oDrServiceProviderRow = null;
        public DataTable oDtHeader = null;
        public DataTable oDtCountryCode = null;
        public bool bAdd = false;
        public bool bSaved = false;
        public int iSelServiceProvider = 0;

        public frmServiceProvider(ref Tools roTools)
        {
            InitializeComponent();
        }

        private void frmServiceProvider_Load(object sender, EventArgs e)
        {
            // When adding, the controls keep their blank designer values and only the grids are
            // bound.
            if (!bAdd && oDrServiceProviderRow != null)
            {
                txtName.Text = oDrServiceProviderRow["PROVIDER_NAME"].ToString();
                txtURL.Text = oDrServiceProviderRow["PROVIDER_URL"].ToString();
                cmbCallMethod.Text = oDrServiceProviderRow["CALL_METHOD"].ToString();
                txtCallText.Text = oDrServiceProviderRow["CALL_TEXT"].ToString();
                // Any stored text other than exactly "Enabled" or "Yes" leaves the box unchecked.
                chkEnabled.Checked = oDrServiceProviderRow["IS_ENABLED"].ToString() == "Enabled";
                chkDefault.Checked = oDrServiceProviderRow["IS_DEFAULT"].ToString() == "Yes";
            }
            BindGrid(dgvHeader, oDtHeader);
            BindGrid(dgvCountryCode, oDtCountryCode);
        }

        private static void BindGrid(DataGridView oGrid, DataTable oDt)
        {
            oGrid.DataSource = oDt;
            // A null table leaves the grid empty, and the id column is hidden only when the bound
            // table has one.
            if (oDt != null && oGrid.Columns.Contains("SMS_PROVIDER_ID"))
                oGrid.Columns["SMS_PROVIDER_ID"].Visible = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string sName = txtName.Text.Trim();
                if (sName.Length == 0)
                    throw new Exception("Please enter the provider name.");
                // When adding, this loop ends with the highest existing id plus one; for ids 3, 1,
                // 7 it goes 1→4, stays 4, then 8, and with no rows it stays 1.
                int iProviderId = bAdd ? 1 : iSelServiceProvider;
                if (oDsExistingServiceProviders != null && oDsExistingServiceProviders.Tables.Count > 0)
                {
                    foreach (DataRow oRow in oDsExistingServiceProviders.Tables[0].Rows)
                    {
                        // A deleted row's fields can't be read, and the edited row itself would
                        // otherwise clash with its own name.
                        if (oRow.RowState == DataRowState.Deleted || oRow == oDrServiceProviderRow)
                            continue;
                        int iId = Convert.ToInt32(oRow["SMS_PROVIDER_ID"]);
                        // Names are compared trimmed and case-insensitively, so "Acme " clashes
                        // with "acme".
                        if (iId != iSelServiceProvider && string.Equals(oRow["PROVIDER_NAME"].ToString().Trim(), sName, StringComparison.OrdinalIgnoreCase))
                            throw new Exception("A provider named '" + sName + "' already exists.");
                        if (bAdd && iId >= iProviderId)
                            iProviderId = iId + 1;
                    }
                }
                if (oDrServiceProviderRow == null)
                    throw new Exception("No service provider row to save into.");

                // Pushes any cell still being edited into the tables before they are accepted and
                // stamped.
                dgvHeader.EndEdit();
                dgvCountryCode.EndEdit();
                if (bAdd)
                    oDrServiceProviderRow["SMS_PROVIDER_ID"] = iProviderId;
                oDrServiceProviderRow["PROVIDER_NAME"] = sName;
                oDrServiceProviderRow["PROVIDER_URL"] = txtURL.Text.Trim();
                oDrServiceProviderRow["CALL_METHOD"] = cmbCallMethod.Text.Trim();
                oDrServiceProviderRow["CALL_TEXT"] = txtCallText.Text;
                oDrServiceProviderRow["IS_ENABLED"] = chkEnabled.Checked ? "Enabled" : "Disabled";
                oDrServiceProviderRow["IS_DEFAULT"] = chkDefault.Checked ? "Yes" : "No";
                // Rows deleted in a grid leave the table here; the caller copies what remains.
                foreach (DataTable oDt in new DataTable[] { oDtHeader, oDtCountryCode })
                {
                    if (oDt == null)
                        continue;
                    // Accepting first means the loop sees only live rows, since writing to a
                    // deleted row would throw.
                    oDt.AcceptChanges();
                    foreach (DataRow oRow in oDt.Rows)
                        oRow["SMS_PROVIDER_ID"] = iProviderId;
                }
                // Reached only when every step succeeded; any failure above leaves bSaved false
                // and the form open.
                bSaved = true;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here leaves bSaved false, although cell edits already made in the grids
            // remain in the caller's tables.
            Close();
        }
    }
}
