// Stand-in for CefSharp: the browser behind a browser control.
namespace CefSharp
{
    public interface IBrowser
    {
        bool IsDisposed { get; }
        void CloseBrowser(bool forceClose);
        void GoBack();
        void Find(int identifier, string searchText, bool forward, bool matchCase, bool findNext);
        void StopFinding(bool clearSelection);
    }
}
