namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 运单通知范围结果类
    /// </summary>
    public class ExpWaybillWantedScope
    {
        /// <summary>
        /// 运单通知范围ID
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// 网点编码
        /// </summary>
        public string OrgCode { get; set; }
        /// <summary>
        /// 网点名称
        /// </summary>
        public string OrgName { get; set; }
       
        /// <summary>
        /// 通知范围关联物流订单ID
        /// </summary>
        public string RefId { get; set; }
        /// <summary>
        /// 版本号
        /// </summary>
        public long VersionNo { get; set; }
    }
}
