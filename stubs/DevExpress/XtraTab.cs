// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraTab and DevExpress.XtraTabbedMdi.
// XtraTabControl is a TabControl whose page changes can be cancelled; the tabbed MDI manager leaves the MDI
// children as they are and raises PageRemoved when one closes.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class TabPageChangingEventArgs : CancelEventArgs
    {
        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage shown; // the page selected last

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set { if (TabPages.Contains(value)) SelectedTab = value; }
        }
        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (shown == null) shown = e.Control as XtraTabPage; // the first page starts selected
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var a = new TabPageChangingEventArgs(shown, e.TabPage as XtraTabPage);
            SelectedPageChanging?.Invoke(this, a);
            e.Cancel |= a.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var prev = shown;
            shown = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, shown));
        }
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraMdiTabPage
    {
        public XtraMdiTabPage(Form mdiChild) { MdiChild = mdiChild; }
        public Form MdiChild { get; }
    }

    public class MdiTabPageEventArgs : EventArgs
    {
        public MdiTabPageEventArgs(XtraMdiTabPage page) { Page = page; }
        public XtraMdiTabPage Page { get; }
    }
    public delegate void MdiTabPageEventHandler(object sender, MdiTabPageEventArgs e);

    /// <summary>
    /// No tabs are made for the MDI children, which stay ordinary MDI windows, while DevExpress
    /// shows each child as a tab page. Only PageRemoved is raised here, when a watched child's
    /// FormClosed fires.
    /// </summary>
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        Form parent;

        public XtraTabbedMdiManager(IContainer container) { container?.Add(this); }
        public event MdiTabPageEventHandler PageRemoved;
        public void BeginInit() { }
        public void EndInit() { }

        // Watches the parent's MDI client (there once IsMdiContainer is set) for children.
        public Form MdiParent
        {
            get => parent;
            set { parent = value; value.ControlAdded += Added; foreach (Control c in value.Controls) Watch(c); }
        }

        void Added(object sender, ControlEventArgs e) => Watch(e.Control);

        void Watch(Control c)
        {
            if (c is MdiClient client)
            {
                client.ControlAdded -= Added;
                client.ControlAdded += Added;
                foreach (Control f in client.Controls) Watch(f);
            }
            else if (c is Form f)
            {
                f.FormClosed -= Closed;
                f.FormClosed += Closed;
            }
        }

        void Closed(object sender, FormClosedEventArgs e) =>
            PageRemoved?.Invoke(this, new MdiTabPageEventArgs(new XtraMdiTabPage((Form)sender)));
    }
}
