// Stand-in for the NIM SDK: TeamAPI, the teams (group chats) that the server keeps: create, invite, leave,
// dismiss, update and query; every member is told of each change through TeamEventNotificationHandler.
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace NIM.Team
{
    /// <summary>
    /// Each team call posts its arguments to a server path inside NimLink.Run. The callback gets a
    /// NIMTeamEventData built from the answer's "team" object, or an empty event when that object
    /// is missing or null, with ResponseCode taken from the answer. The long CreateTeam overload
    /// ignores custom and jsonExtension.
    /// </summary>
    public static class TeamAPI
    {
        public static event EventHandler<NIMTeamEventArgs> TeamEventNotificationHandler;

        public static void CreateTeam(NIMTeamInfo teamInfo, string[] idList, string postscript, TeamChangedNotificationDelegate action)
        {
            Call("team/create", new { info = teamInfo, ids = idList, postscript = postscript }, action);
        }

        public static void CreateTeam(string name, string announcement, string icon, NIMTeamType type, string introduce, List<string> idList,
            string postscript, string custom, TeamChangedNotificationDelegate action, string jsonExtension)
        {
            var teamInfo = new NIMTeamInfo { Name = name, Announcement = announcement, TeamIcon = icon, TeamType = type, Introduce = introduce };
            CreateTeam(teamInfo, idList.ToArray(), postscript, action);
        }

        public static void Invite(string tid, string[] idList, string postscript, TeamChangedNotificationDelegate action)
        {
            Call("team/invite", new { tid = tid, ids = idList, postscript = postscript }, action);
        }

        public static void LeaveTeam(string tid, TeamChangedNotificationDelegate action)
        {
            Call("team/leave", new { tid = tid }, action);
        }

        public static void DismissTeam(string tid, TeamChangedNotificationDelegate action)
        {
            Call("team/dismiss", new { tid = tid }, action);
        }

        public static void UpdateTeamInfo(string tid, NIMTeamInfo info, TeamChangedNotificationDelegate action)
        {
            Call("team/update", new { tid = tid, info = info }, action);
        }

        /// <summary>The team's info from the server; TeamInfo is null when there is no such team.</summary>
        public static void QueryTeamInfoOnline(string tid, TeamChangedNotificationDelegate action)
        {
            Call("team/info", new { tid = tid }, action);
        }

        public static void QueryTeamMembersInfo(string tid, QueryTeamMembersInfoResultDelegate action)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post("team/members", new { tid = tid });
                NIMTeamMemberInfo[] members = ((JArray)answer["members"] ?? new JArray()).ToObject<NIMTeamMemberInfo[]>();
                action?.Invoke(tid, members.Length, false, members);
            });
        }

        private static void Call(string path, object body, TeamChangedNotificationDelegate action)
        {
            NimLink.Run(() =>
            {
                JObject answer = NimLink.Post(path, body);
                JToken ev = answer["team"];
                NIMTeamEvent teamEvent = ev == null || ev.Type == JTokenType.Null ? new NIMTeamEvent() : ev.ToObject<NIMTeamEvent>();
                teamEvent.ResponseCode = NimLink.Code(answer);
                action?.Invoke(new NIMTeamEventData(teamEvent));
            });
        }

        internal static void OnTeamEvent(NIMTeamEvent teamEvent)
        {
            TeamEventNotificationHandler?.Invoke(null, new NIMTeamEventArgs(new NIMTeamEventData(teamEvent)));
        }
    }
}
