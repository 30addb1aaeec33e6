/*
 * Carries the request whose resource has finished loading.
 */
using CefSharp;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs
{
    /// <summary>
    /// 资源加载完成的事件参数
    /// </summary>
    public class OnResourceLoadCompleteEventArgs : System.EventArgs
    {
        public OnResourceLoadCompleteEventArgs(IRequest request)
        {
            this.Request = request;
        }

        public IRequest Request { get; private set; }
    }
}
