/*
 * Holds the fields of a reply to an issue, which Newtonsoft.Json maps to camelCase JSON names.
 * Every value, including the creation time, is a string, and the image list is written under the
 * name files.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueReplyRequst
    {
        [JsonProperty("waybillNo")]
        public string WaybillNo { get; set; }
        [JsonProperty("dealOrgCode")]
        public string DealOrgCode { get; set; }
        [JsonProperty("statusId")]
        public string StatusId { get; set; }
        [JsonProperty("dealContent")]
        public string DealContent { get; set; }
        [JsonProperty("dealMethod")]
        public string DealMethod { get; set; }
        [JsonProperty("issueId")]
        public string IssueId { get; set; }
        [JsonProperty("issueCreateTime")]
        public string IssueCreateTime { get; set; }
        [JsonProperty("lastDealOrgCode")]
        public string LastDealOrgCode { get; set; }
        /// <summary>
        /// The lower-case property name does not change the output, because the JsonProperty
        /// attribute sets the JSON name.
        /// </summary>
        [JsonProperty("issueType")]
        public string issueType { get; set; }
        [JsonProperty("empCode")]
        public string EmpCode { get; set; }
        [JsonProperty("sourceType")]
        public string SourceType { get; set; }
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [JsonProperty("account")]
        public string Account { get; set; }
        /// <summary>
        /// JSON readers must use the key files, not the property name. With default settings a null
        /// list is written as null.
        /// </summary>
        [JsonProperty("files")]
        public List<string> Images { get; set; }

    }
}
