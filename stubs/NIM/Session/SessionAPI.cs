// Stand-in for the NIM SDK: SessionAPI, the recent sessions that the server works out from the message
// log of the signed-in account (last message, unread count; deleted sessions stay hidden until a new message).
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace NIM.Session
{
    public static class SessionAPI
    {
        public static event EventHandler<SessionChangedEventArgs> RecentSessionChangedHandler;

        public static void QueryAllRecentSession(QueryRecentHandler handler)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("sessions", null);
                var list = new SesssionInfoList { SessionList = ((JArray)answer["sessions"] ?? new JArray()).ToObject<List<SessionInfo>>() };
                handler?.Invoke(list.SessionList.Count, list);
            });
        }

        public static void DeleteRecentSession(NIMSessionType type, string id, DeleteRecentSessionHandler handler)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("session/delete", new { type = (int)type, id = id });
                JToken session = answer["session"];
                handler?.Invoke((int)NimLink.Code(answer), session == null || session.Type == JTokenType.Null ? null : session.ToObject<SessionInfo>(), (int)(answer["unread"] ?? 0));
            });
        }

        internal static void OnChanged(SessionInfo info)
        {
            RecentSessionChangedHandler?.Invoke(null, new SessionChangedEventArgs(info));
        }
    }
}
