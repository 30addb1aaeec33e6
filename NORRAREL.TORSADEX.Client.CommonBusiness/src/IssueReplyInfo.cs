/*
 * Models one reply to a problem shipment, bound to camelCase JSON keys through Newtonsoft.Json. It
 * carries the record and issue ids, the waybill number, the calling branch and employee, a status,
 * the handling text, two timestamps, a key, a sub-type and a customer code. A second type wraps a
 * list of reply requests under the single key "list", so a batch serializes as one JSON object.
 */
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [System.Serializable]
    public class IssueReplyInfo
    {
        /// <summary>
        /// ID
        /// </summary>
        [JsonProperty("id")]
        public string ID { get; set; }

        /// <summary>
        /// 运单号
        /// </summary>
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }

        /// <summary>
        /// 来电网点
        /// </summary>
        [JsonProperty("createOrgCode")]
        public string CreateOrgCode { get; set; }

        /// <summary>
        /// 来电网点名称
        /// </summary>
        [JsonProperty("createOrgName")]
        public string CreateOrgName { get; set; }

        /// <summary>
        /// 来电员工
        /// </summary>
        [JsonProperty("createUserCode")]
        public string CreateUserCode { get; set; }

        /// <summary>
        /// 来电员工
        /// </summary>
        [JsonProperty("createUserName")]
        public string CreateUserName { get; set; }

        /// <summary>
        /// This DateTime is non-nullable, as is IssueCreateTime. A missing key leaves
        /// DateTime.MinValue, while an explicit JSON null makes Newtonsoft.Json throw during
        /// deserialization.
        /// </summary>
        [JsonProperty("createTime")]
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        /// statusId
        /// </summary>
        [JsonProperty("statusId")]
        public string StatusId { get; set; }

        /// <summary>
        /// 问题件描述
        /// </summary>
        [JsonProperty("dealContent")]
        public string DealContent { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        [JsonProperty("issueId")]
        public string IssueId { get; set; }

        /// <summary>
        /// issueCreateTime
        /// </summary>
        [JsonProperty("issueCreateTime")]
        public System.DateTime IssueCreateTime { get; set; }

        /// <summary>
        /// Key
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        /// <summary>
        /// issueSmallType
        /// </summary>
        [JsonProperty("issueSmallType")]
        public string IssueSmallType { get; set; }

        /// <summary>
        /// 客户编码
        /// </summary>
        [JsonProperty("customerCode")]
        public string CustomerCode { get; set; }

    }

    [System.Serializable]
    public class HttpIssueReplyRequsts
    {
        /// <summary>
        /// This is a public field, not a property, and Newtonsoft.Json still serializes it. If it
        /// is never assigned, it stays null and is written as "list": null.
        /// </summary>
        [JsonProperty("list")]
        public System.Collections.Generic.List<IssueReplyRequst> list;
    }
}
