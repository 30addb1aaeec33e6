// Stand-in for CefSharp: the handler a browser passes key events to. The stand-in browser loads no page, so it calls no member of it.
namespace CefSharp
{
    public interface IKeyboardHandler
    {
    }
}
