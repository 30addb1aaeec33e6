/*
 * Carries the browser and the request whose response has arrived.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs
{
    /// <summary>
    /// 收到响应的事件参数
    /// </summary>
    public class OnResourceResponseEventArgs : System.EventArgs
    {
        public OnResourceResponseEventArgs(IBrowser browser, IRequest request)
        {
            this.Browser = browser;
            this.Request = request;
        }

        public IBrowser Browser { get; private set; }

        public IRequest Request { get; private set; }
    }
}
