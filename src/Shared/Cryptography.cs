using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Shared
{
    /// <summary>
    /// Encoding of the settings, licence and token values: AES (CBC) with key and IV derived from a
    /// key string (PBKDF2), cipher text as Base64. Strings use zero padding, so decrypted text may
    /// end in NUL characters, which the callers strip. Files use PKCS7 padding and come back exact.
    /// Every method returns 1 on success and -1 on failure with rsErr filled.
    /// </summary>
    public static class Cryptography
    {
        // The built-in key of the settings file and the outer token layer.
        private const string sBuiltInKey = "EPCSysConfig/ServerConfig-2006";
        private static readonly byte[] aSalt = Encoding.ASCII.GetBytes("WrenchEPC.Shared");

        public static int Encrypt_String(string vsPlainText, ref string rsCipherText, ref string rsErr)
        {
            return Encrypt_String(vsPlainText, sBuiltInKey, ref rsCipherText, ref rsErr);
        }

        public static int Encrypt_String(string vsPlainText, string vsKey, ref string rsCipherText, ref string rsErr)
        {
            int iRet = -1;
            try
            {
                byte[] aData = Encoding.UTF8.GetBytes(vsPlainText);
                rsCipherText = Convert.ToBase64String(Transform(aData, vsKey, true, PaddingMode.Zeros));
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = "Encryption failed. " + Ex.Message;
            }
            return iRet;
        }

        public static int Decrypt_String(string vsCipherText, ref string rsPlainText, ref string rsErr)
        {
            return Decrypt_String(vsCipherText, sBuiltInKey, ref rsPlainText, ref rsErr);
        }

        /// <summary>
        /// The result keeps the zero padding of the last block as NUL characters.
        /// </summary>
        public static int Decrypt_String(string vsCipherText, string vsKey, ref string rsPlainText, ref string rsErr)
        {
            int iRet = -1;
            try
            {
                byte[] aData = Convert.FromBase64String(vsCipherText);
                rsPlainText = Encoding.UTF8.GetString(Transform(aData, vsKey, false, PaddingMode.Zeros));
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = "Decryption failed. " + Ex.Message;
            }
            return iRet;
        }

        public static int Encrypt_File(string vsSourceFile, string vsTargetFile, ref string rsErr)
        {
            return TransformFile(vsSourceFile, vsTargetFile, true, ref rsErr);
        }

        public static int Decrypt_File(string vsSourceFile, string vsTargetFile, ref string rsErr)
        {
            return TransformFile(vsSourceFile, vsTargetFile, false, ref rsErr);
        }

        /// <summary>
        /// SHA-256 of the UTF-8 text as Base64, without salt, so equal passwords give equal hashes
        /// and the login can compare them in SQL. An empty password hashes to the empty string, which
        /// matches a NULL or empty stored password (the login compares with ISNULL(PASSWORD,'')).
        /// </summary>
        public static int HashPassword(string vsPassword, ref string rsHash, ref string rsErr)
        {
            int iRet = -1;
            try
            {
                if (vsPassword.Length == 0)
                    rsHash = string.Empty;
                else
                {
                    using (SHA256 oSha = SHA256.Create())
                        rsHash = Convert.ToBase64String(oSha.ComputeHash(Encoding.UTF8.GetBytes(vsPassword)));
                }
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = "Password hashing failed. " + Ex.Message;
            }
            return iRet;
        }

        private static int TransformFile(string vsSourceFile, string vsTargetFile, bool vbEncrypt, ref string rsErr)
        {
            int iRet = -1;
            try
            {
                if (!File.Exists(vsSourceFile))
                    throw new Exception("File " + vsSourceFile + " does not exist");

                byte[] aData = File.ReadAllBytes(vsSourceFile);
                File.WriteAllBytes(vsTargetFile, Transform(aData, sBuiltInKey, vbEncrypt, PaddingMode.PKCS7));
                iRet = 1;
            }
            catch (Exception Ex)
            {
                rsErr = (vbEncrypt ? "Encryption failed. " : "Decryption failed. ") + Ex.Message;
            }
            return iRet;
        }

        private static byte[] Transform(byte[] vaData, string vsKey, bool vbEncrypt, PaddingMode vePadding)
        {
            // The same key string always gives the same key and IV, so equal values encrypt alike.
            using (Rfc2898DeriveBytes oKdf = new Rfc2898DeriveBytes(vsKey, aSalt, 1000))
            using (Aes oAes = Aes.Create())
            {
                oAes.Mode = CipherMode.CBC;
                oAes.Padding = vePadding;
                oAes.Key = oKdf.GetBytes(32);
                oAes.IV = oKdf.GetBytes(16);

                // Zero padding adds nothing to empty text, so empty text and empty cipher map to
                // each other.
                if (vaData.Length == 0 && vePadding == PaddingMode.Zeros)
                    return new byte[0];

                using (ICryptoTransform oTransform = vbEncrypt ? oAes.CreateEncryptor() : oAes.CreateDecryptor())
                    return oTransform.TransformFinalBlock(vaData, 0, vaData.Length);
            }
        }
    }
}
