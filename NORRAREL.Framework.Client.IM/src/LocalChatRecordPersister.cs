/*
 * Implements IChatRecordPersister for local storage, exposing its page event and page-clearing
 * member.
 */
using System;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 本地聊天记录持久化器
    /// </summary>
    public partial class LocalChatRecordPersister : IChatRecordPersister
    {
        #region IChatRecordPersister 成员

        /// <summary>
        /// Handlers receive the ChatRecordPage as their only argument.
        /// </summary>
        public event System.Action<ChatRecordPage> GetPage;

        public void ClearPage()
        {
           
        }

        #endregion
    }
}
