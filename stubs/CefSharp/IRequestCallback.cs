// Stand-in for CefSharp: the callback of a request that a handler continues later. The stand-in browser loads no page, so it calls no member of it.
namespace CefSharp
{
    public interface IRequestCallback
    {
    }
}
