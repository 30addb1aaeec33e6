using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 网点资料明细
    /// </summary>
    [Serializable]
    public class StationDataInfo
    {
        /// <summary>
        /// 查询电话
        /// </summary>
        public string QueryTel { get; set; }
    }
}
