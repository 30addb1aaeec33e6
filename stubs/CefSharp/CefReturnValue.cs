// Stand-in for CefSharp: what a request handler tells the browser to do with a request.
namespace CefSharp
{
    public enum CefReturnValue
    {
        Cancel,
        Continue,
        ContinueAsync
    }
}
