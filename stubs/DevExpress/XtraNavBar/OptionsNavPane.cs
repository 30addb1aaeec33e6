// Stand-in for DevExpress: DevExpress.XtraNavBar.OptionsNavPane.
namespace DevExpress.XtraNavBar
{
    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }
}
