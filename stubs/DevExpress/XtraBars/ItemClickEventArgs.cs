// Stand-in for DevExpress: DevExpress.XtraBars.ItemClickEventArgs, a click on a bar item (no caller subscribes to one).
using System;

namespace DevExpress.XtraBars
{
    public class ItemClickEventArgs : EventArgs
    {
    }
}
