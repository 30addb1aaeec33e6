/*
 * Returns a DataView over the customer table for autocomplete, filtered by a substring match on
 * customer code or name. The table is fetched from CommonDataService once and then cached.
 * Failures while loading or filtering are swallowed, and the caller gets null.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;
using System.Text.RegularExpressions;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class CustomAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // The pattern also matches an empty key, so empty or all-digit input returns null
            // before any lookup; the check runs on the untrimmed key.
            if (Regex.IsMatch(keyValue, "^[0-9]*$"))
            {
                return null;
            }

            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim().Replace("'", "''");
            }


            try
            {
                if (datatable == null)
                {
                    datatable = CommonDataService.FindCustomer();

                    // A null result is not cached, so the next call fetches the table again.
                    if (datatable == null)
                    {
                        return null;
                    }
                }

                //环境
                var retVal = new DataView(datatable);

                //查找的过滤条件定义(like)
                retVal.RowFilter = "(customercode like '%" + keyValue
                + "%' or customername like '%" + keyValue
                + "%') ";
                return retVal;

            }
            catch
            {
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
