// Stand-in for DevExpress: DevExpress.XtraEditors.FormBorderEffect.
namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None, Shadow, Glow }
}
