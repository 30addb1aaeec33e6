using System;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 地址匹配的给点网点
    /// </summary>
    [Serializable]
    public class AcceptStationInfo
    {
        /// <summary>
        /// 网点编码
        /// </summary>
        public string Extend3 { get; set; }
    }
}
