/*
 * Holds one handling record for a problem waybill as plain settable properties. Newtonsoft.Json
 * writes the shared value under Id and skips the ID alias, which reads and writes the same value.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace C5.CRM.Service.Contract.Model
{
    /// <summary>
    /// 问题件处理记录
    /// </summary>
    [Serializable]
    public class WaybillIssueDeal
    {
        public string Id { get; set; }

        /// <summary>
        /// Without JsonIgnore the same value would be serialized twice, once under each name.
        /// </summary>
        [JsonIgnore]
        public string ID { get { return Id; } set { Id = value; } }

        public string IssueId { get; set; }

        public string DealStatus { get; set; }

        public string DealContent { get; set; }

        public string CreateOrgCode { get; set; }

        public string CreateOrgName { get; set; }

        public string CreateUserCode { get; set; }

        public string CreateUserName { get; set; }

        public string Mobile { get; set; }

        public string Account { get; set; }

        public DateTime CreateTime { get; set; }

        public List<string> DealPictureList { get; set; }
    }
}
