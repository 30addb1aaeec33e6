/*
 * Maps a JSON object whose items array holds pairs of code and desc. Newtonsoft.Json fills these
 * public fields just as it fills properties.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueReplyType
    {
        [JsonProperty("items")]
        public List<IssueReplyTypeInfo> list;
    }

    [Serializable]
    public class IssueReplyTypeInfo
    {
        [JsonProperty("code")]
        public string code;
        [JsonProperty("desc")]
        public string desc;
    }
}
