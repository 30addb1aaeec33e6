/*
 * Describes reply templates for issues, each a key with its reply text and a useAll flag. A
 * wrapper class holds a list of them under the JSON name list when a response is deserialized.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    /// <summary>
    /// 问题件回复模板
    /// </summary>
    [Serializable]
    public class IssueReplyTemplate
    {
        /// <summary>
        /// 描述
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }
        /// <summary>
        /// Kept as a string, so callers decide what its values mean.
        /// </summary>
        [JsonProperty("useAll")]
        public string UseAll { get; set; }
        /// <summary>
        /// 回复内容
        /// </summary>
        [JsonProperty("value")]
        public string Value { get; set; }
    }

    [Serializable]

    public class IssueReplyTemplateResponse
    {
        [JsonProperty("list")]
        public List<IssueReplyTemplate> IssueReplyTemplate { get; set; }
    }
}
