// Stand-in for CefSharp: the global Chromium start and stop. No Chromium runs here: Initialize keeps the
// settings and Shutdown drops them; the cookie manager keeps the cookies it is given.
namespace CefSharp
{
    public static class Cef
    {
        private static readonly CookieManager cookieManager = new CookieManager();

        private static CefSettings settings;

        public static bool Initialize(CefSettings cefSettings, bool shutdownOnProcessExit, bool performDependencyCheck)
        {
            settings = cefSettings;
            return true;
        }

        public static void Shutdown()
        {
            settings = null;
        }

        public static ICookieManager GetGlobalCookieManager()
        {
            return cookieManager;
        }
    }
}
