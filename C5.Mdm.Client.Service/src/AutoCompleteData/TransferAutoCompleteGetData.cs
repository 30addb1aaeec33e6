/*
 * Backs autocomplete for transfer centers and down stations with two separate caches. The keyed
 * overload loads transfer centers once and filters them on code, name, nameaptext or namepytext
 * with isvalid above zero. The parameterless overload loads the down stations of the signed-in
 * user's station once and returns their DefaultView.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.SecurityCenter.Core;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class TransferAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        private DataTable downStationTable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Because the pattern uses +, an empty key is not rejected here and reaches the filter
            // as like '%%'; only keys of one or more digits return null.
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
                datatable = OrgDataService.FindTransferCenter();
            }

            try
            {
                var view = new DataView(datatable);
                view.RowFilter = "(code like '%" + keyValue + "%' or name like '%" + keyValue + "%' or nameaptext like '%" + keyValue + "%' or namepytext like '%" + keyValue + "%') and isvalid>0 ";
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
            if (downStationTable == null)
            {
                // The station id is read only on the first call; later calls reuse this table even
                // if it changes.
                downStationTable = OrgDataService.FindDownStation(AuthManager.AuthUserInfo.StationId);
            }
            return downStationTable.DefaultView;
        }
    }
}
