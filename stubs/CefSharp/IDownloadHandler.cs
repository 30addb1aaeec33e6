// Stand-in for CefSharp: the handler of a browser's downloads. The stand-in browser loads no page, so it calls no member of it.
namespace CefSharp
{
    public interface IDownloadHandler
    {
    }
}
