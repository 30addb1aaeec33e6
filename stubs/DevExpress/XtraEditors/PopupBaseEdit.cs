// Stand-in for DevExpress: DevExpress.XtraEditors.PopupBaseEdit, a button editor with a drop-down (a borderless form under it)
// that its drop-down button opens and closes, F4 or Alt+Down opens; a click on the text opens it too when the text can't be typed.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupBaseEdit : ButtonEdit
    {
        static readonly EditorButton comboButton = new EditorButton(ButtonPredefines.Combo);
        EditorPopup popup;
        int closedAt;

        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemPopupBase(); }

        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;

        internal override EditorButton DefaultButton => comboButton;

        internal bool IsPopupOpen => popup != null && !popup.IsDisposed && popup.Visible;

        /// <summary>The control the drop-down shows, or null for none.</summary>
        internal virtual Control CreatePopupControl() => null;

        internal virtual int PopupHeight => 200;

        internal virtual int PopupWidth => 0;

        internal void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var content = CreatePopupControl();
            if (content == null) return;
            var min = Properties.PopupFormMinSize;
            popup = new EditorPopup(content, new Size(Math.Max(Math.Max(Width, min.Width), PopupWidth), Math.Max(PopupHeight, min.Height)));
            popup.FormClosed += (s, e) => closedAt = Environment.TickCount;
            popup.Show(this, new Point(0, Height));
            content.Focus();
        }

        internal void ClosePopup()
        {
            var p = popup;
            popup = null;
            if (p != null && !p.IsDisposed) p.Close();
        }

        protected override void OnButtonClick(ButtonPressedEventArgs e)
        {
            // A click on the button that closed the drop-down (by taking the focus from it) leaves it closed.
            if ((e.Button.Kind == ButtonPredefines.Combo || e.Button.Kind == ButtonPredefines.DropDown) && Environment.TickCount - closedAt > 300)
                ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) { ShowPopup(); e.Handled = true; }
            base.OnKeyDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && e.Button == MouseButtons.Left) ShowPopup();
        }
    }
}
