/*
 * Starts the main window with no settings file and checks the first-run wizard state. The window
 * opens on the configuration-files page, each listed nav-bar item selects its page with a
 * non-empty heading, and the satellite item is hidden. Next with nothing entered shows a message
 * and stays put, while Next and Previous step between the report and workflow pages.
 */
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunOpensTheWizardAndTheNavBarReachesEveryPage()
        {
            Tools oTools = new Tools();
            File.Delete(oTools.ConfigurationFileName);
            // With the file deleted, the connection string comes out empty, which is the first-run
            // condition the form checks.
            oTools.SetConnectionString();
            Assert.Equal("", oTools.ConnectionString);
            // Clears messages from earlier tests and starts closing message boxes before the form
            // opens, so any box shown at startup is recorded.
            Ui.CloseMessageBoxes();

            frmServerConfig oForm = new frmServerConfig(ref oTools);
            Ui.Show(oForm);
            try
            {
                TabControl tcCM = Ui.Get<TabControl>(oForm, "tcCM");
                Assert.Equal("tpConfigurationFiles", tcCM.SelectedTab.Name);
                Assert.Equal(ServerMsg.MsgManager.GetCaptions("M_012"), Ui.Get<Button>(oForm, "btnUpdates_Browse").Text);
                // No message box may appear while the form opens on a first run.
                Assert.Empty(Ui.Messages);

                // On the first run only the wizard's own steps are open in the nav bar.
                NavBarControl oNavBar = Ui.Get<NavBarControl>(oForm, "navBarControlCM");
                // Pairs each nav-bar item with the tab it must select, and three items share
                // tpComponents.
                string[,] sLinks = {
                    { "navBarItemLicense", "tpDemoLicense" }, { "navBarItemComponents", "tpComponents" },
                    { "navBarItemSMTP", "tpComponents" }, { "navBarItemVault", "tpComponents" },
                    { "navBarReportConfiguration", "tpReportConfig" }, { "navBarWorkflowConfigurable", "tpWorkflowConfig" },
                    { "navBarItemDiagnostics", "tpDiagnostics" }, { "navBarItemConfigFile", "tpConfigurationFiles" } };
                for (int i = 0; i < sLinks.GetLength(0); i++)
                {
                    NavBarItem oItem = Ui.Get<NavBarItem>(oForm, sLinks[i, 0]);
                    // ClickLink is invoked by reflection with a link wrapping the item, because
                    // there is no public way to click a nav-bar item in code.
                    Ui.Call(oNavBar, "ClickLink", new NavBarItemLink(oItem));
                    // Pumps messages so the tab change and the heading update are processed before
                    // the asserts.
                    Ui.Pump(50);
                    Assert.Equal(sLinks[i, 1], tcCM.SelectedTab.Name);
                    Assert.False(string.IsNullOrEmpty(Ui.Get<Label>(oForm, "lblHeading").Text), sLinks[i, 1]);
                }
                Assert.False(Ui.Get<NavBarItem>(oForm, "navBarItemSatellite").Visible);

                // Pressing Next on the configuration page with nothing entered must show a message
                // and leave the page unchanged.
                Ui.Get<Button>(oForm, "btnNext").PerformClick();
                Ui.Pump(100);
                Assert.NotEmpty(Ui.Messages);
                Assert.Equal("tpConfigurationFiles", tcCM.SelectedTab.Name);

                tcCM.SelectedTab = Ui.Get<TabPage>(oForm, "tpReportConfig");
                Ui.Get<Button>(oForm, "btnNext").PerformClick();
                // No pump is needed here, since the test expects the page change to happen inside
                // PerformClick.
                Assert.Equal("tpWorkflowConfig", tcCM.SelectedTab.Name);
                Ui.Get<Button>(oForm, "btnPrevious").PerformClick();
                Assert.Equal("tpReportConfig", tcCM.SelectedTab.Name);
            }
            finally
            {
                // Disposed in finally so a failed assert does not leave the window open for later
                // tests.
                oForm.Dispose();
            }
        }
    }
}
