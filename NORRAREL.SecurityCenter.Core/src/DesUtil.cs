/*
 * Encrypts and decrypts strings with Triple DES in CBC mode with PKCS7 padding; RestHttpUtil uses
 * it for request and response bodies. The key is a Base64 value from service configuration, chosen
 * by the IsDebug setting. The same fixed 8-byte IV serves both directions, so only data made with
 * the same key and IV decodes. Text is UTF-8 on both sides, and ciphertext travels as Base64.
 */
using System.IO;
using System.Security.Cryptography;

namespace NORRAREL.SecurityCenter.Core
{
    public class DesUtil
    {
        /// <summary>
        /// 根据配置获取key（密钥取自 ServiceSettings.xml）
        /// </summary>
        /// <returns></returns>
        private static string GetDesKey()
        {
            // When the IsDebug element is missing, or its value is anything other than "produce",
            // the debug key is used; only "produce" selects the production key.
            if (ServiceConfigs.GetServiceElement("IsDebug") == null)
                return ServiceConfigs.GetServiceElement("DebugDesKey").ServiceAddress;
            if (ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress == "produce")
            {
                return ServiceConfigs.GetServiceElement("ProduceDesKey").ServiceAddress;
            }
            else
            {
                return ServiceConfigs.GetServiceElement("DebugDesKey").ServiceAddress;
            }
        }

        public static string DesEncode(string data)
        {
            var iv = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            // The configured value must be valid Base64 that decodes to a key length Triple DES
            // accepts (16 or 24 bytes); otherwise this call or CreateEncryptor throws.
            var key = System.Convert.FromBase64String(GetDesKey());
            System.Text.Encoding.Default.GetString(Des3EncodeCBC(key, iv, System.Text.Encoding.UTF8.GetBytes(data)));
            System.Convert.ToBase64String(Des3EncodeCBC(key, iv, System.Text.Encoding.UTF8.GetBytes(data)));
            // Returns Base64 of the ciphertext, which is the form DesDecode expects.
            return System.Convert.ToBase64String(Des3EncodeCBC(key, iv, System.Text.Encoding.UTF8.GetBytes(data)));
        }

        public static string DesDecode(string data)
        {
            var iv = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            var key = System.Convert.FromBase64String(GetDesKey());
            // The input must be Base64, and the plaintext is read as UTF-8, matching what
            // DesEncode produced.
            return System.Text.Encoding.UTF8.GetString(Des3DecodeCBC(key, iv, System.Convert.FromBase64String(data)));
        }

        private static byte[] Des3EncodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] encBytes = null;
            MemoryStream memStream = new MemoryStream();
            var DES = new TripleDESCryptoServiceProvider();
            DES.Mode = CipherMode.CBC;
            DES.Padding = PaddingMode.PKCS7;

            ICryptoTransform encryptor = DES.CreateEncryptor(key, iv);
            CryptoStream cryptStream = new CryptoStream(memStream, encryptor, CryptoStreamMode.Write);
            try
            {
                cryptStream.Write(data, 0, data.Length);
                // FlushFinalBlock writes the last padded block; without it, the copy taken from
                // the memory stream would lack the final bytes.
                cryptStream.FlushFinalBlock();
                encBytes = memStream.ToArray();
            }
            finally
            {
                cryptStream.Close();
                memStream.Close();
                encryptor.Dispose();
                DES.Clear();
            }
            return encBytes;
        }

        private static byte[] Des3DecodeCBC(byte[] key, byte[] iv, byte[] data)
        {
            byte[] decBytes = null;
            MemoryStream memStream = new MemoryStream(data);
            var DES = new TripleDESCryptoServiceProvider();
            DES.Mode = CipherMode.CBC;
            DES.Padding = PaddingMode.PKCS7;

            var decryptor = DES.CreateDecryptor(key, iv);
            var cryptStream = new CryptoStream(memStream, decryptor, CryptoStreamMode.Read);

            try
            {
                // With PKCS7 the plaintext is never longer than the ciphertext, so data.Length
                // bytes are enough. The loop keeps reading because one Read may return fewer bytes
                // than asked.
                decBytes = new byte[data.Length];
                int total = 0, read;
                while (total < decBytes.Length && (read = cryptStream.Read(decBytes, total, decBytes.Length - total)) > 0)
                    total += read;
                // Trims the buffer to the bytes actually decrypted. For example, 16 ciphertext
                // bytes holding a 5-byte message leave 5.
                System.Array.Resize(ref decBytes, total);
            }
            finally
            {
                memStream.Close();
                cryptStream.Close();
                decryptor.Dispose();
                DES.Clear();
            }
            return decBytes;
        }
    }
}
