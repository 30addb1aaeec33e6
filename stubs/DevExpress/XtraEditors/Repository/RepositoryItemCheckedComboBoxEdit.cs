// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit, a drop-down of check boxes
// over the rows of DataSource (or Items); the edit value is the checked values joined by SeparatorChar.
using System.Collections;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = "";
        public string ValueMember { get; set; } = "";
        public int DropDownRows { get; set; } = 7;
        internal const char SeparatorChar = ',';

        internal IList Rows => DataSource != null ? ListSourceHelper.GetList(DataSource) : (IList)Items;
    }
}
