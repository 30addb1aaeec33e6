/*
 * Carries a request whose response the browser is about to read, so that a filter may be set on it.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs
{
    /// <summary>
    /// 取得响应过滤器的事件参数
    /// </summary>
    public class GetResourceResponseFilterEventArgs : System.EventArgs
    {
        public GetResourceResponseFilterEventArgs(IRequest request)
        {
            this.Request = request;
        }

        public IRequest Request { get; private set; }
    }
}
