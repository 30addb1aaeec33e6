// Stand-in for CefSharp: a page-script function handed to a bound .NET method, to be called back.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IJavascriptCallback : IDisposable
    {
        Task<JavascriptResponse> ExecuteAsync(params object[] parms);
    }
}
