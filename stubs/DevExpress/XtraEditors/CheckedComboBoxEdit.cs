// Stand-in for DevExpress: DevExpress.XtraEditors.CheckedComboBoxEdit, a drop-down WinForms CheckedListBox over the rows of
// Properties.DataSource (or Items); its EditValue is the checked ValueMember values joined by the separator, its text the
// display texts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemCheckedComboBoxEdit(); }

        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        string Separator => RepositoryItemCheckedComboBoxEdit.SeparatorChar + " ";

        List<string> CheckedValues => ListSourceHelper.ToText(EditValue).Split(RepositoryItemCheckedComboBoxEdit.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();

        protected override string FormatValue(object value)
        {
            var values = CheckedValues;
            var p = Properties;
            return string.Join(Separator, p.Rows.Cast<object>()
                .Where(r => values.Contains(ListSourceHelper.ToText(ListSourceHelper.GetValue(r, p.ValueMember))))
                .Select(r => ListSourceHelper.ToText(ListSourceHelper.GetValue(r, p.DisplayMember))));
        }

        protected override object ParseText(string text) => EditValue;

        internal override Control CreatePopupControl()
        {
            var p = Properties;
            // The list has no Select All entry here, unlike DevExpress, which shows one by
            // default.
            var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
            var values = CheckedValues;
            foreach (var row in p.Rows)
                list.Items.Add(ListSourceHelper.ToText(ListSourceHelper.GetValue(row, p.DisplayMember)),
                    values.Contains(ListSourceHelper.ToText(ListSourceHelper.GetValue(row, p.ValueMember))));
            // Each check changes EditValue at once here, where DevExpress by default commits the
            // checks when its popup closes with OK.
            list.ItemCheck += (s, e) => BeginInvoke(new Action(() =>
            {
                var rows = p.Rows;
                EditValue = string.Join(Separator, list.CheckedIndices.Cast<int>().Select(i => ListSourceHelper.ToText(ListSourceHelper.GetValue(rows[i], p.ValueMember))));
            }));
            return list;
        }
    }
}
