// Stand-in for CefSharp: a request the browser is about to make.
using System.Collections.Specialized;

namespace CefSharp
{
    public interface IRequest
    {
        string Url { get; set; }
        string Method { get; }
        string ReferrerUrl { get; }
        NameValueCollection Headers { get; set; }
        IPostData PostData { get; }
    }
}
