/*
 * Serializable per-waybill customs-clearance flag, listed in JgWaybillAllInfo.ClearanceInfo.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 运单清关
    /// </summary>
    [Serializable]
    public class ClearanceInfo
    {
        public string WaybillNo { get; set; }

        public bool isClearan { get; set; }
    }
}
