/*
 * Computes MD5 digests of strings in several text forms: lowercase hex, uppercase hex, a
 * 16-character hex slice and Base64. ValidateData checks a Base64 digest against the input with an
 * id appended. Each method creates its own MD5 instance and hashes the whole input in one call.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    using System;
    using System.Text;
    using System.Security.Cryptography;

    /// <summary>
    /// Md5 加密处理
    /// </summary>
    public class Md5Helper
    {
        /// <summary>
        /// 系统默认编码 加密返回小写
        /// </summary>
        /// <param name="input"></param>
        public static String GetMD5UTF8ToLower_32(string input)
        {
            MD5 md5 = MD5.Create();
            // The bytes come from Encoding.Default, which need not be UTF-8. For non-ASCII input,
            // the digest can therefore differ from GetMD5UTF8_32 beyond letter case.
            byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // "x2" writes two lowercase hex digits per byte, so the 16-byte hash becomes 32
                // characters.
                sBuilder.Append(data[i].ToString("x2"));
            }
            return sBuilder.ToString();
        }

        /// <summary>
        /// UTF-8 加密返回大写
        /// </summary>
        /// <param name="input"></param>
        public static String GetMD5UTF8_32(string input)
        {
            MD5 md5 = new MD5CryptoServiceProvider();
            // BitConverter writes uppercase byte pairs joined by hyphens, such as "AB-CD-...".
            // Removing the hyphens leaves 32 uppercase characters.
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        /// <summary>
        /// 获取16位Md5加密字符串，在32位上截取 4-20位
        /// </summary>
        /// <param name="input">需要加密的字符串</param>
        /// <returns>返回加密后的字符串</returns>
        public static String GetMD5UTF8_16(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // Eight bytes are taken from offset 4, that is, hash bytes 4 to 11. These are
            // characters 8 to 23 of the 32-character hex form, giving 16 uppercase characters.
            return BitConverter.ToString(md5.ComputeHash(UnicodeEncoding.UTF8.GetBytes(input)), 4, 8).Replace("-", "");
        }

        /// <summary>
        /// MD5（base64 加密)
        /// </summary>
        /// <param name="input"></param>
        public static String Base64Md5(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            // A 16-byte hash always encodes to 24 Base64 characters ending in "==".
            return Convert.ToBase64String(md5.ComputeHash(UnicodeEncoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// 验证字符串是否和摘要相同
        /// </summary>
        /// <param name="input"></param>
        /// <param name="dataDisgest"></param>
        /// <param name="parterId"></param>
        /// <returns></returns>
        public static Boolean ValidateData(string input, string dataDisgest, string parterId)
        {
            // parterId is appended to the input before hashing. The comparison is exact and
            // case-sensitive, so dataDisgest must be in the same Base64 form.
            string postDataDisgest = Base64Md5(input + parterId);
            return postDataDisgest == dataDisgest;
        }
    }
}
