/*
 * Exercises the external notification page. OpenMailPage writes the settings file and opens the
 * main window on that tab without logging in, FillSmtp types SMTP values, and SendTestMail answers
 * the test mail window from a timer. Results are read from Ui.Messages, the SmtpServer's printed
 * output, files written under oApp.DataDir and rows in the shared database. Tests that change
 * shared rows put them back in finally blocks.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    public class MailTests : IClassFixture<ScriptedDatabase>
    {
        private readonly ScriptedDatabase oDb;

        public MailTests(ScriptedDatabase db)
        {
            oDb = db;
        }

        /// <summary>Settings naming the created database, then the main window on the mail settings page.</summary>
        private frmServerConfig OpenMailPage()
        {
            Tools oTools = new Tools();
            string sCipher = "", sErr = "";
            Cryptography.Encrypt_String(oDb.ConnectionString(ScriptedDatabase.Catalog), ref sCipher, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "Native DB Connect String", sCipher, oTools.ConfigurationFileName, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "File Transport Mode", "0", oTools.ConfigurationFileName, ref sErr);
            oTools.SetConnectionString();
            Ui.CloseMessageBoxes();
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            // Messages is cleared after the tab is selected, so each test sees only what its own
            // steps produce.
            Ui.Get<TabControl>(oForm, "tcCM").SelectedTab = Ui.Get<TabPage>(oForm, "tpExternalNotifications");
            Ui.Messages.Clear();
            return oForm;
        }

        private static void FillSmtp(frmServerConfig oForm, string sPort, string sPassword)
        {
            Ui.Get<TextBox>(oForm, "txtSMTP_Server").Text = "127.0.0.1";
            Ui.Get<TextBox>(oForm, "txtSMTP_Port").Text = sPort;
            Ui.Get<TextBox>(oForm, "txtSMTP_EmailAddress").Text = "system@localhost";
            Ui.Get<TextBox>(oForm, "txtAuthenticationMailId").Text = "system@localhost";
            Ui.Get<TextBox>(oForm, "txtServer_Password").Text = sPassword;
        }

        /// <summary>Clicks Test Mail; in the test mail window types the recipient and sends.</summary>
        private static void SendTestMail(frmServerConfig oForm)
        {
            // btnTestMail returns only after the test mail window closes, so a timer on the
            // message loop finds that window, fills it and sends while the click is running; the
            // timer stops itself once it finds the window.
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                frmTestMail oMail = Application.OpenForms.OfType<frmTestMail>().FirstOrDefault(f => f.Visible);
                if (oMail == null) return;
                oTimer.Stop();
                Ui.Get<TextBox>(oMail, "txtTo").Text = "someone@localhost";
                // A From address is typed only when the window opens without one.
                if (Ui.Get<TextBox>(oMail, "txtFrom").Text == "")
                    Ui.Get<TextBox>(oMail, "txtFrom").Text = "user@localhost";
                Ui.Get<Button>(oMail, "btnSend").PerformClick();
                oMail.Close();
            };
            oTimer.Start();
            Ui.Get<Button>(oForm, "btnTestMail").PerformClick();
            // Stopped again in case the window never appeared, so the timer cannot act during a
            // later test.
            oTimer.Stop();
        }

        [Fact]
        public void SavedSmtpSettingsLoadBackAndTheNotificationMailReachesTheServer()
        {
            using (SmtpServer oSmtp = new SmtpServer())
            {
                using (frmServerConfig oForm = OpenMailPage())
                {
                    FillSmtp(oForm, oSmtp.Port.ToString(), "secret");
                    Ui.Get<Button>(oForm, "btnSMTP_Save").PerformClick();
                    Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_153") }, Ui.Messages);
                }
                // Saving also sends a notification mail, read here from what the server printed.
                string sPrinted = oSmtp.Printed("END MESSAGE");
                Assert.Contains("Subject: SmartProject License Agreement.", sPrinted);
                Assert.Contains("To: admin@localhost", sPrinted);
                Assert.Contains("From: system@localhost", sPrinted);
            }
            Assert.Equal("system@localhost", oDb.Query("SELECT SMTP_SENDER_ID FROM SYS_CONFIG").Rows[0][0]);
            // Saving with the default protocol stores AUTHENTICATION_PROTOCOL 1, which loads back
            // below as chkSMTPDefaultProtocol checked.
            Assert.Equal(1, oDb.Query("SELECT AUTHENTICATION_PROTOCOL FROM CONFIG_MAIL").Rows[0][0]);
            // The sender address is also written to the System user.
            Assert.Equal("system@localhost", oDb.Query("SELECT EXT_MAIL_ID FROM USER_MSTR WHERE LOGIN_NAME = 'System'").Rows[0][0]);

            using (frmServerConfig oForm = OpenMailPage())
            {
                Assert.Equal("127.0.0.1", Ui.Get<TextBox>(oForm, "txtSMTP_Server").Text);
                Assert.Equal("secret", Ui.Get<TextBox>(oForm, "txtServer_Password").Text);
                Assert.True(Ui.Get<CheckBox>(oForm, "chkSMTPDefaultProtocol").Checked);
            }
        }

        [Fact]
        public void SmtpTestMailIsPrintedByTheServer()
        {
            using (SmtpServer oSmtp = new SmtpServer())
            using (frmServerConfig oForm = OpenMailPage())
            {
                FillSmtp(oForm, oSmtp.Port.ToString(), "secret");
                SendTestMail(oForm);
                Assert.Equal(new[] { "Test mail sent." }, Ui.Messages);
                string sPrinted = oSmtp.Printed("END MESSAGE");
                Assert.Contains("To: someone@localhost", sPrinted);
                Assert.Contains("This is a test mail.", sPrinted);
            }
        }

        [Fact]
        public void TestMailNeedsThePasswordAndANumericPort()
        {
            using (frmServerConfig oForm = OpenMailPage())
            {
                FillSmtp(oForm, "25", "");
                Ui.Get<Button>(oForm, "btnTestMail").PerformClick();
                FillSmtp(oForm, "twenty-five", "secret");
                Ui.Get<Button>(oForm, "btnTestMail").PerformClick();
                // An empty password is stopped with M_179 before any sending; the non-numeric port
                // then fails parsing. The order of the two messages matches the two clicks.
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_179"), "Input string was not in a correct format." }, Ui.Messages);
            }
        }

        [Fact]
        public void AnUnreachableServerIsReportedBySaveAndTestMail()
        {
            using (frmServerConfig oForm = OpenMailPage())
            {
                FillSmtp(oForm, "1", "secret");
                Ui.Get<Button>(oForm, "btnSMTP_Save").PerformClick();
                SendTestMail(oForm);
                // Port 1 refuses the connection, giving three messages: M_153 from Save first,
                // then two that mention Connection refused.
                Assert.Equal(3, Ui.Messages.Count);
                Assert.Equal(ServerMsg.MsgManager.GetMessage("M_153"), Ui.Messages[0]);
                Assert.All(Ui.Messages.Skip(1), m => Assert.Contains("Connection refused", m));
            }
        }

        [Fact]
        public void OAuthAppOnlyTestMailReachesExchange()
        {
            using (AppServerStandIn oApp = new AppServerStandIn(oDb.ConnectionString(ScriptedDatabase.Catalog)))
            {
                // Points the OAuth scope and the Exchange web service URL at oApp, so the token
                // request and the send both go to it.
                oDb.Query("UPDATE CONFIG_MAIL SET SCOPE = '" + oApp.Url(".default") + "', EWS_SERVER_URL = '" + oApp.Url("EWS/Exchange.asmx") + "'; SELECT 1");
                using (frmServerConfig oForm = OpenMailPage())
                {
                    Ui.Get<ComboBox>(oForm, "cmbAuthenticationProtocol").SelectedIndex = 1;
                    Ui.Get<RadioButton>(oForm, "rdbAppOnlyAuth").Checked = true;
                    Ui.Get<TextBox>(oForm, "txtLoginUrl").Text = oApp.Url("");
                    Ui.Get<TextBox>(oForm, "txtApplicationClientId").Text = "client-1";
                    Ui.Get<TextBox>(oForm, "txtDirectoryTenantId").Text = "tenant-1";
                    Ui.Get<TextBox>(oForm, "txtClientSecretValue").Text = "client-secret";
                    Ui.Get<RadioButton>(oForm, "rdb_OAth_SendEmailFromAuthEmail").Checked = true;
                    FillSmtp(oForm, "25", "secret");
                    SendTestMail(oForm);
                    Assert.Equal(new[] { "Test mail sent." }, Ui.Messages);
                }
                // Single requires exactly one mail file, so the test mail was written once.
                string sMail = File.ReadAllText(Directory.GetFiles(Path.Combine(oApp.DataDir, "mail")).Single());
                Assert.Contains("<t:EmailAddress>someone@localhost</t:EmailAddress>", sMail);
                Assert.Contains("This is a test mail.", sMail);
            }
        }

        [Fact]
        public void ASecretThatDoesNotDecryptIsReportedWhenThePageLoads()
        {
            // A plain-text secret that fails to decrypt is stored before the page loads.
            oDb.Exec("UPDATE CONFIG_MAIL SET CLIENT_SECRET = 'typed-secret'");
            try
            {
                using (frmServerConfig oForm = OpenMailPage())
                {
                    // Leaving the page for tpConfigurationFiles brings up the
                    // incomplete-configuration message.
                    Ui.Get<TabControl>(oForm, "tcCM").SelectedTab = Ui.Get<TabPage>(oForm, "tpConfigurationFiles");
                    Assert.Equal(new[] { "Configuration is not complete, you can't save SMTP Details" }, Ui.Messages);
                }
            }
            finally
            {
                // Restores an empty secret in finally so later tests load the page without the
                // message.
                oDb.Exec("UPDATE CONFIG_MAIL SET CLIENT_SECRET = ''");
            }
        }

        [Fact]
        public void SmsProvidersLoadWithTheirStoredFlags()
        {
            oDb.Exec("INSERT INTO SMS_PROVIDERS (SMS_PROVIDER_ID, SMS_PROVIDER_NAME, IS_DEFAULT, IS_ENABLED) VALUES (1, 'Texts', 1, 1), (2, 'Other', 0, 0)");
            try
            {
                using (frmServerConfig oForm = OpenMailPage())
                {
                    DataTable oProviders = Ui.Get<DataSet>(oForm, "oDsServiceProvider").Tables[0];
                    // Flags stored as 1 and 0 show in the page's data set as Yes/No and
                    // Enabled/Disabled.
                    Assert.Equal(new[] { "1 Yes Enabled", "2 No Disabled" }, oProviders.Rows.Cast<DataRow>().Select(r => r["SMS_PROVIDER_ID"] + " " + r["IS_DEFAULT"] + " " + r["IS_ENABLED"]));
                    Assert.Equal("Disable", Ui.Get<Button>(oForm, "btnSMSEnableDisable").Text);
                }
            }
            finally
            {
                // Removes the rows added above so later tests on the shared database see no
                // providers.
                oDb.Exec("DELETE FROM SMS_PROVIDERS");
            }
        }
    }
}
