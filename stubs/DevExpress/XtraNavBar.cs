// Stand-in for the DevExpress WinForms controls (namespace DevExpress.XtraNavBar), written from the calls in
// this program: frmServerConfig.cs:65-88,176-227 (fields), frmServerConfig.StartupAndEvents.cs:170-183 (captions),
// :235-296 (GroupCollapsed and LinkClicked handlers, switch on e.Link.ItemName), :622-649 and
// frmServerConfig.WizardSteps.cs:62-121,225-226 (Enabled/Visible), frmServerConfig.ViewerAndReports.cs:938 (item LinkClicked).
// The nav bar stacks its visible groups top-down: a header button per group (a click expands or collapses
// it and raises GroupCollapsed), and under an expanded group its control container or one LinkLabel per
// visible item link. Clicking an enabled link raises the item's LinkClicked, then the bar's LinkClicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Imitates the nav bar with ordinary WinForms child controls, a Button per group header and a
    /// LinkLabel per link, where the DevExpress control paints its groups and links itself. A
    /// change to Caption, Visible, Enabled, Expanded, ControlContainer or one of the collections
    /// reaches the owning bar through Changed or AddRange, and the bar then repositions everything
    /// top-down in LayoutBar.
    /// </summary>
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);
    public delegate void NavBarGroupEventHandler(object sender, NavBarGroupEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; }
    }

    public class NavBarGroupEventArgs : EventArgs
    {
        public NavBarGroupEventArgs(NavBarGroup group)
        {
            Group = group;
        }

        public NavBarGroup Group { get; }
    }

    public class NavElement : Component
    {
        internal NavBarControl oNavBar;
        private string sCaption;
        private bool bVisible = true;

        public string Name { get; set; }

        public string Caption
        {
            get { return sCaption; }
            set { sCaption = value; Changed(); }
        }

        public bool Visible
        {
            get { return bVisible; }
            set { bVisible = value; Changed(); }
        }

        internal void Changed()
        {
            oNavBar?.LayoutBar();
        }
    }

    public class NavBarItem : NavElement
    {
        private bool bEnabled = true;

        public bool Enabled
        {
            get { return bEnabled; }
            set { bEnabled = value; Changed(); }
        }

        public event NavBarLinkEventHandler LinkClicked;

        internal void RaiseLinkClicked(NavBarLinkEventArgs e)
        {
            LinkClicked?.Invoke(this, e);
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item)
        {
            Item = item;
        }

        public NavBarItem Item { get; }

        public string ItemName
        {
            get { return Item.Name; }
        }
    }

    public class NavBarGroup : NavElement
    {
        private bool bExpanded;
        private NavBarGroupControlContainer oContainer;

        public NavBarGroup()
        {
            ItemLinks = new NavLinkCollection(this);
        }

        public NavLinkCollection ItemLinks { get; }

        public bool Expanded
        {
            get { return bExpanded; }
            set { bExpanded = value; Changed(); }
        }

        public NavBarGroupControlContainer ControlContainer
        {
            get { return oContainer; }
            set { oContainer = value; Changed(); }
        }
    }

    public class NavBarGroupControlContainer : ContainerControl
    {
    }

    /// <summary>
    /// Only Add and AddRange exist here. There is no Remove, Clear, Count or indexer as the
    /// DevExpress collections offer, and the same holds for the group and item collections below.
    /// </summary>
    public class NavLinkCollection
    {
        private readonly NavBarGroup oGroup;
        internal readonly List<NavBarItemLink> oList = new List<NavBarItemLink>();

        internal NavLinkCollection(NavBarGroup group)
        {
            oGroup = group;
        }

        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink oLink = new NavBarItemLink(item);
            oList.Add(oLink);
            oGroup.Changed();
            return oLink;
        }

        public void AddRange(NavBarItemLink[] links)
        {
            oList.AddRange(links);
            oGroup.Changed();
        }
    }

    public class NavGroupCollection
    {
        private readonly NavBarControl oNavBar;
        internal readonly List<NavBarGroup> oList = new List<NavBarGroup>();

        internal NavGroupCollection(NavBarControl navBar)
        {
            oNavBar = navBar;
        }

        public NavBarGroup Add(NavBarGroup group)
        {
            AddRange(new[] { group });
            return group;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup oGroup in groups)
            {
                oGroup.oNavBar = oNavBar;
                oList.Add(oGroup);
            }
            oNavBar.LayoutBar();
        }
    }

    public class NavItemCollection
    {
        private readonly NavBarControl oNavBar;
        internal readonly List<NavBarItem> oList = new List<NavBarItem>();

        internal NavItemCollection(NavBarControl navBar)
        {
            oNavBar = navBar;
        }

        public NavBarItem Add(NavBarItem item)
        {
            AddRange(new[] { item });
            return item;
        }

        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem oItem in items)
            {
                oItem.oNavBar = oNavBar;
                oList.Add(oItem);
            }
            oNavBar.LayoutBar();
        }
    }

    public class NavBarControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24, LinkHeight = 20, LinkIndent = 12;

        // The header button of each group and the LinkLabel of each link, made once and reused.
        private readonly Dictionary<object, Control> oShown = new Dictionary<object, Control>();
        private bool bInit;

        public NavBarControl()
        {
            Groups = new NavGroupCollection(this);
            Items = new NavItemCollection(this);
        }

        public NavGroupCollection Groups { get; }
        public NavItemCollection Items { get; }
        /// <summary>
        /// This is stored only, since LayoutBar never reads it. Setting it neither selects nor
        /// expands a group, unlike DevExpress, where the active group changes which group the bar
        /// presents.
        /// </summary>
        public NavBarGroup ActiveGroup { get; set; }

        public event NavBarLinkEventHandler LinkClicked;
        public event NavBarGroupEventHandler GroupCollapsed;

        public void BeginInit()
        {
            bInit = true;
        }

        public void EndInit()
        {
            bInit = false;
            LayoutBar();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutBar();
        }

        /// <summary>Places the group headers, links and containers from the current captions and states.</summary>
        internal void LayoutBar()
        {
            if (bInit || Groups == null) return;
            int iWidth = ClientSize.Width, iTop = 0;
            HashSet<Control> oUsed = new HashSet<Control>();
            foreach (NavBarGroup oGroup in Groups.oList)
            {
                bool bExpanded = oGroup.Visible && oGroup.Expanded;
                if (oGroup.ControlContainer != null)
                {
                    oGroup.ControlContainer.Visible = bExpanded;
                    if (oGroup.ControlContainer.Parent != this) Controls.Add(oGroup.ControlContainer);
                }
                if (!oGroup.Visible) continue;
                Button oHeader = (Button)Shown(oGroup, () => MakeHeader(oGroup));
                oHeader.Text = oGroup.Caption;
                oHeader.SetBounds(0, iTop, iWidth, HeaderHeight);
                oUsed.Add(oHeader);
                iTop += HeaderHeight;
                if (!bExpanded) continue;
                if (oGroup.ControlContainer != null)
                {
                    oGroup.ControlContainer.SetBounds(0, iTop, iWidth, oGroup.ControlContainer.Height);
                    oGroup.ControlContainer.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    iTop += oGroup.ControlContainer.Height;
                }
                foreach (NavBarItemLink oLink in oGroup.ItemLinks.oList)
                {
                    oLink.Item.oNavBar = this;
                    if (!oLink.Item.Visible) continue;
                    LinkLabel oLabel = (LinkLabel)Shown(oLink, () => MakeLink(oLink));
                    oLabel.Text = oLink.Item.Caption;
                    oLabel.Enabled = oLink.Item.Enabled;
                    oLabel.SetBounds(LinkIndent, iTop + 2, Math.Max(0, iWidth - LinkIndent), LinkHeight);
                    oUsed.Add(oLabel);
                    iTop += LinkHeight + 2;
                }
                iTop += 4;
            }
            foreach (Control oControl in oShown.Values)
                oControl.Visible = oUsed.Contains(oControl);
        }

        private Control Shown(object oKey, Func<Control> fMake)
        {
            Control oControl;
            if (!oShown.TryGetValue(oKey, out oControl))
            {
                oControl = fMake();
                oControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                oShown.Add(oKey, oControl);
                Controls.Add(oControl);
            }
            return oControl;
        }

        private Control MakeHeader(NavBarGroup oGroup)
        {
            Button oHeader = new Button();
            oHeader.FlatStyle = FlatStyle.Flat;
            oHeader.TextAlign = ContentAlignment.MiddleLeft;
            oHeader.Font = new Font(Font, FontStyle.Bold);
            oHeader.TabStop = false;
            oHeader.Click += (s, e) => ToggleGroup(oGroup);
            return oHeader;
        }

        private Control MakeLink(NavBarItemLink oLink)
        {
            LinkLabel oLabel = new LinkLabel();
            oLabel.AutoSize = false;
            oLabel.LinkClicked += (s, e) => ClickLink(oLink);
            return oLabel;
        }

        private void ToggleGroup(NavBarGroup oGroup)
        {
            oGroup.Expanded = !oGroup.Expanded;
            if (!oGroup.Expanded) GroupCollapsed?.Invoke(this, new NavBarGroupEventArgs(oGroup));
        }

        private void ClickLink(NavBarItemLink oLink)
        {
            if (!oLink.Item.Enabled || !oLink.Item.Visible) return;
            NavBarLinkEventArgs oArgs = new NavBarLinkEventArgs(oLink);
            oLink.Item.RaiseLinkClicked(oArgs);
            LinkClicked?.Invoke(this, oArgs);
        }
    }
}
