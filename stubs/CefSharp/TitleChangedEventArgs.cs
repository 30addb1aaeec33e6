// Stand-in for CefSharp: raised when the page title changes.
using System;

namespace CefSharp
{
    public class TitleChangedEventArgs : EventArgs
    {
        public TitleChangedEventArgs(string title)
        {
            Title = title;
        }

        public string Title { get; private set; }
    }
}
