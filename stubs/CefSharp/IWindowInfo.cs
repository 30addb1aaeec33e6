// Stand-in for CefSharp: the window a new browser would be shown in. The stand-in browser loads no page, so it calls no member of it.
namespace CefSharp
{
    public interface IWindowInfo
    {
    }
}
