namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 极速单据当前状态信息
    /// </summary>
    public class UzStatus
    {
        /// <summary>
        /// 业务单据ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 当前状态值
        /// </summary>
        /// <remarks>
        /// 运单对应的物流状态值：
        /// 待提 0、待发 1、转件 3、到件 4 、签收 5  、 拒收 6、 问题件  7、揽件扫描 8、详情 9、
        /// 理赔 10、 补登 11、丢失 12、 销毁  13 、返还  14 、修正 15 、删除 16 、拦截 17 、 恢复 18、
        /// 中转扫描 21、预约取件 100 
        /// </remarks>
        public string Status { get; set; }

        /// <summary>
        /// 处理单位编码
        /// </summary>
        public string DealManageCode { get; set; }

        /// <summary>
        /// 处理区域编码
        /// </summary>
        public string DealRegionCode { get; set; }

        /// <summary>
        /// 处理网点编码
        /// </summary>
        public string DealBranchCode { get; set; }

        /// <summary>
        /// 处理机构编码
        /// </summary>
        public string DealOrgCode { get; set; }

        /// <summary>
        /// 最终金额
        /// </summary>
        public decimal? FinalAmt { get; set; }

        /// <summary>
        /// 上一次处理机构编码
        /// </summary>
        public string LastDealOrgCode { get; set; }

        /// <summary>
        /// 上一次处理时间
        /// </summary>
        public string LastDealTime { get; set; }

        /// <summary>
        /// 上一次处理金额
        /// </summary>
        public decimal? LastDealAmt { get; set; }

        /// <summary>
        /// 上一次处理人编码
        /// </summary>
        public string LastDealUserCode { get; set; }

        /// <summary>
        /// 处理次数
        /// </summary>
        public int DealNumber { get; set; }

        /// <summary>
        /// 上报时间
        /// </summary>
        public string ReportTime { get; set; }

        /// <summary>
        /// 换单运单号
        /// </summary>
        public string ExchWaybillNo { get; set; }
    }
}
