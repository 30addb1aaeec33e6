/*
 * Calendar arithmetic for the client: converts English weekday names to digit codes or Chinese
 * names, computes leap years and days per year or month, finds week numbers and the
 * Monday-to-Sunday range of a numbered week, and parses, formats and measures dates. Week logic
 * treats Monday as the first day of the week. Parsing and formatting methods catch failures and
 * fall back to a default instead of throwing.
 */
using System;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class DateHelper
    {
        /// <summary>
        /// 传入参数，返回 星期 n (sunday,monday...saturday)
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <returns></returns>
        public static string GetDayOfWeek(string dayOfWeek)
        {
            // Returns the digit code, so "Monday" gives "1".
            return GetDayOfWeek(dayOfWeek, false);
        }

        /// <summary>
        /// 传入参数，返回 星期 n (sunday,monday...saturday)
        /// </summary>
        /// <param name="dayOfWeek"></param>
        /// <param name="chinese">返回中文或代码</param>
        /// <returns></returns>
        public static string GetDayOfWeek(string dayOfWeek, bool chinese)
        {
            // Starts at "0", so any input not listed, including null or a lower-case name, returns
            // the Sunday code or name.
            string sw = "0";
            // Matching is case-sensitive and expects the English names that DayOfWeek.ToString
            // produces.
            switch (dayOfWeek)
            {
                case "Sunday":
                    sw = "0";
                    break;
                case "Monday":
                    sw = "1";
                    break;
                case "Tuesday":
                    sw = "2";
                    break;
                case "Wednesday":
                    sw = "3";
                    break;
                case "Thursday":
                    sw = "4";
                    break;
                case "Friday":
                    sw = "5";
                    break;
                case "Saturday":
                    sw = "6";
                    break;
            }

            // The second switch maps the code to a Chinese weekday name, e.g. "Wednesday" gives
            // "3" and then its name; without chinese the code itself is returned.
            if (chinese)
            {
                switch (sw)
                {
                    case "0":
                        sw = "星期日";
                        break;
                    case "1":
                        sw = "星期一";
                        break;
                    case "2":
                        sw = "星期二";
                        break;
                    case "3":
                        sw = "星期三";
                        break;
                    case "4":
                        sw = "星期四";
                        break;
                    case "5":
                        sw = "星期五";
                        break;
                    case "6":
                        sw = "星期六";
                        break;
                }
            }

            return sw;
        }

        /// <summary>
        /// 判断是否为闰年
        /// </summary>
        /// <param name="iYear"></param>
        /// <returns></returns>
        private static bool IsRuYear(int iYear)
        {
            int iNum = iYear;
            // Divisible by 400, or by 4 but not by 100: 2000 is leap, 1900 is not, 2024 is.
            return (iNum % 400 == 0 || (iNum % 4 == 0 && iNum % 100 != 0));
        }
        /// <summary>
        /// 返回年的天数
        /// </summary>
        /// <param name="iYear"></param>
        /// <returns></returns>
        public static int GetDaysOfYear(int iYear)
        {
            return IsRuYear(iYear) ? 366 : 365;
        }
        public static int GetDaysOfYear(DateTime dt)
        {
            return IsRuYear(dt.Year) ? 366 : 365;
        }
        /// <summary>
        /// 返回月的天数
        /// </summary>
        /// <param name="iYear"></param>
        /// <param name="iMonth"></param>
        /// <returns></returns>
        public static int GetDaysOfMonth(int iYear, int iMonth)
        {
            // Stays 0 for a month outside 1 to 12, so callers get 0 instead of an exception.
            int iDays = 0;
            switch (iMonth)
            {
                case 1:
                    iDays = 31;
                    break;
                case 2:
                    // February is the only month that depends on the year: 29 in a leap year, 28
                    // otherwise.
                    iDays = IsRuYear(iYear) ? 29 : 28;
                    break;
                case 3:
                    iDays = 31;
                    break;
                case 4:
                    iDays = 30;
                    break;
                case 5:
                    iDays = 31;
                    break;
                case 6:
                    iDays = 30;
                    break;
                case 7:
                    iDays = 31;
                    break;
                case 8:
                    iDays = 31;
                    break;
                case 9:
                    iDays = 30;
                    break;
                case 10:
                    iDays = 31;
                    break;
                case 11:
                    iDays = 30;
                    break;
                case 12:
                    iDays = 31;
                    break;
            }

            return iDays;
        }
        public static int GetDaysOfMonth(DateTime dt)
        {
            // Same table as the (year, month) overload, fed from dt; dt.Month is always 1 to 12,
            // so 0 never comes back here.
            int iDays = 0;
            int iYear = dt.Year;
            int iMonth = dt.Month;
            switch (iMonth)
            {
                case 1:
                    iDays = 31;
                    break;
                case 2:
                    iDays = IsRuYear(iYear) ? 29 : 28;
                    break;
                case 3:
                    iDays = 31;
                    break;
                case 4:
                    iDays = 30;
                    break;
                case 5:
                    iDays = 31;
                    break;
                case 6:
                    iDays = 30;
                    break;
                case 7:
                    iDays = 31;
                    break;
                case 8:
                    iDays = 31;
                    break;
                case 9:
                    iDays = 30;
                    break;
                case 10:
                    iDays = 31;
                    break;
                case 11:
                    iDays = 30;
                    break;
                case 12:
                    iDays = 31;
                    break;
            }
            return iDays;
        }


        /// <summary>
        /// 获得日期的星期名称
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetWeekNameOfDay(DateTime dt)
        {
            // Every DayOfWeek value has a case, so the empty default is never returned.
            string weekStr = string.Empty;
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    weekStr = "星期一";
                    break;
                case DayOfWeek.Tuesday:
                    weekStr = "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    weekStr = "星期三";
                    break;
                case DayOfWeek.Thursday:
                    weekStr = "星期四";
                    break;
                case DayOfWeek.Friday:
                    weekStr = "星期五";
                    break;
                case DayOfWeek.Saturday:
                    weekStr = "星期六";
                    break;
                case DayOfWeek.Sunday:
                    weekStr = "星期日";
                    break;

            }
            return weekStr;
        }
        /// <summary>
        /// Numbers Monday 1 through Sunday 7, unlike DayOfWeek where Sunday is 0 and unlike the
        /// codes from GetDayOfWeek.
        /// </summary>
        public static int GetWeekNumberOfDay(DateTime dt)
        {
            int weekNumber = 0;
            switch (dt.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    weekNumber = 1;
                    break;
                case DayOfWeek.Tuesday:
                    weekNumber = 2;
                    break;
                case DayOfWeek.Wednesday:
                    weekNumber = 3;
                    break;
                case DayOfWeek.Thursday:
                    weekNumber = 4;
                    break;
                case DayOfWeek.Friday:
                    weekNumber = 5;
                    break;
                case DayOfWeek.Saturday:
                    weekNumber = 6;
                    break;
                case DayOfWeek.Sunday:
                    weekNumber = 7;
                    break;

            }
            return weekNumber;
        }
        /// <summary>
        /// 获得指定年的总星期数
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static int GetWeekAmount(int year)
        {
            // December 31 is the last day of the year, so its week number is the count of weeks
            // under the same rule as GetWeekOfYear.
            DateTime dt = new DateTime(year, 12, 31);
            System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();

            // With FirstDay, week 1 runs from January 1 to the first Sunday and can be shorter
            // than seven days, so a year reports 53 weeks, or 54 when it is a leap year starting
            // on Sunday.
            int weeks = gc.GetWeekOfYear(dt, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);

            return weeks;
        }
        /// <summary>
        /// 获得指定日期在当年的周数
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static int GetWeekOfYear(DateTime dt)
        {

            System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();

            // Same rule as GetWeekAmount: if January 1 is a Thursday, January 1 to 4 is week 1 and
            // Monday January 5 starts week 2.
            int weeks = gc.GetWeekOfYear(dt, System.Globalization.CalendarWeekRule.FirstDay, System.DayOfWeek.Monday);

            return weeks;
        }
        /// <summary>
        /// 获得指定年，指定星期周数的开始和结束日期
        /// </summary>
        /// <param name="year"></param>
        /// <param name="weekOrder"></param>
        public static void WeekRange(int year, int weekOrder, ref DateTime firstDate, ref DateTime lastDate)
        {
            //本年的第一天
            DateTime rd = new DateTime(year, 1, 1);
            //第一天星期几
            int weekDay = rd.DayOfWeek == DayOfWeek.Sunday ? 7 : Convert.ToInt32(rd.DayOfWeek);
            //如果第一天不是星期一，则往前推得到星期一的时间
            int leftDate = (-1) * weekDay + 1;
            // 如果第一天不是星期天，则往后推计算得到最后一天是星期天的时间
            int rightDate = 7 - weekDay;

            // Trace with January 1 on a Wednesday (weekDay 3): leftDate is -2 and rightDate 4, so
            // week 1 runs from the Monday two days earlier, in the previous December, to Sunday
            // January 5.
            firstDate = rd.AddDays(leftDate).Date;
            lastDate = rd.AddDays(rightDate).Date;
            // Later weeks shift both ends by whole weeks: weekOrder 3 adds 14 days, giving the
            // Monday and Sunday two weeks on. weekOrder is not range-checked, so 0 or negative
            // values step backwards.
            if (weekOrder != 1)
            {
                int addDays = (weekOrder - 1) * 7;
                firstDate = firstDate.AddDays(addDays);
                lastDate = lastDate.AddDays(addDays);
            }
        }
        /// <summary>
        /// 返回时间差的天数
        /// </summary>
        /// <param name="dtfrm"></param>
        /// <param name="dtto"></param>
        /// <returns></returns>
        public static int DiffDays(DateTime dtfrm, DateTime dtto)
        {
            // Only the date parts are subtracted, so 23:59 on one day to 00:01 the next counts as
            // 1 day; the result is negative when dtto is earlier.
            TimeSpan ts = dtto.Date - dtfrm.Date;
            return ts.Days;
        }

        /// <summary>
        /// 将字符串转换成日期形式
        /// </summary>
        /// <param name="strInput"></param>
        /// <returns>转换完成的日期</returns>
        public static DateTime ToDate(string strInput)
        {
            try
            {
                // Parses with the current culture; any failure, including null input, returns
                // today's date with no time part, so callers cannot tell bad input from today.
                DateTime sDate = DateTime.Parse(strInput);
                return sDate;
            }
            catch (Exception)
            {
                return DateTime.Today;
            }

        }

        /// <summary>
        /// 日期型转换成字符型
        /// </summary>
        /// <param name="oDateTime"></param>
        /// <param name="strFormat"></param>
        /// <returns></returns>
        public static string ToString(DateTime oDateTime, string strFormat)
        {
            try
            {
                // SHORTDATE and LONGDATE match in any case; any other text is used as a custom or
                // standard format string.
                switch (strFormat.ToUpper())
                {
                    case "SHORTDATE":
                        return oDateTime.ToShortDateString();
                    case "LONGDATE":
                        return oDateTime.ToLongDateString();
                    default:
                        return oDateTime.ToString(strFormat);
                }
            }
            catch (Exception)
            {
                // A null or invalid format lands here and yields the short date.
                return oDateTime.ToShortDateString();
            }

        }

        /// <summary>
        /// 判断字符串是否日期型
        /// </summary>
        /// <param name="sourceString"></param>
        /// <returns></returns>
        public static bool IsDateTime(string sourceString)
        {
            try
            {
                // TryParse does not throw for bad input, so the result is simply whether the
                // current culture can read the string.
                return DateTime.TryParse(sourceString, out DateTime _);
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// 格式化时间long值
        /// </summary>
        /// <param name="totalMilliseconds"></param>
        /// <returns></returns>
        public static string FormatLongToTimeString(double totalMilliseconds)
        {
            var hours = 0;
            var minutes = 0;
            // The cast applies to totalMilliseconds before dividing, so fractions of a millisecond
            // go first, then integer division drops the rest of the second.
            int seconds = (int)totalMilliseconds / 1000;
            // Anything under one second, or negative, gives a fixed placeholder text instead of a
            // duration.
            if (seconds <= 0)
                return "正在计算...";
            // Carries seconds into minutes and minutes into hours: 3,725,000 ms is 3725 s, then 62
            // min 5 s, then 1 h 2 min, printed as 01, 02 and 05 with the hour, minute and second
            // markers.
            if (seconds >= 60)
            {
                minutes = seconds / 60;
                seconds %= 60;
            }
            if (minutes >= 60)
            {
                hours = minutes / 60;
                minutes %= 60;
            }
            // Hours are not capped, so 100 hours prints as 100 despite the two-digit pattern.
            return string.Format("{0:00}时 {1:00}分 {2:00}秒", hours, minutes, seconds);
        }
    }

}
