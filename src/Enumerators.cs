/*
 * Gathers the shared constants, a code-to-label table, a license record and the enums used across
 * the server configuration code, with no instance state of its own. LicenseData holds one value
 * for each key named in LicenseDataKeys. LicenseDataFields and DiagnosticsDataFields both define
 * the same two field-name strings, and DiagnosticsDataKeys names the diagnostics entries. Nothing
 * here needs to be called in any order, since every member is a constant, a static field or a
 * nested type.
 */
using System;


namespace ServerConfig
{
    /// <summary>
    /// This class represents enumerators
    /// </summary>
    public class Enumerators
    {
        #region Internal constants

        /// <summary>
        /// Constants for license file
        /// </summary>
        public const string LicenseFile = "WrenchLicense.LIC";

        /// <summary>
        /// Constants for diagnostics file
        /// </summary>
        public const string DiagnosticsFile = "WrenchDiagnostics.XML";

        #endregion

        #region Constructor

        /// <summary>
        /// Initialized class without any parameters
        /// </summary>
        public Enumerators()
        {
        }

        #endregion

        #region Integration items

        /// <summary>
        /// Ten rows of two strings each: column 0 holds the row index as text ("0" to "9") and
        /// column 1 its label. These codes start at 0, while Integration starts at PART = 1, so
        /// "0"/"Part" and Integration.PART carry different numbers.
        /// </summary>
        public static string[,] sIntegration_Items = new string[,] {
                                                              {"0", "Part"},
                                                              {"1", "Bill of Material"},
                                                              {"2", "Content Search"},
                                                              {"3","Completion Record Management System"},
                                                              {"4","WIND"},
                                                              {"5", "Ideation"},
                                                              {"6", "Dashboard"},
                                                              {"7", "Factory Order"},
                                                              {"8", "PDF Viewer"},
                                                              {"9","Wrench Drive"}
					  };


        #endregion

        /// <summary>
        /// This structure represents Server license information
        /// </summary>
        public struct LicenseData
        {
            public int NumberOfLicenses;
            public int MaxNumberOfSatelliteServers;
            public int MaxNumberOfReplicationAllowed;
            public string MACID;
            public LicenseMode eLicenseMode;
            public string SatelliteMACID;
            public ServerType eServerType;
            public DateTime CreatedOn;
            /// <summary>
            /// Unlike CreatedOn, the expiry is kept as a string, so any date parsing or comparison
            /// is left to its users.
            /// </summary>
            public string ExpireOn;
            public int VersionNo;

            /// <summary>
            /// Assigns each parameter to its matching field. A default(LicenseData) instead leaves
            /// ints at 0, strings null and both enums at their 0 members, Licensed and MainServer.
            /// </summary>
            public LicenseData(int iNumberOfLicenses, int iMaxNumberOfSatelliteServers, int iMaxNumberOfReplicationAllowed, string sMACID, LicenseMode enumLicenseMode,
                string sSatelliteMACID, ServerType enumServerType, DateTime dtCreatedOn, string sExpireOn, int iVersionNo)
            {
                NumberOfLicenses = iNumberOfLicenses;
                MaxNumberOfSatelliteServers = iMaxNumberOfSatelliteServers;
		MaxNumberOfReplicationAllowed = iMaxNumberOfReplicationAllowed;
                MACID = sMACID;
                eLicenseMode = enumLicenseMode;
                SatelliteMACID = sSatelliteMACID;
                eServerType = enumServerType;
                CreatedOn = dtCreatedOn;
                ExpireOn = sExpireOn;
                VersionNo = iVersionNo;
            }
        }

        /// <summary>
        /// Internal is 1 and External 2, so an unset value of 0 matches no named member.
        /// </summary>
        public enum AuthenticationType
        {
            Internal = 1,
            External,
        }

        public static class DiagnosticsDataFields
        {
            public const string Key_Field = "Key_Field";
            public const string Value_Field = "Value_Field";
        }

        /// <summary>
        /// Values run 0 to 3 in declaration order.
        /// </summary>
        public enum DiagnosticsDataKeys
        {
            PerformanceDiagnostics = 0,
            QueryAnalyse,
            QueryAnalyseExecutionTime,
            DiagnosticsExpiry
        }

        public enum Integration
        {
            PART = 1,
            BOM,
            CONTENT_SEARCH
        }

        public static class LicenseDataFields
        {
            public const string Key_Field = "Key_Field";
            public const string Value_Field = "Value_Field";
        }

        /// <summary>
        /// Values run from 0 (NumberOfLicenses) to 9 (VersionNo). This order differs from the
        /// LicenseData field order: MACID is key 2 but the fourth field. Map keys by name, not by
        /// position.
        /// </summary>
        public enum LicenseDataKeys
        {
            NumberOfLicenses = 0,
            MaxNumberOfSatelliteServers,
            MACID,
            LicenseMode,
            SatelliteMACID,
            ServerType,
            CreatedOn,
            MaxNumberOfRepliationAllowed,
            LicenseExpiredOn,
            VersionNo
        }

        /// <summary>
        /// Implicitly Licensed is 0 and Trial is 1.
        /// </summary>
        public enum LicenseMode
        {
            Licensed,
            Trial,
        }

        public enum MailServerType
        {
            POP3 = 0,
            IMAP,
            MAPI,
            EWS
        }

        /// <summary>
        /// New 0, Delete 1, Properties 2, Add 3.
        /// </summary>
        public enum OperationMode
        {
            New = 0,
            Delete,
            Properties,
            Add
        }
        /// <summary>
        /// Numbering starts at 1, so LicenseAcceptance is 5 and 0 is unnamed.
        /// </summary>
        public enum OtpType
        {
            New = 1,
            ForgotPassword,
            MultifactorAuthentication,
            RegisterDevice,
            LicenseAcceptance,
        }
        /// <summary>
        /// Mail is 0 and MobileApp 1.
        /// </summary>
        public enum OtpSource
        {
            Mail = 0,
            MobileApp
        }
        /// <summary>
        /// None is 0 and UseStartTlsIfSupported is 4.
        /// </summary>
        public enum SSLMode
        {
            None = 0,
            Manual,
            OnConnect,
            UseStartTls,
            UseStartTlsIfSupported
        }

        /// <summary>
        /// Both is its own value, 2. The enum is not a flag set, so SatelliteServer | MainServer
        /// gives 1, not Both.
        /// </summary>
        public enum ServerType
        {
            MainServer = 0,
            SatelliteServer,
            Both
        }

        /// <summary>
        /// Status flags of the configuration file ("Create DB Status" and the like). The writers
        /// store "1" when a step is done.
        /// </summary>
        public enum CreateDBStatus { Completed = 1 }
        /// <summary>
        /// Like CreateDBStatus, each of these enums defines only Completed = 1. Casting the stored
        /// number gives Completed for 1 and an unnamed value otherwise.
        /// </summary>
        public enum CreateConfigStatus { Completed = 1 }
        public enum SMTPConfigStatus { Completed = 1 }
        public enum VaultSettingStatus { Completed = 1 }
        public enum LicensingStatus { Completed = 1 }

        /// <summary>
        /// "File Transport Mode" of the configuration file: 0 is the local vault, 1 goes through the
        /// auxiliary server.
        /// </summary>
        public enum FileTransferMode
        {
            /// <summary>
            /// Local, 0, is the only named member; any other stored number casts to an unnamed
            /// value.
            /// </summary>
            Local = 0
        }

        /// <summary>
        /// Values are 0 for basic auth, 1 for the app token and 2 for the delegated token.
        /// </summary>
        public enum SMTP_Mode
        {
            SMTP_BASIC_AUTH = 0,
            SMTP_OAUTH_APP_TOKEN,
            SMTP_OAUTH_DELEGATED_TOKEN
        }
    }

}
