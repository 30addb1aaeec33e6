// Stand-in for the security center's sign-in service (a sign-in service is not rebuilt): the REST endpoints that
// 010 (NORRAREL.SecurityCenter.Core) calls under loginURL, /v1/Auth/...: password, QR and SMS-code sign-in, and the
// menus, function rights and applications of the signed-in user. It accepts the users of data/users.json and
// returns the applications and menus of data/menus.json that the user's rights allow. One sign-in, as the real back
// end has: a ticket of the client's sign-in service (LoginHandler) stands for its user here too.
// The envelope is the client's own: the body {"secret": base64 of 3DES-CBC(json)}, the reply base64 of 3DES-CBC(json),
// headers nonce/curTime/checkSum (SHA1 of secret+nonce+curTime) and digest (MD5 of the json) with accessToken
// (RestHttpUtil), or the same as Nonce/CurTime/CheckSum/Remark/Access-Token (StationManger.RestHttpHelper).
// The keys and secrets are those of ServiceSettings.xml, which the client reads too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class SecurityCenterHandler : IPartHandler
    {
        private readonly Dictionary<string, JObject> sessions = new Dictionary<string, JObject>();
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            Map("AuthenticateBypwd", (req, body) => SignIn(body, u => Md5(u.Value<string>("password")) == body.Value<string>("password")));
            Map("AuthenticateByQR", (req, body) => SignIn(body, u => u.Value<string>("qrToken") == body.Value<string>("password")));
            Map("AuthenticateByMobile", (req, body) => SignIn(body, u => u.Value<string>("mobile") == body.Value<string>("mobile")
                                                                       && u.Value<string>("smsCode") == body.Value<string>("verificationCode")));
            Map("GetAuthorizedMenu", (req, body) => WithUser(req, user => Items(Applications(user)
                .Where(a => a.Value<string>("appId").Equals(body.Value<string>("appId"), StringComparison.OrdinalIgnoreCase))
                .SelectMany(a => a["menus"]).Where(m => string.IsNullOrEmpty(m.Value<string>("url")) || Rights(user).Contains(m.Value<string>("url").ToLower())))));
            Map("GetAuthorizedApplication", (req, body) => WithUser(req, user => Items(Applications(user)
                .Select(a => new JObject { ["appId"] = a["appId"], ["appName"] = a["appName"], ["url"] = a["url"] }))));
            Map("HasFunctionRight", (req, body) => WithUser(req, user => Items(Rights(user)
                .Where(r => r.StartsWith(body.Value<string>("url").ToLower() + "@"))
                .Select(r => new JObject { ["key"] = JsonConvert.ToString(r.Substring(r.IndexOf('@') + 1)), ["right"] = JsonConvert.ToString("true") }))));
            Map("GetAllRights", (req, body) => WithUser(req, user => Items(Rights(user).Select(r =>
            {
                string url = r.Split('@')[0];
                // RestHttpUtil's client keys a right as url@function; StationManger's as url_function, both values JSON-quoted
                return IsStation(req)
                    ? new JObject { ["key"] = JsonConvert.ToString(r.Replace('@', '_')), ["url"] = JsonConvert.ToString(url) }
                    : new JObject { ["key"] = r, ["url"] = url };
            }))));
        }

        private void Map(string name, Func<Request, JObject, object> handler)
        {
            server.Map("/v1/Auth/" + name, req =>
            {
                bool station = IsStation(req);
                string key = Setting(station ? (Setting("AccountService") == "http://203.0.113.31:8008/PortalService/AccountService/lb-account" ? "AltAccountDesKey" : "AccountDesKey")
                                             : (Setting("IsDebug") == "produce" ? "ProduceDesKey" : "DebugDesKey"));
                string secret = station ? (Setting("test") == "service-test.example" ? Setting("TestAppSecret") : "")
                                        : Setting(Setting("IsDebug") == "produce" ? "ProduceAppSecret" : "DebugAppSecret");
                string json = Des3(false, key, JObject.Parse(req.Body).Value<string>("secret"));
                if (!string.Equals(req.Header("checkSum"), Hex(SHA1.Create(), secret + req.Header("nonce") + req.Header("curTime")), StringComparison.OrdinalIgnoreCase)
                    || !string.Equals(req.Header(station ? "Remark" : "digest"), Hex(MD5.Create(), json), StringComparison.OrdinalIgnoreCase))
                    return Response.Text("checksum mismatch", "text/plain", 401);
                object data = handler(req, JObject.Parse(json));
                var reply = data as string != null
                    ? new JObject { ["message"] = (string)data, ["status"] = "500" }
                    : new JObject { ["data"] = JToken.FromObject(data), ["message"] = "success", ["status"] = "200" };
                reply["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                return Response.Text(Des3(true, key, reply.ToString(Newtonsoft.Json.Formatting.None)), "text/plain; charset=utf-8");
            });
        }

        private static bool IsStation(Request req)
        {
            return req.Header("Remark") != null;
        }

        /// <summary>Signs in the user of that login name whose credentials pass the check; a refusal is a message.</summary>
        private object SignIn(JObject body, Func<JObject, bool> check)
        {
            JObject user = Users().FirstOrDefault(u => string.Equals(u.Value<string>("loginName"), body.Value<string>("loginName"), StringComparison.OrdinalIgnoreCase));
            if (user == null || !check(user))
                return "用户名或密码错误";
            string ticket = Guid.NewGuid().ToString("N");
            lock (sessions) sessions[ticket] = user;
            var info = new JObject();
            foreach (string field in new[] { "userId", "loginName", "userName", "stationId", "stationName", "stationLevel", "stationType", "departmentCode", "departmentName" })
                info[field] = user[field];
            return new JObject { ["authUserInfo"] = info, ["ticket"] = ticket, ["pdaTicket"] = ticket, ["downloadFlag"] = false, ["msg"] = "" };
        }

        private object WithUser(Request req, Func<JObject, object> answer)
        {
            JObject user;
            string ticket = req.Header(IsStation(req) ? "Access-Token" : "accessToken") ?? "";
            lock (sessions) sessions.TryGetValue(ticket, out user);
            user = user ?? LoginHandler.UserOfTicket(ticket);
            return user == null ? "你尚未登录或登录已经超时，请重新登录！" : answer(user);
        }

        private static JObject Items(IEnumerable<JToken> items)
        {
            var list = new JArray(items);
            return new JObject { ["items"] = list, ["total"] = list.Count.ToString(), ["pageNo"] = "1", ["start"] = "0", ["limit"] = list.Count.ToString() };
        }

        private IEnumerable<JObject> Users()
        {
            return JObject.Parse(File.ReadAllText(server.DataFile("users.json")))["users"].Children<JObject>();
        }

        private IEnumerable<JObject> Applications(JObject user)
        {
            var granted = user["applications"].Values<string>().ToList();
            return JObject.Parse(File.ReadAllText(server.DataFile("menus.json")))["applications"].Children<JObject>()
                .Where(a => granted.Contains(a.Value<string>("appId"), StringComparer.OrdinalIgnoreCase));
        }

        private static HashSet<string> Rights(JObject user)
        {
            return new HashSet<string>(user["rights"].Values<string>().Select(r => r.ToLower()));
        }

        /// <summary>A value of ServiceSettings.xml (serviceAddress of that serviceName), as ServiceConfigs reads it.</summary>
        private static string Setting(string name)
        {
            var doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml"));
            var node = doc.SelectSingleNode("/ServiceSettings/ServiceSettings[@serviceName='" + name + "']") as XmlElement;
            return node == null ? null : node.GetAttribute("serviceAddress");
        }

        private static string Md5(string password)
        {
            return Convert.ToBase64String(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
        }

        private static string Hex(HashAlgorithm algorithm, string text)
        {
            return BitConverter.ToString(algorithm.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
        }

        private static string Des3(bool encrypt, string key, string text)
        {
            using (var des = new TripleDESCryptoServiceProvider { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            {
                byte[] iv = { 1, 2, 3, 4, 5, 6, 7, 8 };
                byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                ICryptoTransform transform = encrypt ? des.CreateEncryptor(Convert.FromBase64String(key), iv) : des.CreateDecryptor(Convert.FromBase64String(key), iv);
                byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
            }
        }
    }
}
