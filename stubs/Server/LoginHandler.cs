// Stand-in for the client's sign-in service (a sign-in service is not rebuilt), the endpoints that 008's login form,
// LHLoginTool and GetServerHelper call: the SMS code (send, then check at login), login by work number with the SMS
// code, the password or a QR scan, the menus, the switch to another post of the same person, the roles, and the
// system parameters that decide whether SMS login is open. An account of data/login.json is a work number joined to a
// user of data/users.json (its station, mobile, SMS code, QR token, password and rights); its menus are those of
// data/login_menus.json that the user's rights allow (web menus and folders are open to all). The SMS stand-in sends
// no message: it prints the user's code on the console. The web pages that the client's browser forms show
// (navigation, menus, search, switch-user, QR login, the web menus) are served under /web/ from data/login_web/.
// The tickets it gives are good at the security center's stand-in too (SecurityCenterHandler): one sign-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIn.Server
{
    public class LoginHandler : IPartHandler
    {
        private readonly object sync = new object();
        private readonly HashSet<string> smsSent = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> switchTokens = new Dictionary<string, string>();
        private static readonly Dictionary<string, JObject> tickets = new Dictionary<string, JObject>();
        private StandInServer server;

        public void Register(StandInServer server)
        {
            this.server = server;
            server.Map("/v1/basic/smsMessageSend/torsadexLogin", SendSmsCode);
            server.Map("/v1/basicdata/systemParamsInfo/getAuthCheckParams", req => Body(Param(JObject.Parse(req.Body).Value<string>("key")) is string value
                ? new JObject { ["value"] = value } : null));
            server.Map("/v1/basicdata/systemParamsInfo/getUserOrgCode", req => Body(new JObject
                { ["data"] = Account(JObject.Parse(req.Body).Value<string>("key")) != null }));
            server.Map("/AuthLogin/MesLogin", req => SignIn(req, (account, user, body) =>
                user.Value<string>("mobile") == body.Value<string>("mobile") && UseSmsCode(account, user, body.Value<string>("smsCode"))));
            server.Map("/AuthLogin/getAuth", req => SignIn(req, (account, user, body) =>
                Md5(user.Value<string>("password")) == body.Value<string>("password")));
            server.Map("/AuthLogin/QRLogin", req => SignIn(req, (account, user, body) =>
                user.Value<string>("qrToken") == body.Value<string>("password")));
            server.Map("/Arhat/AuthMenu/getMenus", req => WithAccount(req, account => Result(Menus(User(account)))));
            server.Map("/Arhat/AuthMenu/switchAccount", SwitchAccount);
            server.Map("/workbench/getRole", req => WithAccount(req, account => Result(account["roles"] ?? new JArray())));
            server.Map("/workbench/getRoleAll", req => WithAccount(req, account => Result(account["roles"] ?? new JArray())));
            server.Map("/workbench/getComplaintWorkbench", req => Result(new JObject { ["code"] = 0, ["open"] = Param("WORKBENCH") == "Y" }));
            server.Map("/web/app-qrcode.png", req => Response.Bytes(QrPicture(), "image/png"));
            server.MapFallback(req => req.Path.StartsWith("/web/") ? Page(req.Path.Substring("/web/".Length), req.Query("code")) : null);
        }

        /// <summary>
        /// Sends the SMS code of the account whose work number and mobile match (the encrypted envelope of
        /// EncryptHttpHelper): status "0" when sent, else "1" with the reason.
        /// </summary>
        private Response SendSmsCode(Request req)
        {
            JObject body = Envelope.Open(req);
            if (body == null)
                return Response.Text("checksum mismatch", "text/plain", 401);
            JObject account = Account(body.Value<string>("code"));
            JObject user = account == null ? null : User(account);
            if (user == null || user.Value<string>("mobile") != body.Value<string>("mobile"))
                return Envelope.Seal(new JObject { ["status"] = "1", ["message"] = "工号与手机号不匹配" });
            lock (sync) smsSent.Add(account.Value<string>("workNumber"));
            Console.WriteLine("SMS to " + user.Value<string>("mobile") + ": 验证码 " + user.Value<string>("smsCode"));
            return Envelope.Seal(new JObject { ["status"] = "0", ["message"] = "发送成功" });
        }

        /// <summary>The SMS code is good once, and only after it was sent.</summary>
        private bool UseSmsCode(JObject account, JObject user, string code)
        {
            lock (sync)
                return user.Value<string>("smsCode") == code && smsSent.Remove(account.Value<string>("workNumber"));
        }

        /// <summary>Signs in the account of the request's userCode when the check passes: ResultMap with the user and menus.</summary>
        private Response SignIn(Request req, Func<JObject, JObject, JObject, bool> check)
        {
            JObject body = JObject.Parse(req.Body);
            JObject account = Account(body.Value<string>("userCode"));
            JObject user = account == null ? null : User(account);
            if (user == null || !check(account, user, body))
                return Failure(account == null ? "登录失败，不是有效的登录名" : "登录验证失败，请检查手机号、验证码或密码");
            return Result(UserInfo(account, user));
        }

        /// <summary>Switches to the post that the page chose: both tokens must name posts of the same person.</summary>
        private Response SwitchAccount(Request req)
        {
            JObject body = JObject.Parse(req.Body);
            string from, to;
            lock (sync)
            {
                switchTokens.TryGetValue(body.Value<string>("fromUserCodeEncrypt") ?? "", out from);
                switchTokens.TryGetValue(body.Value<string>("toUserCodeEncrypt") ?? "", out to);
            }
            JObject fromAccount = Account(from), toAccount = Account(to);
            if (fromAccount == null || toAccount == null || fromAccount.Value<string>("person") != toAccount.Value<string>("person"))
                return Failure("切换失败，不是您的岗位");
            return Result(UserInfo(toAccount, User(toAccount)));
        }

        /// <summary>The user of data/users.json that this ticket was given to at sign-in, or null: one sign-in, so the
        /// security center's stand-in accepts these tickets too.</summary>
        public static JObject UserOfTicket(string ticket)
        {
            JObject user;
            lock (tickets) tickets.TryGetValue(ticket ?? "", out user);
            return user;
        }

        private Response WithAccount(Request req, Func<JObject, Response> answer)
        {
            JObject account = Account(JObject.Parse(req.Body).Value<string>("userCode"));
            return account == null ? Failure("没有这个用户") : answer(account);
        }

        /// <summary>The client's CAuthUserInfo of the account: its user, station, menus and the other posts it may switch to.</summary>
        private JObject UserInfo(JObject account, JObject user)
        {
            string workNumber = account.Value<string>("workNumber");
            var posts = new JArray();
            foreach (JObject other in Accounts().Where(a => a.Value<string>("person") == account.Value<string>("person") && a.Value<string>("workNumber") != workNumber))
            {
                posts.Add(new JObject
                {
                    ["fromUserCodeEncrypt"] = SwitchToken(workNumber),
                    ["toUserCodeEncrypt"] = SwitchToken(other.Value<string>("workNumber")),
                    ["switchStatus"] = 1
                });
            }
            string ticket = Guid.NewGuid().ToString("N");
            lock (tickets) tickets[ticket] = user;
            return new JObject
            {
                ["authTicket"] = ticket,
                ["userId"] = user["userId"],
                ["userCode"] = workNumber,
                ["loginName"] = workNumber,
                ["userName"] = user["userName"],
                ["stationId"] = user["stationId"],
                ["stationCode"] = user["stationId"],
                ["stationName"] = user["stationName"],
                ["stationLevel"] = user["stationLevel"],
                ["stationType"] = user["stationType"],
                ["departmentCode"] = user["departmentCode"],
                ["departmentName"] = user["departmentName"],
                ["pilotCode"] = account.Value<bool>("pilot") ? workNumber : "",
                ["serverTime"] = DateTime.Now,
                ["authMenuInfo"] = Menus(user),
                ["userMutilOrgs"] = posts
            };
        }

        private string SwitchToken(string workNumber)
        {
            string token = Convert.ToBase64String(Guid.NewGuid().ToByteArray());
            lock (sync) switchTokens[token] = workNumber;
            return token;
        }

        /// <summary>The menus of data/login_menus.json that the user may see, as the client's CAuthMenuInfo.</summary>
        private JArray Menus(JObject user)
        {
            var rights = new HashSet<string>(user["rights"].Values<string>().Select(r => r.ToLower()));
            var menus = new JArray();
            int order = 0;
            foreach (JObject menu in JObject.Parse(File.ReadAllText(server.DataFile("login_menus.json")))["menus"].Children<JObject>())
            {
                string url = menu.Value<string>("url") ?? "";
                bool web = menu.Value<bool>("web");
                if (url.Length > 0 && !web && !rights.Contains(url.ToLower()))
                    continue;
                menus.Add(new JObject
                {
                    ["menuId"] = menu["id"],
                    ["parentId"] = menu.Value<string>("parentId") ?? "",
                    ["menuName"] = menu["name"],
                    ["url"] = web ? server.BaseUrl + url.TrimStart('/') : url,
                    ["addition"] = menu.Value<string>("assembly") ?? "",
                    ["icon2"] = web ? "noauth" : "",
                    ["leaf"] = url.Length > 0 ? "Y" : "N",
                    ["visable"] = "Y",
                    ["publish"] = "Y",
                    ["menuLevel"] = string.IsNullOrEmpty(menu.Value<string>("parentId")) ? 0 : 1,
                    ["menuOrder"] = order++
                });
            }
            return menus;
        }

        private JObject LoginData()
        {
            return JObject.Parse(File.ReadAllText(server.DataFile("login.json")));
        }

        private IEnumerable<JObject> Accounts()
        {
            return LoginData()["accounts"].Children<JObject>();
        }

        private JObject Account(string workNumber)
        {
            return Accounts().FirstOrDefault(a => a.Value<string>("workNumber") == workNumber);
        }

        private string Param(string key)
        {
            return key == null ? null : LoginData()["params"].Value<string>(key);
        }

        /// <summary>The user of data/users.json (shared with the security center's stand-in) behind the account.</summary>
        private JObject User(JObject account)
        {
            return JObject.Parse(File.ReadAllText(server.DataFile("users.json")))["users"].Children<JObject>()
                .FirstOrDefault(u => u.Value<string>("loginName") == account.Value<string>("loginName"));
        }

        /// <summary>The client's ResultMap: status 200 and the data under values.data.</summary>
        private static Response Result(JToken data)
        {
            return Response.Text(new JObject { ["status"] = 200, ["message"] = "success", ["values"] = new JObject { ["data"] = data } }.ToString());
        }

        private static Response Failure(string message)
        {
            return Response.Text(new JObject { ["status"] = 500, ["message"] = message }.ToString());
        }

        /// <summary>The client's BodyResponse: status "0" and the data, or status "1" without.</summary>
        private static Response Body(JObject data)
        {
            return Response.Text(new JObject { ["status"] = data == null ? "1" : "0", ["message"] = data == null ? "没有这个参数" : "success", ["data"] = data }.ToString());
        }

        private Response Page(string name, string code)
        {
            string file = server.DataFile(Path.Combine("login_web", Path.GetFileName(name) + ".html"));
            if (!File.Exists(file))
                return null;
            string html = File.ReadAllText(file);
            if (name == "station")
            {
                var rows = new StringBuilder();
                // the staff of the station that the code names (a station, or a work number's station), else of all
                JObject named = Account(code);
                string station = named == null ? code : User(named).Value<string>("stationId");
                foreach (JObject account in Accounts())
                {
                    JObject user = User(account);
                    if (!string.IsNullOrEmpty(station) && user.Value<string>("stationId") != station)
                        continue;
                    rows.Append("<tr><td>" + WebUtility.HtmlEncode(user.Value<string>("stationName")) + "</td><td>" + account.Value<string>("workNumber")
                        + "</td><td>" + WebUtility.HtmlEncode(user.Value<string>("userName")) + "</td></tr>");
                }
                html = html.Replace("<!--rows-->", rows.ToString());
            }
            return Response.Text(html, "text/html; charset=utf-8");
        }

        /// <summary>The app's download QR picture of the login form: a blank square with its caption.</summary>
        private static byte[] QrPicture()
        {
            using (var bitmap = new Bitmap(120, 120))
            using (var graphics = Graphics.FromImage(bitmap))
            using (var stream = new MemoryStream())
            {
                graphics.Clear(Color.White);
                graphics.DrawRectangle(Pens.Black, 4, 4, 111, 111);
                graphics.DrawString("APP", SystemFonts.DefaultFont, Brushes.Black, 46, 52);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return Convert.ToBase64String(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
        }

        /// <summary>
        /// The encrypted envelope of EncryptHttpHelper: the body {"secret": base64 of 3DES-CBC(json)}, with the headers
        /// nonce, curTime, checkSum (SHA1 of app secret + nonce + curTime) and digest (MD5 of the json); the reply is the
        /// json encrypted the same way. Key and secret are those of ServiceSettings.xml, which the client reads too.
        /// </summary>
        private static class Envelope
        {
            private static readonly byte[] Iv = { 1, 2, 3, 4, 5, 6, 7, 8 };

            public static JObject Open(Request req)
            {
                string json = Transform(false, JObject.Parse(req.Body).Value<string>("secret"));
                string secret = Setting("test") == "service-test.example" ? Setting("TestAppSecret") : "";
                bool signed = string.Equals(req.Header("checkSum"), Hex(SHA1.Create(), secret + req.Header("nonce") + req.Header("curTime")), StringComparison.OrdinalIgnoreCase)
                              && string.Equals(req.Header("digest"), Hex(MD5.Create(), json), StringComparison.OrdinalIgnoreCase);
                return signed ? JObject.Parse(json) : null;
            }

            public static Response Seal(JObject reply)
            {
                reply["time"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                return Response.Text(Transform(true, reply.ToString(Newtonsoft.Json.Formatting.None)), "text/plain; charset=utf-8");
            }

            private static string Transform(bool encrypt, string text)
            {
                string key = Setting(Setting("IsDebug") == "produce" ? "ProduceDesKey" : "DebugDesKey");
                using (var des = TripleDES.Create())
                {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.PKCS7;
                    byte[] input = encrypt ? Encoding.UTF8.GetBytes(text) : Convert.FromBase64String(text);
                    using (ICryptoTransform transform = encrypt ? des.CreateEncryptor(Convert.FromBase64String(key), Iv) : des.CreateDecryptor(Convert.FromBase64String(key), Iv))
                    {
                        byte[] output = transform.TransformFinalBlock(input, 0, input.Length);
                        return encrypt ? Convert.ToBase64String(output) : Encoding.UTF8.GetString(output);
                    }
                }
            }

            private static string Hex(HashAlgorithm algorithm, string text)
            {
                using (algorithm)
                    return BitConverter.ToString(algorithm.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).Replace("-", "");
            }

            /// <summary>A value of ServiceSettings.xml beside the server (serviceAddress of that serviceName).</summary>
            private static string Setting(string name)
            {
                var doc = new XmlDocument();
                doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceSettings.xml"));
                var node = doc.SelectSingleNode("/ServiceSettings/ServiceSettings[@serviceName='" + name + "']") as XmlElement;
                return node == null ? null : node.GetAttribute("serviceAddress");
            }
        }
    }
}
