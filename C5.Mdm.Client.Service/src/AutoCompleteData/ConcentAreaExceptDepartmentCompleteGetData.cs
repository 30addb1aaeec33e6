/*
 * Follows the same load-once-then-filter pattern as ConcentAreaCompleteGetData, but the rows come
 * from ConcentAreaService.FindConcentAreaStationExceptDepartment. The shared datatable is filled
 * by whichever overload runs first. The keyed overload matches CODE or NAME containing the key,
 * and the parameterless one returns all rows.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 集散自动查询(不统计台下网点)
    /// </summary>
    class ConcentAreaExceptDepartmentCompleteGetData : IAutoCompleteGetData
    {
        /// <summary>
        /// Cached for the instance's lifetime; rows loaded once are not fetched again.
        /// </summary>
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource()
        {
            if (datatable == null)
            {
                datatable = ConcentAreaService.FindConcentAreaStationExceptDepartment();
            }
            return datatable.DefaultView;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Input with characters above 0xFF returns null, and a null key throws in
            // Regex.IsMatch.
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                // "x'y" becomes "x''y", so the quote stays inside the LIKE literal.
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                datatable = ConcentAreaService.FindConcentAreaStationExceptDepartment();
            }
            try
            {
                var dataview = new DataView(datatable)
                                   {
                                       RowFilter =
                                           @"CODE LIKE '%" + keyValue + "%' OR NAME LIKE '%" + keyValue + "%'"
                                   };
                return dataview;
            }
            catch (Exception ex)
            {
                // Filter errors go to CommonUI and the caller receives null.
                CommonUI.HandleUIException(ex);
                return null;
            }
        }
    }
}
