/*
 * The request handler of the browser forms: the browser's request callbacks reach the form as
 * events, so that the form can sign a request before it is sent (token, checksum headers,
 * encrypted body) and look at a response and its filter.
 */
using System;
using CefSharp;
using NORRAREL.Framework.Cef.Core.RequestEventHandler.EventArgs;

namespace NORRAREL.Framework.Cef.Core.RequestEventHandler
{
    /// <summary>
    /// 浏览器请求处理
    /// </summary>
    public class RequestEventHandler : IRequestHandler
    {
        /// <summary>
        /// 请求发出前
        /// </summary>
        public event EventHandler<OnBeforeResourceLoadEventArgs> OnBeforeResourceLoadEvent;

        /// <summary>
        /// 取得响应的过滤器
        /// </summary>
        public event EventHandler<GetResourceResponseFilterEventArgs> GetResourceResponseFilterEvent;
    }
}
