// Stand-in for DevExpress: DevExpress.Utils.AppearanceOptions, which appearance values are in use.
namespace DevExpress.Utils
{
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseBorderColor { get; set; }
    }
}
