/*
 * Holds one page of records. Content starts as an empty list, so a new page can be counted without
 * a null check.
 */
using System.Collections.Generic;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 一页聊天记录
    /// </summary>
    public class ChatRecordPage
    {
        public ChatRecordPage()
        {
            Content = new List<ChatMessageRecord>();
        }

        public List<ChatMessageRecord> Content { get; set; }
        public int totalCount { get; set; }
        public int pageIndex { get; set; }

        /// <summary>
        /// 本页最早一条消息的时间戳，下一页从它往前取
        /// </summary>
        public long lastTimestamp { get; set; }
    }
}
