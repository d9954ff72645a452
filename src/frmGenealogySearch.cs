/*
 * Searches GENEALOGY rows by a substring and lists the matches in a read-only grid that selects
 * one full row. On OK, the current row is copied into a one-row table for the caller. OK without a
 * current row leaves oDtGenalogy as it was.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Shared;

namespace ServerConfig
{
    /// <summary>
    /// Finds a genealogy by its text. On OK, oDtGenalogy holds the chosen row (columns
    /// GENEALOGY_STRING, GENO_KEY); it stays null when nothing is chosen.
    /// </summary>
    public partial class frmGenealogySearch : Form
    {
        public DataTable oDtGenalogy = null;
        private Tools oTools;

        public frmGenealogySearch(ref Tools roTools)
        {
            oTools = roTools;
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Each search replaces the grid's data. After an error the earlier results stay.
                dgvResult.DataSource = SearchGenealogy(txtSearch.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// GENEALOGY rows (GENO_KEY, GENEALOGY_STRING) whose text contains vsText.
        /// </summary>
        private DataTable SearchGenealogy(string vsText)
        {
            DataTable oDt = new DataTable("GENEALOGY");
            // The adapter opens and closes the connection itself during Fill.
            using (SqlDataAdapter oDa = new SqlDataAdapter("SELECT GENO_KEY, GENEALOGY_STRING FROM GENEALOGY WHERE GENEALOGY_STRING LIKE @TEXT ORDER BY GENEALOGY_STRING", oTools.ConnectionString))
            {
                // The % wildcards go inside the parameter value. An empty box therefore matches
                // every row with a non-null GENEALOGY_STRING, and a % or _ the user types acts as
                // a wildcard.
                oDa.SelectCommand.Parameters.AddWithValue("@TEXT", "%" + vsText + "%");
                oDa.Fill(oDt);
            }
            return oDt;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView oRowView = dgvResult.CurrentRow == null ? null : dgvResult.CurrentRow.DataBoundItem as DataRowView;
            if (oRowView != null)
            {
                // Clone copies only the schema, and ImportRow then adds the chosen row. The result
                // is a table with the same columns that is separate from the grid's source.
                oDtGenalogy = oRowView.Row.Table.Clone();
                oDtGenalogy.ImportRow(oRowView.Row);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel clears any choice made earlier.
            oDtGenalogy = null;
            Close();
        }
    }
}
