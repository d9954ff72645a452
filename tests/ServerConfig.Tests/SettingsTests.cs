/*
 * Round-trips an encrypted value through the settings XML file and checks that a missing key or
 * file reads back as a negative code. It also checks that InitiliseTools returns -1 with message
 * M_148 when the settings file is absent.
 */
using System.IO;
using Shared;
using Xunit;

namespace ServerConfig.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void EncryptedValueIsReadBackDecrypted()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "settings-roundtrip.XML");
            File.Delete(sFile);
            string sCipher = "", sPlain = "", sRead = "", sErr = "";

            Assert.Equal(1, Cryptography.Encrypt_String("Data Source=127.0.0.1;Password=x'y", ref sCipher, ref sErr));
            Assert.True(Tools.WriteConfigData("OPTIONS", "Native DB Connect String", sCipher, sFile, ref sErr) > 0, sErr);
            Assert.Equal(1, Tools.ReadConfigData("OPTIONS", "Native DB Connect String", ref sRead, sFile, ref sErr));
            Assert.Equal(1, Cryptography.Decrypt_String(sRead, ref sPlain, ref sErr));
            // Trailing NUL characters are trimmed before the comparison, so padding left by
            // decryption does not count against the match.
            Assert.Equal("Data Source=127.0.0.1;Password=x'y", sPlain.TrimEnd('\0'));

            // A key never written must give exactly -1, while a missing file only has to give some
            // negative code.
            Assert.Equal(-1, Tools.ReadConfigData("OPTIONS", "Proxy URL", ref sRead, sFile, ref sErr));
            Assert.True(Tools.ReadConfigData("OPTIONS", "Proxy URL", ref sRead, sFile + ".missing", ref sErr) < 0);
        }

        [Fact]
        public void SettingsFileWithoutConnectionMeansNotConfigured()
        {
            Tools oTools = new Tools();
            // With the settings file gone there is no stored connection, which is the
            // not-configured state this test needs.
            File.Delete(oTools.ConfigurationFileName);
            string sErr = "";

            Assert.Equal(-1, new CommonFunctions().InitiliseTools(ref oTools, ref sErr));
            Assert.Equal(ServerMsg.MsgManager.GetMessage("M_148"), sErr);
        }
    }
}
