using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    public class SubBranchStationAutoCompleteGetData:IAutoCompleteGetData
    {
        private DataTable datatable;

        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '%' || c == '*')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]public object GetDataSource(string keyValue)
        {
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
                datatable = OrgDataService.FindSubBranchStation();
            }
            try
            {
                DataView dv = new DataView(datatable);
                keyValue = EscapeLikeValue(keyValue);
                dv.RowFilter = @"NWCODE LIKE'%" + keyValue + @"%' OR DISPLAYNAME LIKE'%" + keyValue + @"%' OR PINYIN LIKE'%" + keyValue + @"%' OR NAMEINITIAL LIKE'%" + keyValue + @"%'";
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
            return UserDataService.FindUser().DefaultView;
        }



    }
}
