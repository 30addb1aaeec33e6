/*
 * Carries a request that the browser is about to send; the handler may change its url, headers
 * and body.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs
{
    /// <summary>
    /// 请求发出前的事件参数
    /// </summary>
    public class OnBeforeResourceLoadEventArgs : System.EventArgs
    {
        public OnBeforeResourceLoadEventArgs(IRequest request)
        {
            this.Request = request;
        }

        public IRequest Request { get; private set; }
    }
}
