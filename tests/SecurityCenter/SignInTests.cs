/*
 * Sign-in tests start the server themselves where they need it, on a port chosen for each test
 * instance. The constructor and Dispose both delete the offline sign-in file, so cached data from
 * one test cannot feed another. The offline tests dispose the server partway through and set the
 * field to null, which tells Dispose there is nothing left to close. Sign-ins go through a new
 * SignInClient domain, so AuthManager starts afresh in each one. The last test instead calls
 * RestHttpTemplate directly.
 */
using System;
using System.Text.RegularExpressions;
using StandIn.Server;
using Xunit;

namespace C5Client.Tests.SecurityCenter
{
    /// <summary>
    /// Sign-in through AuthManager (its Spring "AuthProvider", RestAuthProvider over RestAuthDataService) against
    /// the stand-in server's security center endpoints, and offline from the data an online sign-in cached.
    /// </summary>
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// The client's settings point at this port, so a server restarted on the same port is
        /// reached by a client that already exists.
        /// </summary>
        private readonly int port = Net.NetServerFixture.FreePort();
        private StandInServer server;

        public SignInTests()
        {
            SignInClient.ForgetOfflineData();
        }

        private void StartServer()
        {
            // A second free port is taken for the server's other listener.
            server = new StandInServer(port, Net.NetServerFixture.FreePort(), SignInClient.ServerDataDir);
            server.Start();
        }

        public void Dispose()
        {
            // The server is null when a test never started it, or after a test disposed it partway
            // through.
            if (server != null) server.Dispose();
            SignInClient.ForgetOfflineData();
        }

        [Fact]
        public void SignsInOnlineWithUserAndMenus()
        {
            StartServer();
            using (var client = SignInClient.Create(port))
            {
                Assert.False(string.IsNullOrEmpty(client.SignIn("1001", "c5-1001", "ST0001")));
                Assert.False(client.IsOffline);
                Assert.Equal("网点操作员", client.UserName);
                Assert.Contains("/BillInput/FrmInputBill", client.MenuUrls);
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServersMessage()
        {
            StartServer();
            using (var client = SignInClient.Create(port))
            {
                // ThrowsAny is used because only the server's message matters here, not the
                // exception type.
                var ex = Assert.ThrowsAny<Exception>(() => client.SignIn("1001", "wrong", "ST0001"));
                Assert.Contains("用户名或密码错误", ex.Message);
            }
        }

        [Fact]
        public void FunctionRightsAfterAReLoginInTheClientComeFromTheSignedInUsersRights()
        {
            StartServer();
            // the client's sign-in (by work number) first, then 010's password sign-in: one sign-in at the back end
            using (var client = SignInClient.Create(port))
            {
                client.SignInAtClient("20001001", "c5-1001");
                client.SignIn("1001", "c5-1001", "ST0001");
                // User 1001 has the save right on FrmInputBill but not delete, while user 1002 in
                // a fresh domain lacks save. So the rights follow whichever user signed in.
                Assert.True(client.HasFunctionRight("/BillInput/FrmInputBill", "save"));
                Assert.False(client.HasFunctionRight("/BillInput/FrmInputBill", "delete"));
            }
            using (var client = SignInClient.Create(port))
            {
                client.SignInAtClient("20001002", "c5-1002");
                client.SignIn("1002", "c5-1002", "ST0001");
                Assert.False(client.HasFunctionRight("/BillInput/FrmInputBill", "save"));
            }
        }

        [Fact]
        public void SignsInByMobileCode()
        {
            StartServer();
            using (var client = SignInClient.Create(port))
            {
                // The right code gives a token and the ticket-sending right. The wrong code 000000
                // in a new domain must throw.
                Assert.False(string.IsNullOrEmpty(client.SignInByMobile("1001", "13800001001", "260101")));
                Assert.True(client.HasFunctionRight("/ElectronicTicket/FrmSendTicket", "send"));
            }
            using (var client = SignInClient.Create(port))
            {
                Assert.ThrowsAny<Exception>(() => client.SignInByMobile("1001", "13800001001", "000000"));
            }
        }

        [Fact]
        public void SignsInOfflineFromTheCacheWhenTheServerIsDown()
        {
            StartServer();
            using (var client = SignInClient.Create(port))
                client.SignIn("1001", "c5-1001", "ST0001");
            server.Dispose();
            server = null;
            using (var client = SignInClient.Create(port))
            {
                // An offline sign-in returns a fixed text instead of a token. It still gives the
                // user and menus but, as checked below, not the save right.
                Assert.Equal("离线登录成功", client.SignIn("1001", "c5-1001", "ST0001"));
                Assert.True(client.IsOffline);
                Assert.Equal("网点操作员", client.UserName);
                Assert.Contains("/BillInput/FrmInputBill", client.MenuUrls);
                Assert.False(client.HasFunctionRight("/BillInput/FrmInputBill", "save"));
            }
            using (var client = SignInClient.Create(port))
            {
                // A wrong password offline returns the failure text rather than throwing, and it
                // leaves IsOffline false.
                Assert.Equal("离线登录失败", client.SignIn("1001", "wrong", "ST0001"));
                Assert.False(client.IsOffline);
            }
        }

        [Fact]
        public void SignsInOnlineAgainAfterAnOfflineSignIn()
        {
            StartServer();
            using (var client = SignInClient.Create(port))
                client.SignIn("1001", "c5-1001", "ST0001");
            server.Dispose();
            server = null;
            using (var client = SignInClient.Create(port))
            {
                Assert.Equal("离线登录成功", client.SignIn("1001", "c5-1001", "ST0001"));
                // The server comes back on the same port, so the same domain can sign in online
                // again and regain its rights.
                StartServer();
                Assert.False(string.IsNullOrEmpty(client.SignIn("1001", "c5-1001", "ST0001")));
                Assert.False(client.IsOffline);
                Assert.True(client.HasFunctionRight("/BillInput/FrmInputBill", "save"));
            }
        }

        [Fact]
        public void ServerDownWithoutCacheFails()
        {
            // With no server and the cache deleted by the constructor, the sign-in has nothing to
            // fall back on and must throw.
            using (var client = SignInClient.Create(port))
            {
                Assert.ThrowsAny<Exception>(() => client.SignIn("1001", "c5-1001", "ST0001"));
                Assert.False(client.IsOffline);
            }
        }

        [Fact]
        public void AnErrorStatusFromTheServerIsAnErrorNotOffline()
        {
            StartServer();
            // a 3DES key that the server does not share: it cannot read the envelope and answers 500
            using (var client = SignInClient.Create(port, s => Regex.Replace(s, "(DesKey\" isSecret=\"false\" serviceAddress=\")[^\"]*", "${1}QUJDREVGR0hJSktMTU5PUFFSU1RVVldY")))
            {
                var ex = Assert.ThrowsAny<Exception>(() => client.SignIn("1001", "c5-1001", "ST0001"));
                // The 500 status appears in the message, and IsOffline stays false, so an error
                // status does not fall back to offline sign-in.
                Assert.Contains("500", ex.Message);
                Assert.False(client.IsOffline);
            }
        }

        [Fact]
        public void APageAnsweredWithAnErrorStatusGivesTheStatusAndItsText()
        {
            StartServer();

            // An unknown path is requested directly, with no sign-in first.
            var reply = NORRAREL.SecurityCenter.Core.RestHttpTemplate.HttpGet("http://127.0.0.1:" + port + "/net/no-such-endpoint", null);

            Assert.Equal(404, reply.Code);
            // The reply carries the status both as a number in Code and as the start of the text
            // in ReturnObject.
            Assert.StartsWith("http响应码：404", reply.ReturnObject);
        }
    }
}
