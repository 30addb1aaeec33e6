// Stand-in for CefSharp: the settings Cef.Initialize is given; kept, as no Chromium process runs here.
namespace CefSharp
{
    public class CefSettings
    {
        public string BrowserSubprocessPath { get; set; }
        public string LocalesDirPath { get; set; }
        public string ResourcesDirPath { get; set; }
        public string Locale { get; set; }
        public bool MultiThreadedMessageLoop { get; set; }
    }
}
