// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs, the text a cell shows, which a handler
// may change.
using System;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public object Value { get; internal set; }
        public string DisplayText { get; set; }
    }
}
