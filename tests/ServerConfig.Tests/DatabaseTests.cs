/*
 * Creates the product database through the configuration page, then tests that page's connection
 * test, first-run Next, later Save and connection-string building against a SqlServerStandIn.
 * ScriptedDatabase runs the DB script once in its constructor and keeps the messages it raised. It
 * serves as the fixture here and as the base of ApplicationServers. Query, Exec and ExecIn give
 * tests direct SQL access to the catalog. OpenConfigPage deletes the settings file so the window
 * opens in its first-run state, then fills the connection fields.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    /// <summary>
    /// A SQL Server stand-in on which the configuration page's "run DB script" job has created the
    /// database, as a user does on the first run.
    /// </summary>
    public class ScriptedDatabase : SqlServerStandIn
    {
        /// <summary>
        /// Used both as the catalog typed into the page and in every connection string the tests
        /// open.
        /// </summary>
        public const string Catalog = "WrenchEPC";
        /// <summary>
        /// A copy is kept because Ui.Messages is shared and is cleared and refilled by later
        /// windows.
        /// </summary>
        public readonly System.Collections.Generic.List<string> ScriptMessages;

        public ScriptedDatabase()
        {
            // The window is disposed once the script has run; only the created catalog and the
            // messages remain.
            using (frmServerConfig oForm = DatabaseTests.OpenConfigPage(this, Password))
            {
                // The tests' host runs from the SDK's folder, so the script beside the program is picked by hand.
                Ui.Get<TextBox>(oForm, "txtCreateDB_ScriptFilePath").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WrenchEPC6.XML");
                Ui.Get<Button>(oForm, "btnRunDbScript").PerformClick();
                ScriptMessages = new System.Collections.Generic.List<string>(Ui.Messages);
            }
        }

        public DataTable Query(string sSql)
        {
            DataSet oDs = new DataSet();
            // Fill creates no table for a batch that returns no rows, so sSql must end in a SELECT
            // or Tables[0] throws.
            new SqlDataAdapter(sSql, ConnectionString(Catalog)).Fill(oDs);
            return oDs.Tables[0];
        }

        public void Exec(string sSql, params object[] aArgs)
        {
            ExecIn(Catalog, sSql, aArgs);
        }

        public void ExecIn(string sCatalog, string sSql, params object[] aArgs)
        {
            using (SqlConnection oCn = new SqlConnection(ConnectionString(sCatalog)))
            using (SqlCommand oCmd = new SqlCommand(sSql, oCn))
            {
                // Arguments bind by position as @P0, @P1, and so on; for example Exec("DELETE FROM
                // T WHERE ID = @P0", 5) binds 5 to @P0.
                for (int i = 0; i < aArgs.Length; i++)
                    oCmd.Parameters.AddWithValue("@P" + i, aArgs[i]);
                oCn.Open();
                oCmd.ExecuteNonQuery();
            }
        }
    }

    public class DatabaseTests : IClassFixture<ScriptedDatabase>
    {
        private readonly ScriptedDatabase oDb;

        public DatabaseTests(ScriptedDatabase db)
        {
            oDb = db;
        }

        /// <summary>First run: the main window on the configuration page, its connection fields filled in.</summary>
        public static frmServerConfig OpenConfigPage(SqlServerStandIn oSql, string sPassword)
        {
            Tools oTools = new Tools();
            // Without a settings file the window opens on its first-run configuration page.
            File.Delete(oTools.ConfigurationFileName);
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            Ui.Get<TextBox>(oForm, "txtCreateConfig_LoginName").Text = SqlServerStandIn.Login;
            Ui.Get<TextBox>(oForm, "txtCreateConfig_Password").Text = sPassword;
            Ui.Get<TextBox>(oForm, "txtCreateConfig_DataSource").Text = oSql.DataSource;
            // The control name is used exactly as the form spells it.
            Ui.Get<TextBox>(oForm, "txtCreateConfig_InitialCatelog").Text = ScriptedDatabase.Catalog;
            return oForm;
        }

        [Fact]
        public void RunScriptCreatesTheSeededDatabase()
        {
            // The script run raised no message at all.
            Assert.Equal(new string[0], oDb.ScriptMessages);
            Assert.Equal(1, oDb.Query("SELECT COUNT(*) FROM USER_MSTR WHERE LOGIN_NAME = 'ADMIN'").Rows[0][0]);
            Assert.Equal(1, oDb.Query("SELECT NATIVE_SERVER_ID FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void TestConnectionReportsGoodAndWrongPasswords()
        {
            using (frmServerConfig oForm = OpenConfigPage(oDb, SqlServerStandIn.Password))
            {
                Button btnTest = Ui.Get<Button>(oForm, "btnCreateConfig_TestConnection");
                btnTest.PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_001") }, Ui.Messages);

                // Cleared so that the wrong-password click is the only source of the message
                // checked below.
                Ui.Messages.Clear();
                Ui.Get<TextBox>(oForm, "txtCreateConfig_Password").Text = "wrong";
                btnTest.PerformClick();
                Assert.Single(Ui.Messages);
                // SQL Server's own login error text reaches the user.
                Assert.Contains("Login failed for user 'sa'", Ui.Messages[0]);
            }
        }

        [Fact]
        public void NextOnTheFirstRunAndSaveLaterWriteTheSettingsFileAndTheDatabase()
        {
            // A separate Tools object, read only after the window closes, sees exactly what Next
            // saved.
            Tools oTools = new Tools();
            using (frmServerConfig oForm = OpenConfigPage(oDb, SqlServerStandIn.Password))
            {
                Ui.Get<NumericUpDown>(oForm, "numericupdownMinimumPoolSize").Value = 5;
                Ui.Get<CheckBox>(oForm, "chkEnableMaxPoolSize").Checked = true;
                Ui.Get<NumericUpDown>(oForm, "numericupdownMaximumPoolSize").Value = 50;
                Ui.Get<NumericUpDown>(oForm, "nudTimeOutNormalUser").Value = 40;
                Ui.Get<NumericUpDown>(oForm, "nudFrequencyOfScheduler").Value = 3;
                Ui.Get<TextBox>(oForm, "txtProxyURL").Text = "http://127.0.0.1:3128";
                Ui.Get<TextBox>(oForm, "txtProxyUserName").Text = "proxyuser";
                Ui.Get<TextBox>(oForm, "txtProxyPassword").Text = "proxypass";

                Ui.Get<Button>(oForm, "btnNext").PerformClick();

                Assert.Equal(new string[0], Ui.Messages);
                // A successful Next moves the page to the external notifications tab.
                Assert.Equal("tpExternalNotifications", Ui.Get<TabControl>(oForm, "tcCM").SelectedTab.Name);
            }
            oTools.SetConnectionString();
            Assert.Contains("Initial Catalog=" + ScriptedDatabase.Catalog + ";", oTools.ConnectionString);
            // The pool sizes 5 and 50 set above appear in this order in the stored connection
            // string.
            Assert.Contains("Min Pool Size=5;Max Pool Size=50;", oTools.ConnectionString);
            Assert.Equal(1, oTools.CheckDBConnection());
            string sUrl = "", sUser = "", sPassword = "";
            oTools.GetProxyDetailsFromConfigFile(ref sUrl, ref sUser, ref sPassword);
            Assert.Equal(new[] { "http://127.0.0.1:3128", "proxyuser", "proxypass" }, new[] { sUrl, sUser, sPassword });
            DataRow oSys = oDb.Query("SELECT DB_TYPE, TIMEOUT_NORMAL_USER, SCHEDULER_INTERVAL FROM SYS_CONFIG").Rows[0];
            Assert.Equal("SQL_SERVER", oSys["DB_TYPE"]);
            Assert.Equal(40, oSys["TIMEOUT_NORMAL_USER"]);
            // Compared as a decimal so the check holds whatever numeric type the column returns.
            Assert.Equal(3m, Convert.ToDecimal(oSys["SCHEDULER_INTERVAL"]));
            Assert.Equal(1, oDb.Query("SELECT COUNT(*) FROM CONFIG_TRANSPORT").Rows[0][0]);

            // Started again with these settings, the page shows them and its own Save button.
            Ui.CloseMessageBoxes();
            // oTools now holds saved settings, so this window opens as a configured server and
            // shows its own Save panel.
            using (frmServerConfig oForm = new frmServerConfig(ref oTools))
            {
                Ui.Show(oForm);
                Assert.Equal(ScriptedDatabase.Catalog, Ui.Get<TextBox>(oForm, "txtCreateConfig_InitialCatelog").Text);
                Assert.True(Ui.Get<Panel>(oForm, "pnlSaveConfigurationFile").Visible);
                Ui.Get<NumericUpDown>(oForm, "nudTimeOutNormalUser").Value = 45;
                Ui.Get<Button>(oForm, "btnCreateConfig_Save").PerformClick();
                Assert.Equal(ServerMsg.MsgManager.GetMessage("M_152"), Ui.Messages[Ui.Messages.Count - 1]);
            }
            // Save wrote the new timeout of 45 to SYS_CONFIG.
            Assert.Equal(45, oDb.Query("SELECT TIMEOUT_NORMAL_USER FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void WindowsAuthenticationBuildsAnIntegratedSecurityConnection()
        {
            using (frmServerConfig oForm = OpenConfigPage(oDb, SqlServerStandIn.Password))
            {
                // Index 1 selects Windows authentication, so the login and password passed below
                // are empty.
                Ui.Get<ComboBox>(oForm, "cmbAuthentication").SelectedIndex = 1;
                string sConn = (string)Ui.Call(oForm, "CreateConnectionString", "", "", oDb.DataSource, ScriptedDatabase.Catalog);
                Assert.StartsWith("Data Source=" + oDb.DataSource + ";Integrated Security=True;Initial Catalog=", sConn);
                // The page was opened without ticking chkEnableMaxPoolSize, so no maximum pool
                // size is added.
                Assert.DoesNotContain("Max Pool Size", sConn);
            }
        }
    }
}
