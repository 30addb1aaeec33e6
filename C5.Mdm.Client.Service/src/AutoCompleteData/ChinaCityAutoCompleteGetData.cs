/*
 * Searches Chinese cities loaded once from DistrictService.FindChinaCity, matching the key
 * anywhere in CODE, NAME, SHORTNAME or PROVINCENAME. Both overloads share the lazily filled
 * datatable, and the parameterless one returns the whole table's default view.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class ChinaCityAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Keys containing any character above 0xFF return null before loading, and a null key
            // makes Regex.IsMatch throw.
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                datatable = DistrictService.FindChinaCity();
            }

            try
            {
                var dataview = new DataView(datatable)
                                   {
                                       RowFilter =
                                           @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue +
                                           "%' OR SHORTNAME LIKE '%" + keyValue +
                                           "%' OR PROVINCENAME LIKE '%" + keyValue + "%'"
                                   };
                return dataview;
            }
            catch (Exception)
            {
                // Unlike the other searches here, a bad filter is not reported through CommonUI;
                // the caller only sees null.
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            if (datatable == null)
            {
                datatable = DistrictService.FindChinaCity();
            }
            return datatable.DefaultView;
        }
    }
}
