using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CRM.Client.NoticeSearch
{
    /// <summary>
    /// 公告实体
    /// </summary>
    [Serializable]
    public class NoticeSelfReqs
    {
        /// <summary>
        /// 工号
        /// </summary>
        [JsonProperty("userCode")]
        public string userCode { get; set; }

        /// <summary>
        /// 公告主题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }

        /// <summary>
        /// 是否置顶
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// 开始推送时间
        /// </summary>
        [JsonProperty("startPushTime")]
        public string startPushTime { get; set; }

        /// <summary>
        /// 结束推送时间
        /// </summary>
        [JsonProperty("endPushTime")]
        public string endPushTime { get; set; }

        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageNo")]
        public int pageNo { get; set; }

        /// <summary>
        /// 每页数量
        /// </summary>
        [JsonProperty("limit")]
        public int limit { get; set; }
    }
    /// <summary>
    /// 公告接收实体
    /// </summary>
    [Serializable]
    public class NoticeSelfResp
    {
        /// <summary>
        /// 公告列表
        /// </summary>
        [JsonProperty("items")]
        public List<NoticeSelfInfo> list { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [JsonProperty("total")]
        public int total { get; set; }

        /// <summary>
        /// 是否还有更多页
        /// </summary>
        [JsonProperty("morePage")]
        public bool morePage { get; set; }
    }
    /// <summary>
    /// 公告信息
    /// </summary>
    [Serializable]
    public class NoticeSelfInfo
    {
        /// <summary>
        /// 公告主题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }


        /// <summary>
        /// 姓名-工号
        /// </summary>
        [JsonProperty("createUserName")]
        public string createUserName { get; set; }

        /// <summary>
        /// 部门
        /// </summary>
        [JsonProperty("createStationName")]
        public string createStationName { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [JsonProperty("pushTime")]
        public string pushTime { get; set; }

        /// <summary>
        /// 必读 1 选读 2
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }

        /// <summary>
        /// 公告Id
        /// </summary>
        [JsonProperty("noticeId")]
        public string noticeId { get; set; }
    }
}
