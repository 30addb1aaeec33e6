/*
 * Request and empty reply shapes for JSON through Newtonsoft.Json, with every request field a
 * settable string keyed by its own name.
 */
using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueHardInfoReqs
    {
        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }

        [JsonProperty("dealDetail")]
        public string dealDetail { get; set; }

        [JsonProperty("recDealDetail")]
        public string recDealDetail { get; set; }

        [JsonProperty("oldDetail")]
        public string oldDetail { get; set; }

        [JsonProperty("issueId")]
        public string issueId { get; set; }

        /// <summary>
        /// Typed as a string rather than bool, so it is written as a JSON string, not as true or
        /// false.
        /// </summary>
        [JsonProperty("isPuzzle")]
        public string isPuzzle { get; set; }

    }

    [Serializable]
    public class IssueHardInfoResp
    {

    }
}
