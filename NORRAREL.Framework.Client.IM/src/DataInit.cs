/*
 * A process-wide cache of user name cards keyed by account ID. Updates lock the dictionary, and a
 * later card with the same AccountId replaces the earlier one.
 */
using System.Collections.Generic;
using NIM.User;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// 本机保存的用户名片列表
    /// </summary>
    public static class DataInit
    {
        private static readonly Dictionary<string, UserNameCard> users = new Dictionary<string, UserNameCard>();

        /// <summary>
        /// 新的名片加入列表，已有的更新
        /// </summary>
        public static void UpdateOrInsertUserList(List<UserNameCard> cardlist)
        {
            lock (users)
            {
                foreach (UserNameCard card in cardlist)
                {
                    users[card.AccountId] = card;
                }
            }
        }
    }
}
