/*
 * The customs data of the waybill being checked, as the waybill import reads it after
 * GetCustomsDetaByWaybillNo: the waybill and its destination country. No customs service is named
 * anywhere, so the India post code stays unset.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    public static partial class UtilityHelper
    {
        /// <summary>
        /// 当前运单的报关资料
        /// </summary>
        public static WaybillCustomsInfo WaybillCustomsDta { get; private set; }

        /// <summary>
        /// 取得运单的报关资料，存入 WaybillCustomsDta
        /// </summary>
        public static void GetCustomsDetaByWaybillNo(string waybillNo, string desCountryCode)
        {
            WaybillCustomsDta = new WaybillCustomsInfo { WaybillNo = waybillNo, DesCountryCode = desCountryCode };
        }
    }

    /// <summary>
    /// 运单报关资料
    /// </summary>
    public class WaybillCustomsInfo
    {
        public string WaybillNo { get; set; }

        public string DesCountryCode { get; set; }

        /// <summary>
        /// 印度邮编
        /// </summary>
        public string India_PostCode { get; set; }
    }
}
