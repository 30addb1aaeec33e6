/*
 * Loads CrmBaseData.xml from the application directory into one shared DataSet on first use.
 * Lookups then run against its OftenLanguage and WaybillInputTimeOut tables. If the read fails,
 * the error is logged and an empty DataSet is kept without retrying, so the lookups return empty
 * tables or null.
 */
using System;
using System.Data;
using System.IO;
using NORRAREL.Framework.Core;

namespace C5.CRM.Client.Service
{
    /// <summary>
    /// CRM 基础数据（常用语、运单录入超时规则），读自程序目录下的 CrmBaseData.xml
    /// </summary>
    public static class CrmBaseDataService
    {
        private static DataSet baseData;

        private static readonly object locker = new object();

        private static DataTable FindTable(string tableName)
        {
            // The lock covers both the one-time load and the table lookup, so concurrent first
            // calls read the file only once.
            lock (locker)
            {
                if (baseData == null)
                {
                    DataSet data = new DataSet();
                    try
                    {
                        data.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CrmBaseData.xml"));
                    }
                    catch (Exception ex)
                    {
                        Logger.Write("读取CRM基础数据失败：" + ex.Message);
                    }
                    baseData = data;
                }
                return baseData.Tables.Contains(tableName) ? baseData.Tables[tableName] : null;
            }
        }

        /// <summary>
        /// A row matches when the column is absent, the cell is empty or DBNull, or the cell equals
        /// the value exactly; empty works as a wildcard. For example, EmpCode "" matches any
        /// employee, while "E1" matches only "E1".
        /// </summary>
        private static bool Matches(DataRow row, string column, string value)
        {
            string cell = row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : "";
            return string.IsNullOrEmpty(cell) || cell == value;
        }

        /// <summary>
        /// 添加问题件可用的常用语（本人、本网点及公共的），列 Value
        /// </summary>
        public static DataTable FindProblemAddOftenLanguage(string empCode, string stationCode)
        {
            // The result has a single Value column, and rows are added in file order.
            DataTable result = new DataTable("OftenLanguage");
            result.Columns.Add("Value", typeof(string));
            DataTable table = FindTable("OftenLanguage");
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    if (Matches(row, "EmpCode", empCode) && Matches(row, "StationCode", stationCode))
                    {
                        result.Rows.Add(row["Value"]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 按快捷词查常用语，没有则返回 null
        /// </summary>
        public static string FindOftenLanguageByShortcutWord(string empCode, string shortcutWord, int oftenLevel)
        {
            DataTable table = FindTable("OftenLanguage");
            // A null or empty shortcut never matches.
            if (table == null || string.IsNullOrEmpty(shortcutWord))
            {
                return null;
            }
            foreach (DataRow row in table.Rows)
            {
                // The first matching row wins. OftenLevel is compared as text, so level 2 matches
                // "2" but not "02". The ShortcutWord and Value columns must exist, or the indexer
                // throws.
                if (Convert.ToString(row["ShortcutWord"]) == shortcutWord && Matches(row, "EmpCode", empCode)
                    && Matches(row, "OftenLevel", oftenLevel.ToString()))
                {
                    return Convert.ToString(row["Value"]);
                }
            }
            return null;
        }

        /// <summary>
        /// 运单录入超时规则（StationCode, Def, Flag, TimeOutDays）
        /// </summary>
        public static DataTable FindWaybillInputTimeOut()
        {
            DataTable table = FindTable("WaybillInputTimeOut");
            // Copy gives a separate table, so callers can edit it without changing the cached
            // data.
            return table == null ? null : table.Copy();
        }
    }
}
