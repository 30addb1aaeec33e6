// Stand-in for DevExpress: DevExpress.XtraTabbedMdi.XtraTabbedMdiManager, shows the MDI children of MdiParent as tabs: a strip of
// WinForms tab headers docked above the MDI client, one tab per shown child (filling the client without border). Choosing a tab
// activates its child, activating a child chooses its tab, and the button at the strip's right closes the chosen child.
// PageRemoved is raised when a child leaves (closes); Pages.Remove takes only the tab away, as the callers reorder tabs with it.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTab;

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        Form mdiParent;
        MdiClient client;
        readonly Panel strip = new Panel { Dock = DockStyle.Top, Height = 24, Visible = false };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// One close button for the whole strip acts on the chosen tab whatever
        /// ClosePageButtonShowMode says, unlike DevExpress, which places close buttons in the tab
        /// headers as that mode sets.
        /// </summary>
        readonly Button closeButton = new Button { Text = "×", Dock = DockStyle.Right, Width = 24, FlatStyle = FlatStyle.Flat, TabStop = false };
        XtraMdiTabPage selected;
        bool syncing;

        XtraTabbedMdiManager()
        {
            Pages = new XtraMdiTabPageCollection(this);
            strip.Controls.Add(tabs);
            strip.Controls.Add(closeButton);
            tabs.SelectedIndexChanged += (s, e) => { if (!syncing && tabs.SelectedIndex >= 0) SelectedPage = Pages[tabs.SelectedIndex]; };
            closeButton.Click += (s, e) => { if (selected != null && selected.ShowCloseButton != DefaultBoolean.False) selected.MdiChild.Close(); };
        }

        public XtraTabbedMdiManager(IContainer container) : this() { container.Add(this); }

        public XtraMdiTabPageCollection Pages { get; }
        /// <summary>
        /// Appearance and AppearancePage are stored only and change no drawing here, unlike
        /// DevExpress.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public PageAppearance AppearancePage { get; } = new PageAppearance();
        public ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }

        public event MdiTabPageEventHandler PageAdded;
        public event MdiTabPageEventHandler PageRemoved;
        public event EventHandler SelectedPageChanged;

        public Form MdiParent
        {
            get => mdiParent;
            set
            {
                if (mdiParent != null) mdiParent.HandleCreated -= Parent_HandleCreated;
                mdiParent = value;
                if (value == null) return;
                value.HandleCreated += Parent_HandleCreated;
                FindClient();
            }
        }

        void Parent_HandleCreated(object sender, EventArgs e) => FindClient();

        /// <summary>Places the tab strip above the MDI client and follows the children it holds.</summary>
        void FindClient()
        {
            var found = mdiParent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (found == null || found == client) return;
            client = found;
            mdiParent.Controls.Add(strip);
            mdiParent.Controls.SetChildIndex(strip, mdiParent.Controls.GetChildIndex(client) + 1);
            client.ControlAdded += (s, e) => Follow((Form)e.Control);
            client.ControlRemoved += (s, e) =>
            {
                var page = Pages[(Form)e.Control];
                if (page == null) return;
                Pages.Remove(page);
                PageRemoved?.Invoke(this, new MdiTabPageEventArgs(page));
            };
            foreach (Form child in client.Controls) Follow(child);
            mdiParent.MdiChildActivate += (s, e) => { var page = mdiParent.ActiveMdiChild == null ? null : Pages[mdiParent.ActiveMdiChild]; if (page != null) Select(page); };
        }

        /// <summary>A child gets its tab when it is first shown.</summary>
        void Follow(Form child)
        {
            void shown(object s, EventArgs e)
            {
                if (!child.Visible || Pages[child] != null || child.MdiParent != mdiParent) return;
                child.VisibleChanged -= shown;
                child.FormBorderStyle = FormBorderStyle.None;
                child.Dock = DockStyle.Fill;
                var page = new XtraMdiTabPage(child, OnPagesChanged);
                Pages.Add(page);
                PageAdded?.Invoke(this, new MdiTabPageEventArgs(page));
                Select(page);
            }
            if (child.Visible) shown(child, EventArgs.Empty); else child.VisibleChanged += shown;
        }

        public XtraMdiTabPage SelectedPage
        {
            get => selected;
            set
            {
                if (value == null || !Pages.Contains(value)) return;
                value.MdiChild.Activate();
                Select(value);
            }
        }

        void Select(XtraMdiTabPage page)
        {
            page.MdiChild.BringToFront();
            if (page == selected) return;
            selected = page;
            OnPagesChanged();
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Shows the pages, in order, as the strip's tabs.</summary>
        internal void OnPagesChanged()
        {
            syncing = true;
            try
            {
                while (tabs.TabPages.Count > Pages.Count) tabs.TabPages.RemoveAt(tabs.TabPages.Count - 1);
                while (tabs.TabPages.Count < Pages.Count) tabs.TabPages.Add(new TabPage());
                for (int i = 0; i < Pages.Count; i++) tabs.TabPages[i].Text = Pages[i].Text;
                tabs.SelectedIndex = selected == null ? -1 : Pages.IndexOf(selected);
                strip.Visible = Pages.Count > 0;
            }
            finally { syncing = false; }
        }

        internal void OnPageRemoved(XtraMdiTabPage page)
        {
            if (page == selected) selected = null;
            OnPagesChanged();
            if (selected == null && mdiParent?.ActiveMdiChild != null && Pages[mdiParent.ActiveMdiChild] is XtraMdiTabPage active) Select(active);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
