// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.ButtonPressedEventArgs, the editor button that was clicked.
using System;

namespace DevExpress.XtraEditors.Controls
{
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }

        public EditorButton Button { get; }
    }
}
