/*
 * Searches users on the server through UserDataService.FindPartUser on each keyed call, passing
 * the trimmed key and caching nothing; the parameterless overload returns null.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 新用户自动查询
    /// </summary>
    public class NewUserAutoCompleteGetData : IAutoCompleteGetData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            // Input with characters above 0xFF returns null before the service is called.
            if (Regex.IsMatch(keyValue, @"[^\x00-\xff]+")) return null;
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                return UserDataService.FindPartUser(keyValue);
            }
            catch (Exception ex)
            {
                // Service failures are shown through CommonUI and yield null.
                CommonUI.HandleUIException(ex);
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
