// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs, a cell whose value changed.
using System;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public object Value { get; internal set; }
    }
}
