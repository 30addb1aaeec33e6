// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup, the choices of a radio group.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        int columns;

        public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnPropertiesChanged(); }

        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public int Columns { get => columns; set { columns = value; OnPropertiesChanged(); } }
    }
}
