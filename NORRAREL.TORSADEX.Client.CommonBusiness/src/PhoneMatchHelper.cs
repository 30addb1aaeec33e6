/*
 * Finds mobile and landline numbers in free text using three regexes. A broad pattern first cuts
 * the text into runs of digits, brackets, plus signs and dashes. Each run is then tested for a
 * mobile number and, failing that, for a landline. VaildPhone wraps each number it finds in a
 * telclick marker inside the text, and GetPhoneList returns the numbers in order of appearance.
 * Both rely on getValue, which returns the first match or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 递归匹配字符串中是否包含手机号码或座机号码
    /// </summary>
    public static class PhoneMatchHelper
    {

        /// <summary>
        /// 递归匹配字符串中是否包含手机号码或座机号码
        /// </summary>
        /// <param name="strPhone">匹配的字符串</param>
        /// <returns>匹配的字符串</returns>
        public static string VaildPhone(string strPhone)
        {
            //将手机号码替换为超链接
            string result = strPhone;
            //扩大范围，防止带-的座机匹配不到
            Regex phoneReg = new Regex(@"([+|(|-]?\d{1,14}(\.\d+)?[)]?)+");
            //匹配手机号码正则式
            Regex mobilePhoneReg = new Regex(@"1+[0-9]{10}");
            //匹配座机号码的正则式（包含区号-）
            Regex phonePhoneReg = new Regex(@"(0[0-9]{2,3}-?)?([2-9][0-9]{6,7})+(-[0-9]{1,4})?");
            //获取输入字符串所有匹配项 
            MatchCollection mc = phoneReg.Matches(strPhone);
            // Each broad match gives at most one number, and a mobile match takes priority over a
            // landline. Replace changes every occurrence of that number in the whole result, not
            // only at this match's position.
            for (int i = 0; i < mc.Count; i++)
            {
                //匹配手机号码
                string mobileNo = getValue(mobilePhoneReg, mc[i].Value);
                if (!string.IsNullOrEmpty(mobileNo))
                {
                    // Mobile numbers get the "->" marker and landlines get "--". For example,
                    // 13800000000 becomes [telclick->13800000000<].
                    result = result.Replace(mobileNo, "[telclick->" + mobileNo + "<]");
                }
                else
                {
                    //匹配座机号码（包括校验位）
                    string phoneNo = getValue(phonePhoneReg, mc[i].Value);
                    if (phoneNo != "")
                    {
                        result = result.Replace(phoneNo, "[telclick--" + phoneNo + "<]");
                    }
                }
            }
            //此方法返回为替换手机号码为超链接的字符串结果
            return result;
        }

        /// <summary>
        /// 匹配字符串中包含的手机号码或座机号码
        /// </summary>
        /// <param name="strContent">匹配的字符串</param>
        /// <returns>匹配到的号码列表</returns>
        public static List<string> GetPhoneList(string strContent)
        {

            List<string> phoneList = new List<string>();
            //扩大范围，防止带-的座机匹配不到
            Regex phoneReg = new Regex(@"([+|(|-]?\d{1,14}(\.\d+)?[)]?)+");
            //匹配手机号码正则式
            Regex mobilePhoneReg = new Regex(@"1+[0-9]{10}");
            //匹配座机号码的正则式（包含区号-）
            Regex phonePhoneReg = new Regex(@"(0[0-9]{2,3}-?)?([2-9][0-9]{6,7})+(-[0-9]{1,4})?");
            //获取输入字符串所有匹配项 
            MatchCollection mc = phoneReg.Matches(strContent);
            // Example: in "call 010-62345678 now" the broad match is "010-62345678". It holds no 1
            // followed by ten digits, so the landline regex returns "010-62345678" and that is
            // added. A number that appears twice is added twice.
            for (int i = 0; i < mc.Count; i++)
            {
                //匹配手机号码
                string mobileNo = getValue(mobilePhoneReg, mc[i].Value);
                if (!string.IsNullOrEmpty(mobileNo))
                {
                    phoneList.Add(mobileNo);
                }
                else
                {
                    //匹配座机号码（包括校验位）
                    string phoneNo = getValue(phonePhoneReg, mc[i].Value);
                    if (phoneNo != "")
                    {
                        phoneList.Add(phoneNo);
                    }
                }
            }
            return phoneList;
        }

        /// <summary>
        /// 获取匹配正则表达式的子字符串方法
        /// </summary>
        /// <param name="Reg">传入的正则表达式匹配式</param>
        /// <param name="Info">传入的要匹配的字符串</param>
        /// <returns>结果为匹配的字符串</returns>
        public static string getValue(Regex Reg, string Info)
        {
            //判断是否匹配
            if (Reg.Match(Info).Success)
            {
                //获取Match对象
                return Reg.Match(Info).Value;
            }
            else
            {
                // An empty string, never null, signals no match. Both callers test for it.
                return "";
            }
        }
    }
}
