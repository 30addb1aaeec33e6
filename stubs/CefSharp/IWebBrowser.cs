// Stand-in for CefSharp: a browser control.
namespace CefSharp
{
    public interface IWebBrowser
    {
        string Address { get; }
        bool IsBrowserInitialized { get; }
        void Load(string url);
        IBrowser GetBrowser();
    }
}
