// Stand-in for CefSharp: a frame of a loaded page.
namespace CefSharp
{
    public interface IFrame
    {
        bool IsMain { get; }
        string Url { get; }
    }
}
