using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    /// <summary>
    /// 客户端消息检查器：每个请求带上 IsAuthenticated 头（当前有登录用户），服务端 DispatchMessageInspector 据此判断是否已登录
    /// </summary>
    public class ClientMessageInspector : IClientMessageInspector
    {
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            request.Headers.Add(MessageHeader.CreateHeader("IsAuthenticated", "http://www.service.example", AuthManager.AuthUserInfo != null));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
