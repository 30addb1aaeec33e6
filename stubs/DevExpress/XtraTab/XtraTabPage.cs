// Stand-in for DevExpress: DevExpress.XtraTab.XtraTabPage, a WinForms TabPage whose client colour is Appearance.PageClient.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
        public XtraTabPage()
        {
            UseVisualStyleBackColor = false;
            Appearance = new PageAppearance(this);
        }

        public PageAppearance Appearance { get; }
    }
}
