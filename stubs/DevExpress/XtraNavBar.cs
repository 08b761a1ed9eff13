// Stand-in for DevExpress (commercial WinForms suite): DevExpress.XtraNavBar and .ViewInfo. NavBarControl is a
// panel listing each group's caption with the group's items as links that raise the items' LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public enum NavBarViewKind { ExplorerBar, NavigationPane }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
    }

    public class NavBarItem : Component
    {
        public string Caption { get; set; }
        public string Hint { get; set; }
        public string Name { get; set; }
        public Image SmallImage { get; set; }
        public event NavBarLinkEventHandler LinkClicked;
        internal void Click(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
    }

    public class NavBarGroup : Component
    {
        public string Caption { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Expanded is ignored, so EndInit lists every group's links, where DevExpress hides the
        /// links of a collapsed group.
        /// </summary>
        public bool Expanded { get; set; }
        public List<NavBarItemLink> ItemLinks { get; } = new List<NavBarItemLink>();
    }

    public class NavBarControl : FlowLayoutPanel, ISupportInitialize
    {
        public NavBarControl() { FlowDirection = FlowDirection.TopDown; WrapContents = false; AutoScroll = true; }
        public List<NavBarGroup> Groups { get; } = new List<NavBarGroup>();
        public List<NavBarItem> Items { get; } = new List<NavBarItem>();
        public NavBarGroup ActiveGroup { get; set; }
        public string ContentButtonHint { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();
        /// <summary>
        /// PaintStyleKind changes nothing here, while in DevExpress it picks between the explorer
        /// bar look and the navigation pane look.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }
        public object View { get; set; }
        public void BeginInit() { }

        // Shows the groups and links; captions come from the resx files, else the names are shown.
        public void EndInit()
        {
            if (OptionsNavPane.ExpandedWidth > 0) Width = OptionsNavPane.ExpandedWidth;
            Controls.Clear();
            foreach (var g in Groups)
            {
                Controls.Add(new Label { Text = g.Caption ?? g.Name, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 9, 3, 3) });
                foreach (var l in g.ItemLinks)
                {
                    // Item images are not shown, while DevExpress draws SmallImage beside the link
                    // caption.
                    var link = new LinkLabel { Text = l.Item.Caption ?? l.Item.Name, AutoSize = true, Margin = new Padding(12, 2, 3, 2) };
                    Tips.Set(link, l.Item.Hint);
                    link.LinkClicked += (s, e) => l.Item.Click(l);
                    Controls.Add(link);
                }
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    public class SkinNavigationPaneViewInfoRegistrator { }
}
