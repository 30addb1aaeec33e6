// Stand-in for DevExpress: DevExpress.XtraEditors.ComboBoxEdit, a text editor whose drop-down lists Properties.Items;
// choosing one sets the text and EditValue to it and raises SelectedIndexChanged.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Its drop-down is a plain WinForms ListBox rather than the DevExpress popup list, and
    /// choosing a row sets EditValue through SelectedIndex.
    /// </summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        int lastIndex = -1;

        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemComboBox(); }

        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(Properties.Items.FirstOrDefault(i => Equals(i, EditValue) || i?.ToString() == EditValue?.ToString()));
            set => EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null;
        }

        protected override string FormatValue(object value) => ListSourceHelper.ToText(value);

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int index = SelectedIndex;
            if (index != lastIndex) { lastIndex = index; SelectedIndexChanged?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// Shows at most seven 18-pixel rows, where DevExpress reads the row count from
        /// Properties.DropDownRows.
        /// </summary>
        internal override int PopupHeight => Math.Min(Properties.Items.Count, 7) * 18 + 6;

        internal override Control CreatePopupControl()
        {
            var list = new ListBox { IntegralHeight = false };
            list.Items.AddRange(Properties.Items.ToArray());
            list.SelectedIndex = SelectedIndex;
            void choose()
            {
                if (list.SelectedIndex < 0) return;
                SelectedIndex = list.SelectedIndex;
                ClosePopup();
                Focus();
            }
            list.Click += (s, e) => choose();
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; choose(); } else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return list;
        }
    }
}
