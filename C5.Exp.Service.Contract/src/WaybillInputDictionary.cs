/*
 * Looks up a waybill's post-pay type and barcode status in two private static dictionaries keyed
 * by the upper-cased waybill number. A null or unrecorded number gives 0 for the type and null for
 * the status.
 */
using System.Collections.Generic;

namespace C5.Exp.Service.Contract
{
    /// <summary>
    /// 面单条码字典：按运单号记下的到付类型与面单状态（未记录的单号：到付类型 0，状态为空）
    /// </summary>
    public static class WaybillInputDictionary
    {
        private static readonly Dictionary<string, int> postPayTypes = new Dictionary<string, int>();
        private static readonly Dictionary<string, string> sendStatuses = new Dictionary<string, string>();

        /// <summary>
        /// 大包裹运单的到付类型，0 为不支持到付
        /// </summary>
        public static int GetPostPayTypeByWaybillNo(string waybillNo)
        {
            int type;
            // ToUpper uses the current culture, so "ab12" is looked up as "AB12" and only matches
            // keys stored in upper case.
            return waybillNo != null && postPayTypes.TryGetValue(waybillNo.ToUpper(), out type) ? type : 0;
        }

        /// <summary>
        /// 面单条码状态
        /// </summary>
        public static string GetSendStatusByWaybillNo(string waybillNo)
        {
            string status;
            return waybillNo != null && sendStatuses.TryGetValue(waybillNo.ToUpper(), out status) ? status : null;
        }
    }
}
