/*
 * Serializable problem-item record, listed in JgWaybillAllInfo.ExpIssueInfos. It holds type,
 * description, status, up to four contact phones, creator, the issuing, reply, operating and
 * last-dealing organisations, images and reply records. Almost every value is a string, while
 * CreateTime is a DateTime.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 问题件
    /// </summary>
    [Serializable]
    public class JgExpIssueInfo
    {
        public string Id { get; set; }

        /// <summary>
        /// ID reads and writes the same backing value as Id. JsonIgnore keeps it out of JSON, so
        /// only Id is serialized.
        /// </summary>
        [JsonIgnore]
        public string ID { get { return Id; } set { Id = value; } }

        public string WaybillNo { get; set; }

        public string IssueType { get; set; }

        public string IssueTypeName { get; set; }

        public string IssueDesc { get; set; }

        public string Status { get; set; }

        public string StatusName { get; set; }

        public string Mobile { get; set; }

        public string Mobile2 { get; set; }

        public string Mobile3 { get; set; }

        public string Mobile4 { get; set; }

        public string Account { get; set; }

        public string ReplyType { get; set; }

        public string RemainDealTime { get; set; }

        /// <summary>
        /// An unset CreateTime stays at DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreateTime { get; set; }

        public string CreateUserCode { get; set; }

        public string CreateUserName { get; set; }

        /// <summary>
        /// 来件网点
        /// </summary>
        public string OrgCode { get; set; }

        public string OrgName { get; set; }

        /// <summary>
        /// 回复网点
        /// </summary>
        public string RecOrgCode { get; set; }

        public string RecOrgName { get; set; }

        /// <summary>
        /// 操作网点
        /// </summary>
        public string SourceOrgCode { get; set; }

        public string SourceOrgName { get; set; }

        public string LastDealOrgCode { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public List<JgExpIssueMedia> MediaList { get; set; }

        /// <summary>
        /// 处理（回复）记录
        /// </summary>
        public List<WaybillIssueDeal> DealList { get; set; }
    }
}
