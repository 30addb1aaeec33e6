// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase: a lookup shows DisplayMember
// and holds ValueMember of the rows of DataSource.
using System.Collections;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember = "", valueMember = "";

        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public int PopupWidth { get; set; }

        internal IList Rows => ListSourceHelper.GetList(dataSource);

        /// <summary>The row whose ValueMember equals the value, or null.</summary>
        internal object GetDataSourceRowByKeyValue(object keyValue)
        {
            var rows = Rows;
            int i = ListSourceHelper.IndexOf(rows, ValueMember, keyValue);
            return i < 0 ? null : rows[i];
        }

        /// <summary>DisplayMember of the row whose ValueMember equals the value; NullText when none does.</summary>
        internal override string GetDisplayText(object value)
        {
            var row = GetDataSourceRowByKeyValue(value);
            return row == null ? (value == null || value is System.DBNull ? NullText : ListSourceHelper.ToText(value))
                : ListSourceHelper.ToText(ListSourceHelper.GetValue(row, DisplayMember));
        }
    }
}
