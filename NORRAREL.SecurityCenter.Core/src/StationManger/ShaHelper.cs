/*
 * Builds request-signing values: a random base64 nonce, a millisecond timestamp, and a SHA-1
 * checksum over app secret + nonce + timestamp, returned as 40 hex characters in the requested
 * case. The app secret is read from service configuration only when the "test" entry points at one
 * fixed address; in every other case the secret part of the signed string is empty. The MD5
 * helpers produce either lowercase hex (GetRemark) or base64 digests. The timestamp helpers
 * convert between DateTime and milliseconds counted from the Unix epoch shifted into local time.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;

namespace NORRAREL.SecurityCenter.Core.StationManger
{
    public class ShaHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetAppSecret()
        {
            // A missing "test" entry returns here, before its ServiceAddress is read.
            if (ServiceConfigs.GetServiceElement("test") == null)
            {
                return "";
            }
            if (ServiceConfigs.GetServiceElement("test").ServiceAddress == "service-test.example")
            {
                // The secret is kept in the ServiceAddress field of the "TestAppSecret" entry; if
                // that entry is missing, this line throws NullReferenceException.
                return ServiceConfigs.GetServiceElement("TestAppSecret").ServiceAddress;
            }
            return "";
        }

        /// <summary>
        /// 随机生成nonce
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNonce()
        {
            // 16 random bytes encode to a 24-character base64 string ending in "==".
            byte[] nonceBytes = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(nonceBytes);
            }
            return Convert.ToBase64String(nonceBytes);
        }

        /// <summary>
        /// 获取remark
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetRemark(string data)
        {
            // MD5_Hash yields 32 uppercase hex digits; this lowercases them.
            return MD5_Hash(data).ToLower();
        }

        /// <summary>
        /// 获取时间戳
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetTimeStamp(DateTime time)
        {
            return ConvertDateTimeToInt(time).ToString();
        }

        /// <summary>
        /// 将timestamp字符串转换为DateTime对象
        /// </summary>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime ConvertTimeStampToDateTime(string timeStamp)
        {
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros multiplies the millisecond count by 10,000 to get
            // 100-nanosecond ticks: "1500" becomes 15000000 ticks, which is 1.5 seconds. A
            // non-numeric string makes long.Parse throw FormatException.
            long lTime = long.Parse(timeStamp + "0000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        /// <summary>
        /// 获取校验和
        /// </summary>
        /// <param name="ToUpper">是否转为大写</param>
        /// <param name="nowtime">当前时间</param>
        /// <param name="nonce">随机数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetcheckSum(bool ToUpper, DateTime nowtime, string nonce)
        {
            return ShaHelper.SHA1_Hash(ToUpper, nowtime, nonce);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EncryptMd5(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            // The bytes depend on the runtime's default encoding, so for non-ASCII input this
            // digest can differ from EncryptMd5Utf8. Either way the 16-byte hash becomes 24 base64
            // characters.
            return Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string EncryptMd5Utf8(string input)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
        }

        /// <summary>
        /// DateTime类型的时间 ==> long类型的时间戳
        /// </summary>
        /// <param name="time">DateTime类型的时间</param>
        /// <returns>long类型的时间戳</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long ConvertDateTimeToInt(System.DateTime time)
        {
            // TimeZone.ToLocalTime treats this unspecified-kind epoch as UTC and shifts it into
            // local time, so at UTC+8 it becomes 08:00 local. For a local-time argument, the
            // result is therefore milliseconds since the Unix epoch.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // Dividing by 10,000 turns 100-nanosecond ticks into milliseconds and drops any
            // remainder.
            return (time.Ticks - dtStart.Ticks) / 10000;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string MD5_Hash(string str_md5_in)
        {
            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] md5_in_bytes = Encoding.UTF8.GetBytes(str_md5_in);
                // BitConverter gives uppercase pairs such as "AB-CD-..."; removing the dashes
                // leaves 32 hex characters.
                return Regex.Replace(BitConverter.ToString(md5.ComputeHash(md5_in_bytes)), "-", "");
            }
            catch (Exception e)
            {
                // Callers receive a plain Exception that carries only the original message.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 要加密的内容转换为Hex
        /// </summary>
        /// <param name="ToUpper">是否大写</param>
        /// <param name="nowtime">时间戳</param>
        /// <param name="nonce">随机数</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string SHA1_Hash(bool ToUpper, DateTime nowtime, string nonce)
        {
            try
            {
                string appsecret = GetAppSecret();
                // Changing this concatenation order, or the timestamp unit, changes every checksum
                // produced.
                string SignString = appsecret + nonce + GetTimeStamp(nowtime);

                SHA1CryptoServiceProvider Sha1Provider = new SHA1CryptoServiceProvider();
                byte[] SHA1InBytes = Encoding.UTF8.GetBytes(SignString);
                string SHA1OutHex = BitConverter.ToString(Sha1Provider.ComputeHash(SHA1InBytes));
                SHA1OutHex = SHA1OutHex.Replace("-", "");
                // SHA-1 gives 20 bytes, so the result is 40 hex characters in the chosen case.
                return ToUpper ? SHA1OutHex.ToUpper() : SHA1OutHex.ToLower();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
