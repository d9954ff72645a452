/*
 * Exercises the program's start and login against the shared ScriptedDatabase. StartProgram writes
 * an encrypted connection string into the settings file and lets Tools read it; LogIn fills and
 * clicks frmLogin and pumps messages, after which tests check the form's state, Ui.Messages and
 * the values Tools holds. The last two tests call the Tools data helpers GetData and ExecuteSQL
 * directly.
 */
using System.Data;
using System.Windows.Forms;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    public class LoginTests : IClassFixture<ScriptedDatabase>
    {
        private readonly ScriptedDatabase oDb;

        public LoginTests(ScriptedDatabase db)
        {
            oDb = db;
        }

        /// <summary>Settings naming the created database, then Program's own start: Tools, its check, the login window.</summary>
        private Tools StartProgram(string sConnectionString)
        {
            Tools oTools = new Tools();
            string sCipher = "", sErr = "";
            Cryptography.Encrypt_String(sConnectionString, ref sCipher, ref sErr);
            Tools.WriteConfigData(oTools.ConfigAppName, "Native DB Connect String", sCipher, oTools.ConfigurationFileName, ref sErr);
            // Runs after the write, so Tools takes this connection string; with an unreachable
            // server it still completes and CheckDBConnection reports the failure.
            oTools.SetConnectionString();
            return oTools;
        }

        private frmLogin LogIn(Tools oTools, string sLogin, string sPassword)
        {
            // Closes message boxes left by an earlier step so the new login starts with none open.
            Ui.CloseMessageBoxes();
            frmLogin oLogin = new frmLogin(ref oTools);
            Ui.Show(oLogin);
            Ui.Get<TextBox>(oLogin, "txtLoginName").Text = sLogin;
            Ui.Get<TextBox>(oLogin, "txtPassword").Text = sPassword;
            Ui.Get<Button>(oLogin, "btnLogin").PerformClick();
            // Lets the login and any message box finish before callers read the form.
            Ui.Pump(50);
            return oLogin;
        }

        [Fact]
        public void AdminLogsInAndTheMainWindowGetsTheWebApiAddress()
        {
            Tools oTools = StartProgram(oDb.ConnectionString(ScriptedDatabase.Catalog));
            // 1 means the database answered.
            Assert.Equal(1, oTools.CheckDBConnection());

            // Lower-case admin is accepted, as the ADMIN user.
            frmLogin oLogin = LogIn(oTools, "admin", "admin");

            Assert.Equal(new string[0], Ui.Messages);
            Assert.Equal(1, oLogin.LoginSuccessfull);
            // A successful login hides the form.
            Assert.False(oLogin.Visible);
            // After login Tools holds the web API address of the scripted database.
            Assert.Equal("http://127.0.0.1:8085/api/", oTools.WebAPIURL);
        }

        [Fact]
        public void WrongPasswordAndUserOutsideTheAdminGroupAreRefused()
        {
            Tools oTools = StartProgram(oDb.ConnectionString(ScriptedDatabase.Catalog));
            // IF NOT EXISTS keeps reruns on the shared database from adding CLERK twice; CLERK is
            // placed in group 2, and its login below is refused with the admin-group message.
            oDb.Query("IF NOT EXISTS (SELECT * FROM USER_MSTR WHERE LOGIN_NAME = 'CLERK') INSERT INTO USER_MSTR (USER_ID, LOGIN_NAME, PASSWORD) VALUES (50, 'CLERK', 'jGl25bVBBBW96Qi9Te4V37Fnqchz/Eu4qB9vKrRIqRg='); "
                    + "IF NOT EXISTS (SELECT * FROM USERS_IN_GROUP WHERE LOGIN_NAME = 'CLERK') INSERT INTO USERS_IN_GROUP (LOGIN_NAME, GROUP_CODE) VALUES ('CLERK', 2); SELECT 1");

            using (frmLogin oLogin = LogIn(oTools, "admin", "wrong"))
            {
                Assert.Equal(new[] { "Specified login/password is invalid." }, Ui.Messages);
                // A refused login leaves LoginSuccessfull at -1 and the form visible.
                Assert.Equal(-1, oLogin.LoginSuccessfull);
                Assert.True(oLogin.Visible);
            }
            using (frmLogin oLogin = LogIn(oTools, "clerk", "admin"))
            {
                Assert.Equal(new[] { "Login Denied. Access to server restricted to Wrench Admin Group." }, Ui.Messages);
                Assert.Equal(-1, oLogin.LoginSuccessfull);
            }
            // Empty fields, then Exit: the form hides with -1, the same result as a refused login.
            frmLogin oExit = LogIn(oTools, "", "");
            Ui.Get<Button>(oExit, "btnExit").PerformClick();
            Assert.False(oExit.Visible);
            Assert.Equal(-1, oExit.LoginSuccessfull);
        }

        [Fact]
        public void UnreachableServerSkipsTheLogin()
        {
            // Port 1 with a 2-second timeout makes the check fail quickly.
            Tools oTools = StartProgram("Data Source=127.0.0.1,1;user id=sa;password=x;Connect Timeout=2;");
            Assert.NotEqual(1, oTools.CheckDBConnection());
        }

        [Fact]
        public void GetDataReturnsOneTablePerQueryInOrder()
        {
            Tools oTools = StartProgram(oDb.ConnectionString(ScriptedDatabase.Catalog));
            DataSet oDs = new DataSet();
            string sErr = "";

            // Each query string is given with a leading *, before the SQL; GetData returns one
            // table per string, in array order.
            int iRet = oTools.GetData(oTools.Native, new[] { "*,SELECT LOGIN_NAME FROM USER_MSTR WHERE USER_ID = 1", "*,SELECT NATIVE_SERVER_ID FROM SYS_CONFIG" }, ref oDs, ref sErr);

            Assert.Equal(1, iRet);
            Assert.Equal(2, oDs.Tables.Count);
            Assert.Equal("ADMIN", oDs.Tables[0].Rows[0]["LOGIN_NAME"]);
            Assert.Equal(1, oDs.Tables[1].Rows[0]["NATIVE_SERVER_ID"]);
        }

        [Fact]
        public void ExecuteSQLRollsBackWhenAStatementFails()
        {
            Tools oTools = StartProgram(oDb.ConnectionString(ScriptedDatabase.Catalog));
            string[] sResults = null;
            string sErr = "";

            // The first statement works on its own and the second fails, so the unchanged counter
            // below shows the first was rolled back.
            int iRet = oTools.ExecuteSQL(oTools.Native, new[] { "UPDATE SYS_COUNTERS SET NEXT_WATCH_ID = 999", "UPDATE NO_SUCH_TABLE SET X = 1" }, ref sResults, ref sErr);

            Assert.True(iRet < 0);
            Assert.Contains("Invalid object name 'NO_SUCH_TABLE'", sErr);
            Assert.NotEqual(999, oDb.Query("SELECT NEXT_WATCH_ID FROM SYS_COUNTERS").Rows[0][0]);
        }
    }
}
