using System;
using System.Collections.Generic;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 运单全部信息（摘要、轨迹、物料、问题件、疑难件）
    /// </summary>
    [Serializable]
    public class JgWaybillAllInfo
    {
        /// <summary>
        /// 运单摘要
        /// </summary>
        public List<JgExpWaybillDigestDisplayInfo> ExpWaybillDigestDisplayInfo { get; set; }

        /// <summary>
        /// 运单轨迹
        /// </summary>
        public List<JgServiceTraceResponceInfo> WaybillTraceQueryInfos { get; set; }

        /// <summary>
        /// 物料（所属机构）信息
        /// </summary>
        public List<LHMaterielInfo> LHMaterielInfo { get; set; }

        /// <summary>
        /// 问题件
        /// </summary>
        public List<JgExpIssueInfo> ExpIssueInfos { get; set; }

        /// <summary>
        /// 疑难件
        /// </summary>
        public List<JgExpuzInfo> ExpuzInfos { get; set; }

        /// <summary>
        /// 生效信息
        /// </summary>
        public List<EffectiveInfo> EffInfo { get; set; }

        /// <summary>
        /// 清关信息
        /// </summary>
        public List<ClearanceInfo> ClearanceInfo { get; set; }

        /// <summary>
        /// 是否已查询问题件
        /// </summary>
        public string isFindExpissueInfo { get; set; }

        /// <summary>
        /// 是否使用问题件服务
        /// </summary>
        public string IsUseExpIssueService { get; set; }

        /// <summary>
        /// 是否已查询疑难件
        /// </summary>
        public string isFindExpuzInfo { get; set; }
    }
}
