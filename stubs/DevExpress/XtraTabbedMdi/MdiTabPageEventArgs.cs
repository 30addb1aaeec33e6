// Stand-in for DevExpress: DevExpress.XtraTabbedMdi.MdiTabPageEventArgs, the tab page added or removed.
using System;

namespace DevExpress.XtraTabbedMdi
{
    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }

        public XtraMdiTabPage Page { get; }
    }
}
