/*
 * End-to-end IM tests against a StandInServer that each test instance starts in its constructor
 * and disposes afterwards. The server's base URL goes into NIM_SERVER_ADDRESS before any client
 * signs in, and is cleared on Dispose. Account 20001001 runs in its own AppDomain through ImClient
 * and is driven through the form handlers. OtherLogin posts JSON to the server's nim/ endpoints as
 * 20001002 to send, read history and poll events. Screen updates and events arrive asynchronously,
 * so reads go through ImClient.WaitFor or OtherLogin.WaitFor. The collection attribute keeps these
 * tests from running in parallel with others in the same collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using NORRAREL.Framework.Client.IM;
using StandIn.Server;
using Xunit;

namespace C5Client.Tests.IM
{
    /// <summary>
    /// The IM jobs as a user does them: 20001001 signs in on a client (ImClient) and works in the IM window; 20001002
    /// is a second login that speaks the stand-in server's NIM protocol directly.
    /// </summary>
    [Collection("NIM stand-in")]
    public class ImJobsTests : IDisposable
    {
        private readonly StandInServer server;
        private readonly int port = Net.NetServerFixture.FreePort();

        public ImJobsTests()
        {
            // The data folder is whichever of ServerData or data exists under the test base
            // directory; First throws if neither does.
            string dataDir = new[] { "ServerData", "data" }.Select(d => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d)).First(Directory.Exists);
            server = new StandInServer(port, Net.NetServerFixture.FreePort(), dataDir);
            server.Start();
            // Environment variables are process-wide, so the value is visible in every client
            // AppDomain created later in the test.
            Environment.SetEnvironmentVariable("NIM_SERVER_ADDRESS", server.BaseUrl);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("NIM_SERVER_ADDRESS", null);
            server.Dispose();
            SecurityCenter.SignInClient.ForgetOfflineData();
        }

        private ImClient SignIn1001()
        {
            // The port is the server's HTTP port, which ImClient.SignIn writes into the client's
            // ServiceSettings.xml and config.
            return ImClient.SignIn(port, "20001001", "c5-1001");
        }

        [Fact]
        public void AfterLoginTheWindowShowsMeAndTheRecentSessions()
        {
            // Messages sent before sign-in: session type 0 goes to the user 20001001 and type 1 to
            // team 10001, so both sessions are present when the window first loads.
            var other = new OtherLogin(server.BaseUrl, "20001002");
            other.Send(0, "20001001", "请确认运单W100");
            other.Send(1, "10001", "今天的件已到");

            using (ImClient client = SignIn1001())
            {
                // a contact shows under the name of its station
                string[] sessions = ImClient.WaitFor(client.Ui.Sessions, s => s.Contains("本地网点") && s.Contains("本地网点群"));
                Assert.Contains("本地网点", sessions);
                Assert.Contains("本地网点群", sessions);
                Assert.Equal("网点操作员", client.Ui.MyName());
                // the team of the stand-in's data opens with its members
                client.Ui.OpenSession("本地网点群");
                // OrderBy makes the check independent of the order in which the member list shows
                // the names.
                Assert.Equal(new[] { "网点操作员", "网点查询员" }, ImClient.WaitFor(client.Ui.TeamMembers, m => m.Length == 2).OrderBy(n => n));
            }
        }

        [Fact]
        public void AfterAnAccountSwitchTheWindowShowsTheNewUser()
        {
            using (ImClient client = SignIn1001())
            {
                // Waiting for the name lets the window finish loading the first user before the
                // switch.
                ImClient.WaitFor(client.Ui.MyName, n => n == "网点操作员");
                client.Ui.SwitchUser();
                // The label changes after SwitchUser returns, so the new name is polled for.
                Assert.Equal("网点查询员", ImClient.WaitFor(client.Ui.MyName, n => n == "网点查询员"));
            }
        }

        [Fact]
        public void AMessageSentInAChatOpenedFromTheSearchReachesTheOtherLoginAndStaysInBothHistories()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.MyName, n => n == "网点操作员");
                client.Ui.OpenFromSearch("网点查询员", "网点查询员");
                // the chat's heading: station and name from the other's name card
                Assert.Equal("本地网点-网点查询员", ImClient.WaitFor(client.Ui.ChatTitle, t => t != null));
                client.Ui.Send("运单W200已签收");
                // Polls the other login's events until a message from 20001001 appears.
                JObject received = other.WaitFor(e => (string)e["type"] == "msg" && (string)e["msg"]["SenderID"] == "20001001");
                Assert.Equal("运单W200已签收", (string)received["msg"]["TextContent"]);
                // The server also keeps the message in the history that the other login reads.
                Assert.Contains(other.History("20001001"), m => (string)m["TextContent"] == "运单W200已签收");

                other.Send(0, "20001001", "请确认运单W200");
                Assert.Contains("请确认运单W200", ImClient.WaitFor(client.Ui.ChatText, t => t.Contains("请确认运单W200")));
                string record = client.Ui.RecordText();
                Assert.Contains("请确认运单W200", record);
                Assert.Contains("运单W200已签收", record);
                // Every record in this one-to-one chat must carry isGroupChat false.
                Assert.DoesNotContain(true, client.Ui.RecordGroupFlags());
            }
        }

        [Fact]
        public void ADoubleClickOnOlderInTheChatRecordWindowGoesOnWithoutAnError()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            // The "00" format gives W501 through W520, so W520 is the newest message and must
            // appear on the record window's first page.
            for (int i = 1; i <= 20; i++) other.Send(0, "20001001", "运单W5" + i.ToString("00"));
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.MyName, n => n == "网点操作员");
                client.Ui.OpenFromSearch("网点查询员", "网点查询员");
                ImClient.WaitFor(client.Ui.ChatTitle, t => t != null);
                Assert.Contains("运单W520", client.Ui.RecordText());
                // Control.Invoke rethrows any exception from the handler, so the test fails if
                // either click raises one.
                client.Ui.OlderRecordsTwice();
            }
        }

        [Fact]
        public void AMessageWithAPictureAndATextAfterItReachTheOtherLoginAsSent()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            string picture = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Client", "Resources", "IM", "Images", "face", "commonimg", "1.png");
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.MyName, n => n == "网点操作员");
                client.Ui.OpenFromSearch("网点查询员", "网点查询员");
                ImClient.WaitFor(client.Ui.ChatTitle, t => t != null);
                client.Ui.SendWithPicture("AB", picture, "CD");
                client.Ui.Send("ABCDEFGHIJ按钮发送");

                // in the order sent (the history gives the newest first): the text whole, the picture once
                JObject[] sent = ImClient.WaitFor(() => other.History("20001001"), h => h.Length >= 4 && h.Any(m => (string)m["TextContent"] == "ABCDEFGHIJ按钮发送"));
                // Newest first: the text of the last send, then the three messages of the picture
                // send in reverse: "CD", the picture (no TextContent, mapped to ""), and "AB".
                Assert.Equal(new[] { "ABCDEFGHIJ按钮发送", "CD", "", "AB" }, sent.Select(m => (string)m["TextContent"] ?? ""));
                // The picture message is the third newest and has MessageType 1, against 0 for
                // text.
                Assert.Equal(1, (int)sent[2]["MessageType"]);
            }
        }

        [Fact]
        public void ATeamIsCreatedWithAnInvitedMember()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            other.Send(0, "20001001", "拉个群");
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.Sessions, s => s.Contains("本地网点"));
                // The earlier message from 20001002 puts that user among the recent contacts,
                // which is where CreateTeam looks up the member names.
                client.Ui.CreateTeam("对账群", "网点查询员");

                Assert.Contains("对账群", ImClient.WaitFor(client.Ui.Sessions, s => s.Contains("对账群")));
                Assert.Equal(new[] { "网点操作员", "网点查询员" }, ImClient.WaitFor(client.Ui.TeamMembers, m => m.Length == 2).OrderBy(n => n));
                // The invitation reaches the other login as a team event whose IdCollection lists
                // 20001002.
                JObject invited = other.WaitFor(e => (string)e["type"] == "team" && (string)e["team"]["TeamInfo"]["Name"] == "对账群");
                Assert.Contains("20001002", invited["team"]["IdCollection"].Values<string>());
            }
        }

        [Fact]
        public void ATeamMessageRecalledByItsSenderIsMarkedInTheOpenTeamChat()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            other.Send(1, "10001", "今天的件已到");
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.Sessions, s => s.Contains("本地网点群"));
                client.Ui.OpenSession("本地网点群");
                // Send returns the server message id, which the recall request below needs.
                long sent = other.Send(1, "10001", "运单W300发错了");
                ImClient.WaitFor(client.Ui.ChatText, t => t.Contains("运单W300发错了"));

                // The recall is posted directly to the server as 20001002, the message's sender.
                Assert.Equal(200, (int)OtherLogin.Post(server.BaseUrl, "recall", new JObject { ["server_msg_id"] = sent, ["from"] = "20001002" })["code"]);
                Assert.Contains("20001002撤回了一条消息", ImClient.WaitFor(client.Ui.ChatText, t => t.Contains("撤回了一条消息")));
            }
        }

        [Fact]
        public void WhenThePeerReadsTwoSentMessagesEachShowsItsReadMark()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            using (ImClient client = SignIn1001())
            {
                ImClient.WaitFor(client.Ui.MyName, n => n == "网点操作员");
                client.Ui.OpenFromSearch("网点查询员", "网点查询员");
                ImClient.WaitFor(client.Ui.ChatTitle, t => t != null);
                client.Ui.Send("运单W401已到");
                client.Ui.Send("运单W402已到");
                // Each of the two sent messages shows one unread mark, kind 11000.
                Assert.Equal(2, client.Ui.Marks(11000));

                // the other login reads the chat: the unread marks give way to a read mark for each message
                Assert.Equal(200, (int)OtherLogin.Post(server.BaseUrl, "receipt", new JObject { ["sid"] = other.Sid, ["type"] = 0, ["id"] = "20001001" })["code"]);
                // Each of the two messages should switch to a read mark, kind 12000.
                Assert.Equal(2, ImClient.WaitFor(() => client.Ui.Marks(12000), n => n == 2));
                // No unread mark is left once both have turned to read marks.
                Assert.Equal(0, client.Ui.Marks(11000));
            }
        }

        [Fact]
        public void ASystemNoticePopsUpAndIsMarkedReadWhenViewed()
        {
            using (ImClient client = SignIn1001())
            {
                var notice = new JObject
                {
                    ["msgId"] = "N-20260101", ["msgType"] = "notice", ["subType"] = "NOTICE-STATION",
                    ["title"] = "网点公告", ["secTitle"] = "", ["content"] = "本周六盘点，请提前安排",
                    ["forwardType"] = "3", ["forwardValue"] = "http://127.0.0.1:" + port + "/notice/1|网点公告",
                    ["notify4PC"] = true, ["offMode"] = 1, ["timestamp"] = "1767225600000"
                };
                // The notice goes out as a system message whose attach is the notice serialised as
                // a JSON string.
                Assert.Equal(200, (int)OtherLogin.Post(server.BaseUrl, "sysmsg", new JObject { ["to"] = "20001001", ["attach"] = notice.ToString() })["code"]);

                // NoticeTitle joins title and memo with '|', matching the notice's title and
                // content.
                Assert.Equal("网点公告|本周六盘点，请提前安排", ImClient.WaitFor(client.Ui.NoticeTitle, t => t != null));
                Assert.False(ImHandler.HasRead("N-20260101"));
                // ViewNotice returns url|menu from the ReceiveNotify event, so the expected value
                // equals forwardValue, whose two parts become the url and the menu.
                Assert.Equal("http://127.0.0.1:" + port + "/notice/1|网点公告", client.Ui.ViewNotice());
                // Viewing the notice is what marks its msgId as read.
                Assert.True(ImHandler.HasRead("N-20260101"));
            }
        }

        [Fact]
        public void AnAnnouncementsFileIsFetchedIntoAZipBesideIt()
        {
            // The folder sits one level inside a unique temp directory, so deleting that parent
            // removes everything the test made.
            string dir = Path.Combine(Path.GetTempPath(), "c5arhat-" + Guid.NewGuid().ToString("N"), "公告");
            Directory.CreateDirectory(dir);
            try
            {
                // the zip is created before the export service is asked for the file (the stand-in has none)
                InformationFactory.CreateInformation(new GetSysInformation { msgType = "arhat", content = dir + "/周报.xlsx" }, new Dictionary<string, NorrarelInformation>());
                // The zip takes the xlsx's base name in the same folder.
                Assert.True(File.Exists(dir + "/周报.zip"));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(dir), true);
            }
        }

        [Fact]
        public void AnAnnouncementsFileIsNotAskedPastAPieceThatFailed()
        {
            string dir = Path.Combine(Path.GetTempPath(), "c5arhat-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // the export service: piece 1 says more follows, piece 2 fails, any later piece is the last
            var asked = new List<int>();
            var export = new HttpListener();
            // The prefix is the listener's only one, and it is reused below as the export
            // service's address.
            export.Prefixes.Add("http://127.0.0.1:" + Net.NetServerFixture.FreePort() + "/");
            export.Start();
            System.Threading.Tasks.Task.Run(() =>
            {
                while (export.IsListening)
                {
                    HttpListenerContext call = export.GetContext();
                    // Each request body names the piece it wants in indexNo.
                    int index = (int)JObject.Parse(new StreamReader(call.Request.InputStream).ReadToEnd())["indexNo"];
                    asked.Add(index);
                    // Piece 1 holds 15 KB with havaNext true; any later piece holds 10 bytes with
                    // havaNext false.
                    JObject piece = new JObject { ["havaNext"] = index == 1, ["data"] = new byte[index == 1 ? 15 * 1024 : 10] };
                    // Piece 2 is answered with status 500 and no values.
                    byte[] answer = Encoding.UTF8.GetBytes((index == 2 ? new JObject { ["status"] = 500 } : new JObject { ["status"] = 200, ["values"] = new JObject { ["data"] = piece } }).ToString());
                    call.Response.OutputStream.Write(answer, 0, answer.Length);
                    call.Response.Close();
                }
            });
            // Points the export service at the local listener; the entry is removed in finally so
            // that later tests don't reach it.
            NORRAREL.SecurityCenter.Core.ServiceSettings.Instance.SavedSettings["ZXJXExportService"] = new NORRAREL.SecurityCenter.Core.ServiceElement { ServiceName = "ZXJXExportService", ServiceAddress = export.Prefixes.First() };
            try
            {
                InformationFactory.CreateInformation(new GetSysInformation { msgType = "arhat", content = dir + "/周报.xlsx" }, new Dictionary<string, NorrarelInformation>());
                // asked holds exactly 1 and 2, so nothing past the failed piece was requested.
                Assert.Equal(new[] { 1, 2 }, asked);
            }
            finally
            {
                NORRAREL.SecurityCenter.Core.ServiceSettings.Instance.SavedSettings.Remove("ZXJXExportService");
                // Closing the listener makes the pending GetContext throw, which ends the serving
                // loop.
                export.Close();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoggingOutEndsTheImLogin()
        {
            var other = new OtherLogin(server.BaseUrl, "20001002");
            // The client is not in a using block so that the test can call Exit itself; Dispose
            // still runs in finally and swallows the error of a second Exit.
            ImClient client = SignIn1001();
            try
            {
                JObject state = (JObject)OtherLogin.Post(server.BaseUrl, "subscribe", new JObject { ["sid"] = other.Sid, ["ids"] = new JArray("20001001") })["events"][0];
                // Value 1 is the online state while 20001001 is signed in.
                Assert.Equal(1, (int)state["Value"]);

                client.Ui.Exit();

                JObject offline = other.WaitFor(e => (string)e["type"] == "online" && (string)e["event"]["PublisherID"] == "20001001");
                // After Exit, the online event for 20001001 carries Value 2.
                Assert.Equal(2, (int)offline["event"]["Value"]);
            }
            finally
            {
                client.Dispose();
            }
        }

        /// <summary>The second login: the other account speaking the stand-in server's NIM protocol.</summary>
        private sealed class OtherLogin
        {
            private readonly string baseUrl;
            public readonly string Sid;

            public OtherLogin(string baseUrl, string accid)
            {
                this.baseUrl = baseUrl;
                // A login first takes a token for the account, then trades it for the sid that
                // every later call sends.
                string token = (string)Post(baseUrl, "user/token", new JObject { ["accid"] = accid })["token"];
                Sid = (string)Post(baseUrl, "login", new JObject { ["accid"] = accid, ["token"] = token })["sid"];
            }

            /// <summary>Sends a text message; returns its server id.</summary>
            public long Send(int sessionType, string to, string text)
            {
                // MessageType 0 marks a text message; each send gets a fresh ClientMsgID.
                JObject answer = Post(baseUrl, "send", new JObject
                {
                    ["sid"] = Sid,
                    ["msg"] = new JObject { ["SessionType"] = sessionType, ["MessageType"] = 0, ["ReceiverID"] = to, ["TextContent"] = text, ["ClientMsgID"] = Guid.NewGuid().ToString("N") }
                });
                Assert.Equal(200, (int)answer["code"]);
                // Read as long and handed to callers such as the recall request.
                return (long)answer["ServerMsgId"];
            }

            public JObject[] History(string with)
            {
                // The history of the one-to-one session (type 0) with that account: up to 20
                // messages, newest first.
                return Post(baseUrl, "history", new JObject { ["sid"] = Sid, ["id"] = with, ["type"] = 0, ["limit"] = 20, ["end"] = 0 })["msgs"].Children<JObject>().ToArray();
            }

            /// <summary>Polls until an event the condition picks arrives.</summary>
            public JObject WaitFor(Func<JObject, bool> pick)
            {
                DateTime end = DateTime.Now.AddSeconds(30);
                while (DateTime.Now < end)
                {
                    // Each poll answer's events are checked against the condition, and the first
                    // match is returned.
                    JObject found = Post(baseUrl, "poll", new JObject { ["sid"] = Sid })["events"].Children<JObject>().FirstOrDefault(pick);
                    if (found != null) return found;
                }
                // Reached only after 30 seconds with no matching event.
                throw new TimeoutException("no such event for the other login");
            }

            public static JObject Post(string baseUrl, string path, JObject body)
            {
                // UTF-8 encoding and the JSON content type let the Chinese texts travel intact.
                using (var web = new WebClient { Encoding = Encoding.UTF8 })
                {
                    web.Headers[HttpRequestHeader.ContentType] = "application/json; charset=utf-8";
                    return JObject.Parse(web.UploadString(baseUrl + "nim/" + path, body.ToString()));
                }
            }
        }
    }
}
