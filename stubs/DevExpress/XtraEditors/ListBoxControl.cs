// Stand-in for DevExpress: DevExpress.XtraEditors.ListBoxControl, a WinForms ListBox with an appearance.
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            // Only the appearance font reaches the list in this stub; DevExpress also applies the
            // appearance colours.
            Appearance.Changed += (s, e) => { if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }
}
