// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.ButtonPressedEventHandler, the handler of ButtonPressedEventArgs.

namespace DevExpress.XtraEditors.Controls
{
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
