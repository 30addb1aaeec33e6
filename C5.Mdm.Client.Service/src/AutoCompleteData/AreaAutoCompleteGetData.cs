/*
 * Supplies autocomplete rows for region pickers (province, city, district and country) by loading
 * one district table from DistrictService and filtering it in memory with DataView row filters.
 * The readonly searchType is fixed at construction and selects both which table is loaded and
 * which filter is built, so one instance only ever serves one level. ProvinceCode and CityCode
 * narrow child levels to a given parent. They are read on every call, so changing them takes
 * effect on the next search. Only the keyed overload returns data.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 网点地区自动查询
    /// </summary>
    public class AreaAutoCompleteGetData : IAutoCompleteGetData
    {
        /// <summary>
        /// Readonly, so the single cached datatable always holds the table for this one search
        /// type.
        /// </summary>
        private readonly SearchType searchType;
        /// <summary>
        /// Public and read on each call; for Town a non-empty value limits rows to those whose
        /// PCODE equals it.
        /// </summary>
        public string CityCode = "";
        /// <summary>
        /// Used as the PCODE filter for CCity, CArea and City. For City an empty value drops the
        /// parent condition, while CCity and CArea always apply it.
        /// </summary>
        public string ProvinceCode = "";

        /// <summary>
        /// Loaded on the first keyed call and kept for the instance's lifetime; later searches only
        /// rebuild the filter over these rows.
        /// </summary>
        private DataTable datatable;

        /// <summary>
        /// 网点地区自动查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AreaAutoCompleteGetData(SearchType searchType)
        {
            this.searchType = searchType;
        }

        /// <summary>
        /// 网点地区自动查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AreaAutoCompleteGetData(SearchType searchType, string parentCode)
        {
            this.searchType = searchType;
            // Both parent fields get the same code, so the caller does not need to know whether a
            // level filters on ProvinceCode or on CityCode.
            ProvinceCode = parentCode;
            CityCode = parentCode;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Any character outside the 0x00–0xFF range, such as Chinese input, ends the search
            // with null before any data is loaded. keyValue must not be null here, because
            // Regex.IsMatch rejects a null input.
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                // The key is lowercased and trimmed, so " BJ " is searched as "bj".
                keyValue = keyValue.ToLower().Trim();
            }
            // Town is left unescaped here because its case first maps the key through
            // GetSpecialDistrictTown. That way the mapping sees the plain key and escaping happens
            // only once, afterwards.
            if (searchType != SearchType.Town) keyValue = Controls.UcDownStationOneList.EscapeLikeValue(keyValue);
            switch (searchType)
            {
                    #region 取得启用的省设置所需数据

                // Enabled provinces: rows with USEFLAG='Y' are first copied into a new table by
                // ToTable, and then the key filter runs over that copy. Disabled provinces
                // therefore never appear, whatever the key.
                case SearchType.CProvince:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindProvince();
                        }
                        try
                        {
                            var tempDatatable = new DataView(datatable) { RowFilter = "USEFLAG='Y'" }.ToTable();
                            var dataview = new DataView(tempDatatable)
                                               {
                                                   RowFilter =
                                                       @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%'"
                                               };

                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            // As in every case below, a filter that fails to parse is reported
                            // through CommonUI and the search yields null.
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得启用的市设置所需数据

                // Enabled cities: rows are first cut down to those whose PCODE equals ProvinceCode
                // and then matched on CODE, NAME, SHORTNAME or UNIT. An empty ProvinceCode gives
                // PCODE='', which keeps only rows whose PCODE is empty.
                case SearchType.CCity:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindCity();
                        }
                        try
                        {
                            var tempDatatable = new DataView(datatable) { RowFilter = "PCODE='" + ProvinceCode + "'" }.ToTable();
                            var dataview = new DataView(tempDatatable)
                                               {
                                                   RowFilter =
                                                       @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%'"
                                               };

                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得启用的区设置所需数据

                // Uses the same two-step filter as CCity but over the district table. The parent
                // is still ProvinceCode, which the two-argument constructor sets to the same code
                // as CityCode.
                case SearchType.CArea:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindDistrict();
                        }
                        try
                        {
                            var tempDatatable = new DataView(datatable) { RowFilter = "PCODE='" + ProvinceCode + "'" }.ToTable();
                            var dataview = new DataView(tempDatatable)
                                               {
                                                   RowFilter =
                                                       @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" +
                                                       keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%'"
                                               };

                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得省数据

                // Plain province search with no USEFLAG or parent filter; the key is matched
                // anywhere in CODE, NAME, SHORTNAME or UNIT.
                case SearchType.Province:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindProvince();
                        }
                        try
                        {
                            var dataview = new DataView(datatable)
                                               {
                                                   RowFilter =
                                                       @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%'"
                                               };
                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得市数据

                case SearchType.City:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindCity();
                        }
                        try
                        {
                            var dataview = new DataView(datatable);
                            // Builds one filter expression instead of two DataViews. With
                            // ProvinceCode 11 the filter reads PCODE='11' AND ( CODE LIKE ... OR
                            // UNIT LIKE ... ). The parentheses keep the OR group under the AND, so
                            // every match must have that parent code.
                            dataview.RowFilter = string.IsNullOrEmpty(ProvinceCode)
                                                     ? @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" +
                                                       keyValue + "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue +
                                                       "%'"
                                                     : @"PCODE='" + ProvinceCode + "' AND ( CODE LIKE '%" +
                                                       keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%'  OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%' )";
                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得区数据

                case SearchType.Town:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindDistrict();
                        }
                        try
                        {
                            // The lowercased key is mapped through GetSpecialDistrictTown, then
                            // escaped, and stored back in keyValue for the filter below.
                            keyValue = Controls.UcDownStationOneList.EscapeLikeValue(Common.GetSpecialDistrict.GetSpecialDistrictTown(keyValue));
                            var dataview = new DataView(datatable);
                            // Without a CityCode the key is also matched against COUNTY, VILLAGE
                            // and VILLAGEGROUP. With one, rows must have that PCODE and the key is
                            // matched on the four usual columns only.
                            dataview.RowFilter = string.IsNullOrEmpty(CityCode)
                                                     ? @"(CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" +
                                                       keyValue + "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue +
                                                       "%' OR COUNTY LIKE '%" + keyValue +
                                                       "%' OR VILLAGE LIKE '%" + keyValue +
                                                       "%' OR VILLAGEGROUP LIKE '%" + keyValue +
                                                       "%')"
                                                     : @"PCODE='" + CityCode + "'  AND (CODE LIKE '%" +
                                                       keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%' )";

                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                    #region 取得国家数据

                // Country search: the same four-column key match over the country table, with no
                // parent filter.
                case SearchType.Country:
                    {
                        if (datatable == null)
                        {
                            datatable = DistrictService.FindCountry();
                        }
                        try
                        {
                            var dataview = new DataView(datatable)
                                               {
                                                   RowFilter =
                                                       @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                                       "%' OR SHORTNAME LIKE '%" + keyValue +
                                                       "%' OR UNIT LIKE '%" + keyValue + "%'"
                                               };
                            return dataview;
                        }
                        catch (Exception ex)
                        {
                            CommonUI.HandleUIException(ex);
                            return null;
                        }
                    }

                    #endregion

                // A search type without a case returns null and loads nothing.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns null for every search type; rows come only from the keyed overload, which is
        /// also the one that loads the table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            return null;
        }

        #region Nested type: SearchType

        /// <summary>
        /// 搜索地區名稱類型
        /// </summary>
        public enum SearchType
        {
            /// <summary>
            /// 省
            /// </summary>
            Province,
            /// <summary>
            /// 市
            /// </summary>
            City,
            /// <summary>
            /// 区/镇
            /// </summary>
            Town,
            /// <summary>
            /// 国家
            /// </summary>
            Country,
            /// <summary>
            /// 取得启用的省设置所需数据
            /// </summary>
            CProvince,
            /// <summary>
            /// 取得启用的市设置所需数据
            /// </summary>
            CCity,
            /// <summary>
            /// 取得启用的区设置所需数据
            /// </summary>
            CArea
        }

        #endregion
    }
}
