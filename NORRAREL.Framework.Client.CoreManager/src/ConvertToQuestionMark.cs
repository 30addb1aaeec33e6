/*
 * Moves values between DevExpress editors or WinForms controls and nullable .NET values, so that
 * an empty editor maps to null and back. Every reader returns null for blank text, a null
 * EditValue or Tag, or an integer that fails to parse or is negative, so callers can pass the
 * result straight to nullable fields.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 转换成问号
    /// </summary>
    public class ConvertToQuestionMark
    {
        /// <summary>
        /// 转换DateTime
        /// </summary>
        /// <param name="dateEdit"></param>
        /// <param name="dateTime"></param>
        public static void ConvertToDateEditValue(DateEdit dateEdit, DateTime? dateTime)
        {
            // A null input clears the editor's text instead of setting a DateTime, which leaves
            // the editor showing nothing.
            if (dateTime.HasValue)
            {
                dateEdit.DateTime = dateTime.Value;
            }
            else
            {
                dateEdit.Text = null;
            }
        }
        /// <summary>
        /// 转换EditValue类型 为int 
        /// </summary>
        /// <param name="baseEdit"></param>
        /// <returns></returns>
        public static int? ConvertEditValueToInt(BaseEdit baseEdit)
        {
            if (baseEdit.EditValue == null) return null;
            // Negative numbers are treated like unparseable ones: "-1" gives null, "0" gives 0,
            // "12" gives 12.
            if (int.TryParse(baseEdit.EditValue.ToString(), out int i) && i > -1)
                return i;
            return null;
        }
        /// <summary>
        /// 转换Data为DateTime类型
        /// </summary>
        /// <param name="dateEdit"></param>
        /// <returns></returns>
        public static DateTime? ConvertDateEditValue(DateEdit dateEdit)
        {
            // Emptiness is read from the text, so a cleared editor gives null rather than whatever
            // DateTime still holds.
            if (string.IsNullOrEmpty(dateEdit.Text)) return null;
            return dateEdit.DateTime;
        }
        /// <summary>
        ///  转换EditValue为String
        /// </summary>
        /// <param name="baseEdit"></param>
        /// <returns></returns>
        public static string ConvertEditValueToString(BaseEdit baseEdit)
        {
            if (baseEdit.EditValue == null) return null;
            return baseEdit.EditValue.ToString();
        }
        /// <summary>
        /// 转换Text文本为Int类型
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static int? ConvertTextToInt(BaseEdit control)
        {
            if (string.IsNullOrWhiteSpace(control.Text)) return null;
            // Reads Text rather than EditValue, so it sees what is typed; whitespace-only text
            // already gave null before parsing.
            if (int.TryParse(control.Text, out int i) && i > -1)
                return i;
            return null;
        }
        /// <summary>
        /// 转换Control.Text文本
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static string ConvertControlText(Control control)
        {
            // Trims and upper-cases, so "  ab1 " becomes "AB1"; whitespace-only text gives null.
            return string.IsNullOrWhiteSpace(control.Text) ? null : control.Text.Trim().ToUpper();
        }
        /// <summary>
        ///  转换Tag为String
        /// </summary>
        /// <param name="baseEdit"></param>
        /// <returns></returns>
        public static string ConvertTagToString(BaseEdit baseEdit)
        {
            if (baseEdit.Tag == null) return null;
            return baseEdit.Tag.ToString();
        }
        /// <summary>
        /// 转换Data为DateTime类型
        /// </summary>
        /// <param name="dateEdit"></param>
        /// <returns></returns>
        public static DateTime? ConvertDateEditValueToLastTimeOfDay(DateEdit dateEdit)
        {
            if (string.IsNullOrEmpty(dateEdit.Text))
            {
                return null;
            }
            else
            {
                // Keeps only the date and sets the time to 23:59:59.999, giving an inclusive upper
                // bound for that day; a pick at 08:30 becomes 23:59:59.999 on the same day.
                var result = new DateTime(dateEdit.DateTime.Year, dateEdit.DateTime.Month, dateEdit.DateTime.Day,
                    23, 59, 59, 999);
                return result;
            }
        }
    }
}
