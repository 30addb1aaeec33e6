/*
 * Loads the organization table once, caches it in a field shared by both overloads, and returns it
 * as autocomplete data: either the whole default view, or a DataView filtered by substring match
 * on five columns.
 */
using System;
using NORRAREL.Framework.Client.CoreManager;
using System.Data;
using C5.Mdm.Service.Contract;
using C5.Mdm.Client.Service.Dao;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 处理自动化的类
    /// </summary>
    public class StationAutoCompleteGetData : IAutoCompleteGetData
    {
        DataTable datatable;
        public object GetDataSource(string keyValue)
        {
            //数字不处理
            if (System.Text.RegularExpressions.Regex.IsMatch(keyValue, "^[0-9]{0,}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            // The table is only loaded while the field is null, so later calls reuse it.
            if (datatable == null)
            {
                datatable = OrgDataService.FindOrg();
            }
            try
            {
                // Doubling single quotes keeps the value inside the RowFilter literal, e.g. O'Neil
                // becomes O''Neil.
                string filterValue = keyValue.Replace("'", "''");
                DataView dv = new DataView(datatable);
                dv.RowFilter = "Id like '%" + filterValue + "%' or name  like '%" + filterValue + "%' or code  like '%" + filterValue + "%' or pname like '%" + filterValue
                    + "%' or contactper like '%" + filterValue + "%'";
                return dv;
            }
            catch (Exception ex)
            {
                
                CommonUI.HandleUIException(ex);
                return null;
            }

        }
        public object GetDataSource()
        {
            if (datatable == null)
            {
                datatable = OrgDataService.FindOrg();
            }
            return datatable.DefaultView;
        }
    }
}
