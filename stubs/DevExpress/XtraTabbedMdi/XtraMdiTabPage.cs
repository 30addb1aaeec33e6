// Stand-in for DevExpress: DevExpress.XtraTabbedMdi.XtraMdiTabPage, the tab of an MDI child form; its Text follows the form's.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        string text;

        internal XtraMdiTabPage(Form mdiChild, Action changed)
        {
            MdiChild = mdiChild;
            Changed = changed;
            text = mdiChild.Text;
            mdiChild.TextChanged += (s, e) => Text = mdiChild.Text;
        }

        internal Action Changed { get; }

        public Form MdiChild { get; }
        public PageAppearance Appearance { get; } = new PageAppearance();
        public DefaultBoolean ShowCloseButton { get; set; }
        /// <summary>
        /// Stored but never drawn, unlike DevExpress, which shows it on the tab.
        /// </summary>
        public Image Image { get; set; }

        public string Text
        {
            get => text;
            set { text = value; Changed(); }
        }
    }
}
