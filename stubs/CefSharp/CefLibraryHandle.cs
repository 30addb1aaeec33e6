// Stand-in for CefSharp: the handle of the Chromium library file; invalid when the file isn't there.
using System.IO;

namespace CefSharp
{
    public class CefLibraryHandle
    {
        public CefLibraryHandle(string path)
        {
            IsInvalid = string.IsNullOrEmpty(path) || !File.Exists(path);
        }

        public bool IsInvalid { get; private set; }
    }
}
