/*
 * Lists the users of one station for autocomplete, with the station id fixed at construction. Both
 * overloads lazily load the same cached table through UserDataService.FindUserByStation. The keyed
 * overload returns a new DataView filtered on loginname or chname with isvalid above zero. The
 * parameterless one returns the table's DefaultView without a filter.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class StationUserAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        private string stationId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StationUserAutoCompleteGetData(string stationId)
        {
            this.stationId = string.Empty;
            this.stationId = stationId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Empty or all-digit keys return null; trimming happens only after this check.
            if (Regex.IsMatch(keyValue, "^[0-9]*$"))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }

            if (datatable == null)
            {
                datatable = UserDataService.FindUserByStation(stationId);
            }

            try
            {
                // A fresh view is used so that setting RowFilter does not alter the DefaultView
                // handed out by the other overload.
                var view = new DataView(datatable);
                view.RowFilter = "(loginname like '%" + keyValue + "%' or chname like '%" + keyValue + "%') and isvalid>0 ";
                return view;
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
            if (datatable == null)
            {
                datatable = UserDataService.FindUserByStation(stationId);
            }
            // Every call returns the same DefaultView object of the cached table.
            return datatable.DefaultView;
        }
    }
}
