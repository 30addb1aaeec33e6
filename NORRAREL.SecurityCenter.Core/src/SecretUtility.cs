/*
 * Encrypts and decrypts strings with DES for storing secrets as text. The key comes from the
 * SecretUtilityKey application setting, and its first 8 characters serve as both the key and the
 * IV. DesEncrypt turns UTF-8 text into Base64 cipher text and DesDecrypt reverses it, so values
 * only round-trip under the same setting. Null or empty input gives an empty string in both
 * directions.
 */
using System.Security.Cryptography;
using System.Text;
using System.IO;
using System;

namespace NORRAREL.SecurityCenter.Core
{
    public class SecretUtility
    {
        /// <summary>
        /// Read once when the type is first used, so later edits to the configuration are not
        /// picked up. A missing setting or one shorter than 8 characters makes the Substring calls
        /// below throw.
        /// </summary>
        private static readonly string CryptKey = System.Configuration.ConfigurationManager.AppSettings["SecretUtilityKey"];

        /// <summary>
        /// 字符串 加密
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static string DesEncrypt(string sourceString)
        {
            if (string.IsNullOrEmpty(sourceString))
            {
                return string.Empty;
            }
            string encryptResult;
            using (var desCSP = new DESCryptoServiceProvider())
            {
                byte[] utf8Bytes = Encoding.UTF8.GetBytes(sourceString);
                // ASCII maps each of the 8 characters to one byte, giving the 64-bit key size DES
                // needs. Using the same bytes for the IV means equal plaintexts always give equal
                // cipher text.
                desCSP.Key = Encoding.ASCII.GetBytes(CryptKey.Substring(0, 8));
                desCSP.IV = Encoding.ASCII.GetBytes(CryptKey.Substring(0, 8));
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, desCSP.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(utf8Bytes, 0, utf8Bytes.Length);
                        // FlushFinalBlock writes the padded last block; without it the final bytes
                        // would be lost. For example, 5 UTF-8 bytes pad to one 8-byte block, which
                        // becomes 12 Base64 characters.
                        cryptoStream.FlushFinalBlock();
                        cryptoStream.Close();
                    }
                    // MemoryStream.ToArray still works after the CryptoStream has closed the
                    // underlying stream, which is why it can be read here.
                    encryptResult = Convert.ToBase64String(memoryStream.ToArray());
                    memoryStream.Close();
                }
            }
            return encryptResult;
        }

        /// <summary>
        /// 字符串 解密
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static string DesDecrypt(string sourceString)
        {
            if (string.IsNullOrEmpty(sourceString))
            {
                return string.Empty;
            }
            string decryptResult;
            using (var desCSP = new DESCryptoServiceProvider())
            {
                // Input that is not valid Base64 throws FormatException here. Cipher text whose
                // padding does not check out under this key makes FlushFinalBlock throw
                // CryptographicException.
                byte[] base64Bytes = Convert.FromBase64String(sourceString);
                desCSP.Key = Encoding.ASCII.GetBytes(CryptKey.Substring(0, 8));
                desCSP.IV = Encoding.ASCII.GetBytes(CryptKey.Substring(0, 8));
                using (var memoryStream = new MemoryStream())
                {
                    using (var cryptoStream = new CryptoStream(memoryStream, desCSP.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cryptoStream.Write(base64Bytes, 0, base64Bytes.Length);
                        cryptoStream.FlushFinalBlock();
                        cryptoStream.Close();
                    }
                    // Decoded as UTF-8 to mirror the encoding used by DesEncrypt.
                    decryptResult = Encoding.UTF8.GetString(memoryStream.ToArray());
                    memoryStream.Close();
                }
            }
            return decryptResult;
        }
    }
}
