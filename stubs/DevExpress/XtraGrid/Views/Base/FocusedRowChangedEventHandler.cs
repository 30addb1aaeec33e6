// Stand-in for DevExpress: DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler, the handler of FocusedRowChangedEventArgs.

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
