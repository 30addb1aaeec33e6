// Stand-in for DevExpress: DevExpress.Utils.FormatType.
namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
}
