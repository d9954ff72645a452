/*
 * Declares helper types nested in the partial frmSatellite form: string constants used as
 * configuration keys, an enum choosing which configuration section to write, enums for database
 * kind and step direction, and a delegate with the standard sender and EventArgs event shape. The
 * private types are visible only inside this form class.
 */
using System.Windows.Forms;
using System;
using System.IO;
using System.Management;
using Newtonsoft.Json;
namespace ServerConfig
{
    public partial class frmSatellite : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds key names as literal strings. The mixed spaces and underscores are part of each
        /// key, so editing a value changes the key itself wherever the constant is used.
        /// </summary>
        private static class ConfigFileFields
        {
            public const string FileTransportMode = "File Transport Mode";
            public const string NativeDBConnectString = "Native DB Connect String";
            public const string FrequencyOfScheduler = "Frequency of Scheduler";
            public const string TimeOutNormalUser = "Time out Normal User";
            public const string TimeOutVIPUser = "Time out VIP User";
            public const string AuxiliaryServerURL = "Auxiliary Server URL";
            public const string ProxyURL = "Proxy URL";
            public const string ProxyUserName = "Proxy User Name";
            public const string ProxyPassword = "Proxy Password";
            public const string Admin_DatabaseType = "Admin Database Type";
            public const string Admin_DatabaseLoginName = "Admin_DatabaseLoginName";
            public const string Admin_DatabasePassword = "Admin_DatabasePassword";
            public const string Admin_DataSource = "Admin_DataSource";
            public const string Admin_OLEDBProviderName = "Admin_OLEDBProviderName";
            public const string User_DatabaseType = "User Database Type";
            public const string User_DatabaseLoginName = "User_DatabaseLoginName";
            public const string User_DatabasePassword = "User_DatabasePassword";
            public const string User_DataSource = "User_DataSource";
            public const string User_InitialCatalog = "User_InitialCatalog";
            public const string User_OLEDBProviderName = "User_OLEDBProviderName";
            
            /// <summary>
            /// There is one status key for each ConfigurationWriteMode member other than All.
            /// </summary>
            public const string Status_CreateDB = "Create DB Status";
            public const string Status_CreateConfig = "Create Config Status";
            public const string Status_SMTPSettings = "SMTP Setting Status";
            public const string Status_VaultSettings = "Vault Setting Status";
            public const string Status_Licensing = "Licensing Status";
        }

        /// <summary>
        /// The explicit numbers fix each member's integer value, so casting to int gives 0 for All
        /// through 5 for Licensing.
        /// </summary>
        private enum ConfigurationWriteMode
        {
            All = 0,
            CreateDB = 1,
            CreateConfig = 2,
            SMTPSettings = 3,
            VaultSettings = 4,
            Licensing = 5
        }

        /// <summary>
        /// Unlike the other enums, this one is public, so it can appear in members that are visible
        /// outside the form.
        /// </summary>
        public enum DB_Type
        {
            SQLServer = 0,
            Oracle = 1
        }
        
        /// <summary>
        /// Forward is the default value, 0.
        /// </summary>
        private enum Direction
        {
            Forward = 0,
            Barkward = 1
        }

        /// <summary>
        /// This has the same parameter shape as EventHandler.
        /// </summary>
        public delegate void SatelliteServerApply(object sender, EventArgs e);
    }
}
