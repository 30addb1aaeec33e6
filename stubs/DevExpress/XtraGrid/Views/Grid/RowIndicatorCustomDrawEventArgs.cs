// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs, a row indicator (row header) about
// to be drawn; the text a handler puts in Info.DisplayText is drawn in it.
using System;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
}
