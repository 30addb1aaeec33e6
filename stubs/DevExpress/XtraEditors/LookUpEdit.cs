// Stand-in for DevExpress: DevExpress.XtraEditors.LookUpEdit, a popup editor over the rows of Properties.DataSource: it shows
// DisplayMember of the row whose ValueMember is the EditValue, and typing a display text picks that row. Its drop-down is a
// WinForms ListView with the Properties.Columns (or DisplayMember); a click or Enter on a row chooses it.
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEdit : PopupBaseEdit
    {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemLookUpEdit(); }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        /// <summary>No text when nothing is chosen (NullText is not shown as text).</summary>
        protected override string FormatValue(object value) => value == null || value is DBNull ? "" : base.FormatValue(value);

        protected override object ParseText(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            var rows = Properties.Rows;
            foreach (var row in rows)
                if (string.Equals(ListSourceHelper.ToText(ListSourceHelper.GetValue(row, Properties.DisplayMember)), text, StringComparison.OrdinalIgnoreCase))
                    return ListSourceHelper.GetValue(row, Properties.ValueMember);
            return EditValue;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (!Focused) ShowValue();
        }

        protected override void OnLeave(EventArgs e)
        {
            ShowValue();
            base.OnLeave(e);
        }

        /// <summary>Index of the chosen row in the data source, -1 for none; setting it chooses that row.</summary>
        public int ItemIndex
        {
            get => ListSourceHelper.IndexOf(Properties.Rows, Properties.ValueMember, EditValue);
            set
            {
                var rows = Properties.Rows;
                EditValue = value >= 0 && value < rows.Count ? ListSourceHelper.GetValue(rows[value], Properties.ValueMember) : null;
            }
        }

        internal override int PopupHeight => Math.Min(Properties.Rows.Count, 7) * 20 + 28;

        internal override int PopupWidth => Properties.PopupWidth;

        internal override Control CreatePopupControl()
        {
            var p = Properties;
            var list = new ListView
            {
                View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false,
                HeaderStyle = ColumnHeaderStyle.Nonclickable,
            };
            var cols = p.Columns.Select(c => (c.FieldName, c.Caption)).ToList();
            if (cols.Count == 0) cols.Add((p.DisplayMember, p.DisplayMember));
            int width = Math.Max(Math.Max(Width, p.PopupWidth), p.PopupFormMinSize.Width) - 24;
            foreach (var c in cols) list.Columns.Add(c.Caption, width / cols.Count);
            foreach (var row in p.Rows)
                list.Items.Add(new ListViewItem(cols.Select(c => ListSourceHelper.ToText(ListSourceHelper.GetValue(row, c.FieldName))).ToArray()));
            int index = ItemIndex;
            if (index >= 0 && index < list.Items.Count)
            {
                list.Items[index].Selected = list.Items[index].Focused = true;
                list.HandleCreated += (s, e) => list.EnsureVisible(index);
            }
            void choose()
            {
                if (list.SelectedIndices.Count == 0) return;
                ItemIndex = list.SelectedIndices[0];
                ClosePopup();
                Focus();
                SelectAll();
            }
            list.MouseClick += (s, e) => choose();
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; choose(); } else if (e.KeyCode == Keys.Escape) ClosePopup(); };
            return list;
        }
    }
}
