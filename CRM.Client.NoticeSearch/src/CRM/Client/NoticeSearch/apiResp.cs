using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticeSearchResp
    {
        /// <summary>
        /// items			
        /// </summary>
        [JsonProperty("list")]
        public List<NoticeSearchInfo> list { get; set; }
        /// <summary>
        /// 派送量
        /// </summary>
        [JsonProperty("sendCount")]
        public int sendCount { get; set; }
        /// <summary>
        /// 阅读量
        /// </summary>
        [JsonProperty("readCount")]
        public int readCount { get; set; }
    }

    [Serializable]
    public class NoticeRecordResp
    {
        /// <summary>
        /// items
        /// </summary>
        [JsonProperty("items")]
        public List<NoticeSearchInfo> list { get; set; }
        /// <summary>
        /// total
        /// </summary>
        [JsonProperty("total")]
        public int total { get; set; }
        /// <summary>
        /// morePage
        /// </summary>
        [JsonProperty("morePage")]
        public bool morePage { get; set; }
    }

    [Serializable]
    public class NoticeSearchInfo
    {
        /// <summary>
        /// 序号
        /// </summary>
        [JsonProperty("id")]
        public long id { get; set; }
        /// <summary>
        /// 公告创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public string createTime { get; set; }
        [JsonProperty("sendTime")]
        public string sendTime { get; set; }
        /// <summary>
        /// 派送量
        /// </summary>
        [JsonProperty("sendCount")]
        public int sendCount { get; set; }
        /// <summary>
        /// 阅读量
        /// </summary>
        [JsonProperty("readCount")]
        public int readCount { get; set; }
        /// <summary>
        /// 公告标题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }
        /// <summary>
        /// 发布的站点信息
        /// </summary>
        [JsonProperty("stationInf")]
        public string stationInf { get; set; }
        /// <summary>
        /// 发布人信息
        /// </summary>
        [JsonProperty("userInf")]
        public string userInf { get; set; }
        /// <summary>
        /// 公告状态
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }
        /// <summary>
        /// 公告阅读时间
        /// </summary>
        [JsonProperty("readTime")]
        public string readTime { get; set; }
        /// <summary>
        /// 公告浏览次数
        /// </summary>
        [JsonProperty("views")]
        public int views { get; set; }
        /// <summary>
        /// 发布站点编码
        /// </summary>
        [JsonProperty("stationCode")]
        public string stationCode { get; set; }
        /// <summary>
        /// 发布人工号
        /// </summary>
        [JsonProperty("userCode")]
        public string userCode { get; set; }
    }
}
