/*
 * The paging methods return void. A caller subscribes to GetPage before requesting, to receive the
 * page. Single chats are keyed by both user IDs, group chats by group ID.
 */
using System;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 聊天记录的来源：按页取单聊或群聊记录，取到的页经 GetPage 返回
    /// </summary>
    public interface IChatRecordPersister
    {
        event Action<ChatRecordPage> GetPage;

        void ClearPage();

        void GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex);

        void GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex);

        void InsertChatMessageRecord(ChatMessageRecord record);
    }
}
