// Stand-in for DevExpress: DevExpress.Utils.HyperlinkClickEventArgs, a link clicked in a hint.
using System;

namespace DevExpress.Utils
{
    public class HyperlinkClickEventArgs : EventArgs
    {
        public string Link { get; set; }
    }
}
