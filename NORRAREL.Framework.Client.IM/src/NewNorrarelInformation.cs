namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 新资讯对象
    /// </summary>
    public class NewNorrarelInformation
    {
        /// <summary>
        /// 资讯ID
        /// </summary>
        public string FormId { get; set; }

        /// <summary>
        /// 资讯类型
        /// </summary>
        public string MsgType { get; set; }

        /// <summary>
        /// 子资讯类型
        /// </summary>
        public string subType { get; set; }

        /// <summary>
        /// 是否强制关闭
        /// </summary>
        public int NeedClose { get; set; }

        /// <summary>
        /// 强制关闭毫秒数
        /// </summary>
        public int CloseTime { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 详情标题
        /// </summary>
        public string DetailTitle { get; set; }

        /// <summary>
        /// 备注(已读回执与消息中心查看详情参数，用‘|’分隔开)
        /// </summary>
        public string Memo { get; set; }

        /// <summary>
        /// 查看详情的消息中心参数
        /// </summary>
        public int MsgCenterUrl { get; set; }

        /// <summary>
        /// 查看详情类型
        /// </summary>
        public int forwardType { get; set; }

        /// <summary>
        /// 查看详情参数（url或消息体id，消息中心时传Base64编码且以“，”分割的字符串）
        /// </summary>
        public string forwardValue { get; set; }

        /// <summary>
        /// 音频名称
        /// </summary>
        public string musicname { get; set; }

        /// <summary>
        /// 特殊扩充模板
        /// </summary>
        public string template { get; set; }

        public object[] Append { get; set; }
    }
}
