using System;
using System.IO;
using System.Security.Cryptography;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 云信时间戳（1970 年起的毫秒数）与本地时间的转换，文件的 MD5
    /// </summary>
    public static class SecurityHelper
    {
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static DateTime ConvertTimeStampToDateTime(string timeStamp)
        {
            return Epoch.AddMilliseconds(Convert.ToInt64(timeStamp)).ToLocalTime();
        }

        public static long ConvertDateTimeToInt(DateTime time)
        {
            return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
        }

        public static string GetTimeStamp(DateTime time)
        {
            return ConvertDateTimeToInt(time).ToString();
        }

        /// <summary>
        /// 文件内容的 MD5（十六进制）
        /// </summary>
        public static string GetMD5(string filePath)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(filePath))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "");
            }
        }
    }
}
