/*
 * Pinyin of menu names for the main window's menu search. ToSimplePinYin gives the initials of
 * the Chinese characters (from their place in GB2312's first level, which is ordered by pinyin);
 * other characters are kept, lower-cased. ToPinYin gives the same initials (no full pinyin
 * table is at hand); a search by initials or by name works, one by full pinyin does not.
 */
using System;
using System.Text;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 拼音扩展
    /// </summary>
    public static class ExtensionUtils
    {
        /// <summary>
        /// GB2312 code at which each initial's characters begin, and the initials.
        /// </summary>
        private static readonly int[] starts = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52980, 53689, 54481, 55290 };
        private const string initials = "abcdefghjklmnopqrstwxyz";

        private static Encoding gb2312;

        /// <summary>
        /// 全拼（见文件说明）
        /// </summary>
        public static string ToPinYin(string text)
        {
            return ToSimplePinYin(text);
        }

        /// <summary>
        /// 拼音首字母
        /// </summary>
        public static string ToSimplePinYin(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                sb.Append(Initial(c));
            }
            return sb.ToString();
        }

        private static char Initial(char c)
        {
            if (c < 0x4E00 || c > 0x9FA5)
            {
                return char.ToLower(c);
            }
            try
            {
                if (gb2312 == null)
                {
                    gb2312 = Encoding.GetEncoding("gb2312");
                }
                byte[] bytes = gb2312.GetBytes(c.ToString());
                if (bytes.Length == 2)
                {
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < initials.Length; i++)
                    {
                        if (code >= starts[i] && code < starts[i + 1])
                        {
                            return initials[i];
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return c;
        }
    }
}
