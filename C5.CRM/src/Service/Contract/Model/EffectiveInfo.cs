/*
 * Serializable per-waybill effective flag, listed in JgWaybillAllInfo.EffInfo.
 */
using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 运单生效
    /// </summary>
    [Serializable]
    public class EffectiveInfo
    {
        public string WaybillNo { get; set; }

        public bool Effective { get; set; }
    }
}
