using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CRM.Client.NoticeSearch
{
    [Serializable]
    public class NoticePostReqs
    {
        /// <summary>
        /// 公告序号
        /// </summary>
        [JsonProperty("id")]
        public long id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }
        /// <summary>
        /// 简短介绍
        /// </summary>
        [JsonProperty("intro")]
        public string intro { get; set; }
        /// <summary>
        /// 公告内容
        /// </summary>
        [JsonProperty("content")]
        public string content { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        [JsonProperty("remark")]
        public string remark { get; set; }
        /// <summary>
        /// 创建人的姓名
        /// </summary>
        [JsonProperty("createUserName")]
        public string createUserName { get; set; }
        /// <summary>
        /// 创建人的工号
        /// </summary>
        [JsonProperty("createUserCode")]
        public string createUserCode { get; set; }
        /// <summary>
        /// 发布人的公司简称
        /// </summary>
        [JsonProperty("createStationName")]
        public string createStationName { get; set; }
        /// <summary>
        /// 发布人的公司代码
        /// </summary>
        [JsonProperty("createStationCode")]
        public string createStationCode { get; set; }
        /// <summary>
        /// 发布机构的名称
        /// </summary>
        [JsonProperty("sendOrg")]
        public string sendOrg { get; set; }
        /// <summary>
        /// 发布职务
        /// </summary>
        [JsonProperty("sendRole")]
        public string sendRole { get; set; }
        /// <summary>
        /// 附件url附件url
        /// </summary>
        [JsonProperty("attachmentList")]
        public List<NoticeAttachment> attachmentList { get; set; }
        /// <summary>
        /// 接受公告的公司代码
        /// </summary>
        [JsonProperty("stationList")]
        public List<string> stationList { get; set; }
        /// <summary>
        /// 是否包含下级
        /// </summary>
        [JsonProperty("containsSubordinates")]
        public bool containsSubordinates { get; set; }
        /// <summary>
        /// 公告种类
        /// </summary>
        [JsonProperty("type")]
        public int type { get; set; }
    }

    [Serializable]
    public class NoticeSearchReqs
    {
        /// <summary>
        /// 公告序号
        /// </summary>
        [JsonProperty("id")]
        public long id { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }
        /// <summary>
        /// 发布人的工号
        /// </summary>
        [JsonProperty("userCode")]
        public string userCode { get; set; }
        /// <summary>
        /// 发布人的姓名
        /// </summary>
        [JsonProperty("userName")]
        public string userName { get; set; }
        /// <summary>
        /// 阅读状况            
        /// </summary>
        [JsonProperty("status")]
        public int status { get; set; }
        /// <summary>
        /// 发布站点代码
        /// </summary>
        [JsonProperty("stationCode")]
        public string stationCode { get; set; }
        /// <summary>
        /// 发布站点简称
        /// </summary>
        [JsonProperty("stationName")]
        public string stationName { get; set; }
        /// <summary>
        /// 发布起始时间
        /// </summary>
        [JsonProperty("startSendTime")]
        public string startSendTime { get; set; }
        /// <summary>
        /// 发布结束时间
        /// </summary>
        [JsonProperty("endSendTime")]
        public string endSendTime { get; set; }
        /// <summary>
        /// 创建起始时间
        /// </summary>
        [JsonProperty("startCreateTime")]
        public string startCreateTime { get; set; }
        /// <summary>
        /// 创建结束时间
        /// </summary>
        [JsonProperty("endCreateTime")]
        public string endCreateTime { get; set; }
        /// <summary>
        /// 页码
        /// </summary>
        [JsonProperty("pageNo")]
        public int pageNo { get; set; }
        /// <summary>
        /// 每页大小
        /// </summary>
        [JsonProperty("limit")]
        public int limit { get; set; }
    }
}
