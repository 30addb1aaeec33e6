// Stand-in back end for the NIM instant-messaging service (an IM server is not rebuilt): the endpoints under
// /nim/ that the NIM stand-in client (stubs/NIM) posts to. It keeps the accounts (name cards and tokens, from
// data/nim_users.json), the teams (data/nim_teams.json), the messages, read marks, deleted sessions, online-state
// subscriptions and uploaded files in memory, and relays to each login what concerns it: a login long-polls
// /nim/poll and gets messages, recalls, team notices, system notices, receipts, name-card and online changes.
// Events for an account that isn't signed in wait until it signs in. A new login of an account ends (kicks out)
// the older one. For the back end (and tests) it also serves the service-side calls: /nim/user/token (the token
// of an account, created with the account if need be; TokenFor does the same in-process), /nim/recall and /nim/sysmsg.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    /// <summary>
    /// Every /nim/ call except poll runs its handler under the one gate lock, so all the
    /// dictionaries and the team, card and message objects are touched by one request at a time.
    /// Poll takes gate only to find its login, then waits on that login's own monitor for up to 25
    /// seconds, so a waiting poll doesn't hold up other calls; Push and Drop pulse that monitor to
    /// wake it. Each login is keyed by a random sid handed out by SignIn, and sign-in first drops
    /// logins not seen for 90 seconds. Now() gives strictly rising millisecond tags, which order
    /// messages and compare against read marks and deletions. TokenFor works only after Register
    /// has set current.
    /// </summary>
    public class NimHandler : IPartHandler
    {
        private const int Ok = 200, Forbidden = 403, NotExist = 404, BadParameter = 414, WrongToken = 302, Unauthorized = 401;
        private const int P2P = 0, TeamSession = 1;
        private static readonly TimeSpan PollWait = TimeSpan.FromSeconds(25), LoginTimeout = TimeSpan.FromSeconds(90);

        private static NimHandler current;

        private readonly object gate = new object();
        private readonly Dictionary<string, JObject> cards = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> tokens = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, JObject> teams = new Dictionary<string, JObject>();
        private readonly List<JObject> messages = new List<JObject>();
        private readonly Dictionary<string, Login> logins = new Dictionary<string, Login>();
        private readonly Dictionary<string, List<JObject>> offline = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, long> readMarks = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, long> deletedSessions = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Dictionary<string, DateTime>> subscribers = new Dictionary<string, Dictionary<string, DateTime>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, KeyValuePair<string, byte[]>> files = new Dictionary<string, KeyValuePair<string, byte[]>>();
        private StandInServer server;
        private long lastServerMsgId, lastTime, lastTeamId = 10000;

        private class Login
        {
            public string Sid, Account;
            public DateTime LastSeen = DateTime.UtcNow;
            public readonly List<JObject> Events = new List<JObject>();
        }

        public void Register(StandInServer server)
        {
            this.server = server;
            Load();
            current = this;
            Map("login", SignIn);
            Map("logout", body => WithLogin(body, login => { Drop(login); return Answer(Ok); }));
            Map("poll", Poll);
            Map("send", body => WithLogin(body, login => Send(login, (JObject)body["msg"])));
            Map("history", body => WithLogin(body, login => History(login, body)));
            Map("receipt", body => WithLogin(body, login => Receipt(login, body)));
            Map("sessions", body => WithLogin(body, login => Sessions(login.Account)));
            Map("session/delete", body => WithLogin(body, login => DeleteSession(login, body)));
            Map("session/read", body => WithLogin(body, login => { MarkRead(login.Account, SessionKey((int)body["type"], (string)body["id"]), Now()); return Answer(Ok); }));
            Map("users", body => Answer(Ok, "cards", new JArray(Strings(body["ids"]).Where(cards.ContainsKey).Select(id => cards[id].DeepClone()))));
            Map("user/update", body => WithLogin(body, login => UpdateCard(login, (JObject)body["card"])));
            Map("team/create", body => WithLogin(body, login => CreateTeam(login, (JObject)body["info"], Strings(body["ids"]))));
            Map("team/invite", body => WithLogin(body, login => WithTeam(body, team => Invite(login, team, Strings(body["ids"])))));
            Map("team/leave", body => WithLogin(body, login => WithTeam(body, team => Leave(login, team))));
            Map("team/dismiss", body => WithLogin(body, login => WithTeam(body, team => Dismiss(login, team))));
            Map("team/update", body => WithLogin(body, login => WithTeam(body, team => UpdateTeam(login, team, (JObject)body["info"]))));
            Map("team/info", body => WithLogin(body, login => WithTeam(body, team => Answer(Ok, "team", TeamEvent(team, 0, login.Account, new string[0])))));
            Map("team/members", body => WithLogin(body, login => WithTeam(body, team => Answer(Ok, "members", new JArray(Members(team).Select(m =>
                new JObject { ["AccountId"] = m }))))));
            Map("subscribe", body => WithLogin(body, login => Subscribe(login, body)));
            Map("unsubscribe", body => WithLogin(body, login => Unsubscribe(login, body)));
            Map("user/token", body => Answer(Ok, "token", Token((string)body["accid"], (string)body["name"])));
            Map("recall", Recall);
            Map("sysmsg", SystemMessage);
            server.Map("nim/nos/upload", Upload);
            server.MapFallback(Download);
        }

        /// <summary>The token of the account at the last server started in this process, creating the account
        /// (with that name) when it doesn't exist.</summary>
        public static string TokenFor(string accid, string name)
        {
            return current.Token(accid, name);
        }

        private string Token(string accid, string name)
        {
            lock (gate)
            {
                if (!tokens.ContainsKey(accid))
                {
                    tokens[accid] = Guid.NewGuid().ToString("N");
                    cards[accid] = new JObject { ["AccountId"] = accid, ["NickName"] = name ?? accid };
                }
                return tokens[accid];
            }
        }

        private void Load()
        {
            foreach (JObject user in ReadArray("nim_users.json"))
            {
                string accid = (string)user["AccountId"];
                tokens[accid] = (string)user["Token"];
                user.Remove("Token");
                cards[accid] = user;
            }
            foreach (JObject team in ReadArray("nim_teams.json"))
            {
                teams[(string)team["TeamId"]] = team;
                long id;
                lastTeamId = long.TryParse((string)team["TeamId"], out id) ? Math.Max(lastTeamId, id) : lastTeamId;
            }
        }

        private JArray ReadArray(string name)
        {
            string path = server.DataFile(name);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        private void Map(string path, Func<JObject, JObject> handler)
        {
            server.Map("nim/" + path, request =>
            {
                JObject body = request.BodyBytes.Length == 0 ? new JObject() : JObject.Parse(request.Body);
                JObject answer;
                if (path == "poll")
                {
                    answer = handler(body);
                }
                else
                {
                    lock (gate)
                    {
                        answer = handler(body);
                    }
                }
                return Response.Text(answer.ToString(Newtonsoft.Json.Formatting.None));
            });
        }

        private static JObject Answer(int code, string name = null, JToken value = null)
        {
            var answer = new JObject { ["code"] = code };
            if (name != null)
            {
                answer[name] = value;
            }
            return answer;
        }

        private JObject WithLogin(JObject body, Func<Login, JObject> action)
        {
            Login login;
            if (!logins.TryGetValue((string)body["sid"] ?? "", out login))
            {
                return Answer(Unauthorized);
            }
            login.LastSeen = DateTime.UtcNow;
            return action(login);
        }

        private JObject WithTeam(JObject body, Func<JObject, JObject> action)
        {
            JObject team;
            return teams.TryGetValue((string)body["tid"] ?? "", out team) ? action(team) : Answer(NotExist, "team", new JObject { ["TeamId"] = body["tid"] });
        }

        private static IEnumerable<string> Strings(JToken array)
        {
            return array == null || array.Type != JTokenType.Array ? Enumerable.Empty<string>() : array.Values<string>().Where(s => !string.IsNullOrEmpty(s));
        }

        /// <summary>A time tag in ms since 1970, later than any given before.</summary>
        private long Now()
        {
            lastTime = Math.Max(lastTime + 1, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            return lastTime;
        }

        // ---- sign-in and relaying ----

        private JObject SignIn(JObject body)
        {
            string accid = (string)body["accid"] ?? "";
            string token;
            if (!tokens.TryGetValue(accid, out token))
            {
                return Answer(NotExist);
            }
            if (token != (string)body["token"])
            {
                return Answer(WrongToken);
            }
            DropStale();
            accid = (string)cards[accid]["AccountId"];
            foreach (Login older in logins.Values.Where(l => l.Account == accid).ToList())
            {
                Push(older, new JObject { ["type"] = "kickout", ["kickout"] = new JObject { ["KickReason"] = 1 } });
                logins.Remove(older.Sid);
            }
            var login = new Login { Sid = Guid.NewGuid().ToString("N"), Account = accid };
            logins[login.Sid] = login;
            List<JObject> waiting;
            if (offline.TryGetValue(accid, out waiting))
            {
                offline.Remove(accid);
                waiting.ForEach(e => Push(login, e));
            }
            PublishOnline(accid, true);
            return Answer(Ok, "sid", login.Sid);
        }

        private void Drop(Login login)
        {
            logins.Remove(login.Sid);
            lock (login)
            {
                Monitor.PulseAll(login);
            }
            if (!logins.Values.Any(l => l.Account == login.Account))
            {
                PublishOnline(login.Account, false);
            }
        }

        /// <summary>Ends the logins that stopped polling (their program is gone).</summary>
        private void DropStale()
        {
            foreach (Login stale in logins.Values.Where(l => DateTime.UtcNow - l.LastSeen > LoginTimeout).ToList())
            {
                Drop(stale);
            }
        }

        private JObject Poll(JObject body)
        {
            Login login;
            lock (gate)
            {
                if (!logins.TryGetValue((string)body["sid"] ?? "", out login))
                {
                    return Answer(Unauthorized);
                }
                login.LastSeen = DateTime.UtcNow;
            }
            lock (login)
            {
                if (login.Events.Count == 0)
                {
                    Monitor.Wait(login, PollWait);
                }
                var events = new JArray(login.Events);
                login.Events.Clear();
                login.LastSeen = DateTime.UtcNow;
                return Answer(Ok, "events", events);
            }
        }

        private static void Push(Login login, JObject ev)
        {
            lock (login)
            {
                login.Events.Add(ev);
                Monitor.PulseAll(login);
            }
        }

        /// <summary>Hands the event to each signed-in login of the account but the one left out, or keeps it
        /// for the account's next login.</summary>
        private void PushTo(string account, JObject ev, Login except = null)
        {
            var targets = logins.Values.Where(l => string.Equals(l.Account, account, StringComparison.OrdinalIgnoreCase)).ToList();
            if (targets.Count == 0)
            {
                List<JObject> waiting;
                if (!offline.TryGetValue(account, out waiting))
                {
                    offline[account] = waiting = new List<JObject>();
                }
                waiting.Add(ev);
                return;
            }
            foreach (Login login in targets.Where(l => l != except))
            {
                Push(login, (JObject)ev.DeepClone());
            }
        }

        // ---- messages, sessions, receipts, recalls ----

        private JObject Send(Login login, JObject msg)
        {
            if (msg == null)
            {
                return Answer(BadParameter);
            }
            int type = (int?)msg["SessionType"] ?? P2P;
            string to = (string)msg["ReceiverID"] ?? "";
            JObject team = null;
            if (type == TeamSession ? !teams.TryGetValue(to, out team) : !cards.ContainsKey(to))
            {
                return Answer(NotExist);
            }
            if (team != null && !Members(team).Contains(login.Account))
            {
                return Answer(Forbidden);
            }
            msg["SenderID"] = login.Account;
            msg["ServerMsgId"] = ++lastServerMsgId;
            msg["TimeStamp"] = Now();
            messages.Add(msg);
            foreach (string party in Parties(msg))
            {
                PushTo(party, new JObject { ["type"] = "msg", ["msg"] = msg.DeepClone() }, login);
                PushTo(party, new JObject { ["type"] = "session", ["session"] = SessionOf(party, SessionKeyOf(msg, party)) });
            }
            return new JObject { ["code"] = Ok, ["ServerMsgId"] = msg["ServerMsgId"], ["TimeStamp"] = msg["TimeStamp"] };
        }

        /// <summary>The accounts a message belongs to: the two parties, or the team's members.</summary>
        private IEnumerable<string> Parties(JObject msg)
        {
            JObject team;
            if ((int?)msg["SessionType"] == TeamSession)
            {
                return teams.TryGetValue((string)msg["ReceiverID"], out team) ? Members(team) : new List<string> { (string)msg["SenderID"] };
            }
            return new[] { (string)msg["SenderID"], (string)msg["ReceiverID"] }.Distinct(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The session of a message as the account sees it: "0:other party" or "1:team".</summary>
        private static string SessionKeyOf(JObject msg, string account)
        {
            int type = (int?)msg["SessionType"] ?? P2P;
            string id = type == P2P && string.Equals((string)msg["ReceiverID"], account, StringComparison.OrdinalIgnoreCase)
                ? (string)msg["SenderID"] : (string)msg["ReceiverID"];
            return SessionKey(type, id);
        }

        private static string SessionKey(int type, string id)
        {
            return type + ":" + id;
        }

        private IEnumerable<JObject> MessagesOf(string account, string sessionKey)
        {
            return messages.Where(m => m["Recalled"] == null && Parties(m).Contains(account, StringComparer.OrdinalIgnoreCase)
                                       && SessionKeyOf(m, account).Equals(sessionKey, StringComparison.OrdinalIgnoreCase));
        }

        private JObject History(Login login, JObject body)
        {
            long end = (long?)body["end"] ?? 0;
            int limit = Math.Max(1, (int?)body["limit"] ?? 20);
            var page = MessagesOf(login.Account, SessionKey((int?)body["type"] ?? P2P, (string)body["id"]))
                .Where(m => end <= 0 || (long)m["TimeStamp"] < end)
                .OrderByDescending(m => (long)m["TimeStamp"]).Take(limit);
            return Answer(Ok, "msgs", new JArray(page.Select(m => m.DeepClone())));
        }

        private void MarkRead(string account, string sessionKey, long timetag)
        {
            string key = account + "|" + sessionKey;
            long mark;
            readMarks[key] = readMarks.TryGetValue(key, out mark) ? Math.Max(mark, timetag) : timetag;
        }

        private JObject Receipt(Login login, JObject body)
        {
            int type = (int?)body["type"] ?? P2P;
            string id = (string)body["id"];
            long timetag = (long?)body["timetag"] ?? Now();
            MarkRead(login.Account, SessionKey(type, id), timetag);
            if (type == P2P && cards.ContainsKey(id ?? ""))
            {
                PushTo(id, new JObject { ["type"] = "receipt", ["talk_id"] = login.Account, ["msg_timetag"] = timetag });
            }
            return Answer(Ok);
        }

        /// <summary>A session as the account sees it: the last message, and the unread count since its read mark.</summary>
        private JObject SessionOf(string account, string sessionKey)
        {
            var list = MessagesOf(account, sessionKey).OrderBy(m => (long)m["TimeStamp"]).ToList();
            long mark;
            readMarks.TryGetValue(account + "|" + sessionKey, out mark);
            JObject last = list.LastOrDefault();
            int separator = sessionKey.IndexOf(':');
            return new JObject
            {
                ["Id"] = sessionKey.Substring(separator + 1),
                ["Type"] = int.Parse(sessionKey.Substring(0, separator)),
                ["UnreadCount"] = list.Count(m => (long)m["TimeStamp"] > mark && !string.Equals((string)m["SenderID"], account, StringComparison.OrdinalIgnoreCase)),
                ["MsgContent"] = last?["TextContent"],
                ["MsgTimetag"] = last == null ? 0 : (long)last["TimeStamp"]
            };
        }

        private JObject Sessions(string account)
        {
            var keys = messages.Where(m => m["Recalled"] == null && Parties(m).Contains(account, StringComparer.OrdinalIgnoreCase))
                .Select(m => SessionKeyOf(m, account)).Distinct(StringComparer.OrdinalIgnoreCase);
            var sessions = keys.Select(k => SessionOf(account, k))
                .Where(s =>
                {
                    long deleted;
                    return !deletedSessions.TryGetValue(account + "|" + s["Type"] + ":" + s["Id"], out deleted) || (long)s["MsgTimetag"] > deleted;
                })
                .OrderByDescending(s => (long)s["MsgTimetag"]).ToList();
            return new JObject { ["code"] = Ok, ["sessions"] = new JArray(sessions), ["unread"] = sessions.Sum(s => (int)s["UnreadCount"]) };
        }

        private JObject DeleteSession(Login login, JObject body)
        {
            string key = SessionKey((int?)body["type"] ?? P2P, (string)body["id"]);
            JObject session = SessionOf(login.Account, key);
            deletedSessions[login.Account + "|" + key] = Now();
            JObject answer = Sessions(login.Account);
            answer["session"] = session;
            return answer;
        }

        /// <summary>Service-side recall of a message by its server id; when "from" is given it must be the sender.</summary>
        private JObject Recall(JObject body)
        {
            long id = (long?)body["server_msg_id"] ?? 0;
            JObject msg = messages.FirstOrDefault(m => (long)m["ServerMsgId"] == id && m["Recalled"] == null);
            if (msg == null)
            {
                return Answer(NotExist);
            }
            string from = (string)body["from"];
            if (from != null && !string.Equals(from, (string)msg["SenderID"], StringComparison.OrdinalIgnoreCase))
            {
                return Answer(Forbidden);
            }
            msg["Recalled"] = Now();
            var notice = new JObject
            {
                ["SessionType"] = msg["SessionType"],
                ["FromId"] = msg["SenderID"],
                ["ToId"] = msg["ReceiverID"],
                ["MsgId"] = msg["ClientMsgID"],
                ["ServerMsgId"] = msg["ServerMsgId"]
            };
            foreach (string party in Parties(msg))
            {
                PushTo(party, new JObject { ["type"] = "recall", ["recall"] = notice });
            }
            return Answer(Ok);
        }

        /// <summary>Service-side system notice to an account; attach is the app's own JSON.</summary>
        private JObject SystemMessage(JObject body)
        {
            string to = (string)body["to"] ?? "";
            if (!cards.ContainsKey(to))
            {
                return Answer(NotExist);
            }
            PushTo(to, new JObject { ["type"] = "sysmsg", ["sysmsg"] = new JObject { ["Content"] = new JObject { ["Attachment"] = body["attach"] } } });
            return Answer(Ok);
        }

        // ---- name cards and online state ----

        private JObject UpdateCard(Login login, JObject card)
        {
            JObject kept = cards[login.Account];
            foreach (var field in (card ?? new JObject()).Properties().Where(p => p.Name != "AccountId" && p.Value.Type != JTokenType.Null))
            {
                kept[field.Name] = field.Value;
            }
            foreach (string other in logins.Values.Select(l => l.Account).Distinct().Where(a => a != login.Account).ToList())
            {
                PushTo(other, new JObject { ["type"] = "usercard", ["card"] = kept.DeepClone() });
            }
            return Answer(Ok);
        }

        private JObject Subscribe(Login login, JObject body)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(Math.Max(60, (long?)body["ttl"] ?? 60));
            var states = new JArray();
            foreach (string id in Strings(body["ids"]).Where(cards.ContainsKey))
            {
                Dictionary<string, DateTime> of;
                if (!subscribers.TryGetValue(id, out of))
                {
                    subscribers[id] = of = new Dictionary<string, DateTime>(StringComparer.OrdinalIgnoreCase);
                }
                of[login.Account] = until;
                states.Add(OnlineEvent(id, logins.Values.Any(l => string.Equals(l.Account, id, StringComparison.OrdinalIgnoreCase))));
            }
            return Answer(Ok, "events", states);
        }

        private JObject Unsubscribe(Login login, JObject body)
        {
            foreach (string id in Strings(body["ids"]))
            {
                Dictionary<string, DateTime> of;
                if (subscribers.TryGetValue(id, out of))
                {
                    of.Remove(login.Account);
                }
            }
            return Answer(Ok);
        }

        private static JObject OnlineEvent(string account, bool online)
        {
            return new JObject { ["Type"] = 1, ["Value"] = online ? 1 : 2, ["PublisherID"] = account };
        }

        /// <summary>Tells the signed-in subscribers of the account that it signed in or out.</summary>
        private void PublishOnline(string account, bool online)
        {
            Dictionary<string, DateTime> of;
            if (!subscribers.TryGetValue(account, out of))
            {
                return;
            }
            foreach (var subscriber in of.Where(s => s.Value > DateTime.UtcNow).Select(s => s.Key).ToList())
            {
                foreach (Login login in logins.Values.Where(l => string.Equals(l.Account, subscriber, StringComparison.OrdinalIgnoreCase)))
                {
                    Push(login, new JObject { ["type"] = "online", ["event"] = OnlineEvent(account, online) });
                }
            }
        }

        // ---- teams ----

        private static List<string> Members(JObject team)
        {
            return team["Members"].Values<string>().ToList();
        }

        private JObject TeamInfo(JObject team)
        {
            var info = new JObject();
            foreach (string field in new[] { "TeamId", "Name", "TeamType", "TeamIcon", "Introduce", "Announcement", "OwnerId", "CreateTime" })
            {
                info[field] = team[field];
            }
            info["MembersCount"] = Members(team).Count;
            return info;
        }

        /// <summary>A team event naming the accounts concerned, with their name cards.</summary>
        private JObject TeamEvent(JObject team, int notification, string operatorId, IEnumerable<string> ids, IEnumerable<string> invalid = null)
        {
            var idList = ids.ToList();
            return new JObject
            {
                ["NotificationType"] = notification,
                ["TeamId"] = team["TeamId"],
                ["OperatorId"] = operatorId,
                ["TeamInfo"] = TeamInfo(team),
                ["IdCollection"] = new JArray(idList),
                ["OperatorNameCards"] = new JArray(idList.Where(cards.ContainsKey).Select(id => cards[id].DeepClone())),
                ["InvalidIDList"] = new JArray(invalid ?? Enumerable.Empty<string>())
            };
        }

        private void Notify(IEnumerable<string> accounts, JObject teamEvent)
        {
            foreach (string account in accounts.ToList())
            {
                PushTo(account, new JObject { ["type"] = "team", ["team"] = teamEvent.DeepClone() });
            }
        }

        private JObject CreateTeam(Login login, JObject info, IEnumerable<string> ids)
        {
            info = info ?? new JObject();
            var wanted = ids.Distinct(StringComparer.OrdinalIgnoreCase).Where(id => !string.Equals(id, login.Account, StringComparison.OrdinalIgnoreCase)).ToList();
            var added = wanted.Where(cards.ContainsKey).Select(id => (string)cards[id]["AccountId"]).ToList();
            var team = new JObject
            {
                ["TeamId"] = (++lastTeamId).ToString(),
                ["Name"] = info["Name"],
                ["TeamType"] = info["TeamType"] ?? 0,
                ["TeamIcon"] = info["TeamIcon"],
                ["Introduce"] = info["Introduce"],
                ["Announcement"] = info["Announcement"],
                ["OwnerId"] = login.Account,
                ["CreateTime"] = Now(),
                ["Members"] = new JArray(new[] { login.Account }.Concat(added))
            };
            teams[(string)team["TeamId"]] = team;
            JObject ev = TeamEvent(team, 0, login.Account, added, wanted.Except(added, StringComparer.OrdinalIgnoreCase));
            Notify(added, ev);
            return Answer(Ok, "team", ev);
        }

        private JObject Invite(Login login, JObject team, IEnumerable<string> ids)
        {
            var members = Members(team);
            if (!members.Contains(login.Account))
            {
                return Answer(Forbidden);
            }
            var wanted = ids.Distinct(StringComparer.OrdinalIgnoreCase).Where(id => !members.Contains(id, StringComparer.OrdinalIgnoreCase)).ToList();
            var added = wanted.Where(cards.ContainsKey).Select(id => (string)cards[id]["AccountId"]).ToList();
            team["Members"] = new JArray(members.Concat(added));
            JObject ev = TeamEvent(team, 0, login.Account, added, wanted.Except(added, StringComparer.OrdinalIgnoreCase));
            Notify(Members(team).Where(m => m != login.Account), ev);
            return Answer(Ok, "team", ev);
        }

        private JObject Leave(Login login, JObject team)
        {
            var members = Members(team);
            if ((string)team["OwnerId"] == login.Account || !members.Remove(login.Account))
            {
                return Answer(Forbidden);
            }
            team["Members"] = new JArray(members);
            JObject ev = TeamEvent(team, 2, login.Account, new[] { login.Account });
            Notify(members, ev);
            return Answer(Ok, "team", ev);
        }

        private JObject Dismiss(Login login, JObject team)
        {
            if ((string)team["OwnerId"] != login.Account)
            {
                return Answer(Forbidden);
            }
            teams.Remove((string)team["TeamId"]);
            JObject ev = TeamEvent(team, 4, login.Account, Members(team));
            Notify(Members(team).Where(m => m != login.Account), ev);
            return Answer(Ok, "team", ev);
        }

        private JObject UpdateTeam(Login login, JObject team, JObject info)
        {
            if (!Members(team).Contains(login.Account))
            {
                return Answer(Forbidden);
            }
            foreach (string field in new[] { "Name", "TeamIcon", "Introduce", "Announcement" })
            {
                if (info != null && info[field] != null && info[field].Type != JTokenType.Null)
                {
                    team[field] = info[field];
                }
            }
            JObject ev = TeamEvent(team, 3, login.Account, new string[0]);
            Notify(Members(team).Where(m => m != login.Account), ev);
            return Answer(Ok, "team", ev);
        }

        // ---- files ----

        private Response Upload(Request request)
        {
            string name = Path.GetFileName(request.Query("name") ?? "file");
            string id = Guid.NewGuid().ToString("N");
            lock (gate)
            {
                files[id] = new KeyValuePair<string, byte[]>(name, request.BodyBytes);
            }
            string url = server.BaseUrl + "nim/nos/" + id + "/" + Uri.EscapeDataString(name);
            return Response.Text(new JObject { ["code"] = Ok, ["url"] = url }.ToString(Newtonsoft.Json.Formatting.None));
        }

        private Response Download(Request request)
        {
            const string prefix = "/nim/nos/";
            if (!request.Path.StartsWith(prefix))
            {
                return null;
            }
            string id = request.Path.Substring(prefix.Length).Split('/')[0];
            KeyValuePair<string, byte[]> file;
            lock (gate)
            {
                if (!files.TryGetValue(id, out file))
                {
                    return Response.Text("no such file", "text/plain", 404);
                }
            }
            return Response.Bytes(file.Value);
        }
    }
}
