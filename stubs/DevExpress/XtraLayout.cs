// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraLayout and .Utils. LayoutControl places
// the controls of its item tree where the items say: a captioned group becomes a GroupBox, a tabbed group a
// TabControl with one page a group.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; }
        public int Right { get; }
        public int Top { get; }
        public int Bottom { get; }
    }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControl : Control, ISupportInitialize
    {
        public bool AllowCustomizationMenu { get; set; } = true;
        public LayoutControlGroup Root { get; set; }
        public void BeginInit() { }
        /// <summary>
        /// Controls are placed once, here, at fixed positions. The DevExpress LayoutControl
        /// arranges them again whenever it resizes, which this stub never does.
        /// </summary>
        public void EndInit() => Root?.Place(this, Point.Empty);
    }

    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool TextVisible { get; set; } = true;
        public Locations TextLocation { get; set; }
        /// <summary>
        /// Padding and Spacing are stored but Place never reads them, while DevExpress uses them to
        /// indent items.
        /// </summary>
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
        // Puts this item's controls on host; origin is where the parent group's items start.
        internal abstract void Place(Control host, Point origin);
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;

        internal override void Place(Control host, Point origin)
        {
            if (Control == null) return;
            var r = new Rectangle(origin + (Size)Location, Size);
            if (TextVisible && !string.IsNullOrEmpty(Text))
            {
                var label = new Label { Text = Text, AutoSize = true };
                int w = Math.Min((TextSize.Width > 0 ? TextSize.Width : label.PreferredWidth) + TextToControlDistance, r.Width);
                label.AutoSize = false;
                label.Bounds = new Rectangle(TextLocation == Locations.Right ? r.Right - w + TextToControlDistance : r.X, r.Y, w - TextToControlDistance, r.Height);
                // Every text location but Right, Top included, puts the caption to the left of the
                // control here. DevExpress puts a Top caption above it.
                if (TextLocation != Locations.Right) r.X += w;
                r.Width -= w;
                host.Controls.Add(label);
            }
            Control.Bounds = r;
            host.Controls.Add(Control);
        }
    }

    public class EmptySpaceItem : LayoutControlItem
    {
        public bool AllowHotTrack { get; set; } = true;
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        internal TabPage Page; // set when the group is a page of a TabbedControlGroup

        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;

        internal override void Place(Control host, Point origin)
        {
            origin += (Size)Location;
            if (GroupBordersVisible && TextVisible)
            {
                var box = new GroupBox { Text = Text ?? Name, Bounds = new Rectangle(origin, Size) };
                host.Controls.Add(box);
                host = box;
                origin = box.DisplayRectangle.Location;
            }
            foreach (var i in Items) i.Place(host, origin);
        }
    }

    public class TabbedControlGroup : BaseLayoutItem
    {
        TabControl tabs;
        LayoutControlGroup selected;

        public List<BaseLayoutItem> TabPages { get; } = new List<BaseLayoutItem>();
        /// <summary>
        /// Setting this selects no tab in this stub, while DevExpress selects the page with that
        /// index.
        /// </summary>
        public int SelectedTabPageIndex { get; set; }
        public LayoutControlGroup SelectedTabPage
        {
            get => selected;
            set { selected = value; if (tabs != null && value?.Page != null) tabs.SelectedTab = value.Page; }
        }

        internal override void Place(Control host, Point origin)
        {
            tabs = new TabControl { Bounds = new Rectangle(origin + (Size)Location, Size) };
            if (TextLocation == Locations.Bottom) tabs.Alignment = TabAlignment.Bottom;
            host.Controls.Add(tabs);
            foreach (LayoutControlGroup g in TabPages)
            {
                g.Page = new TabPage(g.Text ?? g.Name);
                tabs.TabPages.Add(g.Page);
                foreach (var i in g.Items) i.Place(g.Page, Point.Empty);
            }
            SelectedTabPage = selected;
        }
    }
}
