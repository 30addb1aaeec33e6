using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using NORRAREL.Framework.Client.Notification;

namespace NORRAREL.Framework.Client.IM
{
    [Serializable]
    public class GetSysInformation
    {
        //
        // 摘要:
        //     云信消息内容
        [JsonProperty("content")]
        public string content { get; set; }
        //
        // 摘要:
        //     消息发送端透传字符串
        [JsonProperty("payload")]
        public string payload { get; set; }
        //
        // 摘要:
        //     转发类别 wx:跳转微信公众号文章链接 url 网页链接 route:应用内跳转 none:不跳转
        [JsonProperty("forwardType")]
        public string forwardType { get; set; }
        //
        // 摘要:
        //     转发的值
        [JsonProperty("forwardValue")]
        public string forwardValue { get; set; }
        //
        // 摘要:
        //     消息的ID(必传字段)
        [JsonProperty("msgId")]
        public string msgId { get; set; }
        //
        // 摘要:
        //     消息大类(必传字段)
        [JsonProperty("msgType")]
        public string msgType { get; set; }
        //
        // 摘要:
        //     消息类型(必传字段)
        [JsonProperty("subType")]
        public string subType { get; set; }
        //
        // 摘要:
        //     设置音乐名称
        [JsonProperty("musicname")]
        public string musicname { get; set; }
        //
        // 摘要:
        //     是否通知App消息
        [JsonProperty("notify4App",
             DefaultValueHandling = DefaultValueHandling.Include)]
        public bool notify4App { get; set; }
        //
        // 摘要:
        //     是否通知PC消息
        [JsonProperty("notify4PC", DefaultValueHandling = DefaultValueHandling.Include)]
        public bool notify4PC { get; set; }
        //
        // 摘要:
        //     关屏延时推送不为0则启动延时推送 单位秒 day
        [JsonProperty("offDelay")]
        public int offDelay { get; set; }
        //
        // 摘要:
        //     关屏延时推送方式 不为0则启动延时推送 day
        [JsonProperty("offMode")]
        public int offMode { get; set; }
        //
        // 摘要:
        //     消息级别 高中低 high middle low
        [JsonProperty("priority")]
        public string priority { get; set; }
        //
        // 摘要:
        //     是否需要回执确认true 需要回执 false不需要回执
        [JsonProperty("readReceipts")]
        public bool readReceipts { get; set; }
        //
        // 摘要:
        //     消息的标题(必传字段)
        [JsonProperty("title")]
        public string title { get; set; }
        //
        // 摘要:
        //     消息的副标题
        [JsonProperty("secTitle")]
        public string secTitle { get; set; }
        //
        // 摘要:
        //     自定义扩展字段
        [JsonProperty("append")]
        public object append { get; set; }
        //
        // 摘要:
        //     消息创建时间(消息排序、消息过期)
        [JsonProperty("timestamp")]
        public string timestamp { get; set; }
        //
        // 摘要:
        //     为外单号 为图片或者文件小标题前缀（必传）
        [JsonProperty("waybillNo")]
        public string waybillNo { get; set; }
        //
        // 摘要:
        //     模板 里面是任务构成
        [JsonProperty("template")]
        public string template { get; set; }

        public GetSysInformation()
        {
            this.forwardType = "route";
            this.notify4PC = true;
            this.offMode = EnumCloseSigns.AutoWithX;
        }
    }

    [Serializable]
    public class GetTokenReqsInfo
    {
        /// <summary>
        /// 机构编号
        /// </summary>
        [JsonProperty("stationCode")]
        public string stationCode { get; set; }
        /// <summary>
        /// 机构名称
        /// </summary>
        [JsonProperty("stationName")]
        public string stationName { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        [JsonProperty("accid")]
        public string accid { get; set; }
    }

    [Serializable]
    public class GetTokenRespInfo
    {
        [JsonProperty("accid")]
        public string accid { get; set; }
        [JsonProperty("token")]
        public string token { get; set; }
    }

    [Serializable]
    public class HasReadInfo
    {
        /// <summary>
        /// 时间戳
        /// </summary>
        [JsonProperty("msg_timetag")]
        public string msg_timetag { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("status")]
        public string status { get; set; }
        /// <summary>
        /// 会话id
        /// </summary>
        [JsonProperty("talk_id")]
        public string talk_id { get; set; }
    }

    [Serializable]
    public class HttpMessageSettingsRespInfo
    {
        /// <summary>
        /// 类别对象
        /// </summary>
        [JsonProperty("configs")]
        public List<MessageSettingsInfo> configs { get; set; }
    }

    [Serializable]
    public class MessageSettingsInfo
    {
        /// <summary>
        /// 消息大类
        /// </summary>
        [JsonProperty("msgType")]
        public int msgType { get; set; }
        /// <summary>
        /// 是否有声音
        /// </summary>
        [JsonProperty("sound")]
        public string sound { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        [JsonProperty("subType")]
        public string subType { get; set; }
        /// <summary>
        /// 自动关闭
        /// </summary>
        [JsonProperty("autoClose")]
        public int autoClose { get; set; }
        /// <summary>
        /// 自动关闭描述
        /// </summary>
        public string autoCloseDesc { get; set; }
        /// <summary>
        /// 提示
        /// </summary>
        [JsonProperty("remind")]
        public bool remind { get; set; }
        /// <summary>
        /// 消息类型描述
        /// </summary>
        [JsonProperty("subTypeDesc")]
        public string subTypeDesc { get; set; }
        /// <summary>
        /// 消息大类描述
        /// </summary>
        [JsonProperty("msgTypeDesc")]
        public string msgTypeDesc { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("title")]
        public string title { get; set; }
        /// <summary>
        /// 标题副
        /// </summary>
        [JsonProperty("secTitle")]
        public string secTitle { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        [JsonProperty("content")]
        public string content { get; set; }
        /// <summary>
        /// 转发类别
        /// </summary>
        [JsonProperty("forwardType")]
        public string forwardType { get; set; }
        /// <summary>
        /// 转发值
        /// </summary>
        [JsonProperty("forwardValue")]
        public string forwardValue { get; set; }
        /// <summary>
        /// 模板名称
        /// </summary>
        [JsonProperty("template")]
        public string template { get; set; }
        /// <summary>
        /// 合并
        /// </summary>
        [JsonProperty("merge")]
        public bool merge { get; set; }

        /// <summary>
        /// 消息大类（与通知的 msgType 对应）
        /// </summary>
        [JsonProperty("type")]
        public string type { get; set; }
    }
}
