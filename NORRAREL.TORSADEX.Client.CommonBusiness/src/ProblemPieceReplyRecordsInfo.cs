using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class ProblemPieceReplyRecordsInfo
    {
        /// <summary>
        ///     回复Id
        /// </summary>
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        ///     回复内容
        /// </summary>
        [JsonProperty("dealContent")]
        public string DealContent { get; set; }

        /// <summary>
        ///     回复时间
        /// </summary>
        [JsonProperty("createTime")]
        public string CreateTime { get; set; }

        /// <summary>
        ///     回复人工号
        /// </summary>
        [JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }

        /// <summary>
        ///     回复人姓名
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }

        /// <summary>
        ///     回复网点编码
        /// </summary>
        [JsonProperty("createOrgCode")]
        public string CreateOrgCode { get; set; }

        /// <summary>
        ///     回复网点名称
        /// </summary>
        [JsonProperty("createOrgName")]
        public string CreateOrgName { get; set; }

        /// <summary>
        ///     问题类型Id
        /// </summary>
        [JsonProperty("issueId")]
        public string IssueId { get; set; }

        /// <summary>
        ///     类型状态 1进行中 2已完成 3已取消
        /// </summary>
        [JsonProperty("statusId")]
        public string StatusId { get; set; }

        /// <summary>
        ///     原始问题员工录入时间
        /// </summary>
        [JsonProperty("issueCreateTime")]
        public string IssueCreateTime { get; set; }

        /// <summary>
        ///     keyID
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        ///     订阅件号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }

        /// <summary>
        ///     问题件类型
        /// </summary>
        [JsonProperty("issueSmallType")]
        public string IssueSmallType { get; set; }

        /// <summary>
        ///     订户代码
        /// </summary>
        [JsonProperty("customerCode")]
        public string CustomerCode { get; set; }

        /// <summary>
        ///     发件人电话
        /// </summary>
        [JsonProperty("mobile")]
        public string Mobile { get; set; }

        /// <summary>
        ///     账户名
        /// </summary>
        [JsonProperty("account")]
        public string Account { get; set; }
    }
}
