// Stand-in for CefSharp: the result of a call into page script.
namespace CefSharp
{
    public class JavascriptResponse
    {
    }
}
