/*
 * Holds two lists of issue types in one response object, the big ones under the JSON key bigList
 * and the small ones under smallList.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    public class IssueType
    {
        /// <summary>
        /// 大问题件类型
        /// </summary>
        [JsonProperty("bigList")]
        public List<BigIssueType> BigIssueTypes { get; set; }
        /// <summary>
        /// 小问题件类型
        /// </summary>
        [JsonProperty("smallList")]
        public List<SmallIssueType> SmallIssueTypes { get; set; }
    }
}
