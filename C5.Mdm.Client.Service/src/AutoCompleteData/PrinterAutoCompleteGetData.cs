/*
 * Checks a printer serial number against the list from CommonDataService.FindPrinterSNCode, which
 * is loaded once per instance and shared by both overloads. The keyed overload keeps rows whose SN
 * equals the key exactly, and the parameterless one returns every row.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;


namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 打印机自动查询
    /// </summary>
    public class PrinterAutoCompleteGetData : IAutoCompleteGetData
    {
        private DataTable datatable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            if (datatable == null)
            {
                datatable = CommonDataService.FindPrinterSNCode();
                // A null result is not cached, so the next call asks the service again.
                if (datatable == null)
                {
                    return null;
                }
            }

            try
            {
                // This is an exact match, not LIKE: " A1 " is trimmed to "A1" and gives SN='A1'.
                // An empty key matches only rows whose SN is empty.
                var dataview = new DataView(datatable) {RowFilter = @"SN='" + keyValue.Replace("'", "''") + "'"};
                return dataview;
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
                datatable = CommonDataService.FindPrinterSNCode();
                if (datatable == null)
                {
                    return null;
                }
            }
            return datatable.DefaultView;
        }
    }
}
