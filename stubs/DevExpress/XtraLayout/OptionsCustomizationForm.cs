// Stand-in for DevExpress: DevExpress.XtraLayout.OptionsCustomizationForm.
using System.Drawing;

namespace DevExpress.XtraLayout
{
    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }
}
