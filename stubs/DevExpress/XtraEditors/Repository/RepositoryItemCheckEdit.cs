// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit, the caption of a check editor.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";

        public string Caption { get => caption; set { caption = value ?? ""; OnPropertiesChanged(); } }
    }
}
