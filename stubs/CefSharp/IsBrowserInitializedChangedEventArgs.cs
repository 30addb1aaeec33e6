// Stand-in for CefSharp: raised when the browser behind a control has been created.
using System;

namespace CefSharp
{
    public class IsBrowserInitializedChangedEventArgs : EventArgs
    {
        public IsBrowserInitializedChangedEventArgs(bool isBrowserInitialized)
        {
            IsBrowserInitialized = isBrowserInitialized;
        }

        public bool IsBrowserInitialized { get; private set; }
    }
}
