// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItem, the settings (Properties) of an editor,
// also used alone as the editor of a grid column. A change of a setting that does work is passed on to the editor.
using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly;

        public RepositoryItem() { Appearance.Changed += (s, e) => OnPropertiesChanged(); }

        /// <summary>Raised when a setting that the editor or grid applies changes.</summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>The editor these settings belong to; null for a grid column's editor.</summary>
        internal BaseEdit ownerEdit;

        protected internal void SetOwnerEdit(BaseEdit edit) { ownerEdit = edit; }

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }

        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object editor) => EditValueChanged?.Invoke(editor, EventArgs.Empty);

        /// <summary>Text of a value in a grid cell or the editor.</summary>
        internal virtual string GetDisplayText(object value) => DisplayFormat.GetDisplayText(value);

        protected internal void OnPropertiesChanged() => PropertiesChanged?.Invoke(this, EventArgs.Empty);

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
