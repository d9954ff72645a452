/*
 * Starts the WinForms configuration tool by loading the connection string. If one is set and the
 * database check returns 1, the login form is shown, and the server configuration form opens only
 * when LoginSuccessfull is 1. With no connection string or a failed check, iRtn stays 1, so login
 * is skipped and the configuration form opens directly.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace ServerConfig
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Tools oTools = new Tools();

            oTools.SetConnectionString();

            int iRtn = 1;

            if (oTools.ConnectionString.Trim().Length > 0)
            {
                if (oTools.CheckDBConnection() == 1)
                {
                    frmLogin oFrm = new frmLogin(ref oTools);
                    oFrm.ShowDialog();

                    iRtn = oFrm.LoginSuccessfull;
                }
            }

            if (iRtn == 1)
            {
                frmServerConfig oFrm = new frmServerConfig(ref oTools);
                oFrm.ShowDialog();
            }
        }
    }
}
