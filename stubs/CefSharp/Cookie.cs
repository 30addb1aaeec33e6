// Stand-in for CefSharp: a browser cookie.
using System;

namespace CefSharp
{
    public class Cookie
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public DateTime? Expires { get; set; }
    }
}
