/*
 * Request and reply types exchanged as JSON through Newtonsoft.Json. Each JSON key matches its
 * property name exactly. Every request field is a settable string except the list of file
 * addresses.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueFalseInfoReqs
    {
        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }

        [JsonProperty("dutyOrgCode")]
        public string dutyOrgCode { get; set; }


        [JsonProperty("fakeDesc")]
        public string fakeDesc { get; set; }

        /// <summary>
        /// This list is written as a JSON array. If it is left unset, Newtonsoft's default settings
        /// write it as null.
        /// </summary>
        [JsonProperty("fileAddressList")]
        public List<string> fileAddressList { get; set; }

        [JsonProperty("issueFakeType")]
        public string issueFakeType { get; set; }

        [JsonProperty("issueId")]
        public string issueId { get; set; }

        [JsonProperty("issueType")]
        public string issueType { get; set; }

        [JsonProperty("issueDesc")]
        public string issueDesc { get; set; }

      
    }

    /// <summary>
    /// This reply type has no members, so under Newtonsoft's default of ignoring unknown members,
    /// none of a reply's fields are kept.
    /// </summary>
    [Serializable]
    public class IssueFalseInfoResp
    {
        
    }
}
