/*
 * Looks up waybill entry timeout rules for a station and rule code. CheckIsTimeOut fetches the
 * whole timeout table from CrmBaseDataService and keeps only the rows matching the station, Def
 * and Flag 0. The two list methods call it and map each remaining row to a TimeOutInfo, returning
 * null rather than an empty list when no row matches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using C5.CRM.Client.Service;

namespace C5.Exp.Client.BillInput
{
    public class TimeOutInputDao
    {
        /// <summary>
        /// 查询运单是否超时（PDA用）
        /// </summary>
        /// <param name="stationCode"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static DataTable CheckIsTimeOut(string stationCode, string def)
        {
            DataTable dtReport = CrmBaseDataService.FindWaybillInputTimeOut();
            if (dtReport != null && dtReport.Rows.Count > 0)
            {
                DataView dv = dtReport.DefaultView;
                // Values are quoted and escaped, so a station code O'B becomes 'O''B'. The
                // filtered table may have no rows, and null comes back only when the source table
                // is missing or empty.
                dv.RowFilter = string.Format("StationCode = '{0}' AND Def = '{1}' and Flag = '{2}'", EscapeFilterValue(stationCode), EscapeFilterValue(def), 0);
                return dv.ToTable();
            }
            return null;
        }

        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes keeps the value inside its quoted RowFilter literal. Null
            // becomes an empty string and so matches only empty cells.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 查询运单是否超时
        /// </summary>
        /// <param name="stationCode"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static IList<TimeOutInfo> CheckIsTimeOutTable(string stationCode, string def)
        {
            DataTable dtReport = CheckIsTimeOut(stationCode, def);
            if (dtReport != null && dtReport.Rows.Count > 0)
            {
                IList<TimeOutInfo> timeOutList = new List<TimeOutInfo>();
                foreach (DataRow row in dtReport.Rows)
                {
                    // Def is read with 'as string', so a DBNull cell gives null. TimeOutDays goes
                    // through ToString, so DBNull gives an empty string.
                    TimeOutInfo timeOutInfo = new TimeOutInfo { Def = (row["Def"] as string), TimeOutDays = (row["TimeOutDays"].ToString()) };
                    timeOutList.Add(timeOutInfo);
                }
                return timeOutList;
            }
            return null;
        }

        /// <summary>
        /// 查询运单是否超时
        /// </summary>
        /// <param name="stationCode"></param>
        /// <param name="def"></param>
        /// <returns></returns>
        public static IList<TimeOutInfo> CheckSupportFeeTimeOutTable(string stationCode, string def)
        {
            // Uses the same filter and row mapping as CheckIsTimeOutTable.
            DataTable dtReport = CheckIsTimeOut(stationCode, def);
            if (dtReport != null && dtReport.Rows.Count > 0)
            {
                IList<TimeOutInfo> timeOutList = new List<TimeOutInfo>();
                foreach (DataRow row in dtReport.Rows)
                {
                    TimeOutInfo timeOutInfo = new TimeOutInfo { Def = (row["Def"] as string), TimeOutDays = (row["TimeOutDays"].ToString()) };
                    timeOutList.Add(timeOutInfo);
                }
                return timeOutList;
            }
            return null;
        }
    }
}
