// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs, the colours a handler gives a cell.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }
}
