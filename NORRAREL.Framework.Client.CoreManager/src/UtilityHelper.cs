/*
 * Collects static helpers for a WinForms client. The input checks use regular expressions and
 * either show a notice and refocus the box, return a bool, or return an error string. Other
 * helpers format dates to fixed patterns, draw random batch and order numbers from one shared
 * Random under a lock, access the registry under one HKLM key, and pad strings with spaces.
 * ValidationHelper reports problems through a ref error string that it sets only on failure, and
 * VersionNoHelper turns the tick count since 1970 into long numbers.
 */
using System;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 公共辅助类层
    /// </summary>
    public static partial class UtilityHelper
    {
        #region 检查输入的运单号格式是否正确

        /// <summary>
        /// 检查单号格式
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <param name="txtWaybillNo"></param>
        /// <returns></returns>
        public static bool CheckWayBillNo(string wayBillNo, TextBox txtWaybillNo)
        {
            // An empty number shows a notice, then focuses and selects the box's text so the user
            // can type over it; the same three steps follow a format failure.
            if (string.IsNullOrEmpty(wayBillNo))
            {
                CommonUI.ShowNoticeMessageBox("请输入运单号!");
                txtWaybillNo.Focus();
                txtWaybillNo.SelectAll();
                return false;
            }
            else
            {
                // Requires ten characters: one digit or ASCII letter followed by exactly nine
                // digits, so "A123456789" passes while "AB23456789" and any eleven-character value
                // fail.
                var r = new Regex("^[0-9a-zA-Z]\\d{9}$");
                if (!r.IsMatch(wayBillNo))
                {
                    CommonUI.ShowNoticeMessageBox("运单格式有误!");
                    txtWaybillNo.Focus();
                    txtWaybillNo.SelectAll();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 检查单号格式
        /// </summary>
        /// <param name="wayBillNo"></param>
        /// <param name="txtWaybillNo"></param>
        /// <returns></returns>
        public static bool CheckWayBillNo(string wayBillNo, DevExpress.XtraEditors.TextEdit txtWaybillNo)
        {
            // Same checks and messages as the TextBox overload, applied to a DevExpress TextEdit.
            if (string.IsNullOrEmpty(wayBillNo))
            {
                CommonUI.ShowNoticeMessageBox("请输入运单号!");
                txtWaybillNo.Focus();
                txtWaybillNo.SelectAll();
                return false;
            }
            else
            {
                var r = new Regex("^[0-9a-zA-Z]\\d{9}$");
                if (!r.IsMatch(wayBillNo))
                {
                    CommonUI.ShowNoticeMessageBox("运单格式有误!");
                    txtWaybillNo.Focus();
                    txtWaybillNo.SelectAll();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 校验工号格式是否正确，要求汉字格式在2-6 位
        /// </summary>
        /// <param name="empCode"></param>
        /// <returns></returns>
        public static bool CheckEmp(string empCode)
        {
            // Needs two to six characters, all from the bracketed class, so a two-character
            // Chinese name passes and a seven-character one fails; a null argument makes
            // Regex.IsMatch throw.
            var r = new Regex("^[\\u4E00-\\u9FA5A]{2,6}$");
            return r.IsMatch(empCode);
        }
        #endregion

        #region JSON匹配字符

        /// <summary>
        /// 去除json字符
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static string ReplaceJson(string viewName)
        {
            // Each listed character is removed, except the double quote and the semicolon, which
            // become spaces, so "a;b" turns into "a b"; a null input throws at the first Replace.
            viewName = viewName.Replace("%", "");
            viewName = viewName.Replace("!", "");
            viewName = viewName.Replace("\\", "");
            viewName = viewName.Replace("<", "");
            viewName = viewName.Replace(",", "");
            viewName = viewName.Replace("|", "");
            viewName = viewName.Replace("[", "");
            viewName = viewName.Replace("]", "");
            viewName = viewName.Replace("{", "");
            viewName = viewName.Replace("}", "");
            viewName = viewName.Replace('"',' ');
            viewName = viewName.Replace("'", "");
            viewName = viewName.Replace(';', ' ');
            viewName = viewName.Replace(":", "");
            return viewName;
        }

        /// <summary>
        /// 校验能否json
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static string IsUsableJson(string viewName)
        {
            // Returns null when nothing is found or the input is empty. Otherwise it returns a
            // message naming every forbidden character present, once each, separated by commas, in
            // array order rather than position order. A null input throws on Length.
            string str = null;
            if (viewName.Length > 0)
            {
                string[] array = new string[] { "\\", "<", "*", "\"", ">", "|", ",", ";", ":", "^", "]", "[", "{", "}" };
                for (var i = 0; i <= array.Length - 1; i++)
                {
                    if (viewName.IndexOf(array[i], StringComparison.Ordinal) > -1)
                    {
                        if (str == null)
                        {
                            str = "输入字符中含有非法字符:" + array[i];
                        }
                        else
                        {
                            str = str + "," + array[i];
                        }
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 校验名称中的非法字符
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static string IsUsableName(string viewName)
        {
            string str = null;
            if (viewName.Length > 0)
            {
                // This set differs from IsUsableJson: it adds %, !, &, #, @, ? and $ but leaves
                // out ;, :, { and }, so "a:b" passes here but not there.
                char[] array = new char[] { '%', '!', '&', '#', '@', '\\', '?', '<', '*', '"', '>', '|', ',', '^', '$', ']', '[' };
                for (var i = 0; i <= array.Length - 1; i++)
                {
                    if (viewName.IndexOf(array[i].ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal) > -1)
                    {
                        if (str == null)
                        {
                            str = "输入字符中含有非法字符:" + array[i];
                        }
                        else
                        {
                            str = str + "," + array[i];
                        }
                    }
                }
            }
            return str;
        }

        #endregion

        #region 根据文件的完整路径,去除文件的只读属性

        /// <summary>
        /// 根据文件的完整路径,去除文件的只读属性
        /// </summary>
        /// <param name="fullFileName">文件的完整路径(包括文件名)</param>
        public static void SetFileAttribute(string fullFileName)
        {
            //用于判断指定文件是否存在            
            bool fileIsExists = File.Exists(fullFileName);

            // A missing file is ignored. When ReadOnly is set, the attributes are replaced
            // wholesale by Normal, which also clears flags such as Hidden or Archive.
            if (fileIsExists)
            {
                // 创建一个描述指定特定文件的绝对路径的 FileInfo 对象            
                var fileInfo = new FileInfo(fullFileName);

                // 实例部分:去除文件的"只读"属性  
                if (fileInfo.Attributes.ToString().IndexOf("ReadOnly", StringComparison.Ordinal) > -1)
                    fileInfo.Attributes = FileAttributes.Normal;
            }
        }

        #endregion

        #region 检查是否输入了url

        /// <summary>
        /// 检查是否输入了link
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsUsableUrl(string sourceString)
        {
            const string pattern = @"http://([\w-]+\.)+[\w-]+(/[\w- ./?%&=]*)?";
            return Regex.IsMatch(sourceString, pattern);
        }

        #endregion

        #region 检查是否输入了合法的日期时间字符串

        /// <summary>
        /// 检查是否输入了合法的日期时间字符串
        /// </summary>
        /// <param name="sourceString">需要检查的原字符串</param>
        /// <returns>检查结果</returns>
        public static bool IsUsableDateTime(String sourceString)
        {
            bool flag = false;
            try
            {
                // Parsing uses the current culture, and any failure drops to the catch. A parsed
                // value counts only if its date is today, so a well-formed earlier date returns
                // false, and a null string converts to DateTime.MinValue and also fails.
                var dateTimeToCheck = Convert.ToDateTime(sourceString);
                if ((dateTimeToCheck.Year == DateTime.Now.Year) && (dateTimeToCheck.Date == DateTime.Now.Date))
                {
                    flag = true;
                }
            }
            catch
            {
                flag = false;
            }
            return flag;
        }

        #endregion

        #region 检查是否输入了合法的整型数字字符串

        /// <summary>
        /// 检查是否输入了合法的整型数字字符串
        /// </summary>
        /// <param name="sourceString">需要检查的原字符串</param>
        /// <returns>检查结果</returns>
        public static bool IsInt(String sourceString)
        {
            // The * lets the empty string pass; only ASCII digits are allowed, with no sign and no
            // length limit, so "12345678901" passes although it exceeds the int range.
            const string pattern = "^([0-9]*)$";
            return Regex.IsMatch(sourceString, pattern);
        }

        #endregion

        #region 检查是否输入了合法的DateTime字符串

        /// <summary>
        /// 检查是否输入了合法的DateTime字符串
        /// </summary>
        /// <param name="sourceString">需要检查的原字符串</param>
        /// <returns>检查结果</returns>
        public static bool IsDateTime(string sourceString)
        {
            // Accepts a four-digit year, month and day with an optional -, /, whitespace or .
            // between them, allowing February 29 when the last two year digits are a multiple of
            // four. An optional time H:mm may follow, and it must end with :ss or one whitespace.
            // "2024-02-29 13:05:09" passes; "2023-02-29" and "2024-01-05 13:05" fail.
            const string pattern = @"^((\d{2}(([02468][048])|([13579][26]))[\-\/\s\.]?((((0?[13578])|(1[02]))[\-\/\s\.]?((0?[1-9])|([1-2][0-9])|(3[01])))|(((0?[469])|(11))[\-\/\s\.]?((0?[1-9])|([1-2][0-9])|(30)))|(0?2[\-\/\s\.]?((0?[1-9])|([1-2][0-9])))))|(\d{2}(([02468][1235679])|([13579][01345789]))[\-\/\s\.]?((((0?[13578])|(1[02]))[\-\/\s\.]?((0?[1-9])|([1-2][0-9])|(3[01])))|(((0?[469])|(11))[\-\/\s\.]?((0?[1-9])|([1-2][0-9])|(30)))|(0?2[\-\/\s\.]?((0?[1-9])|(1[0-9])|(2[0-8]))))))(\s((([0-1]?[0-9])|(2[0-3]))\:([0-5]?[0-9])((\s)|(\:([0-5]?[0-9])))))?$";
            return Regex.IsMatch(sourceString, pattern);
        }

        #endregion

        #region 检查是否正确的英文字符

        /// <summary>
        /// 检查是否输入了合法的英文字符串
        /// </summary>
        /// <param name="sourceString">需要检查的原字符串</param>
        /// <returns>检查结果</returns>
        public static bool IsEnglish(String sourceString)
        {
            // Allows ASCII letters and underscore only; digits and spaces fail, and the empty
            // string passes.
            const string pattern = "^([a-zA-Z_]*)$";
            return Regex.IsMatch(sourceString, pattern);
        }

        #endregion

        #region 检查字符串中是否包含中文
        /// <summary>
        /// 检查输入的字符串中是否有中文字符
        /// </summary>
        /// <param name="sourceString">输入的字符串</param>
        /// <returns>输入的字符串中如果含有中文则返回TRUE，如果不含有中文则返回FALSE</returns>
        public static bool IsContentChina(String sourceString)
        {
            if (String.IsNullOrEmpty(sourceString))
            {
                return false;
            }
            for (var i = 0; i < sourceString.Length; i++)
            {
                // Any character above 0x7F counts, so accented Latin letters such as "é" or a
                // full-width comma also return true.
                if (sourceString[i] > 0x7f)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 获取交接单批次号

        /// <summary>
        /// Shared by GetTraceNumber and GetOrderNo; Random is not thread-safe, so both lock on this
        /// instance before drawing.
        /// </summary>
        private static readonly Random traceRandom = new Random();

        /// <summary>
        /// 交接单批次号
        /// </summary>
        /// <returns></returns>
        public static String GetTraceNumber()
        {
            var ranNumber = traceRandom;
            int ran;
            lock (ranNumber)
            {
                // Next excludes the upper bound, giving 100000 to 999998, so the text is always
                // six digits.
                ran = ranNumber.Next(100000, 999999);
            }
            return ran.ToString(CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatTime(DateTime dateTime)
        {
            // The ':' in these patterns is the current culture's time separator, while '-' and
            // literal digits are copied unchanged.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss");
        }
        /// <summary>
        /// 格式化开始时间,时分秒为0
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatBeginTime(this DateTime dateTime)
        {
            // The time part is literal text, so every moment of a day gives that day followed by
            // 00:00:00; as an extension method it can be called as value.FormatBeginTime().
            return dateTime.ToString("yyyy-MM-dd 00:00:00");
        }
        /// <summary>
        /// 格式化结束时间，时分秒为 59
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatEndTime(this DateTime dateTime)
        {
            // Likewise, every moment of a day maps to that day at 23:59:59.
            return dateTime.ToString("yyyy-MM-dd 23:59:59");
        }
        /// <summary>
        /// 格式化时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatTimeMs(DateTime dateTime)
        {
            // Hours, minutes and seconds come from the value, but ".998" is literal, so the real
            // milliseconds are discarded: 10:20:30.123 becomes 10:20:30.998.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss.998");
        }
        /// <summary>
        /// 格式化开始时间,时分秒为0
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatBeginTimeMs(DateTime dateTime)
        {
            // Fixed to the start of the day with a literal .000 fraction.
            return dateTime.ToString("yyyy-MM-dd 00:00:00.000");
        }
        /// <summary>
        /// 格式化结束时间，时分秒为 59
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatEndTimeMs(DateTime dateTime)
        {
            // Fixed to the end of the day at 23:59:59.998; paired with FormatBeginTimeMs, it
            // bounds a whole day.
            return dateTime.ToString("yyyy-MM-dd 23:59:59.998");
        }
        /// <summary>
        /// 根据用户时间选择格式化开始时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string FormatConditionBeginTimeMs(DateTime dateTime)
        {
            // Keeps the chosen time to the second and forces a .000 fraction.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss.000");
        }
        /// <summary>
        /// 根据用户时间选择格式化结束时间
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string FormatConditionEndTimeMs(DateTime dateTime)
        {
            // Keeps the chosen time to the second and forces a literal .998 fraction, the upper
            // counterpart of FormatConditionBeginTimeMs.
            return dateTime.ToString("yyyy-MM-dd HH:mm:ss.998");
        }
        /// <summary>
        /// 格式化时间格式
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static String FormatDate(DateTime dateTime)
        {
            // Date only, with no time part.
            return dateTime.ToString("yyyy-MM-dd");
        }
        #endregion

        #region 拉取数据取版本号

        /// <summary>
        ///  取版本号,以毫秒为单位
        /// </summary>
        /// <returns></returns>
        public static long GetVersions()
        {
            // Ticks are 100-nanosecond units, so dividing the tick difference since the Unix epoch
            // by 10000 gives milliseconds, and ToInt64 drops the fraction: 15,000 ticks yield 1.
            // The epoch value has unspecified kind, so only its tick count is used against the UTC
            // ticks.
            long l = decimal.ToInt64(decimal.Divide((DateTime.UtcNow.Ticks - new DateTime(1970, 1, 1).Ticks), 10000));
            return l;
        }
        public static string GetOrderNo()
        {
            int ran;
            lock (traceRandom)
            {
                // Next(1000, 9999) yields 1000 to 9998, so the order number is "CRM", then the
                // millisecond value from GetVersions, then four digits; two calls in the same
                // millisecond differ only if their draws differ.
                ran = traceRandom.Next(1000, 9999);
            }
            return "CRM" + GetVersions().ToString() + ran.ToString();
        }

        #endregion

        #region 检查字符最大长度

        /// <summary>
        /// 检查字符最大长度
        /// </summary>
        /// <param name="message"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool CheckCharLength(String message, int length)
        {
            // Null or empty always passes; otherwise Length counts UTF-16 code units, so with
            // length 5 "abcdef" fails and "abcde" passes.
            if (!String.IsNullOrEmpty(message))
            {
                if (message.Length > length)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 验证数字和字母的组合

        /// <summary>
        /// 验证数字和字母的组合
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsUsable(String sourceString)
        {
            // Allows digits, ASCII letters and underscore; the empty string passes.
            const string pattern = "^([0-9a-zA-Z_]*)$";
            return Regex.IsMatch(sourceString, pattern);
        }
        #endregion

        #region 检查是否输入了合法的小数字符串
        /// <summary>
        /// 检查是否为合法的小数
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsFloat(string sourceString)
        {
            // A lone dot is rejected here because the final pattern below would accept it.
            if (sourceString == ".")
            {
                return false;
            }
            // This first test is unanchored and only needs one digit somewhere, so "" fails. The
            // anchored pattern then allows digits with at most one dot: "12.5", ".5" and "5."
            // pass, and "1.2.3" fails.
            if (Regex.IsMatch(sourceString, @"\d{1,8}\.{0,1}\d{0,2}"))
            {
                const string pattern = @"^([0-9]*\.?[0-9]*)$";
                return Regex.IsMatch(sourceString, pattern);
            }
            return false;
        }
        /// <summary>
        /// 检查是否为合法的小数（为空也通过）
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsFloatNotNull(string sourceString)
        {
            // Null or empty passes; unlike IsFloat, no digit is required beyond rejecting a lone
            // dot, and the same anchored pattern allows at most one dot.
            if (String.IsNullOrEmpty(sourceString))
            {
                return true;
            }
            if (sourceString == ".")
            {
                return false;
            }
            const string pattern = @"^([0-9]*\.?[0-9]*)$";
            return Regex.IsMatch(sourceString, pattern);
        }
        /// <summary>
        /// 检查是否为合法的小数（小数不被允许为0）
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsFloatAndNotZero(string sourceString)
        {
            if (sourceString == ".")
            {
                return false;
            }

            // A leading zero without a dot is rejected, so "0" and "05" fail while "0.5" may still
            // pass; a null input throws on Length.
            if (sourceString.Length > 0 && sourceString.StartsWith("0") && !sourceString.Contains("."))
            {
                return false;
            }

            sourceString = sourceString.Trim();

            // Each alternative needs at least one nonzero digit: "0.0" and "00.00" fail, while
            // "0.5", "1.0" and "10" pass.
            const string pattern = @"^(([0-9]+\.[0-9]*[1-9][0-9]*)|([0-9]*[1-9][0-9]*\.[0-9]+)|([0-9]*[1-9][0-9]*))$";
            return Regex.IsMatch(sourceString, pattern);
        }
        #endregion

        #region 获取机器的Mac地址

        /// <summary>
        /// 获取机器的Mac地址
        /// </summary>
        /// <returns></returns>
        public static String GetMacAddress()
        {
            String macAddress = null;
            try
            {
                
            }
            catch
            {
            }
            return macAddress;
        }
        #endregion

        #region 填充空位字符
        /// <summary>
        /// 填充空位字符
        /// </summary>
        /// <param name="oldStr"></param>
        /// <param name="length"></param>
        /// <param name="isRight"></param>
        /// <returns></returns>
        public static String FillBlankString(String oldStr, int length, bool isRight)
        {
            // Pads with spaces up to length, on the right when isRight is true and on the left
            // otherwise; longer strings come back unchanged, not cut. ("ab", 5, true) gives "ab
            // ".
            if (oldStr.Length < length)
            {
                if (isRight)
                {
                    oldStr += GetEmptyString(length - oldStr.Length);
                }
                else
                {
                    oldStr = GetEmptyString(length - oldStr.Length) + oldStr;
                }
            }
            return oldStr;
        }
        /// <summary>
        /// 获取指定个数空格字符串
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        public static String GetEmptyString(int count)
        {
            var str = String.Empty;
            if (count > 0)
            {
                // Appends one space per pass, so zero or a negative count returns the empty
                // string.
                for (var i = 0; i < count; i++)
                {
                    str += " ";
                }
            }
            return str;
        }
        #endregion

        #region 在注册表中读取客户端配置
        /// <summary>
        /// 根据指定的key值获取注册表的值
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static object GetRegistryValue(string key)
        {
            //路径名:HKEY_LOCAL_MACHINE\SOFTWARE\YT
            object obj = null;
            // Opened read-only; a missing key and a missing value both give null.
            RegistryKey registry = Registry.LocalMachine.OpenSubKey("SOFTWARE\\YT");
            if (registry != null)
            {
                obj = registry.GetValue(key);
                registry.Close();
            }
            return obj;
        }
        /// <summary>
        /// 设置注册表中指定的值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetRegistryValue(string key, object value)
        {
            var flag = false;
            // Opened writable, but the key is not created here, so the result is false until
            // CreateRegistrySub has made it.
            RegistryKey registry = Registry.LocalMachine.OpenSubKey("SOFTWARE\\YT", true);
            if (registry != null)
            {
                registry.SetValue(key, value);
                flag = true;
                registry.Close();
            }
            return flag;
        }
        /// <summary>
        /// 创建注册表子项
        /// </summary>
        /// <returns></returns>
        public static bool CreateRegistrySub()
        {
            var flag = false;
            // Returns true at once if the key already exists; otherwise it creates the key, so
            // calling it twice is harmless.
            RegistryKey registry = Registry.LocalMachine.OpenSubKey("SOFTWARE\\YT");
            if (registry != null)
            {
                registry.Close();
                return true;
            }
            RegistryKey registrySub = Registry.LocalMachine.CreateSubKey("SOFTWARE\\YT");
            if (registrySub != null)
            {
                flag = true;
                registrySub.Close();
            }
            return flag;
        }
        #endregion

        #region 检查是否中文
        /// <summary>
        /// 检查字符串是否全部为中文
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsChinese(string sourceString)
        {
            // Requires one or more characters from U+4E00 to U+9FA5 and nothing else, so the empty
            // string and any mix with ASCII fail; null makes IsMatch throw.
            var rStr = new Regex("^[\\u4e00-\\u9fa5]+$");
            return rStr.IsMatch(sourceString);
        }
        #endregion

        #region 检查输入的串是否为 email
        /// <summary>
        /// 检查输入的串是否为 email
        /// </summary>
        /// <param name="emailString">字符串</param>
        /// <returns></returns>
        public static bool IsEmail(string emailString)
        {
            // Expects a local part of word characters, hyphens and dots, then a domain of dotted
            // labels or a bracketed first three IPv4 octets. The ending must be 2 to 4 letters or
            // 1 to 3 digits, with an optional ], so a final label longer than four letters fails.
            const string pattern = @"^([\w-\.]+)@((\[[0-9]{1,3}" +
                                   @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))" +
                                   @"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            return Regex.IsMatch(emailString, pattern);
        }
        #endregion

        #region 是否为合法的座机号
        /// <summary>
        /// 是否为合法的座机号
        /// </summary>
        /// <param name="telNumber"></param>
        /// <returns></returns>
        public static bool IsTelNumber(string telNumber)
        {
            // Trimmed first, then allows digits, parentheses and hyphens in any order and count,
            // so the empty string passes.
            telNumber = telNumber.Trim();
            const string pattern = "^([0-9()-]*)$";
            return Regex.IsMatch(telNumber, pattern);
        }
        #endregion

        #region 是否为有效的手机号（级别校验）
        /// <summary>
        /// 是否为合法的手机号
        /// </summary>
        /// <param name="phone"></param>
        /// <returns></returns>
        public static bool IsPhone(string phone)
        {
            phone = phone.Trim();
            // Length is measured after trimming and must be 7 to 20; the hyphen after 9 in the
            // class is literal, so digits, '-' and '/' are allowed.
            if (phone.Length < 7 || phone.Length > 20)
            {
                return false;
            }
            const string pattern = "^([0-9-/]*)$";
            return Regex.IsMatch(phone, pattern);
        }
        #endregion

        #region 是否为合法的手机号
        /// <summary>
        /// 是否为合法的手机号
        /// </summary>
        /// <param name="mobilePhone"></param>
        /// <returns></returns>
        public static bool IsMobilePhone(string mobilePhone)
        {
            mobilePhone = mobilePhone.Trim();
            // Requires eleven digits starting with 1 after trimming; any second digit is allowed.
            const string pattern = @"^(1[0-9])\d{9}$";
            return Regex.IsMatch(mobilePhone, pattern);
        }
        #endregion

        #region 是否为合法的固定电话
        /// <summary>
        /// 是否为合法的固定电话
        /// </summary>
        /// <param name="telPhone"></param>
        /// <returns></returns>
        public static bool IsTelPhone(string telPhone)
        {
            telPhone = telPhone.Trim();
            // Allows an optional 3- or 4-digit area code followed by a hyphen, then 7 or 8 digits;
            // without the hyphen, an area code plus number gives 10 or more bare digits, which
            // \d{7,8} rejects.
            const string pattern = @"^(\d{3,4}-)?\d{7,8}$";
            return Regex.IsMatch(telPhone, pattern);
        }
        #endregion

        #region 变量
        /// <summary>
        /// Public mutable statics that start empty; nothing in this class reads or locks them.
        /// </summary>
        public static string pdaToken = "";
        public static string serverVersionNo = "";
        #endregion
    }

    /// <summary>
    /// 校验辅助类
    /// </summary>
    public class ValidationHelper
    {

        /// <summary>
        /// 校验电话号，要求长度7-20之间数字或-或/
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ValidateTel(string value, ref string error)
        {
            // Checks run in the order empty, length, characters, and error is assigned only when
            // returning false. No trimming is done here, unlike IsPhone, so a leading space fails
            // the character check.
            if (string.IsNullOrEmpty(value))
            {
                error = "请输入电话号码";
                return false;
            }
            else if (value.Length < 7 || value.Length > 20)
            {
                error = "电话号码长度不正确";
                return false;
            }
            else if (!Regex.IsMatch(value, "^([0-9-/]*)$"))
            {
                error = "电话号码格式错误";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 可以为空，看看电话号是否正确，要求长度7-20之间数字或-或/
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ValidateTelCanEmpty(string value, ref string error)
        {
            // Empty passes and leaves error untouched; the remaining checks match ValidateTel.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            else if (value.Length < 7 || value.Length > 20)
            {
                error = "电话号码长度不正确";
                return false;
            }
            else if (!Regex.IsMatch(value, "^([0-9-/]*)$"))
            {
                error = "电话号码格式错误";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 可以为空，校验字符串的字节长度（汉字按系统编码计算）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ValidateStringCanEmpty(string value, int length,ref string error)
        {
            // Empty passes; otherwise the count is in bytes under Encoding.Default, so the limit
            // depends on the system encoding: a Chinese character counts two bytes in a
            // double-byte code page and three in UTF-8.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }
            else if (Encoding.Default.GetByteCount(value) > length)
            {
                error = "数据长度不能大于" + length;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验字符串不为空及字节长度（汉字按系统编码计算）
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ValidateStringCanSpecial(string value, int length,ref string error)
        {
            // Uses the same byte count as ValidateStringCanEmpty, but empty input fails with a
            // prompt.
            if (string.IsNullOrEmpty(value))
            {
                error = "请输入数据";
                return false;
            }
            else if (Encoding.Default.GetByteCount(value) > length)
            {
                error = "数据长度不能大于" + length;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 校验字符串不为空及长度
        /// </summary>
        /// <param name="value"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ValidateString(string value,int length, ref string error)
        {
            // Unlike the byte-based checks, this limit counts characters, so two Chinese
            // characters use 2 of the length.
            if (string.IsNullOrEmpty(value))
            {
                error = "请输入数据";
                return false;

            }
            else if (value.Length > length)
            {
                error = "数据长度不能大于" + length;
                return false;

            }
            return true;
        }
    }

    /// <summary>
    /// 版本号生成器
    /// </summary>
    public class VersionNoHelper
    {
        /// <summary>
        /// 获取数据版本号:以100毫秒为单位,共计17970243.6544年
        /// </summary>
        /// <returns></returns>
        public static long GetVersionNo100()
        {
            // Uses local time, unlike GetVersions, and dividing ticks by 100 gives 10-microsecond
            // units: one second, or 10,000,000 ticks, adds 100,000.
            return (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / 100;
        }

        /// <summary>
        /// 获取数据版本号:以10毫秒为单位,共计179702.436544年
        /// </summary>
        /// <returns></returns>
        public static long GetVersionNo10000()
        {
            // Dividing by 10000 gives milliseconds since the 1970 epoch in local time.
            return (DateTime.Now.Ticks - new DateTime(1970, 1, 1).Ticks) / 10000;
        }
    }
}
