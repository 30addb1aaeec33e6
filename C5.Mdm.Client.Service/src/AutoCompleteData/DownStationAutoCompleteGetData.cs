/*
 * Supplies auto-complete rows from the table that OrgDataService.FindDownOrg returns. The table is
 * loaded once per instance and filtered on each call through a new DataView across the NWCODE,
 * DISPLAYNAME, PINYIN and NAMEINITIAL columns. The parameterless overload provides nothing and
 * returns null.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class DownStationAutoCompleteGetData:IAutoCompleteGetData
    {
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource(string keyValue)
        {
            // A key of exactly nine digits returns no view.
            if (Regex.IsMatch(keyValue, @"^\d{9}$"))
            {
                return null;
            }
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (datatable == null)
            {
                datatable = OrgDataService.FindDownOrg();
            }
            try
            {
                DataView dv = new DataView(datatable);
                // Instead of doubling quotes, this source passes the trimmed key through
                // UcDownStationOneList.EscapeLikeValue and places that result into all four LIKE
                // patterns.
                string likeValue = Controls.UcDownStationOneList.EscapeLikeValue(keyValue);
                dv.RowFilter = @"NWCODE LIKE'%" + likeValue + @"%' OR DISPLAYNAME LIKE'%" + likeValue + @"%' OR PINYIN LIKE'%" + likeValue + @"%' OR NAMEINITIAL LIKE'%" + likeValue + @"%'";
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
