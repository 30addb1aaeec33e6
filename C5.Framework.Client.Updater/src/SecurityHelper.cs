/*
 * MD5 digest helpers that return Base64 text (24 characters for the 16-byte hash), plus a check
 * that compares a string's UTF-8 digest with a given digest.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace C5.Framework.Client.Updater
{
    /// <summary>
    /// MD5不是加密算法，MD5是信息摘要算法
    /// </summary>
    public class SecurityHelper
    {
        public static string EncryptMd5(string input)
        {
            MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider();
            // Encoding.Default is the system ANSI code page, so for non-ASCII input this result
            // differs from EncryptMd5Utf8 and can differ between machines.
            return Convert.ToBase64String(Md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }


        public static string EncryptMd5Utf8(string input)
        {
            MD5CryptoServiceProvider Md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(Md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// 校验数据
        /// </summary>
        /// <param name="data">传入的数据</param>
        /// <param name="dataDisgest">md5码</param>
        public static bool ValidateRequest(string data, string dataDisgest)
        {
            try
            {
                // An ordinal, case-sensitive comparison: the digest must equal EncryptMd5Utf8's
                // Base64 output character for character.
                if (EncryptMd5Utf8(data) == dataDisgest)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
