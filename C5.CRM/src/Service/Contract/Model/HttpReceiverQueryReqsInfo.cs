/*
 * Serializable signature-image request keyed by a waybill number plus two station id strings.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 签收影像查询请求
    /// </summary>
    [Serializable]
    public class HttpReceiverQueryReqsInfo
    {
        public string WayBillNo { get; set; }

        public string NowStationId { get; set; }

        public string PJStationId { get; set; }
    }
}
