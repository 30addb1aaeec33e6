// Stand-in for DevExpress: DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit, the buttons of a button editor.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit() { Buttons.Changed += (s, e) => OnPropertiesChanged(); }

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get => textEditStyle; set { textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e) => ButtonClick?.Invoke(editor, e);
    }
}
