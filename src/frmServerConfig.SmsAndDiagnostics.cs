/*
 * Maintains SMS provider rows, connection-pool limits, the authentication choice, query and
 * performance diagnosis settings, and the module license file for the server configuration form.
 * Each database handler reads the "Native DB Connect String" from the configuration file, decrypts
 * it, strips NUL characters and then runs SQL through GetData or ExecuteQuery. The provider grid
 * is bound to oDsServiceProvider.Tables[0], and oDsHeader and oDsCountryCode hold detail rows
 * keyed by the same SMS_PROVIDER_ID. The provider buttons act only when exactly one grid row is
 * selected. The default and enable/disable buttons write to the database, call GetServiceProvider
 * to reload, and then put focus back on the saved row handle.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Management;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using ServerMsg;
using System.Globalization;
using System.Net.Mail;
using Shared;

namespace ServerConfig
{
    public partial class frmServerConfig : Form
    {
        #region "Private Methods"

        /// <summary>
        /// Loads every SMS provider into oDsServiceProvider, numbers the rows in SL_NO starting at
        /// 1, sets the enable/disable caption from the first row and binds the grid to the table.
        /// Any exception is shown in a message box, and the previous data source stays bound.
        /// </summary>
        private void GetServiceProvider()
        {
            string[] strQuery = new string[1];
            string connectionString = "";
            string sTmp = string.Empty;
            try
            {
                // Decryption and NUL stripping run only when the read and the decrypt calls both
                // return 1. Otherwise the length check below decides whether anything is loaded.
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref connectionString, oTools.ConfigurationFileName, ref sTmp) == 1)
                    if (Cryptography.Decrypt_String(connectionString, ref connectionString, ref sTmp) == 1)
                        connectionString = connectionString.Replace("\0", "");

                // An empty or blank connection string skips the load, so the grid keeps whatever
                // it was bound to before.
                if (connectionString.Trim().Length > 0)
                {
                    // The stored flags show as IS_DEFAULT 'Yes'/'No' and IS_ENABLED
                    // 'Enabled'/'Disabled', the texts the buttons below test; STATUS is 'U' and
                    // SL_NO 0 for every row. SL_NO is filled in after loading.
                    strQuery[0] = "SELECT SMS_PROVIDER_ID,\r\n                                       CASE WHEN IS_DEFAULT = 1 THEN 'Yes' ELSE 'No' END AS IS_DEFAULT, CASE WHEN IS_ENABLED = 1 THEN 'Enabled' ELSE 'Disabled' END AS IS_ENABLED,SMS_PROVIDER_NAME  PROVIDER_NAME,\r\n                                        NULL PROVIDER_URL,\r\n                                        NULL CALL_METHOD,NULL CALL_TEXT,'U' AS STATUS, 0 AS SL_NO FROM SMS_PROVIDERS";
                    // The result replaces the shared dataset that the remove, default and
                    // enable/disable handlers filter and select from.
                    oDsServiceProvider = GetData(connectionString, strQuery[0]);

                    if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0 && oDsServiceProvider.Tables[0].Rows.Count > 0)
                    {
                        // SL_NO comes back as 0 from the query and is numbered here by row
                        // position. For example, three providers get 1, 2 and 3 in the order the
                        // query returned them.
                        for (int i = 0; i < oDsServiceProvider.Tables[0].Rows.Count; i++)
                        {
                            oDsServiceProvider.Tables[0].Rows[i]["SL_NO"] = i + 1;
                        }

                        // The caption follows the first row only, not the selected row.
                        // grdSMS_MouseClick switches it when a row is clicked. Any text other than
                        // the two tested values leaves the caption unchanged.
                        if (oDsServiceProvider.Tables[0].Rows[0]["IS_ENABLED"].ToString() == "Enabled")
                            this.btnSMSEnableDisable.Text = "Disable";
                        else if (oDsServiceProvider.Tables[0].Rows[0]["IS_ENABLED"].ToString() == "Disabled")
                            this.btnSMSEnableDisable.Text = "Enable";
                    }
                    else
                        this.btnSMSEnableDisable.Text = "Enable/ Disable";

                    // The table is bound even when it has no rows, so an empty grid is shown. A
                    // null dataset leaves the old binding in place.
                    if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                        grdSMS.DataSource = oDsServiceProvider.Tables[0];
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Loads the country-code rows and the header rows of all providers into oDsCountryCode and
        /// oDsHeader, keyed by SMS_PROVIDER_ID. Neither is bound to a grid here. btnSMSRemove_Click
        /// filters both when a provider is deleted. Failures are shown in a message box.
        /// </summary>
        private void GetHeaderAndCountryCode()
        {
            string[] strQuery = new string[2];
            string connectionString = "";
            string sTmp = string.Empty;
            try
            {
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref connectionString, oTools.ConfigurationFileName, ref sTmp) == 1)
                    if (Cryptography.Decrypt_String(connectionString, ref connectionString, ref sTmp) == 1)
                        connectionString = connectionString.Replace("\0", "");

                if (connectionString.Trim().Length > 0)
                {
                    strQuery[0] = "SELECT SMS_PROVIDER_ID,PREFIX,COUNTRY_NAME FROM SMS_PROVIDER_COUNTRY_CODES";
                    oDsCountryCode = GetData(connectionString, strQuery[0]);

                    strQuery[1] = "SELECT SMS_PROVIDER_ID,HEADER_NAME,HEADER_VALUE FROM SMS_PROVIDER_HEADER_DTLS";
                    oDsHeader = GetData(connectionString, strQuery[1]);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        #endregion "Private Methods"

        #region "Events"

        /// <summary>
        /// Deletes the one selected provider after confirmation, in the database and then in the
        /// three cached datasets. The cached datasets are filtered locally rather than reloaded.
        /// </summary>
        private void btnSMSRemove_Click(object sender, EventArgs e)
        {
            string[] strSQL = new string[3];
            string connectionString = "";
            string sTmp = string.Empty;
            try
            {
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref connectionString, oTools.ConfigurationFileName, ref sTmp) == 1)
                    if (Cryptography.Decrypt_String(connectionString, ref connectionString, ref sTmp) == 1)
                        connectionString = connectionString.Replace("\0", "");
                GridView gridViewSMS = grdSMS.DefaultView as GridView;
                // When no row is selected, or more than one, the handler does nothing and shows no
                // message.
                if (grdvwSMS != null && grdvwSMS.SelectedRowsCount == 1)
                {
                    System.Data.DataRow[] CurrRow = new DataRow[1];
                    // GetSelectedRows()[0] is the first selected row handle. GetDataRow maps that
                    // handle to its DataRow in the bound table.
                    CurrRow[0] = grdvwSMS.GetDataRow(grdvwSMS.GetSelectedRows()[0]);
                    if (CurrRow != null && CurrRow[0] != null && CurrRow[0]["SMS_PROVIDER_ID"] != null && CurrRow[0]["SMS_PROVIDER_ID"].ToString() != "")
                    {
                        // Answering No returns before any SQL runs.
                        if (MessageBox.Show(MsgManager.GetMessage("M_077"), "Wrench", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;

                        // The id is parsed to an int and written back as text, so only a numeric
                        // value reaches the statements. A non-numeric id throws FormatException
                        // before anything runs, and the catch below shows it. The two detail
                        // tables are cleared before the SMS_PROVIDERS row, all in one ExecuteQuery
                        // call.
                        strSQL[0] = "DELETE FROM SMS_PROVIDER_COUNTRY_CODES WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                        strSQL[1] = "DELETE FROM SMS_PROVIDER_HEADER_DTLS WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                        strSQL[2] = "DELETE FROM SMS_PROVIDERS WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                        ExecuteQuery(connectionString, strSQL);

                        // The RowFilter hides the removed id, and ToTable copies only the visible
                        // rows into a new table held by a fresh DataSet. For example, providers 4,
                        // 7 and 9 with 7 removed leave a table holding 4 and 9.
                        System.Data.DataTable tmpTable = new System.Data.DataTable();
                        if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                        {
                            oDsServiceProvider.Tables[0].DefaultView.RowFilter = "SMS_PROVIDER_ID <> " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            tmpTable = oDsServiceProvider.Tables[0].DefaultView.ToTable();
                            oDsServiceProvider = new DataSet();
                            oDsServiceProvider.Tables.Add(tmpTable);
                        }

                        // Renumbers the remaining rows, so 4 and 9 get SL_NO 1 and 2.
                        if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0 && oDsServiceProvider.Tables[0].Rows.Count > 0)
                        {
                            for (int i = 0; i < oDsServiceProvider.Tables[0].Rows.Count; i++)
                            {
                                oDsServiceProvider.Tables[0].Rows[i]["SL_NO"] = i + 1;
                            }
                        }
                        // Rebinding is needed because the grid still points at the old table
                        // object.
                        if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                            grdSMS.DataSource = oDsServiceProvider.Tables[0];

                        // The header and country-code caches get the same filter and copy, so they
                        // no longer hold rows of the deleted provider.
                        if (oDsHeader != null && oDsHeader.Tables.Count > 0)
                        {
                            oDsHeader.Tables[0].DefaultView.RowFilter = "SMS_PROVIDER_ID <> " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            tmpTable = oDsHeader.Tables[0].DefaultView.ToTable();
                            oDsHeader = new DataSet();
                            oDsHeader.Tables.Add(tmpTable);
                        }

                        if (oDsCountryCode != null && oDsCountryCode.Tables.Count > 0)
                        {
                            oDsCountryCode.Tables[0].DefaultView.RowFilter = "SMS_PROVIDER_ID <> " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            tmpTable = oDsCountryCode.Tables[0].DefaultView.ToTable();
                            oDsCountryCode = new DataSet();
                            oDsCountryCode.Tables.Add(tmpTable);
                        }
                    }
                    else
                        MessageBox.Show(MsgManager.GetMessage("M_076"), "Wrench", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Makes the one selected provider the default. If another provider holds the flag, one
        /// batch clears it and sets the new one. If the selected provider is already the default,
        /// nothing is written. If no provider is the default, a single update sets it.
        /// </summary>
        private void btnSMSDefault_Click(object sender, EventArgs e)
        {
            string[] strSQL = new string[2];
            string[] strSQL2 = new string[1];
            string connectionString = "";
            string sTmp = string.Empty;
            try
            {
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref connectionString, oTools.ConfigurationFileName, ref sTmp) == 1)
                    if (Cryptography.Decrypt_String(connectionString, ref connectionString, ref sTmp) == 1)
                        connectionString = connectionString.Replace("\0", "");

                GridView gridViewSMS = grdSMS.DefaultView as GridView;
                if (grdvwSMS != null && grdvwSMS.SelectedRowsCount == 1)
                {
                    System.Data.DataRow[] Defaultprovider = null;
                    if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                        Defaultprovider = oDsServiceProvider.Tables[0].Select("IS_DEFAULT='Yes'");

                    // A provider that is already the default is cleared in the same batch.
                    if (Defaultprovider != null && Defaultprovider.Length != 0)
                    {
                        // The focused handle is saved so that focus returns to the same position
                        // after GetServiceProvider rebinds the grid.
                        int rowHandle = -1;
                        rowHandle = grdvwSMS.FocusedRowHandle;
                        System.Data.DataRow[] CurrRow = new DataRow[1];
                        CurrRow[0] = grdvwSMS.GetDataRow(grdvwSMS.GetSelectedRows()[0]);
                        if (CurrRow != null && CurrRow[0] != null && CurrRow[0]["SMS_PROVIDER_ID"] != null && CurrRow[0]["SMS_PROVIDER_ID"].ToString() != "" &&
                            Defaultprovider[0]["SMS_PROVIDER_ID"] != null && Defaultprovider[0]["SMS_PROVIDER_ID"].ToString() != "")
                        {
                            // When both ids are equal, no SQL runs and only the focus is restored.
                            if (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString()) != Convert.ToInt32(Defaultprovider[0]["SMS_PROVIDER_ID"].ToString()))
                            {
                                strSQL[0] = "UPDATE SMS_PROVIDERS SET IS_DEFAULT = 0 WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(Defaultprovider[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                                strSQL[1] = "UPDATE SMS_PROVIDERS SET IS_DEFAULT = 1 WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                                ExecuteQuery(connectionString, strSQL);
                                // Reloading refreshes the Yes/No texts, which the next Select
                                // above relies on.
                                GetServiceProvider();
                            }
                        }
                        grdvwSMS.FocusedRowHandle = rowHandle;
                    }
                    else
                    {
                        // No cached row reads 'Yes', so only the flag of the selected provider is
                        // set.
                        System.Data.DataRow[] CurrRow = new DataRow[1];
                        CurrRow[0] = grdvwSMS.GetDataRow(grdvwSMS.GetSelectedRows()[0]);
                        if (CurrRow != null && CurrRow[0] != null && CurrRow[0]["SMS_PROVIDER_ID"] != null && CurrRow[0]["SMS_PROVIDER_ID"].ToString() != "")
                        {
                            int rowHandle = -1;
                            rowHandle = grdvwSMS.FocusedRowHandle;
                            strSQL2[0] = "UPDATE SMS_PROVIDERS SET IS_DEFAULT = 1 WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            ExecuteQuery(connectionString, strSQL2);
                            GetServiceProvider();
                            grdvwSMS.FocusedRowHandle = rowHandle;
                        }
                        else
                            MessageBox.Show(MsgManager.GetMessage("M_076"), "Wrench", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Flips the enabled flag of the one selected provider. The handler updates the cached row
        /// text, writes the flag, then reloads through GetServiceProvider and restores focus. When
        /// the selection is missing, multiple or has an empty IS_ENABLED, it shows the M_076
        /// message instead.
        /// </summary>
        private void btnSMSEnableDisable_Click(object sender, EventArgs e)
        {
            string[] strUpdateQuery = new string[1];
            string connectionString = string.Empty;
            string sTmp = string.Empty;
            try
            {
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref connectionString, oTools.ConfigurationFileName, ref sTmp) == 1)
                    if (Cryptography.Decrypt_String(connectionString, ref connectionString, ref sTmp) == 1)
                        connectionString = connectionString.Replace("\0", "");
                GridView gridViewSMS = grdSMS.DefaultView as GridView;
                if (grdvwSMS != null && grdvwSMS.SelectedRowsCount == 1)
                {
                    System.Data.DataRow[] CurrRow = new DataRow[1];
                    CurrRow[0] = grdvwSMS.GetDataRow(grdvwSMS.GetSelectedRows()[0]);
                    // Only IS_ENABLED is checked for blanks here. A blank SMS_PROVIDER_ID throws
                    // FormatException at the int conversion below, and the catch shows it.
                    if (CurrRow != null && CurrRow[0] != null && CurrRow[0]["IS_ENABLED"] != null && CurrRow[0]["IS_ENABLED"].ToString() != "")
                    {
                        int rowHandle = -1;
                        rowHandle = grdvwSMS.FocusedRowHandle;
                        System.Data.DataRow[] drSelectedProvider = null;
                        if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                            drSelectedProvider = oDsServiceProvider.Tables[0].Select("SMS_PROVIDER_ID=" + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString());

                        if (drSelectedProvider != null && drSelectedProvider.Length != 0 && drSelectedProvider[0]["IS_ENABLED"].ToString() == "Enabled")
                        {
                            strUpdateQuery[0] = "UPDATE SMS_PROVIDERS SET IS_ENABLED = 0 WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            // The cached text is flipped and AcceptChanges marks the table
                            // unchanged. The reload below then replaces this dataset with fresh
                            // database values.
                            drSelectedProvider[0]["IS_ENABLED"] = "Disabled";
                            if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                                oDsServiceProvider.Tables[0].AcceptChanges();
                        }
                        else if (drSelectedProvider != null && drSelectedProvider.Length != 0 && drSelectedProvider[0]["IS_ENABLED"].ToString() == "Disabled")
                        {
                            strUpdateQuery[0] = "UPDATE SMS_PROVIDERS SET IS_ENABLED = 1 WHERE SMS_PROVIDER_ID = " + (Convert.ToInt32(CurrRow[0]["SMS_PROVIDER_ID"].ToString())).ToString();
                            drSelectedProvider[0]["IS_ENABLED"] = "Enabled";
                            if (oDsServiceProvider != null && oDsServiceProvider.Tables.Count > 0)
                                oDsServiceProvider.Tables[0].AcceptChanges();
                        }
                        ExecuteQuery(connectionString, strUpdateQuery);
                        // The reload also resets the button caption from the first row, which can
                        // differ from the row that was just toggled.
                        GetServiceProvider();
                        grdvwSMS.FocusedRowHandle = rowHandle;
                    }
                    else
                        MessageBox.Show(MsgManager.GetMessage("M_076"), "Wrench", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                    MessageBox.Show(MsgManager.GetMessage("M_076"), "Wrench", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void grdSMS_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void grdSMS_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Sets the enable/disable caption from the first selected row. Unlike the buttons, this
        /// handler accepts any number of selected rows. Values other than Enabled or Disabled leave
        /// the caption as it was.
        /// </summary>
        private void grdSMS_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                GridView gridViewSMS = grdSMS.DefaultView as GridView;
                if (grdvwSMS != null && grdvwSMS.SelectedRowsCount > 0)
                {
                    System.Data.DataRow[] CurrRow = new DataRow[1];
                    CurrRow[0] = grdvwSMS.GetDataRow(grdvwSMS.GetSelectedRows()[0]);
                    if (CurrRow != null && CurrRow.Length != 0 && CurrRow[0] != null)
                    {
                        if (CurrRow[0]["IS_ENABLED"] != null && CurrRow[0]["IS_ENABLED"].ToString() != "")
                        {
                            if (CurrRow[0]["IS_ENABLED"].ToString() == "Enabled")
                                btnSMSEnableDisable.Text = "Disable";
                            if (CurrRow[0]["IS_ENABLED"].ToString() == "Disabled")
                                btnSMSEnableDisable.Text = "Enable";
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Has no body, so clicking it adds nothing.
        /// </summary>
        private void btnSMSAdd_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Turns the maximum pool size limit on or off and keeps the two spinners consistent.
        /// NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
        /// Minimum..Maximum, so the order of these assignments matters. Such an exception is shown
        /// by the catch.
        /// </summary>
        private void chkEnableMaxPoolSize_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableMaxPoolSize.Checked)
                {
                    lblMaxPoolSize.Enabled = true;
                    numericupdownMaximumPoolSize.Enabled = true;
                    // Value is set to 100 first, and then Minimum is raised to the minimum pool
                    // size. If the minimum spinner reads 20, the range becomes 20 and up while
                    // Value stays at 100.
                    numericupdownMaximumPoolSize.Value = 100;
                    numericupdownMaximumPoolSize.Minimum = numericupdownMinimumPoolSize.Value;
                    chkEnableMaxPoolSize.Text = "Disable maximum pool size";
                }
                else
                {
                    lblMaxPoolSize.Enabled = false;
                    numericupdownMaximumPoolSize.Enabled = false;
                    // Minimum is lowered to 0 before Value is set to 0. Setting Value first would
                    // throw whenever the old Minimum was above 0, for example 20.
                    numericupdownMaximumPoolSize.Minimum = 0;
                    numericupdownMaximumPoolSize.Value = 0;
                    // Removes the cap on the minimum spinner that the Enter and Leave handlers set
                    // while the limit was on.
                    numericupdownMinimumPoolSize.Maximum = 100;
                    chkEnableMaxPoolSize.Text = "Enable maximum pool size";
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void cmbAuthentication_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Index 0 enables the login name and password fields and shows the M_007 caption.
                // Any other index disables both, empties them and shows M_032.
                if (cmbAuthentication.SelectedIndex == 0)
                {
                    lblNote1.Text = MsgManager.GetCaptions("M_007");
                    txtCreateConfig_LoginName.Enabled = true;
                    txtCreateConfig_Password.Enabled = true;
                    lblDBPwd.Enabled = true;
                    lblDbLoginName.Enabled = true;
                }
                else
                {
                    lblNote1.Text = MsgManager.GetCaptions("M_032");
                    txtCreateConfig_LoginName.Enabled = false;
                    txtCreateConfig_Password.Enabled = false;
                    txtCreateConfig_LoginName.Text = "";
                    txtCreateConfig_Password.Text = "";
                    lblDBPwd.Enabled = false;
                    lblDbLoginName.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// While the limit is on, the maximum spinner cannot go below the minimum pool size. When
        /// Minimum rises above the current Value, NumericUpDown raises Value to match. For example,
        /// a minimum of 30 lifts a maximum of 25 to 30.
        /// </summary>
        private void numericupdownMaximumPoolSize_Enter(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableMaxPoolSize.Checked)
                    numericupdownMaximumPoolSize.Minimum = numericupdownMinimumPoolSize.Value;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Repeats the same floor when focus leaves the minimum spinner, so a new minimum applies
        /// at once.
        /// </summary>
        private void numericupdownMinimumPoolSize_Leave(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableMaxPoolSize.Checked)
                    numericupdownMaximumPoolSize.Minimum = numericupdownMinimumPoolSize.Value;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// While the limit is on, the minimum spinner is capped at the maximum pool size, but never
        /// above 100. A maximum of 60 caps it at 60, and a maximum of 250 caps it at 100. With the
        /// limit off, the cap is 100. Lowering Maximum below Value also lowers Value.
        /// </summary>
        private void numericupdownMinimumPoolSize_Enter(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableMaxPoolSize.Checked)
                {
                    if (numericupdownMaximumPoolSize.Value < 100)
                        numericupdownMinimumPoolSize.Maximum = numericupdownMaximumPoolSize.Value;
                    else
                        numericupdownMinimumPoolSize.Maximum = 100;
                }
                else
                    numericupdownMinimumPoolSize.Maximum = 100;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Applies the same cap when focus leaves the maximum spinner, so a lowered maximum limits
        /// the minimum spinner at once.
        /// </summary>
        private void numericupdownMaximumPoolSize_Leave(object sender, EventArgs e)
        {
            try
            {
                if (chkEnableMaxPoolSize.Checked)
                {
                    if (numericupdownMaximumPoolSize.Value < 100)
                        numericupdownMinimumPoolSize.Maximum = numericupdownMaximumPoolSize.Value;
                    else
                        numericupdownMinimumPoolSize.Maximum = 100;
                }
                else
                    numericupdownMinimumPoolSize.Maximum = 100;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Checks the inputs and then writes the diagnosis switches, the query time threshold and
        /// the expiry into SYS_CONFIG. Validation failures show a warning and return.
        /// Configuration, decryption or SQL failures surface as the M_168 or M_170 message through
        /// the outer catch.
        /// </summary>
        private void btnSaveDiagnostics_Click(object sender, EventArgs e)
        {
            try
            {
                // Query diagnosis needs a time threshold above zero. Performance diagnosis alone
                // needs none.
                if (chkQryDiagnostics.Checked && numExecTime.Value <= 0)
                {
                    MessageBox.Show(MsgManager.GetMessage("M_166"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                else
                {
                    string Expdate, Exptime, expdatetime;
                    // The date is formatted as yyyy-MM-dd with an en-US culture and the time on the
                    // 24-hour clock, which needs no AM/PM designator (some cultures have none). For
                    // example, 2 March at 3:05 PM becomes "yyyy-MM-dd 15:05" with the date filled
                    // in. That combined string is parsed back for the past-time check and is also
                    // stored as text.
                    Expdate = dtpExpDate.Value.Date.ToString("yyyy-MM-dd", CultureInfo.CreateSpecificCulture("en-US"));
                    Exptime = dtpExpTime.Value.ToString("HH:mm");
                    expdatetime = Expdate + " " + Exptime;

                    // The parsed expiry has minute precision, so seconds count as zero. Picking
                    // 15:05 when the clock reads 15:05:30 yields a time in the past, and the M_167
                    // warning stops the save.
                    if (Convert.ToDateTime(expdatetime) < DateTime.Now)
                    {
                        MessageBox.Show(MsgManager.GetMessage("M_167"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    string sConnectionString = string.Empty;
                    string sErrMsg = string.Empty;
                    string sConnEncrypted = string.Empty;
                    string strErr = string.Empty;
                    string strQry = string.Empty;

                    // Each step of getting the connection string must succeed. The file must
                    // exist, and the read and the decrypt must not return a negative value. Any
                    // failure throws M_168, which the outer catch shows.
                    if (!System.IO.File.Exists(oTools.ConfigurationFileName))
                        throw new Exception(MsgManager.GetMessage("M_168"));
                    if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnEncrypted, oTools.ConfigurationFileName, ref sErrMsg) < 0)
                        throw new Exception(MsgManager.GetMessage("M_168"));
                    if (Cryptography.Decrypt_String(sConnEncrypted, ref sConnectionString, ref sErrMsg) < 0)
                        throw new Exception(MsgManager.GetMessage("M_168"));
                    sConnectionString = sConnectionString.Replace("\0", "");

                    // The UPDATE has no WHERE clause, so it sets these columns on every SYS_CONFIG
                    // row. The switches become the quoted text '1' or '0'. The threshold and the
                    // combined expiry text are stored as quoted strings. For example, query
                    // diagnosis on with 500 writes QUERY_DIAGNOSIS = '1' and
                    // QUERY_DIAG_TIME_MILLISEC = '500'.
                    strQry = "UPDATE SYS_CONFIG SET PERFORMANCE_DIAGNOSIS = '" + (chkPerfDiagnostics.Checked ? "1" : "0") + "', "
                        + "QUERY_DIAGNOSIS = '" + (chkQryDiagnostics.Checked ? "1" : "0") + "', QUERY_DIAG_TIME_MILLISEC = "
                        + "'" + numExecTime.Value.ToString() + "', DIAGNOSIS_EXPIRY_DATE = '" + expdatetime.ToString() + "' ";

                    // Any ExecuteQuery failure is replaced by the M_170 message. The success
                    // message appears only after the statement returns.
                    try
                    {
                        ExecuteQuery(sConnectionString, strQry);
                        MessageBox.Show(MsgManager.GetMessage("M_169"), oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    catch
                    {
                        throw new Exception(MsgManager.GetMessage("M_170"));
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Unchecking query diagnosis zeroes the threshold, which the save then writes as '0'. Any
        /// exception here, such as a spinner Minimum above 0, is ignored silently.
        /// </summary>
        private void chkQryDiagnostics_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (!chkQryDiagnostics.Checked)
                    numExecTime.Value = 0;
            }
            catch { }
        }

        /// <summary>
        /// Only initialises the shared tools. When InitiliseTools returns -1, its error description
        /// is shown as a warning. A successful call takes no further action.
        /// </summary>
        private void lnklblLicenseAgreement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Shared.Tools oSharedTools = new Shared.Tools();
            string sErrDescription = string.Empty;
            try
            {
                CommonFunctions oCommonFunctions = new CommonFunctions();
                if (oCommonFunctions.InitiliseTools(ref oSharedTools, ref sErrDescription) == -1)
                {
                    MessageBox.Show(sErrDescription, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void grdLicenseList_Click(object sender, EventArgs e)
        {
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }

        private void gridControl1_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick a .LIC file and copies it as ModuleKey.LIC into the Web API server
        /// path read from the database. It then reloads the license details. Cancelling the dialog
        /// does nothing.
        /// </summary>
        private void btnUploadmoduleLicense_Click(object sender, EventArgs e)
        {
            string[] strQuery = new string[1];
            System.Data.DataSet dsServer = new System.Data.DataSet();
            System.Data.DataSet dsImages = new System.Data.DataSet();
            string sTemp = string.Empty;
            CommonFunctions cmnFunc = new CommonFunctions();
            int nRetVal = -1;
            string sErrDescription = string.Empty;
            string sWorkStationId = string.Empty;
            string sAppPath = string.Empty;
            string sFileName = string.Empty;
            ///Get module licence file
            Shared.Tools oSharedTools = new Shared.Tools();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.CheckPathExists = true;
            fdlg.CheckFileExists = true;
            fdlg.Multiselect = false;
            fdlg.DefaultExt = "LIC";
            fdlg.Filter = "Licence Files (*.LIC)|*.LIC";
            fdlg.FileName = "ModuleKey.LIC";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                cWebAPI pWebapi = new cWebAPI(ref oTools);
                // The shared tools must be initialised before their GetData and Native members are
                // used below. On -1, the error is shown and the upload stops.
                if (cmnFunc.InitiliseTools(ref oSharedTools, ref sErrDescription) == -1)
                {
                    MessageBox.Show(sErrDescription, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                strQuery[0] = "*,SELECT WEB_API_SERVER_PATH,ATOM_SERVICE_URL,SERVER_ID FROM SERVER_MST SM INNER JOIN SYS_CONFIG SC ON SC.NATIVE_SERVER_ID=SM.SERVER_ID";
                nRetVal = oSharedTools.GetData(oSharedTools.Native, strQuery, ref dsServer, ref sErrDescription);
                // Only the first returned row is used. Convert.ToString turns a DBNull path into
                // an empty string, which leads to the configure-path warning below.
                sAppPath = Convert.ToString(dsServer.Tables[0].Rows[0]["WEB_API_SERVER_PATH"]);
                if (sAppPath.Length == 0)
                {
                    MessageBox.Show("Please configure Web API Server Path before uploading module license file", "Wrench Enterprise", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    // The destination name is always ModuleKey.LIC, whatever the picked file is
                    // called. File.Copy with overwrite true replaces an existing copy.
                    sAppPath = Path.Combine(sAppPath, "ModuleKey.LIC");

                    File.Copy(fdlg.FileName, sAppPath, true);
                    // Reloads the license details with false and the same shared tools instance
                    // that was just initialised.
                    LoadLicenseDetails(false, ref oSharedTools);
                }
            }
        }

        /// <summary>
        /// Clears all the diagnosis settings in SYS_CONFIG to NULL and reloads the configuration
        /// file. Errors, including the M_168 and M_170 messages thrown here, are shown.
        /// </summary>
        private void btnStopDiagnostic_Click(object sender, EventArgs e)
        {
            try
            {
                string sConnectionString = string.Empty;
                string sErrMsg = string.Empty;
                string sConnEncrypted = string.Empty;
                string strErr = string.Empty;
                string strQry = string.Empty;

                // Reads and decrypts the connection string exactly as btnSaveDiagnostics_Click
                // does, failing with M_168 at the first step that does not succeed.
                if (!System.IO.File.Exists(oTools.ConfigurationFileName))
                    throw new Exception(MsgManager.GetMessage("M_168"));
                if (Tools.ReadConfigData(oTools.ConfigAppName, "Native DB Connect String", ref sConnEncrypted, oTools.ConfigurationFileName, ref sErrMsg) < 0)
                    throw new Exception(MsgManager.GetMessage("M_168"));
                if (Cryptography.Decrypt_String(sConnEncrypted, ref sConnectionString, ref sErrMsg) < 0)
                    throw new Exception(MsgManager.GetMessage("M_168"));
                sConnectionString = sConnectionString.Replace("\0", "");

                // No WHERE clause, so all four diagnosis columns become NULL on every SYS_CONFIG
                // row.
                strQry = "UPDATE SYS_CONFIG SET PERFORMANCE_DIAGNOSIS =NULL,QUERY_DIAGNOSIS =NULL,"
                    + "QUERY_DIAG_TIME_MILLISEC =NULL,DIAGNOSIS_EXPIRY_DATE = NULL";

                try
                {
                    // LoadConfigurationFile runs inside the same try block. A failure there, even
                    // after the success message, is also reported as M_170.
                    ExecuteQuery(sConnectionString, strQry);
                    MessageBox.Show("Diagnosis Stopped Sucessfully", oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    LoadConfigurationFile();
                }
                catch
                {
                    throw new Exception(MsgManager.GetMessage("M_170"));
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Function to validate Emaild Address
        /// </summary>
        public bool IsValidEmailId(string emailaddress)
        {
            try
            {
                MailAddress m = new MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        #endregion "Events"
    }
}
