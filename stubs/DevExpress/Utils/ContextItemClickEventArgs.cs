// Stand-in for DevExpress: DevExpress.Utils.ContextItemClickEventArgs, a context button clicked on a data item.
using System;

namespace DevExpress.Utils
{
    public class ContextItemClickEventArgs : EventArgs
    {
        internal ContextItemClickEventArgs(object dataItem) { DataItem = dataItem; }

        public object DataItem { get; }
    }
}
