/*
 * Offers the organisations below orgCode as autocomplete rows from OrgDataService.FindDownStation.
 * The two overloads keep separate caches. Keyed searches filter a table fetched with the extra
 * "42" argument, while the parameterless overload returns a table fetched with orgCode alone. The
 * full list and the search results can therefore come from different row sets. Each table is
 * fetched at most once per instance.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 下级机构自动查询
    /// </summary>
    public class NewDownStationAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        private DataTable downStationTable;
        private readonly string orgCode;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewDownStationAutoCompleteGetData(string code)
        {
            // Fixed for the instance; both cached tables are fetched for this code.
            orgCode = code;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                datatable = OrgDataService.FindDownStation(orgCode, "42");
            }

            try
            {
                // Matches the key anywhere in CODE, NAME, SHORTNAME or PROVINCENAME. An empty key
                // yields '%%', which matches every row with a non-null value in one of those
                // columns.
                var dataview = new DataView(datatable)
                                   {
                                       RowFilter =
                                           @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                           "%' OR SHORTNAME LIKE '%" + keyValue +
                                           "%' OR PROVINCENAME LIKE '%" + keyValue + "%'"
                                   };
                return dataview;
            }
            catch (Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            if (downStationTable == null)
            {
                downStationTable = OrgDataService.FindDownStation(orgCode);
            }
            // Independent of datatable, so calling this does not fill the keyed-search cache.
            return downStationTable.DefaultView;
        }
    }
}
