/*
 * Builds a table of distribution-hub stations for the signed-in user from the values held in
 * ConcentratAreaCache.StationCentralDistrictIssue. Both public methods refill one shared static
 * DataTable. Each adds a row for the user's own station with type "-2" when the cache lacks it,
 * then hands back a separate copy of the table. The second method drops codes that match
 * NumzzArr.county unless their type is "-1". Any exception is logged and turns into a null result.
 */
using System;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Core;
using static NORRAREL.SecurityCenter.Core.AuthManager;
using C5.Mdm.Service.Contract.BasicData.DownLoadInfo;

namespace C5.Mdm.Client.Service {
    public class ConcentAreaService {
        /// <summary>
        /// 用于缓存集散地信息表数据
        /// </summary>
        static DataTable dtNetworkInfo = new DataTable();

        /// <summary>
        /// 初始化
        /// </summary>
        static void InitDataTable() {
            // The three columns are added only on the first call, so later calls keep the schema
            // and only their rows are replaced.
            if (dtNetworkInfo.Columns.Count == 0) {
                dtNetworkInfo.Clear();

                dtNetworkInfo.Columns.Add(NetworkInfoColumns.CODE);
                dtNetworkInfo.Columns.Add(NetworkInfoColumns.NAME);
                dtNetworkInfo.Columns.Add(NetworkInfoColumns.TYPE);
            }
        }

        /// <summary>
        /// 获取集散地及上级站点
        /// </summary>
        public static DataTable FindConcentAreaStation() {
            try {
                InitDataTable();
                // Rows are cleared so that each call rebuilds the list from the current cache
                // contents instead of adding to the previous result.
                dtNetworkInfo.Rows.Clear();
                // Every cached value must be a NetworkInfo; any other type makes the cast throw,
                // and the catch below returns null.
                var networks = ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList();
                foreach (var item in networks) {
                    DataRow dr = dtNetworkInfo.NewRow();
                    dr[NetworkInfoColumns.CODE] = item.Code;
                    dr[NetworkInfoColumns.NAME] = item.Name;
                    dr[NetworkInfoColumns.TYPE] = item.Type;
                    dtNetworkInfo.Rows.Add(dr);
                }

                // The user's own station is appended with type "-2" only when no cached row
                // already has that code, so it never appears twice.
                if (dtNetworkInfo.Select(NetworkInfoColumns.CODE + " = '" + AuthUserInfo.StationId + "'").Count() <= 0) {
                    DataRow dr = dtNetworkInfo.NewRow();
                    dr[NetworkInfoColumns.CODE] = AuthUserInfo.StationId;
                    dr[NetworkInfoColumns.NAME] = AuthUserInfo.StationName;
                    dr[NetworkInfoColumns.TYPE] = "-2";
                    dtNetworkInfo.Rows.Add(dr);
                }
                if (dtNetworkInfo != null) {
                    DataView dv = new DataView(dtNetworkInfo);
                    if (dv.Count > 0) {
                        // ToTable returns a new DataTable, so callers keep their rows when a later
                        // call clears the shared table.
                        return dv.ToTable();
                    }
                }
                return null;
            } catch (Exception ex) {
                 Logger.Write("生成集散地失败:" + ex.Message);

                return null;
            }
        }

        /// <summary>
        /// 获取集散地及上级站点(不包括县一级网点)
        /// </summary>
        public static DataTable FindConcentAreaStationExceptDepartment() {
            try {
                InitDataTable();
                dtNetworkInfo.Rows.Clear();
                var networks = ConcentratAreaCache.StationCentralDistrictIssue.Values.Cast<NetworkInfo>().ToList();
                foreach (var item in networks) {
                    // A row is kept when its code does not match the county pattern, or when its
                    // type is "-1" whatever its code.
                    if (!Regex.IsMatch(item.Code, NumzzArr.county) || item.Type == "-1") {
                        DataRow dr = dtNetworkInfo.NewRow();
                        dr[NetworkInfoColumns.CODE] = item.Code;
                        dr[NetworkInfoColumns.NAME] = item.Name;
                        dr[NetworkInfoColumns.TYPE] = item.Type;
                        dtNetworkInfo.Rows.Add(dr);
                    }
                }

                // Unlike the first method, the user's station is added only when its code does
                // match the county pattern. Otherwise the table may stay empty and the method
                // returns null.
                if (dtNetworkInfo.Select(NetworkInfoColumns.CODE + " = '" + AuthUserInfo.StationId + "'").Count() <= 0 && Regex.IsMatch(AuthUserInfo.StationId, NumzzArr.county)) {
                    DataRow dr = dtNetworkInfo.NewRow();
                    dr[NetworkInfoColumns.CODE] = AuthUserInfo.StationId;
                    dr[NetworkInfoColumns.NAME] = AuthUserInfo.StationName;
                    dr[NetworkInfoColumns.TYPE] = "-2";
                    dtNetworkInfo.Rows.Add(dr);
                }
                if (dtNetworkInfo != null) {
                    DataView dv = new DataView(dtNetworkInfo);
                    if (dv.Count > 0) {
                        return dv.ToTable();
                    }
                }

                return null;
            } catch (Exception ex) {
                 Logger.Write("生成集散地失败:" + ex.Message);

                return null;
            }
        }
    }
}
