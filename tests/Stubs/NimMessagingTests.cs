using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using NIM;
using NIM.Messagelog;
using NIM.Session;
using StandIn.Server;
using Xunit;

namespace C5Client.Tests.Stubs
{
    /// <summary>
    /// Instant messaging through the stand-in server: login 1001 signs in with the NIM stand-in (one SDK login per
    /// process), login 1002 speaks the server's protocol directly; each one's message reaches the other, and the
    /// message log of 1001 holds both.
    /// </summary>
    [Collection("NIM stand-in")]
    public class NimMessagingTests : IDisposable
    {
        private readonly StandInServer server;
        private readonly string baseUrl;

        public NimMessagingTests()
        {
            string dataDir = new[] { "ServerData", "data" }.Select(d => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, d)).FirstOrDefault(Directory.Exists);
            server = new StandInServer(Net.NetServerFixture.FreePort(), Net.NetServerFixture.FreePort(), dataDir);
            server.Start();
            baseUrl = server.BaseUrl;
            Environment.SetEnvironmentVariable("NIM_SERVER_ADDRESS", baseUrl);
        }

        public void Dispose()
        {
            var loggedOut = new BlockingCollection<NIMLogoutResult>();
            ClientAPI.Logout(NIMLogoutType.kNIMLogoutAppExit, loggedOut.Add);
            loggedOut.TryTake(out _, TimeSpan.FromSeconds(10));
            ClientAPI.Cleanup();
            Environment.SetEnvironmentVariable("NIM_SERVER_ADDRESS", null);
            server.Dispose();
        }

        [Fact]
        public void MessagesPassBetweenTwoLoginsAndStayInTheLog()
        {
            var received = new BlockingCollection<NIMReceiveMessageEventArgs>();
            var sent = new BlockingCollection<MessageArcEventArgs>();
            var loggedIn = new BlockingCollection<NIMLoginResult>();
            TalkAPI.OnReceiveMessageHandler += (s, e) => received.Add(e);
            TalkAPI.OnSendMessageCompleted += (s, e) => sent.Add(e);
            Assert.True(ClientAPI.Init("appkey", NimUtility.Constants.DOMAIN_CLIENT, null, new NimUtility.NimConfig { AppKey = "appkey" }));
            ClientAPI.Login("appkey", "1001", Token("1001"), loggedIn.Add);
            NIMLoginResult login = Take(loggedIn);
            Assert.Equal(NIMResCode.kNIMResSuccess, login.Code);

            string other = (string)Post("login", new JObject { ["accid"] = "1002", ["token"] = Token("1002") })["sid"];
            Assert.Equal(200, (int)Post("send", new JObject
            {
                ["sid"] = other,
                ["msg"] = new JObject { ["SessionType"] = 0, ["MessageType"] = 0, ["ReceiverID"] = "1001", ["TextContent"] = "请确认运单", ["ClientMsgID"] = "c1" }
            })["code"]);

            NIMReceiveMessageEventArgs arrived = Take(received);
            var text = Assert.IsType<NIMTextMessage>(arrived.Message.MessageContent);
            Assert.Equal("请确认运单", text.TextContent);
            Assert.Equal("1002", text.SenderID);
            Assert.Equal("1002", arrived.SenderID);

            TalkAPI.SendMessage(new NIMTextMessage { SessionType = NIMSessionType.kNIMSessionTypeP2P, ReceiverID = "1002", TextContent = "已确认" });
            Assert.Equal(ResponseCode.kNIMResSuccess, Take(sent).ArcInfo.Response);
            JObject reply = Post("poll", new JObject { ["sid"] = other })["events"].Children<JObject>()
                .Select(e => (JObject)e["msg"]).First(m => m != null);
            Assert.Equal("已确认", (string)reply["TextContent"]);
            Assert.Equal("1001", (string)reply["SenderID"]);

            var log = new BlockingCollection<MsglogQueryResult>();
            MessagelogAPI.QueryMsglogLocally("1002", NIMSessionType.kNIMSessionTypeP2P, 20, 0, (code, id, type, result) => log.Add(result));
            Assert.Equal(new[] { "已确认", "请确认运单" }, Take(log).MsglogCollection.Cast<NIMTextMessage>().Select(m => m.TextContent));
        }

        private static T Take<T>(BlockingCollection<T> arrivals)
        {
            T item;
            Assert.True(arrivals.TryTake(out item, TimeSpan.FromSeconds(15)), "nothing arrived from the NIM stand-in");
            return item;
        }

        /// <summary>The account's token, as the back end gets it from the IM service.</summary>
        private string Token(string account)
        {
            return (string)Post("user/token", new JObject { ["accid"] = account })["token"];
        }

        private JObject Post(string path, JObject body)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JObject.Parse(client.UploadString(baseUrl + "nim/" + path, body.ToString()));
            }
        }
    }
}
