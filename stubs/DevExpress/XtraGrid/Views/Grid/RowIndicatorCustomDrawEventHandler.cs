// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler, the handler of RowIndicatorCustomDrawEventArgs.

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
}
