using System;
using System.ServiceModel;
using NORRAREL.Framework.Client.Net;
using Xunit;

namespace C5Client.Tests.Net
{
    public class EchoedWaybill
    {
        public string WaybillNo { get; set; }
        public int Pieces { get; set; }
    }

    /// <summary>
    /// A contract with no service behind it, only so that a WCF channel can be made and then fail.
    /// </summary>
    [ServiceContract]
    public interface INothingListening
    {
        [OperationContract]
        string Ping();
    }

    public class NetTests : IClassFixture<NetServerFixture>
    {
        private readonly string baseUrl;

        public NetTests(NetServerFixture fixture)
        {
            baseUrl = fixture.Server.BaseUrl;
        }

        [Fact]
        public void EncryptHttpHelper_RoundTripsARequestThroughTheEnvelope()
        {
            var sent = new EchoedWaybill { WaybillNo = "W100200300", Pieces = 3 };

            BodyResponse<EchoedWaybill> reply = EncryptHttpHelper.OpenHttpRequest<EchoedWaybill, EchoedWaybill>(baseUrl + "net/echo", sent, false);

            // The status arrives as the string "200"; Data holds the echoed object, field for
            // field.
            Assert.Equal("200", reply.status);
            Assert.Equal("W100200300", reply.Data.WaybillNo);
            Assert.Equal(3, reply.Data.Pieces);
        }

        [Fact]
        public void EncryptHttpHelper_ServerDown_ThrowsSendError()
        {
            // Assert.Throws demands exactly Exception, not a subclass, so the helper must wrap the
            // send failure in a plain Exception.
            var ex = Assert.Throws<Exception>(() =>
                EncryptHttpHelper.OpenHttpRequest<EchoedWaybill, EchoedWaybill>("http://127.0.0.1:" + NetServerFixture.FreePort() + "/net/echo", new EchoedWaybill(), false));

            Assert.StartsWith("HTTP通讯加密传输内容错误", ex.Message);
        }

        private class RequestSeen : NORRAREL.Framework.Net.HttpClientBase
        {
            public string Method, Token;

            /// <summary>
            /// Records the method and "token" header of the request it is handed; returning null is
            /// what SendResut then gives back, as the test asserts.
            /// </summary>
            protected override System.Net.HttpWebResponse RequestBefore<T>(System.Net.HttpWebRequest httpWebRequest, T postData)
            {
                Method = httpWebRequest.Method;
                Token = httpWebRequest.Headers["token"];
                return null;
            }
        }

        [Fact]
        public void HttpClientBase_SendsWithTheMethodAndTokenAskedFor()
        {
            var client = new RequestSeen();

            Assert.Null(client.SendResut<EchoedWaybill, EchoedWaybill>(baseUrl + "net/echo", new EchoedWaybill(), "t-1", "POST"));

            Assert.Equal(new[] { "POST", "t-1" }, new[] { client.Method, client.Token });
        }

        [Fact]
        public void HttpHelper_BadStatus_ReturnsNothing()
        {
            // 404 from the stand-in: the failure is handled (logged) and no object comes back
            EchoedWaybill reply = HttpHelper.SendJsonData<EchoedWaybill>(baseUrl + "net/no-such-endpoint", new EchoedWaybill());

            Assert.Null(reply);
        }

        [Fact]
        public void ServiceInvoker_ServerDown_AbortsTheChannelAndRethrows()
        {
            var factory = new ChannelFactory<INothingListening>(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + NetServerFixture.FreePort() + "/Nothing"));
            INothingListening proxy = factory.CreateChannel();

            Assert.ThrowsAny<CommunicationException>(() => ServiceInvoker.Invoke<INothingListening, string>(p => p.Ping(), proxy));
            // After the failure the proxy's channel has been aborted, which leaves it Closed
            // rather than Faulted.
            Assert.Equal(CommunicationState.Closed, ((ICommunicationObject)proxy).State);
        }
    }
}
