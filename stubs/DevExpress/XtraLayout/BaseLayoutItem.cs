// Stand-in for DevExpress: DevExpress.XtraLayout.BaseLayoutItem, an item of a layout: its place in its group, caption and
// visibility. The controls keep the places the designer gave them; hiding or disabling an item hides or disables its controls.
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        bool enabled = true;
        string text = "";

        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public bool TextVisible { get; set; } = true;
        public bool AllowHotTrack { get; set; }
        public Utils.Padding Padding { get; set; } = new Utils.Padding(5, 5, 5, 5);
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        public string Text { get => text; set { text = value ?? ""; Owner?.Invalidate(); } }

        /// <summary>The group holding the item.</summary>
        internal LayoutControlGroup Parent { get; set; }

        /// <summary>The layout control the item is in.</summary>
        internal LayoutControl Owner => Parent?.Owner ?? (this as LayoutControlGroup)?.RootOwner;

        public LayoutVisibility Visibility
        {
            get => visibility;
            set { visibility = value; UpdateControls(); }
        }

        public bool Enabled
        {
            get => enabled;
            set { enabled = value; UpdateControls(); }
        }

        /// <summary>Shown unless it, a group above it, or the hidden items list hides it.</summary>
        internal bool IsShown => visibility != LayoutVisibility.Never && visibility != LayoutVisibility.OnlyInCustomization
            && (Parent == null || Parent.IsShown) && !(Owner?.HiddenItems.Contains(this) ?? false);

        internal bool IsEnabled => enabled && (Parent == null || Parent.IsEnabled);

        /// <summary>Shows or hides, enables or disables the controls of the item.</summary>
        internal virtual void UpdateControls() => Owner?.Invalidate();

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
