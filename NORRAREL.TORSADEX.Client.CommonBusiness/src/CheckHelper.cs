/*
 * Checks phone numbers and waybill numbers as plain strings, using character scans and regular
 * expressions; no method trims its input.
 */
using System.Text.RegularExpressions;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class CheckHelper
    {
        /// <summary>
        /// 不做长度判断
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static bool isPhone(string input)
        {
            // Any character other than a digit or '-' rejects the input at once; a null input
            // throws here.
            foreach (char c in input) //input本身为string类型 可以被foreach
            {
                if (c != '-' && (c < '0' || c > '9'))
                {
                    return false;
                }
            }
            // The pattern is anchored only at the end: an optional 0, then 13, 14, 15, 8 or 18,
            // then nine digits. "13812345678" matches, and extra leading characters are allowed.
            Regex reg = new Regex(@"0?(13|14|15|8|18)\d{9}$");
            return reg.IsMatch(input);
        }
        /// <summary>  
        ///  判断是否为合法的手机号码  
        /// </summary>  
        public static bool isMobilePhone(string s)
        {
            // Needs exactly 11 characters starting with '1', then every character must be a digit,
            // so "1381234567a" fails.
            if (s.Length != 11 || s[0] != '1')
            {
                return false;
            }
            foreach (char c in s)
            {
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 判断多个运单，是否都是合法运单
        /// </summary>
        /// <param name="waybillNolist"></param>
        /// <returns></returns>
        public static bool IsValidWaybillNo(string[] waybillNolist)
        {
            int badeCount = 0;
            string strErr = "";
            foreach (var item in waybillNolist)
            {
                // Null or empty entries are skipped, so an empty array or one holding only blanks
                // returns true.
                if (!string.IsNullOrEmpty(item))
                {
                    Regex reg = new Regex(@"^[0-9]+$");
                    if (!reg.IsMatch(item))
                    {
                        badeCount++;
                    }
                    // One item can add 2; "12345" is all digits but has length 5, so it adds 1.
                    if (item.Length != 10 && item.Length != 12 && item.Length != 14 && item.Length != 15 && item.Length != 18)
                    {
                        badeCount++;
                    }
                }
            }
            if (badeCount > 0)
                return false;
            else
                return true;
        }

    }
}
