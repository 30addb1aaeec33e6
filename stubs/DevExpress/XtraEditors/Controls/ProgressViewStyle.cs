// Stand-in for DevExpress: DevExpress.XtraEditors.Controls.ProgressViewStyle.
namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressViewStyle { Broken, Solid }
}
