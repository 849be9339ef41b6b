// Stand-in for DevExpress bars and docking, built on ToolStrip items and panels.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A command shown by each of its links (tool strip items) on bars and menus.</summary>
    public abstract class BarItem : Component
    {
        private string m_caption = string.Empty, m_hint;
        private Image m_glyph;
        private bool m_enabled = true;
        private BarItemPaintStyle m_paintStyle;
        protected readonly List<ToolStripItem> Links = new List<ToolStripItem>();

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ImageIndex is stored, but no link ever shows it, and BarManager.Images is never read. In
        /// DevExpress, an item's ImageIndex picks its image from the manager's image list.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public event ItemClickEventHandler ItemClick;
        public string Caption { get { return m_caption; } set { m_caption = value; update(); } }
        public Image Glyph { get { return m_glyph; } set { m_glyph = value; update(); } }
        public string Hint { get { return m_hint; } set { m_hint = value; update(); } }
        public bool Enabled { get { return m_enabled; } set { m_enabled = value; update(); } }
        public BarItemPaintStyle PaintStyle { get { return m_paintStyle; } set { m_paintStyle = value; update(); } }

        /// <summary>Raises ItemClick as a click on one of the item's links does.</summary>
        public virtual void PerformClick()
        {
            if (m_enabled && ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }

        internal ToolStripItem CreateLink(bool inMenu)
        {
            ToolStripItem link = CreateToolStripItem(inMenu);
            Links.Add(link);
            updateLink(link, inMenu);
            return link;
        }

        protected virtual ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripItem link = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            link.Click += (s, e) => PerformClick();
            return link;
        }

        private void update()
        {
            foreach (ToolStripItem link in Links)
                updateLink(link, link is ToolStripMenuItem);
        }

        private void updateLink(ToolStripItem link, bool inMenu)
        {
            link.Text = m_caption;
            link.Image = m_glyph;
            link.ToolTipText = m_hint ?? m_caption;
            link.Enabled = m_enabled;
            link.DisplayStyle = inMenu || m_glyph == null || m_paintStyle == BarItemPaintStyle.CaptionGlyph || m_paintStyle == BarItemPaintStyle.Caption
                ? (m_glyph == null || m_paintStyle == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText)
                : ToolStripItemDisplayStyle.Image;
            UpdateLink(link);
        }

        protected virtual void UpdateLink(ToolStripItem link) { }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        private bool m_checked;
        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                foreach (ToolStripItem link in Links) UpdateLink(link);
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this));
            }
        }

        public override void PerformClick()
        {
            if (!Enabled) return;
            Checked = !Checked;
            base.PerformClick();
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            if (link is ToolStripButton) ((ToolStripButton)link).Checked = m_checked;
            if (link is ToolStripMenuItem) ((ToolStripMenuItem)link).Checked = m_checked;
        }
    }

    public class BarStaticItem : BarItem
    {
        protected override ToolStripItem CreateToolStripItem(bool inMenu) { return new ToolStripLabel(); }
    }

    /// <summary>A drop-down whose links are its LinksPersistInfo.</summary>
    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        protected override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripDropDownItem link = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info.BeginGroup && link.DropDownItems.Count > 0) link.DropDownItems.Add(new ToolStripSeparator());
                link.DropDownItems.Add(info.Item.CreateLink(true));
            }
            return link;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; private set; }
        public bool BeginGroup { get; private set; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowRename { get; set; }
    }

    /// <summary>A tool bar; its links become a ToolStrip in the bar dock control of its DockStyle.</summary>
    public class Bar
    {
        private bool m_visible = true;
        internal ToolStrip Strip;

        public string BarName { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// DockCol, DockRow and OptionsBar are kept but never read, and each bar's strip simply
        /// fills its side's dock control. In DevExpress, a bar is placed by its row and column, and
        /// these options take effect.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; if (Strip != null) { Strip.Visible = value; ((BarDockControl)Strip.Parent).Fit(); } }
        }

        internal ToolStrip Build()
        {
            Strip = DockStyle == BarDockStyle.Bottom ? new StatusStrip { SizingGrip = false } : new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            Strip.Dock = System.Windows.Forms.DockStyle.Fill;
            Strip.Text = Text;
            Strip.Visible = m_visible;
            Strip.ShowItemToolTips = true;
            foreach (LinkPersistInfo info in LinksPersistInfo)
            {
                if (info.BeginGroup && Strip.Items.Count > 0) Strip.Items.Add(new ToolStripSeparator());
                Strip.Items.Add(info.Item.CreateLink(false));
            }
            return Strip;
        }
    }

    /// <summary>The strip along one side of a form that holds the bars docked there.</summary>
    public class BarDockControl : Panel
    {
        // Takes no room until a bar is built into it.
        public BarDockControl() { Size = Size.Empty; }

        internal void Fit()
        {
            int height = 0;
            foreach (Control c in Controls)
                if (c.Visible) height = Math.Max(height, c.GetPreferredSize(Size.Empty).Height);
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom) Height = height;
        }
    }

    /// <summary>Builds its bars into the bar dock controls when initialisation ends.</summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private bool m_built;
        public BarManager() { }
        public BarManager(IContainer container) { if (container != null) container.Add(this); }
        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public Docking.DockManager DockManager { get; set; }
        public ImageCollection Images { get; set; }
        public int MaxItemId { get; set; }
        public void BeginInit() { }

        public void EndInit()
        {
            if (m_built) return;
            m_built = true;
            foreach (Bar bar in Bars)
            {
                DockStyle side = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
                BarDockControl dock = DockControls.Find(d => d.Dock == side);
                if (dock == null) continue;
                dock.Controls.Add(bar.Build());
                dock.Fit();
            }
        }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockVisibility visibility) { Visibility = visibility; }
        public DockVisibility Visibility { get; private set; }
    }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { if (container != null) container.Add(this); }
        public List<AutoHideContainer> AutoHideContainers { get; } = new List<AutoHideContainer>();
        public List<string> TopZIndexControls { get; } = new List<string>();
        public Control Form { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>The side strip that holds a panel: narrow with its caption while auto-hidden, the panel's width while shown.</summary>
    public class AutoHideContainer : Panel { }

    public class ControlContainer : Panel { }

    /// <summary>A docked panel with a caption; Visibility shows it, hides it or folds it to a tab.</summary>
    public class DockPanel : Panel
    {
        private DockVisibility m_visibility = DockVisibility.Visible;
        private readonly Button m_caption = new Button { Dock = System.Windows.Forms.DockStyle.Top, Height = 20, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
        private DockingStyle m_dock;

        public DockPanel()
        {
            Controls.Add(m_caption);
            // Clicking the caption toggles between Visible and AutoHide. In DevExpress, this is
            // done with a pin button in the caption instead.
            m_caption.Click += (s, e) => Visibility = m_visibility == DockVisibility.AutoHide ? DockVisibility.Visible : DockVisibility.AutoHide;
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }
        public event VisibilityChangedEventHandler VisibilityChanged;

        public new DockingStyle Dock
        {
            get { return m_dock; }
            // In this stub the panel fills its parent whatever the DockingStyle. In DevExpress,
            // Dock places the panel on that side of its form or container.
            set { m_dock = value; base.Dock = System.Windows.Forms.DockStyle.Fill; }
        }

        public override string Text { get { return base.Text; } set { base.Text = value; m_caption.Text = value; } }

        public DockVisibility Visibility
        {
            get { return m_visibility; }
            set
            {
                if (m_visibility == value) return;
                m_visibility = value;
                apply();
                if (VisibilityChanged != null) VisibilityChanged(this, new VisibilityChangedEventArgs(value));
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            apply();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            m_caption.SendToBack();
        }

        private void apply()
        {
            if (Parent == null) return;
            Parent.Visible = m_visibility != DockVisibility.Hidden;
            int width = OriginalSize.Width > 0 ? OriginalSize.Width : 200;
            // AutoHide narrows the parent to 22 pixels and hides every child except the caption,
            // and Hidden hides the parent. In DevExpress, AutoHide folds the panel to a tab on the
            // form's edge that slides the panel out when pointed at.
            Parent.Width = m_visibility == DockVisibility.Visible ? width : 22;
            foreach (Control c in Controls)
                if (c != m_caption) c.Visible = m_visibility == DockVisibility.Visible;
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage { get { return (XtraTabPage)SelectedTab; } set { SelectedTab = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
