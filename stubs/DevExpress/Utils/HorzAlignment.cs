// Stand-in for DevExpress: DevExpress.Utils.HorzAlignment.
namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }
}
