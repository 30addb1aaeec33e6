/*
 * JSON reply describing a credit level by name, code, score-range text and jump URL.
 */
using Newtonsoft.Json;

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// The score range is only descriptive text, so nothing here lets code compare a score against
    /// it.
    /// </summary>
    [System.Serializable]
    public class creditResp
    {
        /// <summary>
        /// 等级名称
        /// </summary>
        [JsonProperty("levelName")]
        public string levelName { get; set; }
        /// <summary>
        /// 等级编码
        /// </summary>
        [JsonProperty("levelCode")]
        public string levelCode { get; set; }
        /// <summary>
        /// 等级分数范围描述
        /// </summary>
        [JsonProperty("levelScoreRangeDesc")]
        public string levelScoreRangeDesc { get; set; }
        /// <summary>
        /// 跳转地址
        /// </summary>
        [JsonProperty("jumpUrl")]
        public string jumpUrl { get; set; }
    }
}
