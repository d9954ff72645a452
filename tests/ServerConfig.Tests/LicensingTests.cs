/*
 * Exercises the licence page end to end. Each test writes the settings file, logs in as ADMIN and
 * opens the main window on the licence page through Start, then clicks buttons and reads back text
 * boxes, Ui.Messages, files and database rows. The constructor points SERVER_MST at oApp and at a
 * fresh temporary folder sDir and removes any licence file at sLicence; Dispose undoes all three.
 * Most tests run the demo-licence job in one window, then move or copy the resulting file and open
 * a second window, so that window starts without a licence file in its usual place. The
 * ScriptedDatabase fixture is shared by every test in the class, so tests first reset the rows
 * they rely on.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    /// <summary>
    /// The licence page, from the program's start (settings file, login, main window) on the scripted database and
    /// the application server stand-in. Every licence file here is made by the page's own demo-licence job.
    /// </summary>
    public class LicensingTests : IClassFixture<ScriptedDatabase>, IDisposable
    {
        /// <summary>
        /// Shared by all tests in the class through IClassFixture; tests change its rows, so each
        /// one sets the columns it reads before starting.
        /// </summary>
        private readonly ScriptedDatabase oDb;
        /// <summary>
        /// Created for each test instance and disposed in Dispose; its Url values are written into
        /// SERVER_MST, so the page calls it as its web API server.
        /// </summary>
        private readonly AppServerStandIn oApp;
        /// <summary>
        /// A unique folder for each test instance, stored as WEB_API_SERVER_PATH; uploads, module
        /// keys and the mail vault end up under it, and Dispose deletes it recursively.
        /// </summary>
        private readonly string sDir = Path.Combine(Path.GetTempPath(), "lic-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The path where the program keeps its licence file, taken from Tools so the tests check
        /// the same place the page writes.
        /// </summary>
        private readonly string sLicence = new Tools().LicenseFileName;

        public LicensingTests(ScriptedDatabase db)
        {
            oDb = db;
            oApp = new AppServerStandIn(db.ConnectionString(ScriptedDatabase.Catalog));
            Directory.CreateDirectory(sDir);
            // A licence left by an earlier test would change what the page shows on load, such as
            // the empty licence count the upload tests expect.
            File.Delete(sLicence);
            // Runs before any window opens, so every Start in the test reads this URL and folder.
            Sql("UPDATE SERVER_MST SET WEB_API_SERVER_URL = '" + oApp.Url("api/") + "', WEB_API_SERVER_PATH = '" + sDir + "'");
        }

        public void Dispose()
        {
            oApp.Dispose();
            File.Delete(sLicence);
            Directory.Delete(sDir, true);
        }

        private void Sql(string sSql)
        {
            // Query is used for batches that return rows, so the appended SELECT 1 gives update
            // and delete batches a result to return.
            oDb.Query(sSql + "; SELECT 1");
        }

        /// <summary>Program.Main with settings naming the database: the login window (ADMIN), then the main window on the licence page.</summary>
        private frmServerConfig Start()
        {
            Tools oTools = new Tools();
            string sCipher = "", sErr = "";
            // Deleting first means the settings file holds only the entries written below.
            File.Delete(oTools.ConfigurationFileName);
            // The connection string is stored encrypted under the key name the program reads at
            // start.
            Cryptography.Encrypt_String(oDb.ConnectionString(ScriptedDatabase.Catalog), ref sCipher, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "Native DB Connect String", sCipher, oTools.ConfigurationFileName, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "File Transport Mode", "0", oTools.ConfigurationFileName, ref sErr);
            // Runs after the writes, so the connection string Tools uses comes from the settings
            // file just written.
            oTools.SetConnectionString();
            // Closes message boxes left open by an earlier step so none is still pending when the
            // login window is shown.
            Ui.CloseMessageBoxes();
            using (frmLogin oLogin = new frmLogin(ref oTools))
            {
                Ui.Show(oLogin);
                Ui.Get<TextBox>(oLogin, "txtLoginName").Text = "ADMIN";
                Ui.Get<TextBox>(oLogin, "txtPassword").Text = "admin";
                Ui.Get<Button>(oLogin, "btnLogin").PerformClick();
                // The login form is disposed before the main window is created, as it is only
                // needed for the check.
                Assert.Equal(1, oLogin.LoginSuccessfull);
            }
            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            // Opens the licence page by calling the navigation control's ClickLink with the
            // licence item; Pump then gives the page's loading time to run on the message loop.
            Ui.Call(Ui.Get<NavBarControl>(oForm, "navBarControlCM"), "ClickLink", new NavBarItemLink(Ui.Get<NavBarItem>(oForm, "navBarItemLicense")));
            Ui.Pump(50);
            return oForm;
        }

        private static string Text(Form oForm, string sName)
        {
            return Ui.Get<TextBox>(oForm, sName).Text;
        }

        /// <summary>The demo job on a fresh page: a 5-user trial licence for the selected MAC id.</summary>
        private void CreateDemo(frmServerConfig oForm)
        {
            // The job issues the licence for the MAC id selected in lstLicensing_MACIDList and
            // writes sLicence; Pump(100) lets it finish before callers read the page.
            Ui.Get<Button>(oForm, "btnLicense_CreateDemo").PerformClick();
            Ui.Pump(100);
        }

        [Fact]
        public void DemoLicenceIsCreatedForThisMachineAndShownAsADemo()
        {
            // With LIC_MODE empty there is no stored mode, so the demo job is free to store DEMO.
            Sql("UPDATE SYS_CONFIG SET LIC_MODE = NULL");
            using (frmServerConfig oForm = Start())
            {
                ListBox lstMacs = Ui.Get<ListBox>(oForm, "lstLicensing_MACIDList");
                // Builds the expected list the way the page shows it: each adapter's address as
                // colon-separated hex pairs, dropping empty and all-zero addresses and repeats in
                // first-seen order. For example bytes 0A-0B-0C-0D-0E-0F become 0A:0B:0C:0D:0E:0F,
                // while 00:00:00:00:00:00 trims to an empty string and is dropped.
                string[] sMacs = NetworkInterface.GetAllNetworkInterfaces().Select(n => BitConverter.ToString(n.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':'))
                    .Where(s => s.Length > 0 && s.Trim('0', ':').Length > 0).Distinct().ToArray();
                Assert.Equal(sMacs, lstMacs.Items.Cast<string>().ToArray());
                // The constructor removed sLicence, so a fresh page reports that no licence file
                // is in place yet.
                Assert.Equal("License file is not yet updated", Text(oForm, "txtLicense_LicenseFileStatus"));

                CreateDemo(oForm);

                // Ui.Messages holds the text of every message box in order, so this also proves no
                // other box appeared.
                Assert.Equal(new[] { "License for Demonstration is created with 5 user licenses" }, Ui.Messages);
                Assert.True(File.Exists(sLicence));
                // The licence is issued for the list's selected MAC id, and the page then shows
                // that id.
                Assert.Equal(lstMacs.SelectedItem, Text(oForm, "txtLicense_MACID"));
                Assert.Equal("5", Text(oForm, "txtLicense_NumberOfLicenses"));
                Assert.StartsWith("Demonstration license (5 user", Text(oForm, "txtLicense_LicenseFileStatus"));
            }
            string sMode = "", sErr = "";
            // LIC_MODE is read back and decrypted with the same key argument used to encrypt it
            // below; trailing NUL characters left by decryption are trimmed before comparing.
            Cryptography.Decrypt_String(oDb.Query("SELECT LIC_MODE FROM SYS_CONFIG").Rows[0][0].ToString(), "<LICENCE_KEY>", ref sMode, ref sErr);
            Assert.Equal("DEMO", sMode.TrimEnd('\0'));

            // A mode the program does not know is not overwritten.
            Cryptography.Encrypt_String("OTHER", "<LICENCE_KEY>", ref sMode, ref sErr);
            // Stores the encrypted OTHER mode so the next window starts with it.
            Sql("UPDATE SYS_CONFIG SET LIC_MODE = '" + sMode + "'");
            using (frmServerConfig oForm = Start())
                CreateDemo(oForm);
            // Compared with the stored cipher text itself, so any rewrite of the column, even to
            // an equal mode, would fail the check.
            Assert.Equal(sMode, oDb.Query("SELECT LIC_MODE FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void UploadAcceptsADemoLicenceAndRefusesOtherNamesAndDamagedFiles()
        {
            // Two copies of one demo licence that differ only in file name, so the different
            // answers below come from the name alone.
            string sUpload = Path.Combine(sDir, "WrenchLicense.LIC"), sOther = Path.Combine(sDir, "Other.LIC");
            using (frmServerConfig oForm = Start())
                CreateDemo(oForm);
            // Moving the file away means the second window starts without a licence, as the empty
            // licence count shows.
            File.Move(sLicence, sUpload);
            File.Copy(sUpload, sOther);

            using (frmServerConfig oForm = Start())
            {
                Assert.Equal("", Text(oForm, "txtLicense_NumberOfLicenses"));
                Button btnUpload = Ui.Get<Button>(oForm, "btnLicense_UploadLicenceFile");
                // Sets the path the upload's file dialog returns, so each click below picks the
                // file named just before it.
                Ui.OpenFile(sOther);
                btnUpload.PerformClick();
                Ui.OpenFile(sUpload);
                btnUpload.PerformClick();
                // The wrongly named copy is refused first; the correct name is then accepted and
                // copied to sLicence byte for byte.
                Assert.Equal(new[] { "Specified license file is invalid", "New license file is uploaded" }, Ui.Messages);
                Assert.Equal(File.ReadAllBytes(sUpload), File.ReadAllBytes(sLicence));
                Assert.Equal("5", Text(oForm, "txtLicense_NumberOfLicenses"));
                Assert.StartsWith("Demonstration license", Text(oForm, "txtLicense_LicenseFileStatus"));

                // Keeping only the first 100 bytes leaves the accepted name but damages the
                // contents, which brings a different message from the wrong-name case.
                File.WriteAllBytes(sUpload, File.ReadAllBytes(sUpload).Take(100).ToArray());
                // Cleared so only the damaged file's message is checked.
                Ui.Messages.Clear();
                Ui.OpenFile(sUpload);
                btnUpload.PerformClick();
                Assert.Equal(new[] { "Please upload a valid License file." }, Ui.Messages);
            }
        }

        [Fact]
        public void ALicenceForAnotherMachineIsRefused()
        {
            string sUpload = Path.Combine(sDir, "WrenchLicense.LIC");
            using (frmServerConfig oForm = Start())
            {
                // The demo job run for a MAC id this machine does not have.
                ListBox lstMacs = Ui.Get<ListBox>(oForm, "lstLicensing_MACIDList");
                // Items.Add returns the new item's index, so the added id becomes the selection
                // the demo job uses.
                lstMacs.SelectedIndex = lstMacs.Items.Add("0A:0B:0C:0D:0E:0F");
                CreateDemo(oForm);
                // A licence file is still written, as the move below needs, but the page shows no
                // MAC id for it.
                Assert.Equal("", Text(oForm, "txtLicense_MACID"));
            }
            File.Move(sLicence, sUpload);
            using (frmServerConfig oForm = Start())
            {
                Ui.OpenFile(sUpload);
                Ui.Get<Button>(oForm, "btnLicense_UploadLicenceFile").PerformClick();
                Assert.Equal(new[] { "Please upload a valid License file." }, Ui.Messages);
                // The refused file is not copied into place, so no licence exists and the count
                // stays empty.
                Assert.False(File.Exists(sLicence));
                Assert.Equal("", Text(oForm, "txtLicense_NumberOfLicenses"));
            }
        }

        /// <summary>With a 5-user demo licence: Add picks the ENG and HQ origins in frmSelectOrigin.</summary>
        private DevExpress.XtraGrid.GridControl AddOrigins(frmServerConfig oForm)
        {
            // Ui.Answer sets the handler to run when a frmSelectOrigin window opens, so it is
            // registered before btnAdd is clicked below.
            Ui.Answer("frmSelectOrigin", f =>
            {
                DataGridView oOrigins = Ui.Get<DataGridView>(Ui.Get<DevExpress.XtraGrid.GridControl>(f, "grdOrigin"), "oGrid");
                // The check column is found by its bound field SELECTED rather than by position.
                int iCheck = oOrigins.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "SELECTED").Index;
                foreach (DataGridViewRow oRow in oOrigins.Rows)
                    if (new[] { "ENG", "HQ" }.Contains(((DataRowView)oRow.DataBoundItem)["ORIGIN_CODE"]))
                        Ui.Call(oOrigins, "OnCellClick", new DataGridViewCellEventArgs(iCheck, oRow.Index));
                Ui.Get<Button>(f, "btnSelect").PerformClick();
            });
            // The click returns only after the origin window closes, so the grid already holds the
            // chosen origins when it is returned.
            Ui.Get<Button>(oForm, "btnAdd").PerformClick();
            return Ui.Get<DevExpress.XtraGrid.GridControl>(oForm, "grdLicenseList");
        }

        /// <summary>Types sText into a grid cell, as a user edits it.</summary>
        private static object SetCell(DevExpress.XtraGrid.GridControl oGrid, int iRow, string sField, string sText)
        {
            DataGridView oView = Ui.Get<DataGridView>(oGrid, "oGrid");
            // The cell is chosen by bound field name, so callers pass a data column such as
            // NO_OF_LICENSE rather than a column index.
            oView.CurrentCell = oView.Rows[iRow].Cells.Cast<DataGridViewCell>().First(c => c.OwningColumn.DataPropertyName == sField);
            // Editing through BeginEdit, the editing control and EndEdit runs the grid's own
            // validation, so the typed value can be changed before it reaches the row.
            oView.BeginEdit(true);
            oView.EditingControl.Text = sText;
            oView.EndEdit();
            // Returns what the bound row holds after the edit, which may differ from sText.
            return ((DataRowView)oView.Rows[iRow].DataBoundItem)[sField];
        }

        [Fact]
        public void OriginsAreAllocatedWithinTheLicenceSavedAndRemoved()
        {
            // Clears allocations and the allocated-only flag so both values checked at the end
            // come from this test.
            Sql("DELETE FROM ORIGIN_LICENSE_ALLOCATION; UPDATE SYS_CONFIG SET USE_ALLOCATED_LICENSE_ONLY = 0");
            using (frmServerConfig oForm = Start())
                CreateDemo(oForm);
            using (frmServerConfig oForm = Start())
            {
                var oGrid = AddOrigins(oForm);
                DataTable oRows = (DataTable)oGrid.DataSource;
                Assert.Equal(new[] { "ENG", "HQ" }, oRows.Rows.Cast<DataRow>().Select(r => r["ORIGIN_CODE"]).ToArray());
                // Typing 9 for ENG stores 4, so the entry is cut back below the licence total of
                // 5.
                Assert.Equal(4, Convert.ToInt32(SetCell(oGrid, 0, "NO_OF_LICENSE", "9")));
                // ENG 3 plus HQ 1 makes 4, within the 5-user licence, and the save below succeeds.
                SetCell(oGrid, 0, "NO_OF_LICENSE", "3");
                SetCell(oGrid, 1, "NO_OF_LICENSE", "1");
                Ui.Get<CheckBox>(oForm, "chkAllowAllocatedLicense").Checked = true;
                Ui.Messages.Clear();
                Ui.Get<Button>(oForm, "btnSave").PerformClick();
                // Only the M_055 message appears, so the save raised no other box.
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_055") }, Ui.Messages);

                // Focusing row 1, HQ, makes Remove act on it; the removal touches only the grid,
                // since nothing is saved afterwards.
                Ui.Get<DevExpress.XtraGrid.Views.Grid.GridView>(oForm, "gvLicenseList").FocusedRowHandle = 1;
                Ui.Get<Button>(oForm, "btnRemove").PerformClick();
                Assert.Equal(new object[] { "ENG" }, ((DataTable)oGrid.DataSource).Rows.Cast<DataRow>().Select(r => r["ORIGIN_CODE"]).ToArray());
            }
            // Read after the window closes: the saved ENG=3 and HQ=1 remain, because HQ was
            // removed from the grid without a second save.
            Assert.Equal("ENG=3,HQ=1", string.Join(",", oDb.Query("SELECT ORIGIN_CODE, NO_OF_LICENSE FROM ORIGIN_LICENSE_ALLOCATION ORDER BY ORIGIN_CODE").Rows.Cast<DataRow>().Select(r => r[0] + "=" + r[1])));
            // The checked chkAllowAllocatedLicense was saved as 1.
            Assert.Equal(1, oDb.Query("SELECT USE_ALLOCATED_LICENSE_ONLY FROM SYS_CONFIG").Rows[0][0]);
        }

        [Fact]
        public void AnAllocationOverTheLicenceTotalIsRefused()
        {
            Sql("DELETE FROM ORIGIN_LICENSE_ALLOCATION");
            using (frmServerConfig oForm = Start())
                CreateDemo(oForm);
            using (frmServerConfig oForm = Start())
            {
                var oGrid = AddOrigins(oForm);
                // ENG 3 and HQ 2 make 5; Save refuses this with M_054 and writes no allocation
                // rows.
                SetCell(oGrid, 0, "NO_OF_LICENSE", "3");
                SetCell(oGrid, 1, "NO_OF_LICENSE", "2");
                Ui.Messages.Clear();
                Ui.Get<Button>(oForm, "btnSave").PerformClick();
                Assert.Equal(new[] { ServerMsg.MsgManager.GetMessage("M_054") }, Ui.Messages);
            }
            // Counted after the window closes, so nothing was written by the refused save.
            Assert.Equal(0, oDb.Query("SELECT COUNT(*) FROM ORIGIN_LICENSE_ALLOCATION").Rows[0][0]);
        }

        [Fact]
        public void ModuleLicenceIsCopiedIntoTheWebApiServerFolder()
        {
            // A demo licence file is reused as the module licence to upload.
            string sChosen = Path.Combine(sDir, "Modules.LIC");
            using (frmServerConfig oForm = Start())
                CreateDemo(oForm);
            File.Move(sLicence, sChosen);
            using (frmServerConfig oForm = Start())
            {
                // The module upload button sits on tpModuleLicenses, so that tab is selected
                // before clicking.
                Ui.Get<TabControl>(oForm, "tabControl1").SelectedTab = Ui.Get<TabPage>(oForm, "tpModuleLicenses");
                Ui.OpenFile(sChosen);
                Ui.Get<Button>(oForm, "btnUploadmoduleLicense").PerformClick();
                Assert.Empty(Ui.Messages);
                // The chosen file is copied byte for byte into sDir, the WEB_API_SERVER_PATH set
                // in the constructor, as ModuleKey.LIC.
                Assert.Equal(File.ReadAllBytes(sChosen), File.ReadAllBytes(Path.Combine(sDir, "ModuleKey.LIC")));
                DataTable oModules = (DataTable)Ui.Get<DevExpress.XtraGrid.GridControl>(oForm, "grdModuleLicense").DataSource;
                // The module grid then lists these three modules in this order.
                Assert.Equal(new object[] { "Workflow", "Reports", "Web Access" }, oModules.Rows.Cast<DataRow>().Select(r => r["MODULE_NAME"]).ToArray());
            }
        }

        [Fact]
        public void AgreementIsSentForAcceptanceAndConfirmedWithTheMailedOtp()
        {
            // sVault lies under sDir so Dispose removes what the page stores there.
            string sVault = Path.Combine(sDir, "vault"), sDoc = @"License Agreement\SmartProject License Agreement.docx";
            // Resets the agreement state, empties FILE_INDEX so the single row read below is the
            // one this test creates, and points the system vault into sDir.
            Sql("UPDATE LICENSE_CONFIG SET ACCEPT_LICENSE_AGREEMENT = 0, FILE_ID = NULL; DELETE FROM FILE_INDEX; UPDATE SYS_CONFIG SET SYSTEM_VAULT_PATH = '" + sVault + "'");
            // The blank agreement document that ships beside the program.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "License Agreement"));
            // Overwrites any earlier copy so the byte comparison below uses this file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sDoc), Path.Combine(Application.StartupPath, sDoc), true);
            using (SmtpServer oSmtp = new SmtpServer())
            using (frmServerConfig oForm = Start())
            {
                // Set after Start but before the send, so the agreement mail goes to the local
                // SmtpServer's port.
                Sql("UPDATE SYS_CONFIG SET SMTP_SERVER_NAME = '127.0.0.1', SMTP_PORT = '" + oSmtp.Port + "', SMTP_SENDER_ID = 'admin@localhost', IS_SMTP_AUTH_ENABLED = 0, SSL_MODE = 0");
                CreateDemo(oForm);
                Ui.Get<Button>(oForm, "btnSendLicAgreementForAcceptance").PerformClick();
                // The send stores the agreement in the vault and adds one FILE_INDEX row, which
                // LICENSE_CONFIG.FILE_ID then points at.
                DataRow oIndex = oDb.Query("SELECT FILE_ID, VAULT_PATH FROM FILE_INDEX").Rows[0];
                Assert.Equal(oIndex["FILE_ID"], oDb.Query("SELECT FILE_ID FROM LICENSE_CONFIG").Rows[0][0]);
                Assert.Equal(File.ReadAllBytes(Path.Combine(Application.StartupPath, sDoc)), File.ReadAllBytes((string)oIndex["VAULT_PATH"]));

                // The mail reaches the organisation with the code and the agreement attached.
                string sMail = oSmtp.Printed("License Agreement.docx");
                Assert.Contains("content-disposition: attachment; filename=\"SmartProject License Agreement.docx\"", sMail);
                // Takes the base64 HTML body part of the mail, up to the next dash of the part
                // boundary.
                string sBody = System.Text.RegularExpressions.Regex.Match(sMail, "text/html; charset=utf-8\ncontent-transfer-encoding: base64\n\n([^-]+)").Groups[1].Value;
                // Decodes the body and reads the digits between OTP: <b> and </b>.
                string sOtp = System.Text.RegularExpressions.Regex.Match(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sBody)), @"OTP: <b>(\d+)</b>").Groups[1].Value;
                Ui.Messages.Clear();
                Ui.Answer("frmUpdateOTP", f =>
                {
                    TextBox txtOtp = Ui.Get<TextBox>(f, "txtOTP");
                    // Picks a code sure to differ from the mailed one, so the first Confirm fails
                    // with Invalid OTP and the second, with the real code, succeeds. For example a
                    // mailed 0000 gets 1111 first, and any other code gets 0000.
                    txtOtp.Text = sOtp == "0000" ? "1111" : "0000";
                    Ui.Get<Button>(f, "btnConfirm").PerformClick();
                    txtOtp.Text = sOtp;
                    Ui.Get<Button>(f, "btnConfirm").PerformClick();
                });
                // The handler above is registered before this click because the click returns only
                // once the OTP window is done.
                Ui.Get<Button>(oForm, "btnUpdateOTP").PerformClick();
                Assert.Equal(new[] { "Invalid OTP." }, Ui.Messages);
                // After acceptance the send button is disabled.
                Assert.False(Ui.Get<Button>(oForm, "btnSendLicAgreementForAcceptance").Enabled);
            }
            DataRow oAccept = oDb.Query("SELECT ACCEPT_LICENSE_AGREEMENT, AGREED_BY, MAIL_ID FROM LICENSE_CONFIG").Rows[0];
            // The acceptance is stored with the logged-in name and the sender address set in
            // SYS_CONFIG.
            Assert.Equal(new object[] { 1, "ADMIN", "admin@localhost" }, oAccept.ItemArray);
        }

        [Fact]
        public void AgreementIsNotMailedWithoutAnOtpWhenTheLoginHasNoUser()
        {
            string sDoc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"License Agreement\SmartProject License Agreement.docx");
            // Points LICENSE_CONFIG at a FILE_INDEX row for the shipped document, so the send
            // finds a stored agreement without the vault step.
            Sql("UPDATE LICENSE_CONFIG SET ACCEPT_LICENSE_AGREEMENT = 0, FILE_ID = 1; DELETE FROM FILE_INDEX; INSERT INTO FILE_INDEX (FILE_ID, SERVER_ID, VAULT_PATH, VAULT_TYPE) VALUES (1, 1, '" + sDoc + "', 0)");
            using (SmtpServer oSmtp = new SmtpServer())
            using (frmServerConfig oForm = Start())
            {
                // Renaming ADMIN after login leaves the session's login name without a matching
                // user row.
                Sql("UPDATE SYS_CONFIG SET SMTP_SERVER_NAME = '127.0.0.1', SMTP_PORT = '" + oSmtp.Port + "', SMTP_SENDER_ID = 'admin@localhost', IS_SMTP_AUTH_ENABLED = 0, SSL_MODE = 0; "
                    + "UPDATE USER_MSTR SET LOGIN_NAME = 'ADMIN2' WHERE LOGIN_NAME = 'ADMIN'");
                try
                {
                    CreateDemo(oForm);
                    Ui.Messages.Clear();
                    Ui.Get<Button>(oForm, "btnSendLicAgreementForAcceptance").PerformClick();
                    // The send stops with the format message, and no agreement mail reaches the
                    // server.
                    Assert.Equal(new[] { "Input string was not in a correct format." }, Ui.Messages);
                    Assert.DoesNotContain("License Agreement", oSmtp.Printed("License Agreement"));
                }
                finally
                {
                    // Restores ADMIN in finally so later tests on the shared database can still
                    // log in.
                    Sql("UPDATE USER_MSTR SET LOGIN_NAME = 'ADMIN' WHERE LOGIN_NAME = 'ADMIN2'");
                }
            }
        }
    }
}
