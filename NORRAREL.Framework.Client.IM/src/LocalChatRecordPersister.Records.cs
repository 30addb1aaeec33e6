/*
 * 本地聊天记录：插入的记录保存在本机（内存），按会话分页取出，最新的一页为第 1 页。
 */
using System.Collections.Generic;
using System.Linq;

namespace NORRAREL.Framework.Client.IM
{
    public partial class LocalChatRecordPersister
    {
        private readonly List<ChatMessageRecord> records = new List<ChatMessageRecord>();

        public void InsertChatMessageRecord(ChatMessageRecord record)
        {
            lock (records)
            {
                records.Add(record);
            }
        }

        public void GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex)
        {
            ReturnPage(r => !r.isGroupChat && ((r.speakerID == myID && r.audienceID == friendID) || (r.speakerID == friendID && r.audienceID == myID)), pageSize, pageIndex);
        }

        public void GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex)
        {
            ReturnPage(r => r.isGroupChat && r.audienceID == groupID, pageSize, pageIndex);
        }

        private void ReturnPage(System.Func<ChatMessageRecord, bool> inSession, int pageSize, int pageIndex)
        {
            ChatRecordPage page = new ChatRecordPage();
            lock (records)
            {
                List<ChatMessageRecord> session = records.Where(inSession).OrderByDescending(r => r.occureTime).ToList();
                page.totalCount = session.Count;
                page.pageIndex = pageIndex;
                page.Content = session.Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
            }
            if (GetPage != null)
            {
                GetPage(page);
            }
        }
    }
}
