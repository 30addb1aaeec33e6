/*
 * Fetches the users for a station code through IMdmStationCodeAllUserService and exposes them for
 * autocomplete. Unlike the caching providers, both overloads call the service on every invocation
 * and overwrite the datatable field, so each result reflects the service's latest answer. The
 * keyed overload filters on code, username or autocode with isvalid above zero.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;
using NORRAREL.Framework.Client.Net;
using NORRAREL.SecurityCenter.Core;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class UserAutoCompleteStationGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        private string stationCode;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public UserAutoCompleteStationGetData(string station)
        {
            // Stored as given and passed unchanged to FindAllUserStationCode on each call.
            stationCode = station;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {

            // There is no digit check here, so numeric keys are searched like any other key.
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            // The service call runs before the try block, so its exceptions propagate to the
            // caller.
            datatable = ServiceInvoker.Invoke<C5.Mdm.Service.Contract.IMdmStationCodeAllUserService, DataTable>(service =>
            {
                return service.FindAllUserStationCode(stationCode);

            }, C5.Common.ModuleName.CRM);

            try
            {
                var view = new DataView(datatable);
                view.RowFilter = "(code like '%" + keyValue + "%' or username like '%" + keyValue + "%' or autocode like '%" + keyValue + "%') and isvalid>0 ";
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
            datatable = ServiceInvoker.Invoke<C5.Mdm.Service.Contract.IMdmStationCodeAllUserService, DataTable>(service =>
            {
                return service.FindAllUserStationCode(stationCode);

            }, C5.Common.ModuleName.CRM);


            return datatable.DefaultView;
        }
    }
}
