/*
 * Produces Base64-encoded MD5 digests of text under either the system default encoding or UTF-8.
 * It validates a signed request by hashing the payload followed by the key and comparing that
 * digest with the supplied one. The comparison scans every shared character position rather than
 * stopping at the first mismatch.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class SecurityHelper
    {
        /// <summary>
        /// MD5加密，使用系统默认编码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EncryptMd5(string input)
        {
            var md5 = new MD5CryptoServiceProvider();
            // Encoding.Default depends on the machine, so the same text can hash differently on
            // different systems; EncryptMd5Utf8 does not.
            return Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }

        /// <summary>
        /// MD5加密，使用UTF-8编码
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string EncryptMd5Utf8(string input)
        {
            var md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// 验证数据签名，使用UTF-8编码
        /// </summary>
        /// <param name="logisticsInterface">The logistics interface.</param>
        /// <param name="dataDisgest">The data disgest.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static bool ValidateRequest(string logisticsInterface, string dataDisgest, string key)
        {
            // Concatenation order matters: payload first, then key, with no separator between
            // them.
            string temp = EncryptMd5Utf8(logisticsInterface + key);
            if (FixedTimeEquals(temp, dataDisgest))
                return true;
            return false;
        }

        private static bool FixedTimeEquals(string a, string b)
        {
            if (a == null || b == null)
                return a == b;
            // Any length difference makes diff nonzero before the loop, which then compares only
            // up to the shorter length.
            int diff = a.Length ^ b.Length;
            for (int i = 0; i < a.Length && i < b.Length; i++)
                diff |= a[i] ^ b[i];
            return diff == 0;
        }
    }
}
