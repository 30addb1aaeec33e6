/*
 * Supplies station-employee rows for autocomplete, matching the key against mobile or name and
 * keeping only rows with isvalid above zero. The table from CommonDataService.FindStationEmp is
 * loaded on the first keyed call and reused afterwards.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class StationEmpAutoCompleteGetData:IAutoCompleteGetData
    {
        private DataTable datatable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {

            // Empty or digits-only input yields null, so the mobile column is searched only with
            // keys that hold a non-digit.
            if (Regex.IsMatch(keyValue, "^[0-9]*$"))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }

            // Loading sits outside the try block, so a failure here reaches the caller instead of
            // HandleUIException.
            if (datatable == null)
            {
                datatable = CommonDataService.FindStationEmp();
            }

            try
            {
                //环境
                var retVal = new DataView(datatable);

                //查找的过滤条件定义(like)
                retVal.RowFilter = "(mobile like '%" + keyValue
                + "%' or name like '%" + keyValue
                + "%') and isvalid>0";
                return retVal;
            }
            catch (Exception ex)
            {
                // 返回null new一个对象异常时，不处理
                CommonUI.HandleUIException(ex);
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
