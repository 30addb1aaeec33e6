/*
 * Service-side inspector that SecurityOperationBehavior attaches to each endpoint. It rejects a
 * request unless the request carries an IsAuthenticated header set to true and AuthManager holds a
 * current user. Messages whose Action is the Authenticate operation pass without checks. The
 * inspector returns null, so BeforeSendReply, which does nothing, receives a null correlation
 * state.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using NORRAREL.SecurityCenter.Core;

namespace NORRAREL.Framework.Client.Net
{
    public class DispatchMessageInspector : IDispatchMessageInspector
    {
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (request.Headers.Action == "http://tempuri.org/IAuthDataService/Authenticate")
            {
                return null;
            }
            try
            {
                // MessageHeaders.GetHeader throws when no header with this name and namespace is
                // present. A request without the header therefore fails here instead of being read
                // as false.
                Boolean isAuthenticated = request.Headers.GetHeader<Boolean>("IsAuthenticated", "http://www.service.example");
                if (isAuthenticated)
                {
                    //判断当前用户是否为空
                    AuthUserInfo authUser = SecurityCenter.Core.AuthManager.AuthUserInfo;
                    // A header saying true is not enough on its own. The server-side AuthManager
                    // must also still hold a user, otherwise the request fails as timed out.
                    if (authUser == null)
                    {
                        throw new AuthorizeException("服务器登录超时");
                    }
                }
                else
                {
                    throw new AuthorizeException("你尚未登录或登录已经超时，请重新登录");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
          
        }
    }
}
