// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.LookUpColumnInfo, a column of a lookup editor's drop-down list.
namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }

        internal string FieldName { get; }
        internal string Caption { get; }
    }
}
