// Stand-in for DevExpress: DevExpress.XtraEditors.RadioGroup, a Panel with one WinForms RadioButton per item of
// Properties.Items (laid out in Properties.Columns columns, all in one row when 0); EditValue is the chosen item's Value.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A Panel of RadioButton controls in this stub, unlike DevExpress, where RadioGroup derives
    /// from BaseEdit.
    /// </summary>
    public class RadioGroup : Panel
    {
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;

        public RadioGroup()
        {
            Properties.PropertiesChanged += (s, e) => Rebuild();
        }

        public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
        /// <summary>
        /// Kept but applied to nothing in this stub, unlike DevExpress, where a style controller
        /// sets the editor's look.
        /// </summary>
        public object StyleController { get; set; }

        public int SelectedIndex
        {
            get => selectedIndex;
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value;
                // Only the settings' EditValueChanged is raised here. DevExpress's RadioGroup also
                // raises SelectedIndexChanged, which this stub does not have.
                Properties.RaiseEditValueChanged(this);
            }
        }

        public object EditValue
        {
            get => selectedIndex >= 0 && selectedIndex < Properties.Items.Count ? Properties.Items[selectedIndex].Value : null;
            set
            {
                int index = -1;
                for (int i = 0; i < Properties.Items.Count; i++)
                    if (Equals(Properties.Items[i].Value, value) || Properties.Items[i].Value?.ToString() == value?.ToString() && value != null) { index = i; break; }
                SelectedIndex = index;
            }
        }

        void Rebuild()
        {
            var a = Properties.Appearance;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) BackColor = a.BackColor;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) ForeColor = a.ForeColor;
            if (a.Options.UseFont && a.Font != null) Font = a.Font;
            if (buttons.Count == Properties.Items.Count && buttons.TrueForAll(b => Properties.Items.Contains((Controls.RadioGroupItem)b.Tag))) { Arrange(); return; }
            foreach (var b in buttons) { Controls.Remove(b); b.Dispose(); }
            buttons.Clear();
            foreach (var item in Properties.Items)
            {
                var b = new RadioButton { Text = item.Description, Tag = item, AutoCheck = false };
                b.Click += (s, e) => { if (!Properties.ReadOnly) SelectedIndex = buttons.IndexOf((RadioButton)s); };
                b.KeyDown += (s, e) => OnKeyDown(e);
                buttons.Add(b);
                Controls.Add(b);
            }
            if (selectedIndex >= buttons.Count) selectedIndex = -1;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == selectedIndex;
            Arrange();
        }

        void Arrange()
        {
            if (buttons.Count == 0) return;
            int columns = Properties.Columns > 0 ? Math.Min(Properties.Columns, buttons.Count) : buttons.Count;
            int rows = (buttons.Count + columns - 1) / columns;
            int w = Math.Max(1, ClientSize.Width / columns), h = Math.Max(1, ClientSize.Height / rows);
            for (int i = 0; i < buttons.Count; i++)
                buttons[i].SetBounds(i % columns * w + 2, i / columns * h, w - 2, h);
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Arrange();
        }
    }
}
