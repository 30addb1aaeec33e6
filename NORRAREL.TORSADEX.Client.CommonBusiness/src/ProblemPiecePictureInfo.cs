/*
 * Describes one picture attached to an issue, with string fields for its identity, storage path
 * and the issue's creation time, mapped to JSON names by Newtonsoft.Json attributes. Unlike the
 * other request and response types here, it has no Serializable attribute.
 */
using Newtonsoft.Json;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    public class ProblemPiecePictureInfo
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        /// <summary>
        /// 存放路径
        /// </summary>
        [JsonProperty("contentAddress")]
        public string ContentAddress { get; set; }

        /// <summary>
        /// 问题件创建时间
        /// </summary>
        [JsonProperty("issueCreateTime")]
        public string IssueCreateTime { get; set; }

        /// <summary>
        /// 图片的key
        /// </summary>
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("mediaId")]
        public string MediaId { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }
    }
}
