/*
 * The number formatting that the import's bag-collection check applies to a computed amount.
 */
using System;
using System.Globalization;

namespace C5.Exp.Client.BillInput
{
    /// <summary>
    /// 字符串扩展
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// 数字文本按两位小数格式化，非数字原样返回
        /// </summary>
        public static string FormatDouble(this string value)
        {
            double number;
            return double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                ? number.ToString("0.00", CultureInfo.InvariantCulture) : value;
        }
    }
}
