// Stand-in for DevExpress: DevExpress.XtraEditors.ButtonEdit, a text editor with the visible buttons of Properties.Buttons
// as small WinForms buttons over its right edge (kept beside it in its parent, as a Mono TextBox does not draw children);
// a click raises ButtonClick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shown = new List<Button>();

        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>The button shown when Properties.Buttons is empty (the drop-down button of popup editors).</summary>
        internal virtual EditorButton DefaultButton => null;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var buttons = Properties.Buttons.Count == 0 && DefaultButton != null ? new[] { DefaultButton } : Properties.Buttons.ToArray();
            var visible = buttons.Where(b => b.Visible).ToList();
            // When the same buttons stay visible, this returns before anything is rebuilt, so a
            // changed caption, image or Enabled value of one of them is not shown. DevExpress
            // redraws its buttons on such a change.
            if (visible.SequenceEqual(shown.Select(b => (EditorButton)b.Tag))) return;
            foreach (var b in shown) b.Dispose();
            shown.Clear();
            foreach (var eb in visible)
            {
                var b = new Button
                {
                    Tag = eb, Text = eb.DisplayCaption, Image = eb.DisplayImage, Enabled = eb.Enabled, TabStop = false, Cursor = Cursors.Default,
                    Width = eb.Width > 0 ? eb.Width : 18, Padding = Padding.Empty,
                };
                b.Click += (s, e) => PerformClick((EditorButton)((Button)s).Tag);
                shown.Add(b);
            }
            PlaceButtons();
        }

        /// <summary>Puts the buttons in the editor's parent over its right (or left) edge.</summary>
        void PlaceButtons()
        {
            int right = Right, left = Left;
            foreach (var b in shown)
            {
                if (b.Parent != Parent) { b.Parent?.Controls.Remove(b); Parent?.Controls.Add(b); }
                bool isLeft = ((EditorButton)b.Tag).IsLeft;
                b.SetBounds(isLeft ? left : right - b.Width, Top + 1, b.Width, Height - 2);
                if (isLeft) left += b.Width; else right -= b.Width;
                b.Visible = Visible;
                b.Enabled = Enabled && ((EditorButton)b.Tag).Enabled;
                b.BringToFront();
            }
        }

        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceButtons(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButtons(); }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceButtons(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PlaceButtons(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); PlaceButtons(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var b in shown) b.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            OnPropertiesChanged();
        }

        void PerformClick(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
            OnButtonClick(e);
        }

        protected virtual void OnButtonClick(ButtonPressedEventArgs e) { }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Backspace, Ctrl+V and other control characters still pass here, so text can still be
            // deleted or pasted. DevExpress's DisableTextEditor keeps the text from being edited,
            // and its HideTextEditor also hides the text box.
            if (Properties.TextEditStyle != TextEditStyles.Standard && !char.IsControl(e.KeyChar)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
