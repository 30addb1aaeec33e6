// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs, the colours a handler gives a row.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
}
