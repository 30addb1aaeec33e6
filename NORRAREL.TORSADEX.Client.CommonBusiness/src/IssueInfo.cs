/*
 * Shapes an export reply for Newtonsoft.Json. IssueExportInfo wraps an items array, and each
 * element deserializes into an IssueHtmlInfo. All of that type's fields are strings keyed in JSON
 * by their own names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueExportInfo
    {
        /// <summary>
        /// A reply without items leaves this null, not empty, so code that loops over it must check
        /// for null first.
        /// </summary>
        [JsonProperty("items")]
        public List<IssueHtmlInfo> items { get; set; }
    }

    [Serializable]
    public class IssueHtmlInfo
    {


        [JsonProperty("issueId")]
        public string issueId { get; set; }

        [JsonProperty("mailNo")]
        public string mailNo { get; set; }

        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }

        [JsonProperty("bigCode")]
        public string bigCode { get; set; }

        [JsonProperty("smallCode")]
        public string smallCode { get; set; }

        [JsonProperty("description")]
        public string description { get; set; }

        /// <summary>
        /// Held as a string, so this type does no date parsing or validation of its own.
        /// </summary>
        [JsonProperty("createtime")]
        public string createtime { get; set; }

        [JsonProperty("customerCode")]
        public string customerCode { get; set; }

        [JsonProperty("customerName")]
        public string customerName { get; set; }

        [JsonProperty("receiverAddress")]
        public string receiverAddress { get; set; }

        [JsonProperty("receiverName")]
        public string receiverName { get; set; }

        [JsonProperty("receiverPhone")]
        public string receiverPhone { get; set; }

        /// <summary>
        /// Both status and type are free strings, so this type checks no allowed set of values.
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

        [JsonProperty("type")]
        public string type { get; set; }
    }
}
