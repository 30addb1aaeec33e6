/*
 * Provides all users for autocomplete from UserDataService.FindUser, cached per instance after the
 * first load by either overload. The keyed overload filters on loginname, chname or autocode with
 * isvalid above zero; the other returns the table's DefaultView.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class UserAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // A key such as 123 returns null, while an empty key or 12a passes on to the filter.
            if (Regex.IsMatch(keyValue, "^[0-9]+$"))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }

            if (datatable == null)
            {
                datatable = UserDataService.FindUser();
            }

            try
            {
                var view = new DataView(datatable);
                // Each pattern is a substring match; for example, the key ab matches the loginname
                // zabx.
                view.RowFilter = "(loginname like '%" + keyValue + "%' or chname like '%" + keyValue + "%' or autocode like '%" + keyValue + "%') and isvalid>0 ";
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
                datatable = UserDataService.FindUser();
            }
            return datatable.DefaultView;
        }
    }
}
