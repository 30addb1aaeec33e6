// Stand-in for DevExpress: DevExpress.XtraTab.XtraTabControl, a WinForms TabControl of XtraTabPages; SelectedPageChanged is
// raised with the page shown. Without ShowTabHeader the tab headers are hidden.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        DefaultBoolean showTabHeader = DefaultBoolean.Default;
        XtraTabPage previous;

        /// <summary>
        /// Appearance, LookAndFeel and BorderStyle are stored only and change no drawing here,
        /// unlike DevExpress.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public BorderStyles BorderStyle { get; set; }

        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { requested = TabPages.Contains(value) ? null : value; SelectedTab = value; }
        }

        /// <summary>A page chosen before it was added (as designers do): selected when it is added.</summary>
        XtraTabPage requested;

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == requested) { requested = null; SelectedTab = (TabPage)e.Control; }
        }

        public DefaultBoolean ShowTabHeader
        {
            get => showTabHeader;
            set
            {
                showTabHeader = value;
                bool hide = value == DefaultBoolean.False;
                SizeMode = hide ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = hide ? new Size(0, 1) : Size.Empty;
                base.Appearance = hide ? TabAppearance.FlatButtons : TabAppearance.Normal;
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var page = SelectedTabPage;
            if (page == previous) return;
            previous = page;
            // These args carry no page, unlike DevExpress, whose args give the new and previous
            // pages.
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs());
        }

        public void BeginInit() { }
        public void EndInit() { previous = SelectedTabPage; }
    }
}
