// Stand-in back end, part 017 (NORRAREL.Framework.Client.IM): the IM's HTTP services under /im/ (the IM service,
// CommonService, SC.WebService and the message services of ServiceSettings.xml all point there). A user's IM token
// (users/getToken, the NIM account's, see NimHandler.TokenFor) and sign-out (users/logout), user and station search
// over data/users.json and data/nim_users.json (a user under the work number of data/login.json, the IM account that
// sign-in gives), the push settings of data/im_message_settings.json, the online state of a station's users (online =
// has an IM token and hasn't signed out since; also of the users asked for, torsadex.service's GetOnlineStatus), and
// read receipts of system notices.
// The envelope is EncryptHttpHelper's: the body {"secret": base64 of 3DES-CBC(json)}, the reply
// {"data", "status", "message", "time"} encrypted the same way, with the key of ServiceSettings.xml beside the server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class ImHandler : IPartHandler
    {
        private static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };
        private static ImHandler current;

        private readonly object gate = new object();
        private readonly HashSet<string> online = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> readMessages = new HashSet<string>();
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            current = this;
            Map("users/getToken", body =>
            {
                string accid = (string)body["accid"];
                lock (gate) online.Add(accid);
                return Envelope("1000", new JObject { ["accid"] = accid, ["token"] = NimHandler.TokenFor(accid, (string)body["name"]) });
            });
            Map("users/logout", body =>
            {
                lock (gate) online.Remove((string)body["accid"] ?? "");
                return Envelope("1000", new JObject { ["accid"] = body["accid"] });
            });
            Map("userStationInfo/getSingleUserOrStationByCode", body => Envelope("0", Search(((string)body["keyWord"] ?? "").Trim())));
            Map("messageSettings/getMessageSettings", body => Envelope("200", new JObject { ["configs"] = ReadArray("im_message_settings.json") }));
            Map("thc/queryAuthCenter/getStationOnlineStatus", body => Envelope("1", OnlineStates(u => Strings(body["stationCodes"]).Contains((string)u["stationCode"]))));
            Map("SecurityCenter/OperationLog/GetOnlineStatus", body => Envelope("0000", OnlineStates(u => Strings(body["userCodes"]).Contains((string)u["userCode"]))));
            Map("newmessapi/ReadMessage", MarkRead);
            Map("ESWebApi/ReadRole", MarkRead);
        }

        /// <summary>Whether a read receipt for this system notice has come.</summary>
        public static bool HasRead(string msgId)
        {
            lock (current.gate)
            {
                return current.readMessages.Contains(msgId);
            }
        }

        /// <summary>The users chosen, each with its state (在线 or 离线), as "onlineStates".</summary>
        private JObject OnlineStates(Func<JObject, bool> chosen)
        {
            return new JObject
            {
                ["onlineStates"] = new JArray(Users().Where(chosen).Select(u => new JObject(u) { ["state"] = IsOnline((string)u["userCode"]) ? "在线" : "离线" }))
            };
        }

        private bool IsOnline(string accid)
        {
            lock (gate)
            {
                return online.Contains(accid);
            }
        }

        private JObject MarkRead(JObject body)
        {
            lock (gate)
            {
                foreach (JToken item in (JArray)body["list"] ?? new JArray())
                {
                    readMessages.Add((string)item["id"]);
                }
            }
            return Envelope("1", null);
        }

        /// <summary>The users whose code or name holds the keyword, and the stations whose code or name holds it.</summary>
        private JObject Search(string keyword)
        {
            List<JObject> users = Users();
            Func<string, bool> matches = s => !string.IsNullOrEmpty(s) && keyword.Length > 0 && s.IndexOf(keyword, StringComparison.OrdinalIgnoreCase) >= 0;
            var stations = users.GroupBy(u => (string)u["stationCode"])
                .Where(g => matches(g.Key) || matches((string)g.First()["stationName"]))
                .Select(g => new JObject
                {
                    ["stationCode"] = g.Key,
                    ["stationName"] = g.First()["stationName"],
                    ["numberOnLine"] = g.Count(u => IsOnline((string)u["userCode"])),
                    ["numberAmount"] = g.Count()
                });
            return new JObject
            {
                ["userList"] = new JArray(users.Where(u => matches((string)u["userCode"]) || matches((string)u["userName"]))),
                ["stationList"] = new JArray(stations)
            };
        }

        /// <summary>The accounts of data/login.json under their work number (the IM account that sign-in gives), with
        /// the user of data/users.json behind each and their role from their IM name card.</summary>
        private List<JObject> Users()
        {
            var roles = ReadArray("nim_users.json").Cast<JObject>().ToDictionary(
                c => (string)c["AccountId"],
                c => string.IsNullOrEmpty((string)c["ExpandedData"]) ? null : (string)JObject.Parse((string)c["ExpandedData"])["role"],
                StringComparer.OrdinalIgnoreCase);
            var users = JObject.Parse(File.ReadAllText(server.DataFile("users.json")))["users"].ToDictionary(u => (string)u["loginName"]);
            return JObject.Parse(File.ReadAllText(server.DataFile("login.json")))["accounts"].Select(a => new { Code = (string)a["workNumber"], User = users[(string)a["loginName"]] })
                .Select(a => new JObject
                {
                    ["userCode"] = a.Code,
                    ["userName"] = a.User["userName"],
                    ["stationCode"] = a.User["stationId"],
                    ["stationName"] = a.User["stationName"],
                    ["role"] = roles.ContainsKey(a.Code) ? roles[a.Code] : null
                }).ToList();
        }

        private JArray ReadArray(string name)
        {
            string path = server.DataFile(name);
            return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
        }

        private static IEnumerable<string> Strings(JToken array)
        {
            return array == null || array.Type != JTokenType.Array ? Enumerable.Empty<string>() : array.Values<string>().Where(s => !string.IsNullOrEmpty(s));
        }

        private static JObject Envelope(string status, JToken data)
        {
            return new JObject { ["data"] = data, ["status"] = status, ["message"] = "success", ["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
        }

        private void Map(string path, Func<JObject, JObject> handler)
        {
            server.Map("im/" + path, request =>
            {
                byte[] key = Convert.FromBase64String(DesKey());
                JObject body = new JObject();
                if (request.BodyBytes.Length > 0)
                {
                    string secret = (string)JObject.Parse(request.Body)["secret"];
                    body = JObject.Parse(Encoding.UTF8.GetString(Transform(key, false, Convert.FromBase64String(secret))));
                }
                byte[] plain = Encoding.UTF8.GetBytes(handler(body).ToString(Newtonsoft.Json.Formatting.None));
                return Response.Text(Convert.ToBase64String(Transform(key, true, plain)), "text/plain; charset=utf-8");
            });
        }

        /// <summary>The key chosen as the client chooses it: ProduceDesKey when IsDebug is "produce", else DebugDesKey.</summary>
        private static string DesKey()
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml"));
            Func<string, string> setting = name =>
            {
                var node = doc.SelectSingleNode("//*[@serviceName='" + name + "']/@serviceAddress");
                return node == null ? null : node.Value;
            };
            return setting("IsDebug") == "produce" ? setting("ProduceDesKey") : setting("DebugDesKey");
        }

        private static byte[] Transform(byte[] key, bool encrypt, byte[] data)
        {
            using (var des = TripleDES.Create())
            {
                des.Mode = CipherMode.CBC;
                des.Padding = PaddingMode.PKCS7;
                des.Key = key;
                des.IV = Iv;
                using (ICryptoTransform transform = encrypt ? des.CreateEncryptor() : des.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(data, 0, data.Length);
                }
            }
        }
    }
}
