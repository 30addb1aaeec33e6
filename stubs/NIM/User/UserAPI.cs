// Stand-in for the NIM SDK: UserAPI, the accounts' name cards that the server keeps: query them, update
// one's own (the others are told through UserNameCardChangedHandler). No black or mute list is kept.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace NIM.User
{
    public static class UserAPI
    {
        public static event EventHandler<UserRelationshipSyncArgs> UserRelationshipListSyncHander;
        public static event EventHandler<UserRelationshipChangedArgs> UserRelationshipChangedHandler;
        public static event EventHandler<UserNameCardChangedArgs> UserNameCardChangedHandler;

        /// <summary>Calls back once for each account with its card (null if there is no such account).</summary>
        public static void QueryUserNameCardOnline(List<string> accountIdList, GetUserNameCardResultDelegate action)
        {
            NimLink.Run(() =>
            {
                UserNameCard[] cards = Query(accountIdList);
                foreach (string id in accountIdList)
                {
                    action(cards.FirstOrDefault(c => string.Equals(c.AccountId, id, StringComparison.OrdinalIgnoreCase)), id);
                }
            });
        }

        /// <summary>Calls back with the cards of the accounts that exist.</summary>
        public static void QueryUserNameCardOnline(List<string> accountIdList, QueryUserNameCardDelegate action)
        {
            NimLink.Run(() => action(Query(accountIdList)));
        }

        public static void QueryUserNameCard(List<string> accountIdList, QueryUserNameCardDelegate action)
        {
            QueryUserNameCardOnline(accountIdList, action);
        }

        /// <summary>Updates the signed-in account's card; the account is always the signed-in one.</summary>
        public static void UpdateMyCard(UserNameCard card, UpdateMyCardResultDelegate action)
        {
            NimLink.Run(() =>
            {
                ResponseCode code = NimLink.Code(NimLink.Post("user/update", new { card = card }));
                action?.Invoke(code);
            });
        }

        /// <summary>The black and mute lists: the stand-in keeps none, so the list is empty.</summary>
        public static void GetRelationshipList(GetUserRelationshipResuleDelegate action)
        {
            NimLink.Run(() => action(ResponseCode.kNIMResSuccess, new UserSpecialRelationshipItem[0]));
        }

        private static UserNameCard[] Query(List<string> accountIdList)
        {
            JObject answer = NimLink.Post("users", new { ids = accountIdList });
            return ((JArray)answer["cards"] ?? new JArray()).ToObject<UserNameCard[]>();
        }

        internal static void OnNameCardChanged(UserNameCard card)
        {
            UserNameCardChangedHandler?.Invoke(null, new UserNameCardChangedArgs(new List<UserNameCard> { card }));
        }
    }
}
