// Stand-in for CefSharp: the state of a download.
namespace CefSharp
{
    public class DownloadItem
    {
        public bool IsValid { get; set; }
        public bool IsInProgress { get; set; }
        public bool IsComplete { get; set; }
        public bool IsCancelled { get; set; }
        public string FullPath { get; set; }
    }
}
