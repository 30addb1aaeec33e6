/*
 * Looks up customers by call phone number through CustomerService on every keyed search, with no
 * caching or in-memory filtering; the parameterless overload returns null.
 */
using System;
using System.Runtime.CompilerServices;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Mdm.Client.Service.AutoCompleteData
{
    /// <summary>
    /// 客户自动查询
    /// </summary>
    public class CustomerAutoCompleteGetData : IAutoCompleteGetData
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetDataSource(string keyValue)
        {
            if (!string.IsNullOrEmpty(keyValue))
            {
                keyValue = keyValue.Trim();
            }
            try
            {
                // The trimmed key is passed on as is, including null or empty, and no non-Latin-1
                // check is made first.
                return CustomerService.FindCustomerByCallPhone(keyValue);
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
            return null;
        }
    }
}
