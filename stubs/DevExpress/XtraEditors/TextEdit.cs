// Stand-in for DevExpress: DevExpress.XtraEditors.TextEdit, a text editor (a WinForms TextBox) whose EditValue is its text.
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        protected override void CreateRepositoryItem() { fProperties = new RepositoryItemTextEdit(); }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
    }
}
