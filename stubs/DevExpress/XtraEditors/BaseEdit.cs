// Stand-in for DevExpress: DevExpress.XtraEditors.BaseEdit, the base of the text-based editors: a WinForms TextBox with an
// EditValue. EditValue and Text follow each other: setting EditValue shows its display text, typing or setting Text parses it
// back (ParseText), and each change raises EditValueChanged (of the editor and of its Properties).
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseEdit : TextBox
    {
        protected internal RepositoryItem fProperties;
        object editValue;
        int showing;

        public BaseEdit()
        {
            CreateRepositoryItem();
            fProperties.SetOwnerEdit(this);
            fProperties.PropertiesChanged += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Creates fProperties, the settings of this kind of editor.</summary>
        protected virtual void CreateRepositoryItem() { fProperties = new RepositoryItemTextEdit(); }

        public RepositoryItem Properties => fProperties;

        public new bool ReadOnly { get => fProperties.ReadOnly; set => fProperties.ReadOnly = value; }

        public object StyleController { get; set; }
        public bool EditorContainsFocus => ContainsFocus;

        string toolTip;
        public string ToolTip { get => toolTip; set { toolTip = value; EditorToolTip.Set(this, value); } }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) { ShowValue(); return; }
                editValue = value;
                ShowValue();
                OnEditValueChanged();
            }
        }

        /// <summary>Text shown for an edit value.</summary>
        protected virtual string FormatValue(object value) => fProperties.GetDisplayText(value);

        /// <summary>Edit value of a typed text.</summary>
        protected virtual object ParseText(string text) => text;

        /// <summary>Shows the display text of the edit value without parsing it back.</summary>
        protected void ShowValue()
        {
            showing++;
            try { base.Text = FormatValue(editValue); }
            finally { showing--; }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (showing == 0 && fProperties != null)
            {
                var value = ParseText(base.Text);
                if (!Equals(value, editValue))
                {
                    editValue = value;
                    base.OnTextChanged(e);
                    OnEditValueChanged();
                    return;
                }
            }
            base.OnTextChanged(e);
        }

        protected virtual void OnEditValueChanged()
        {
            fProperties.RaiseEditValueChanged(this);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Applies the settings of Properties that act on the TextBox.</summary>
        protected virtual void OnPropertiesChanged()
        {
            base.ReadOnly = fProperties.ReadOnly;
            var a = fProperties.Appearance;
            // a WinForms TextBox takes no transparent back colour: such an appearance keeps the editor's own
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty && a.BackColor.A == 255) BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) Font = a.Font;
            if (fProperties is RepositoryItemTextEdit t)
            {
                if (t.MaxLength > 0) MaxLength = t.MaxLength;
                PasswordChar = t.PasswordChar;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (fProperties is RepositoryItemTextEdit t && !t.Mask.Accepts(e.KeyChar, Text)) e.Handled = true;
            base.OnKeyPress(e);
        }
    }
}
