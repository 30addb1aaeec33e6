/*
 * Builds a filtered row view of concentrated-area network entries for autocomplete. The first
 * keyed call reads the entries from ConcentratAreaCache, keeps those of one type, converts them to
 * a DataTable and caches that table in the instance. Each later call wraps the cached table in a
 * new DataView whose RowFilter matches the key against area code and name. The parameterless
 * overload always yields null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class BranchConcentratedAreDataAutoCompleteGetData:IAutoCompleteGetData
    {
        /// <summary>
        /// Null until the first successful load, and it stays null while the filtered list is
        /// empty, so later calls read the cache again.
        /// </summary>
        private DataTable datatable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Doubling single quotes keeps the RowFilter string literal closed; for example,
                // O'Neil becomes O''Neil.
                keyValue = keyValue.Trim().Replace("'", "''");
            }

            if (datatable == null)
            {
                var list = C5.Mdm.Service.Contract.BasicData.DownLoadInfo.ConcentratAreaCache.StationCentralDistrictDataAnalysis.Values.Cast<C5.Mdm.Service.Contract.BasicData.DownLoadInfo.NetworkInfo>().ToList<C5.Mdm.Service.Contract.BasicData.DownLoadInfo.NetworkInfo>();
                list = list.Where(l => l.Type == "集中作业区").ToList<C5.Mdm.Service.Contract.BasicData.DownLoadInfo.NetworkInfo>();
                if (list == null || list.Count() == 0) { return null; }


                var nameDictionary = new Dictionary<string, string>();
                // These entries supply the column names areacode and areaname that the RowFilter
                // below queries.
                nameDictionary.Add("Code", "areacode");
                nameDictionary.Add("Name", "areaname");
                datatable = ListDataTableHelper.ListToDataTable(list, nameDictionary);
            }

            try
            {
                //环境
                var retVal = new DataView(datatable);

                //查找的过滤条件定义(like)
                retVal.RowFilter = "(areacode like '%" + keyValue
                + "%' or areaname like '%" + keyValue
                + "%') ";
                return retVal;
            }
            catch (Exception ex)
            {
                // 返回null new一个对象异常时，不处理
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            return null;
        }
    }
}
