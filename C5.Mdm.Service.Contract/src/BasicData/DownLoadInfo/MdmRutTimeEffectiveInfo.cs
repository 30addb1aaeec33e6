using System;

namespace C5.Mdm.Service.Contract.BasicData.DownLoadInfo
{
    /// <summary>
    /// Mdmrut达到时效信息
    /// </summary>
    [Serializable]
    public class MdmRutTimeEffectiveInfo : BaseInfo
    {
        /// <summary>
        /// 达到时效id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 始发部门编码
        /// </summary>
        public string OrigOrgCode { get; set; }

        /// <summary>
        /// 目的部门编码
        /// </summary>
        public string DestOrgCode { get; set; }

        /// <summary>
        /// 时间
        /// </summary>
        public string TakingTime { get; set; }

        /// <summary>
        /// 时效编码
        /// </summary>
        public string EffectiveCode { get; set; }

        /// <summary>
        /// 达到时效状态
        /// </summary>
        public string Status { get; set; }
    }
}
