/*
 * Declares three enums nested in the partial form class: which configuration parts to write, a
 * stepping direction, and viewer kinds with explicit numbers.
 */
namespace ServerConfig
{
   public partial class frmServerConfig : System.Windows.Forms.Form
   {
        public enum ConfigurationWriteMode
        {
            All,
            CreateDB,
            CreateConfig,
            SMTPSettings,
            VaultSettings,
            Licensing,
            ViewerSetting,
            Diagnostics,
            SatliteSettings
        }
        private enum Direction
        {
         Forward,
         Barkward,
         other,
        }
        private enum WrenchViewers
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 of this enum matches no named member.
            /// </summary>
            AutoViewDeskTop = 1,
           AutoViewWeb=2,
           PdfViwer=3
        }
   }
}
