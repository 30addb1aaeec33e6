using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 问题关键字请求返回类
    /// </summary>
    public class HttpProblemKeywordResp
    {
        [JsonProperty("keyWordList")]
        public List<ProblemKeyword> keyWordList;
    }

    /// <summary>
    /// 问题关键字表对象
    /// </summary>
    public class ProblemKeyword
    {
        /// <summary>
        /// 表ID
        /// </summary>
        [JsonProperty("id")]
        public int id;
        /// <summary>
        /// 关键字名称
        /// </summary>
        [JsonProperty("keywordName")]
        public string keywordName;
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string createTime;
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("updateTime")]
        public string updateTime;
        /// <summary>
        /// 是否启用0-否 1-是
        /// </summary>
        [JsonProperty("isUse")]
        public int isUse;
        [JsonProperty("keywordType")]
        public string keyword_type;
    }
}
