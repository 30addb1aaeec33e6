/*
 * Produces the values used to sign requests: a day-based nonce, a millisecond timestamp, a SHA-1
 * checksum over app secret, nonce and timestamp, and an MD5 digest of a payload. The app secret,
 * like DesUtil's key, is chosen by the IsDebug configuration value, with "produce" selecting the
 * production entry. Other helpers convert between timestamps and DateTime and compute MD5 in
 * Base64 or hex form.
 */
#region Using

using System;
using System.IO.Ports;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

#endregion const

namespace NORRAREL.SecurityCenter.Core
{
    public class ShaUtil
    {
        private static string GetAppSecret()
        {
            // A missing IsDebug element, or any value other than "produce", selects the debug
            // secret.
            if (ServiceConfigs.GetServiceElement("IsDebug") == null)
                return ServiceConfigs.GetServiceElement("DebugAppSecret").ServiceAddress;
            if (ServiceConfigs.GetServiceElement("IsDebug").ServiceAddress == "produce")
            {
                return ServiceConfigs.GetServiceElement("ProduceAppSecret").ServiceAddress;
            }
            return ServiceConfigs.GetServiceElement("DebugAppSecret").ServiceAddress;
        }

        public static string GetNonce()
        {
            // Hashes the current date in yyyy-MM-dd form plus the configured salt and
            // Base64-encodes the MD5, so the nonce changes only when the date does.
            return EncryptMd5Utf8(DateTime.Now.ToString("yyyy-MM-dd") + ServiceConfigs.GetServiceElement("NonceSalt").ServiceAddress);
        }

        public static string GetRemark(string data)
        {
            // Lowercase 32-character hex MD5 of the UTF-8 text, used for the request digest
            // header.
            return MD5_Hash(data).ToLower();
        }

        public static string GetTimeStamp(DateTime time)
        {
            return ConvertDateTimeToInt(time).ToString();
        }

        public static DateTime ConvertTimeStampToDateTime(string timeStamp)
        {
            var dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            // Appending four zeros multiplies a millisecond count by 10,000 to get ticks, which
            // reverses ConvertDateTimeToInt. For example, "1500" becomes 15,000,000 ticks, or 1.5
            // seconds after the epoch.
            var lTime = long.Parse(timeStamp + "0000");
            var toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow);
        }

        public static string GetcheckSum(bool ToUpper, DateTime nowtime, string nonce)
        {
            return SHA1_Hash(ToUpper, nowtime, nonce);
        }

        private static string EncryptMd5(string input)
        {
            var md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(Encoding.Default.GetBytes(input)));
        }

        public static string EncryptMd5Utf8(string input)
        {
            var md5 = new MD5CryptoServiceProvider();
            return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(input)));
        }

        public static Int64 ConvertDateTimeToInt(DateTime time)
        {
            var dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0));
            // The epoch is shifted to local clock time, so subtracting it from a local time such
            // as DateTime.Now gives the offset since the epoch. Dividing 100-ns ticks by 10,000
            // yields milliseconds; for example, 2 s later gives 20,000,000 / 10,000 = 2000.
            return (time.Ticks - dtStart.Ticks) / 10000;
        }

        private static string MD5_Hash(string str_md5_in)
        {
            try
            {
                MD5 md5 = new MD5CryptoServiceProvider();
                //获取要加密的字段
                byte[] bytesMd5In = System.Text.Encoding.UTF8.GetBytes(str_md5_in);
                //加密,返回byte数组
                byte[] bytes_md5_out = md5.ComputeHash(bytesMd5In);
                //加密后转化为string类型
                string str_md5_out = BitConverter.ToString(bytes_md5_out);
                //去除-符号
                str_md5_out = Regex.Replace(str_md5_out, "-", "");
                return str_md5_out;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        private static string SHA1_Hash(bool ToUpper, DateTime nowtime, string nonce)
        {
            try
            {
                // Concatenates secret, nonce and timestamp in this order; any change of order
                // yields a different hash.
                var tmpStr = GetAppSecret() + nonce + GetTimeStamp(nowtime);
                var sha1 = new SHA1CryptoServiceProvider();
                var inputBytes = Encoding.UTF8.GetBytes(tmpStr);
                var hash = BitConverter.ToString(sha1.ComputeHash(inputBytes));
                hash = hash.Replace("-", "");
                // BitConverter gives uppercase hex with dashes. After the dashes are removed, the
                // case follows ToUpper, giving a 40-character string.
                return ToUpper ? hash.ToUpper() : hash.ToLower();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static string ComputeHash(string input)
        {
            if (input == null)
                input = string.Empty;
            var sb = new StringBuilder(256);
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] data = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                for (int i = 0; i < data.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, padded so that a byte of 0x0A
                    // gives "0a". Null input is hashed as the empty string.
                    sb.Append(data[i].ToString("x").PadLeft(2, '0'));
                }
            }
            return sb.ToString();
        }
    }
}
