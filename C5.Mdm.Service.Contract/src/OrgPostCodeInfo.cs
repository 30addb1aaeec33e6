namespace C5.Mdm.Service.Contract
{
    /// <summary>
    /// 组织邮编互转传输类
    /// </summary>
    public class OrgPostCodeInfo
    {
        /// <summary>
        /// 组织北向编码
        /// </summary>
        public string OrgId { get; set; }

        /// <summary>
        /// 邮编
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// 版本
        /// </summary>
        public long VersionNo { get; set; }

        /// <summary>
        /// 邮编互转的ID
        /// </summary>
        public string Id { get; set; }

    }
}
