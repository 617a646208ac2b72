// Stand-in for the DevExpress WinForms controls, written for this program: the ribbon (pages,
// groups, application menu, status bar) and the ribbon form, on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2010 }

    public partial class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>
    /// A group of item links on a ribbon page, with its caption under it.
    /// </summary>
    public partial class RibbonPageGroup : Component
    {
        private bool m_bVisible = true;
        private string m_text = string.Empty;

        internal event EventHandler Changed;

        public RibbonPageGroup()
        {
            ItemLinks.Changed += (s, e) => OnChanged();
        }

        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public string Name { get; set; }
        public bool AllowMinimize { get; set; }
        public bool ShowCaptionButton { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? string.Empty; OnChanged(); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; OnChanged(); }
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class RibbonPage : Component
    {
        private bool m_bVisible = true;
        private string m_text = string.Empty;

        internal event EventHandler Changed;

        public RibbonPage()
        {
            Groups.Changed += (s, e) =>
            {
                foreach (RibbonPageGroup group in Groups)
                {
                    group.Changed -= OnGroupChanged;
                    group.Changed += OnGroupChanged;
                }
                OnChanged();
            };
        }

        public DxCollection<RibbonPageGroup> Groups { get; } = new DxCollection<RibbonPageGroup>();
        public string Name { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? string.Empty; OnChanged(); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; OnChanged(); }
        }

        private void OnGroupChanged(object sender, EventArgs e)
        {
            OnChanged();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public partial class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu(IContainer container) : base(container)
        {
        }

        public bool ShowRightPane { get; set; }
    }

    /// <summary>
    /// The ribbon: a strip with the application button and one tab per visible page, and under
    /// it the visible groups of the selected page. In a group, items with a large image index
    /// take a column of their own; the others stack three to a column.
    /// </summary>
    public partial class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip m_pageStrip = new ToolStrip();
        private readonly FlowLayoutPanel m_groupPanel = new FlowLayoutPanel();
        private bool m_bInitializing;
        private RibbonPage m_selectedPage;

        public event EventHandler SelectedPageChanged;

        public RibbonControl()
        {
            Items = new BarItems(this);
            ExpandCollapseItem = new BarButtonItem();
            Dock = DockStyle.Top;
            m_pageStrip.GripStyle = ToolStripGripStyle.Hidden;
            m_pageStrip.Dock = DockStyle.Top;
            m_groupPanel.Dock = DockStyle.Fill;
            m_groupPanel.WrapContents = false;
            m_groupPanel.Padding = new Padding(2);
            Controls.Add(m_groupPanel);
            Controls.Add(m_pageStrip);
            Pages.Changed += (s, e) =>
            {
                foreach (RibbonPage page in Pages)
                {
                    page.Changed -= OnPageChanged;
                    page.Changed += OnPageChanged;
                }
                Rebuild();
            };
        }

        public BarItems Items { get; private set; }
        public DxCollection<RibbonPage> Pages { get; } = new DxCollection<RibbonPage>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; private set; }
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
        public PopupMenu ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object Images { get; set; }
        public object LargeImages { get; set; }
        public int MaxItemId { get; set; }
        public RibbonControlStyle RibbonStyle { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public RibbonPage SelectedPage
        {
            get { return m_selectedPage; }
            set
            {
                if (value == m_selectedPage)
                {
                    return;
                }
                m_selectedPage = value;
                Rebuild();
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// A right click on the control opens the menu.
        /// </summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            control.MouseUp += (s, e) =>
            {
                if (e.Button == MouseButtons.Right)
                {
                    menu.ShowPopup(Control.MousePosition);
                }
            };
        }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            Rebuild();
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            if (m_bInitializing)
            {
                return;
            }
            if (m_selectedPage != null && (!m_selectedPage.Visible || !Pages.Contains(m_selectedPage)))
            {
                m_selectedPage = null;
            }
            foreach (RibbonPage page in Pages)
            {
                if (m_selectedPage == null && page.Visible)
                {
                    m_selectedPage = page;
                }
            }
            BarAndDockingController.ApplyFont(Controller, m_pageStrip);
            BarItem.DisposeViews(m_pageStrip.Items);
            ToolStripButton appButton = new ToolStripButton(ApplicationButtonText ?? "≡");
            appButton.Click += (s, e) => ApplicationButtonDropDownControl?.ShowPopup(
                m_pageStrip.PointToScreen(new Point(appButton.Bounds.Left, appButton.Bounds.Bottom)));
            m_pageStrip.Items.Add(appButton);
            foreach (RibbonPage page in Pages)
            {
                if (!page.Visible)
                {
                    continue;
                }
                RibbonPage current = page;
                ToolStripButton tab = new ToolStripButton(page.Text);
                tab.Checked = page == m_selectedPage;
                tab.Click += (s, e) => SelectedPage = current;
                m_pageStrip.Items.Add(tab);
            }
            m_groupPanel.SuspendLayout();
            while (m_groupPanel.Controls.Count > 0)
            {
                m_groupPanel.Controls[0].Dispose();
            }
            if (m_selectedPage != null)
            {
                foreach (RibbonPageGroup group in m_selectedPage.Groups)
                {
                    if (group.Visible)
                    {
                        m_groupPanel.Controls.Add(CreateGroupView(group));
                    }
                }
            }
            m_groupPanel.ResumeLayout();
        }

        private Control CreateGroupView(RibbonPageGroup group)
        {
            int height = Math.Max(60, Height - m_pageStrip.Height - 10);
            Panel view = new Panel();
            view.BorderStyle = BorderStyle.FixedSingle;
            view.Margin = new Padding(1);
            Label caption = new Label();
            caption.Text = group.Text;
            caption.Dock = DockStyle.Bottom;
            caption.Height = 18;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            caption.ForeColor = SystemColors.GrayText;
            view.Controls.Add(caption);
            int contentHeight = height - caption.Height - 4;
            ToolStrip large = NewStrip(view);
            ToolStrip[] rows = { NewStrip(view), NewStrip(view), NewStrip(view) };
            int nSmall = 0;
            foreach (BarItemLink link in group.ItemLinks)
            {
                ToolStripItem item = link.Item.CreateView(false);
                if (link.Item.LargeImageIndex >= 0 && !(link.Item is BarEditItem))
                {
                    Image image = ImageCollection.GetImage(LargeImages, link.Item.LargeImageIndex);
                    if (image != null)
                    {
                        item.Image = image;
                    }
                    item.TextImageRelation = TextImageRelation.ImageAboveText;
                    item.AutoSize = false;
                    item.Size = new Size(Math.Max(48, TextRenderer.MeasureText(item.Text, large.Font).Width + 16), contentHeight - 6);
                    large.Items.Add(item);
                }
                else
                {
                    rows[nSmall++ % 3].Items.Add(item);
                }
            }
            int right = 1;
            foreach (ToolStripItem item in large.Items)
            {
                right += item.Width + item.Margin.Horizontal;
            }
            large.AutoSize = false;
            large.Size = new Size(right + 2, contentHeight);
            large.PerformLayout();
            right = large.Items.Count > 0 ? large.Right + 1 : 1;
            int rowsRight = right;
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Location = new Point(right, 1 + i * contentHeight / 3);
                rowsRight = rows[i].Items.Count > 0 ? Math.Max(rowsRight, rows[i].Right) : rowsRight;
            }
            view.Size = new Size(Math.Max(rowsRight, caption.PreferredWidth) + 6, height);
            return view;
        }

        private ToolStrip NewStrip(Control view)
        {
            ToolStrip strip = new ToolStrip();
            strip.Dock = DockStyle.None;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.CanOverflow = false;
            strip.RenderMode = ToolStripRenderMode.System;
            strip.Location = new Point(1, 1);
            BarAndDockingController.ApplyFont(Controller, strip);
            view.Controls.Add(strip);
            return strip;
        }
    }

    /// <summary>
    /// The status bar under a ribbon form: its item links in a StatusStrip.
    /// </summary>
    public partial class RibbonStatusBar : Control
    {
        private readonly StatusStrip m_strip = new StatusStrip();

        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            m_strip.Dock = DockStyle.Fill;
            m_strip.SizingGrip = false;
            m_strip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Controls.Add(m_strip);
            ItemLinks.Changed += (s, e) =>
            {
                if (IsHandleCreated)
                {
                    Fill();
                }
            };
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Fill();
        }

        private void Fill()
        {
            BarItem.DisposeViews(m_strip.Items);
            BarItem.AddViews(m_strip.Items, ItemLinks.Links, false);
        }

        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public RibbonControl Ribbon { get; set; }
    }

    /// <summary>
    /// A form with a ribbon on top and a status bar at the bottom.
    /// </summary>
    public partial class RibbonForm : XtraForm
    {
        private RibbonControl m_ribbon;
        private RibbonStatusBar m_statusBar;
        private bool m_bLoaded;

        public RibbonControl Ribbon
        {
            get { return m_ribbon; }
            set
            {
                m_ribbon = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Top;
                }
            }
        }

        public RibbonStatusBar StatusBar
        {
            get { return m_statusBar; }
            set
            {
                m_statusBar = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Bottom;
                }
            }
        }

        public bool IsWindowMinimized
        {
            get { return WindowState == FormWindowState.Minimized; }
        }

        /// <summary>
        /// Load is raised once, as on Windows; Mono raises it again when the handle is recreated (a
        /// change of ShowInTaskbar, as minimising to the tray does).
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!m_bLoaded)
            {
                m_bLoaded = true;
                base.OnLoad(e);
            }
        }
    }
}
