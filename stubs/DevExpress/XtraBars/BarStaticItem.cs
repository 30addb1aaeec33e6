// Stand-in for DevExpress: DevExpress.XtraBars.BarStaticItem, a text of a bar.
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public class BarStaticItem : BarItem
    {
        public BorderStyles Border { get; set; }
        public StringAlignment TextAlignment { get; set; }
    }
}
