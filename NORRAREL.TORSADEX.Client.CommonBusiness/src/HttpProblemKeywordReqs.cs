using Newtonsoft.Json;
using System;

namespace NORRAREL.TORSADEX.Client.CommonBusiness
{
    [Serializable]
    /// <summary>
    /// 问题关键字请求类
    /// </summary>
    public class HttpProblemKeywordReqs
    {
        /// <summary>
        /// 工号
        /// </summary>
        [JsonProperty("userCode")]
        public string userCode;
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
        /// 是否启用0-否 1-是
        /// </summary>
        [JsonProperty("isUse")]
        public int isUse;
        /// <summary>
        /// 是否删除0-否 1-是
        /// </summary>
        [JsonProperty("isDelete")]
        public int isDelete;
        /// <summary>
        /// 是否修改0-否 1-是
        /// </summary>
        [JsonProperty("isUpdate")]
        public int isUpdate;

        /// <summary>
        /// 是否添加0-否 1-是
        /// </summary>
        [JsonProperty("isInsert")]
        public int isInsert;
        [JsonProperty("keyword_type")]
        public string keyword_type;
    }
}
