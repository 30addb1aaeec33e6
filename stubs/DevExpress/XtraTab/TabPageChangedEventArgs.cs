// Stand-in for DevExpress: DevExpress.XtraTab.TabPageChangedEventArgs, a change of the shown tab page (the callers read the
// tab control they get as sender).
using System;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
    }
}
