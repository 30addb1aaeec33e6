/*
 * Implements the same chat-record paging interface and cache checks as the custom persister. Its
 * query callback ignores the returned messages and always raises GetPage with a new, empty
 * ChatRecordPage. Because nothing is ever added to pagelist, every request with pageIndex of 1 or
 * more reaches the Count == 0 branch and queries page 1 from the current time.
 */
using System;
using System.Collections.Generic;
using CCWin.SkinControl;
using NIM;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 聊天记录[服务端推送]
    /// </summary>
    public class ServerChatRecordPersister : IChatRecordPersister
    {
        /// <summary>
        /// Stays empty: nothing in this class adds to it.
        /// </summary>
        private Dictionary<int, ChatRecordPage> pagelist;
        public event Action<ChatRecordPage> GetPage;
        public void ClearPage()
        {
            pagelist.Clear();
        }
        public ServerChatRecordPersister()
        {
            nowpageindex = 1;
            pagelist = new Dictionary<int, ChatRecordPage>();
            ClearPage();
        }

        private void OnQueryMsglog(ResponseCode code, string accountId, NIM.Session.NIMSessionType sType, NIM.Messagelog.MsglogQueryResult result)
        {
            NIM.NIMIMMessage[] msglog = result.MsglogCollection;
            // The page is sent as constructed, with none of msglog converted. GetPage fires even
            // when the collection is null.
            ChatRecordPage record = new ChatRecordPage();
            if (GetPage != null)
            {
                GetPage(record); 
            }
        }

        /// <summary>
        /// 私聊记录
        /// </summary>
        /// <param name="friendID"></param>
        /// <param name="timestamp"></param>
        /// <param name="totalcount"></param>
        /// <param name="pageindex"></param>
        private void GetIMHistory(string friendID, long timestamp, int totalcount, int pageindex)
        {
            // Records the page index in the same way as the custom persister, although this
            // class's callback never reads it.
            nowpageindex = pageindex;
            NIM.Messagelog.MessagelogAPI.QueryMsglogLocally(friendID, NIM.Session.NIMSessionType.kNIMSessionTypeP2P, totalcount, timestamp, OnQueryMsglog);
        }

        /// <summary>
        /// 群聊记录
        /// </summary>
        private void GetGroupIMHistory(string groupID, long timestamp, int totalcount, int pageindex)
        {
            nowpageindex = pageindex;
            NIM.Messagelog.MessagelogAPI.QueryMsglogLocally(groupID, NIM.Session.NIMSessionType.kNIMSessionTypeTeam, totalcount, timestamp, OnQueryMsglog);
        }

        private int nowpageindex;
        /// <summary>
        /// With pagelist always empty, pagelist.Count &lt; pageIndex holds for any pageIndex of 1
        /// or more, so this always starts the page-1 query.
        /// </summary>
        public void GetChatRecordPage(ChatRecordTimeScope timeScope, string myID, string friendID, int pageSize, int pageIndex)
        {
            if (pagelist.Count < pageIndex)
            {
                if (pagelist.Count == 0)
                {
                    GetIMHistory(friendID, SecurityHelper.ConvertDateTimeToInt(DateTime.Now), pageSize, 1);
                }
                else
                {
                    GetIMHistory(friendID, pagelist[pageIndex - 1].lastTimestamp, pageSize, pageIndex);
                }
            }
            else
            {
                nowpageindex = pageIndex;
                if (GetPage != null)
                {
                    GetPage(pagelist[pageIndex]);
                }
            }
        }
        public void GetGroupChatRecordPage(ChatRecordTimeScope timeScope, string groupID, int pageSize, int pageIndex)
        {
            if (pagelist.Count < pageIndex)
            {
                if (pagelist.Count == 0)
                {
                    GetGroupIMHistory(groupID, SecurityHelper.ConvertDateTimeToInt(DateTime.Now), pageSize, 1);
                }
                else
                {
                    GetGroupIMHistory(groupID, pagelist[pageIndex - 1].lastTimestamp, pageSize, pageIndex);
                }
            }
            else
            {
                nowpageindex = pageIndex;
                if (GetPage != null)
                {
                    GetPage(pagelist[pageIndex]);
                }
            }
        }
        /// <summary>
        /// Has no body; inserted records are not kept.
        /// </summary>
        public void InsertChatMessageRecord(ChatMessageRecord record)
        {

        }
    }
}
