/*
 * Builds the request for issue types. It sends the bigVersion and smallVersion strings with the
 * user id and source, all as strings under camelCase JSON names.
 */
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    using Newtonsoft.Json;

    [Serializable]
    public class IssueTypeRequst
    {
        /// <summary>
        /// 大类型
        /// </summary>
        [JsonProperty("bigVersion")]
        public string BigVersion { get; set; }
        /// <summary>
        /// 小类型
        /// </summary>
        [JsonProperty("smallVersion")]
        public string Smallversion { get; set; }

        /// <summary>
        /// 用户id
        /// </summary>
        [JsonProperty("empCode")]
        public string EmpCode { get; set; }

        /// <summary>
        /// 来源
        /// </summary>
        [JsonProperty("sourceType")]
        public string SourceType { get; set; }
    }
}
