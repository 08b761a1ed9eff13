// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraBars. BarManager turns its bars into a
// MenuStrip (main menu), a StatusStrip (status bar) or ToolStrips, held by the form's dock controls; the items'
// links become menu items, buttons, labels and editors that raise the items' events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarCanDockStyle { All, Bottom }
    public enum BarDockStyle { Top, Bottom }
    public enum BarItemCaptionAlignment { Bottom, Right }
    public enum BarItemLinkAlignment { Left, Right }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarLinkUserDefines { None, Width }
    public enum BarMenuMerge { Add, MergeItems }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemCancelEventArgs : CancelEventArgs
    {
        public ItemCancelEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }
    public delegate void ItemCancelEventHandler(object sender, ItemCancelEventArgs e);

    public class BarManagerMergeEventArgs : EventArgs { }
    public delegate void BarManagerMergeEventHandler(object sender, BarManagerMergeEventArgs e);

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container) { container?.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control Form { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        // The bars of MDI children stay in the children (no merging), so Merge is never raised.
        public event BarManagerMergeEventHandler Merge { add { } remove { } }

        public void BeginInit() { }

        // Builds the bars into the dock controls (added in the order Top, Bottom, Left, Right).
        public void EndInit()
        {
            var sides = new[] { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            for (int i = 0; i < DockControls.Count && i < 4; i++)
                if (DockControls[i].Dock == DockStyle.None) DockControls[i].Dock = sides[i];
            foreach (var bar in Bars)
            {
                ToolStrip s = bar == MainMenu ? new MenuStrip() : bar == StatusBar ? new StatusStrip() : new ToolStrip();
                s.Text = bar.Text ?? bar.BarName;
                s.Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
                foreach (var l in bar.LinksPersistInfo) l.AddTo(s.Items, s is MenuStrip);
                Control host = DockControls.Find(d => d.Dock == s.Dock) ?? Form;
                host.Controls.Add(s);
                s.BringToFront(); // later bars below earlier ones
            }
        }
    }

    public class BarDockControl : Panel
    {
        protected override Size DefaultSize => Size.Empty;

        // A top or bottom dock control is as high as the bars it holds.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Dock != DockStyle.Top && Dock != DockStyle.Bottom) return;
            int h = 0;
            foreach (Control c in Controls) h += c.Height;
            Height = h;
        }
    }

    /// <summary>
    /// None of these options changes the ToolStrips built here. In DevExpress they govern
    /// customization, the close button, the size grip, wrapping onto more lines and whole-row bars.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool DrawSizeGrip { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar : Component
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        /// <summary>
        /// DockCol and DockRow are stored but unused: bars stack in list order, whereas DevExpress
        /// places a bar at that row and column of its dock.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        /// <summary>
        /// userDefine, caption, visible and mostRecentlyUsed are ignored, so a link always shows
        /// its item's caption and is always shown. In DevExpress a link can carry its own caption
        /// and be hidden.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width) : this(item, beginGroup) { Width = width; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public int Width { get; }

        internal void AddTo(ToolStripItemCollection items, bool menu)
        {
            if (BeginGroup && items.Count > 0) items.Add(new ToolStripSeparator());
            Item.AddLink(items, menu, Width);
        }
    }

    public abstract class BarItem : Component
    {
        readonly List<ToolStripItem> links = new List<ToolStripItem>();
        string caption;

        public string Caption
        {
            get => caption;
            set { caption = value; foreach (var l in links) l.Text = Shown; }
        }
        // The captions come from the resx files; without one the item shows its name.
        internal string Shown => caption ?? Name;
        public string Hint { get; set; }
        public Image Glyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// PaintStyle and MergeType are stored only. In DevExpress, PaintStyle chooses how caption
        /// and glyph are drawn, and MergeType steers how MDI bars merge.
        /// </summary>
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarMenuMerge MergeType { get; set; }
        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));

        internal virtual void AddLink(ToolStripItemCollection items, bool menu, int width) =>
            items.Add(Link(menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton()));

        // t shows this item (caption, glyph, hint) and its click raises ItemClick.
        internal ToolStripItem Link(ToolStripItem t)
        {
            t.Text = Shown;
            t.Image = Glyph;
            t.ToolTipText = Hint;
            if (Alignment == BarItemLinkAlignment.Right) t.Alignment = ToolStripItemAlignment.Right;
            t.Click += (s, e) => PerformClick();
            links.Add(t);
            return t;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarLargeButtonItem : BarButtonItem
    {
        public BarItemCaptionAlignment CaptionAlignment { get; set; }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Ignored: the status label keeps the WinForms alignment, unlike DevExpress, where this
        /// aligns the item's text.
        /// </summary>
        public StringAlignment TextAlignment { get; set; }
        internal override void AddLink(ToolStripItemCollection items, bool menu, int width) =>
            items.Add(Link(new ToolStripStatusLabel()));
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override void AddLink(ToolStripItemCollection items, bool menu, int width)
        {
            var m = (ToolStripDropDownItem)Link(menu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripDropDownButton());
            foreach (var l in LinksPersistInfo) l.AddTo(m.DropDownItems, true);
            items.Add(m);
        }
    }

    public class BarCheckItem : BarItem
    {
        readonly List<ToolStripButton> buttons = new List<ToolStripButton>();
        bool check;

        public bool Checked
        {
            get => check;
            set { check = value; foreach (var b in buttons) b.Checked = value; }
        }

        internal override void AddLink(ToolStripItemCollection items, bool menu, int width)
        {
            var b = (ToolStripButton)Link(new ToolStripButton { CheckOnClick = true, Checked = check });
            b.CheckedChanged += (s, e) => Checked = b.Checked;
            buttons.Add(b);
            items.Add(b);
        }
    }

    public class BarEditItem : BarItem
    {
        readonly List<Action> shows = new List<Action>(); // each puts EditValue into one link's editor
        object value;

        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public event EventHandler EditValueChanged;
        public event ItemCancelEventHandler ShowingEditor;

        public object EditValue
        {
            get => value;
            set
            {
                if (Equals(this.value, value)) return;
                this.value = value;
                foreach (var s in shows) s();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        // The editor the repository item describes: combo box, radio buttons or text box.
        internal override void AddLink(ToolStripItemCollection items, bool menu, int width)
        {
            if (Caption != null) items.Add(Link(new ToolStripLabel()));
            int w = width > 0 ? width : Width;
            ToolStripItem ed;
            if (Edit is RepositoryItemComboBox cb)
            {
                var c = new ToolStripComboBox { MaxDropDownItems = cb.DropDownRows };
                Action show = () => c.Text = Convert.ToString(value);
                c.DropDown += (s, e) =>
                {
                    // Handlers may set Cancel, but it is never read, so the list still opens. In
                    // DevExpress a cancelled ShowingEditor keeps the editor from showing.
                    ShowingEditor?.Invoke(this, new ItemCancelEventArgs(this));
                    c.Items.Clear();
                    c.Items.AddRange(cb.Items.ToArray());
                    show();
                };
                c.SelectedIndexChanged += (s, e) => { if (c.SelectedItem != null) EditValue = c.SelectedItem; };
                Action commit = () => { if (c.Text != Convert.ToString(value)) EditValue = c.Text; }; // typed text
                c.Leave += (s, e) => commit();
                c.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) commit(); };
                shows.Add(show);
                ed = c;
            }
            else if (Edit is RepositoryItemRadioGroup rg)
            {
                var p = new FlowLayoutPanel { WrapContents = false, Size = new Size(w > 0 ? w : 160, 24) };
                foreach (var i in rg.Items)
                {
                    var r = new RadioButton { Text = i.Description, AutoSize = true };
                    r.CheckedChanged += (s, e) => { if (r.Checked) EditValue = i.Value; };
                    shows.Add(() => r.Checked = Equals(i.Value, value));
                    p.Controls.Add(r);
                }
                ed = new ToolStripControlHost(p);
            }
            else
            {
                // Any other repository item, look-up and memo-ex editors included, becomes a plain
                // text box; the DevExpress drop-down and popup editors are not built.
                var t = new ToolStripTextBox { ReadOnly = Edit != null && Edit.ReadOnly };
                t.Leave += (s, e) => { if (t.Text != Convert.ToString(value)) EditValue = t.Text; };
                shows.Add(() => t.Text = Convert.ToString(value));
                ed = t;
            }
            if (w > 0) { ed.AutoSize = false; ed.Width = w; }
            GC.SuppressFinalize(ed); // Mono's finalizer of a control host disposes the control, failing after the display is gone
            items.Add(ed);
            foreach (var s in shows) s();
        }
    }
}
