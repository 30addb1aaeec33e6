// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.TextEditStyles, whether the text of a button editor may be typed.
namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}
