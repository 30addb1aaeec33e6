/*
 * Supplies auto-complete rows from the table that OrgDataService.FindManagerDownOrg returns. The
 * table is cached on first use, and each call returns a new DataView that keeps rows whose NWCODE,
 * DISPLAYNAME, PINYIN, NAMEINITIAL or FALLNAME contains the key. The parameterless overload
 * returns null.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class ManagerAreaDownStationAutoCompleteGetData:IAutoCompleteGetData
    {
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource(string keyValue)
        {
            if (Regex.IsMatch(keyValue, @"^\d{9}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                // Trims the key and doubles its quotes, so " A'B " is matched as A''B inside each
                // LIKE literal.
                keyValue = keyValue.Trim().Replace("'", "''");
            }
            if (datatable == null)
            {
                datatable = OrgDataService.FindManagerDownOrg();
            }
            try
            {
                DataView dv = new DataView(datatable);
                // The table must contain all five named columns, or setting RowFilter throws and
                // the catch reports the error and returns null.
                dv.RowFilter = @"NWCODE LIKE'%" + keyValue + @"%' OR DISPLAYNAME LIKE'%" + keyValue + @"%' OR PINYIN LIKE'%" + keyValue + @"%' OR NAMEINITIAL LIKE'%" + keyValue + @"%' OR FALLNAME LIKE'%" + keyValue + @"%'";
                return dv;
            }
            catch(System.Exception ex)
            {
                CommonUI.HandleUIException(ex);
                return null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource()
        {
            return null;
        }



    }
}
