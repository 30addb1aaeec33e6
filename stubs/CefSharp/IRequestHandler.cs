// Stand-in for CefSharp: the handler a browser asks about its requests. The stand-in browser loads no page, so it calls no member of it.
namespace CefSharp
{
    public interface IRequestHandler
    {
    }
}
