// Stand-in for the DevExpress WinForms controls, written for this program: dock panels (docked,
// hidden, auto-hidden behind a side strip, or tabbed in a container panel) on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockVisibility { Visible, Hidden, AutoHide }
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public partial class DockingOptions
    {
        public bool HideImmediatelyOnAutoHide { get; set; }
    }

    public partial class DockPanelOptions
    {
        public bool AllowDockAsTabbedDocument { get; set; }
        public bool AllowDockBottom { get; set; }
        public bool AllowDockFill { get; set; }
        public bool AllowDockLeft { get; set; }
        public bool AllowDockRight { get; set; }
        public bool AllowDockTop { get; set; }
        public bool AllowFloating { get; set; }
        public bool FloatOnDblClick { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMaximizeButton { get; set; }
    }

    /// <summary>
    /// The client area of a dock panel; what the code adds to the panel lands here.
    /// </summary>
    public partial class ControlContainer : Panel
    {
    }

    /// <summary>
    /// A captioned panel docked at a side of its form. Hidden hides it; AutoHide moves it behind
    /// a tab on the strip (AutoHideContainer) of its side, from which a click slides it out. A
    /// Tabbed panel shows its child panels as tabs.
    /// </summary>
    public partial class DockPanel : Panel
    {
        private readonly Label m_caption = new Label();
        private readonly List<DockPanel> m_tabChildren = new List<DockPanel>();
        private TabControl m_tabs;
        private DockingStyle m_dock = DockingStyle.Left;
        private DockVisibility m_visibility = DockVisibility.Visible;
        private DockPanel m_parentPanel;
        private DockPanel m_activeChild;
        private string m_tabText;
        private TabPage m_page;

        public DockPanel()
        {
            m_caption.Dock = System.Windows.Forms.DockStyle.Top;
            m_caption.Height = 20;
            m_caption.TextAlign = ContentAlignment.MiddleLeft;
            m_caption.BackColor = SystemColors.ControlDark;
            m_caption.ForeColor = SystemColors.ControlLightLight;
            Controls.Add(m_caption);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            base.Dock = System.Windows.Forms.DockStyle.Left;
        }

        public AppearanceObject Appearance { get; private set; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public bool FloatVertical { get; set; }
        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }

        /// <summary>
        /// The strip this panel hides behind while auto-hidden.
        /// </summary>
        internal AutoHideContainer AutoHideContainer { get; set; }

        public DockPanel ParentPanel
        {
            get { return m_parentPanel; }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                m_caption.Text = value;
                m_parentPanel?.UpdateTabs();
                AutoHideContainer?.UpdateTabs();
            }
        }

        public string TabText
        {
            get { return m_tabText; }
            set
            {
                m_tabText = value;
                m_parentPanel?.UpdateTabs();
                AutoHideContainer?.UpdateTabs();
            }
        }

        internal string TabCaption
        {
            get { return string.IsNullOrEmpty(m_tabText) ? Text : m_tabText; }
        }

        public new DockingStyle Dock
        {
            get { return m_dock; }
            set
            {
                m_dock = value;
                if (AutoHideContainer == null)
                {
                    base.Dock = ToDockStyle(value);
                }
            }
        }

        public DockVisibility Visibility
        {
            get { return m_visibility; }
            set
            {
                if (value == m_visibility)
                {
                    return;
                }
                m_visibility = value;
                if (m_parentPanel != null)
                {
                    m_parentPanel.UpdateTabs();
                }
                else if (value == DockVisibility.AutoHide)
                {
                    AutoHideContainer.ForSide(this).Add(this);
                }
                else
                {
                    AutoHideContainer?.Remove(this);
                    if (value == DockVisibility.Visible)
                    {
                        base.Dock = ToDockStyle(m_dock);
                    }
                    Visible = value == DockVisibility.Visible;
                }
            }
        }

        public bool Tabbed
        {
            get { return m_tabs != null; }
            set
            {
                if (!value || m_tabs != null)
                {
                    return;
                }
                m_tabs = new TabControl();
                m_tabs.Dock = System.Windows.Forms.DockStyle.Fill;
                m_tabs.SelectedIndexChanged += (s, e) =>
                {
                    if (m_tabs.SelectedTab != null)
                    {
                        m_activeChild = (DockPanel)m_tabs.SelectedTab.Tag;
                        m_caption.Text = m_activeChild.Text;
                    }
                };
                Controls.Add(m_tabs);
                m_tabs.BringToFront();
                foreach (DockPanel child in Controls.OfType<DockPanel>().ToList())
                {
                    AddTab(child);
                }
            }
        }

        public DockPanel ActiveChild
        {
            get { return m_activeChild; }
            set
            {
                m_activeChild = value;
                UpdateTabs();
            }
        }

        internal void SetFont(Font font)
        {
            m_caption.Font = font;
            if (m_tabs != null)
            {
                m_tabs.Font = font;
            }
        }

        /// <summary>
        /// Puts the panel in its form again after it was auto-hidden, inside the side strips.
        /// </summary>
        internal void DockInto(Control form, Control beside)
        {
            base.Dock = ToDockStyle(m_dock);
            form.Controls.Add(this);
            if (beside != null && beside.Parent == form)
            {
                form.Controls.SetChildIndex(this, form.Controls.GetChildIndex(beside));
            }
            Visible = true;
            Invalidate(true);
        }

        internal void SetFloating(Rectangle bounds)
        {
            base.Dock = System.Windows.Forms.DockStyle.None;
            Bounds = bounds;
        }

        private static System.Windows.Forms.DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Top: return System.Windows.Forms.DockStyle.Top;
                case DockingStyle.Bottom: return System.Windows.Forms.DockStyle.Bottom;
                case DockingStyle.Left: return System.Windows.Forms.DockStyle.Left;
                case DockingStyle.Right: return System.Windows.Forms.DockStyle.Right;
                case DockingStyle.Fill: return System.Windows.Forms.DockStyle.Fill;
                default: return System.Windows.Forms.DockStyle.None;
            }
        }

        private void AddTab(DockPanel child)
        {
            if (m_tabChildren.Contains(child))
            {
                return;
            }
            m_tabChildren.Add(child);
            child.m_caption.Visible = false;
            child.Dock = DockingStyle.Fill;
            child.m_page = new TabPage();
            child.m_page.Tag = child;
            child.m_page.Controls.Add(child);
            UpdateTabs();
        }

        /// <summary>
        /// One tab per child panel that is not hidden, in the order they were added.
        /// </summary>
        private void UpdateTabs()
        {
            if (m_tabs == null)
            {
                return;
            }
            m_tabs.TabPages.Clear();
            foreach (DockPanel child in m_tabChildren)
            {
                child.m_page.Text = child.TabCaption;
                if (child.m_visibility != DockVisibility.Hidden)
                {
                    m_tabs.TabPages.Add(child.m_page);
                }
            }
            if (m_activeChild != null && m_activeChild.m_page != null && m_tabs.TabPages.Contains(m_activeChild.m_page))
            {
                m_tabs.SelectedTab = m_activeChild.m_page;
            }
            if (m_tabs.SelectedTab != null)
            {
                m_caption.Text = ((DockPanel)m_tabs.SelectedTab.Tag).Text;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Control control = e.Control;
            DockPanel child = control as DockPanel;
            if (child != null)
            {
                child.m_parentPanel = this;
                if (m_tabs != null)
                {
                    AddTab(child);
                }
                return;
            }
            if (control is ControlContainer)
            {
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                control.BringToFront();
                return;
            }
            if (control == m_caption || control == m_tabs)
            {
                return;
            }
            Control container = null;
            foreach (Control existing in Controls)
            {
                if (existing is ControlContainer)
                {
                    container = existing;
                }
            }
            container?.Controls.Add(control);
        }
    }

    /// <summary>
    /// The strip at a side of a form holding a tab for each auto-hidden panel of that side; a
    /// click on a tab slides its panel out over the form, another click hides it again.
    /// </summary>
    public partial class AutoHideContainer : Panel
    {
        private readonly List<DockPanel> m_panels = new List<DockPanel>();
        private DockPanel m_shown;

        private bool Vertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        /// <summary>
        /// The strip of the panel's side in its form, made when there is none.
        /// </summary>
        internal static AutoHideContainer ForSide(DockPanel panel)
        {
            Control form = panel.Parent;
            DockStyle side = panel.Dock == DockingStyle.Right ? DockStyle.Right
                : panel.Dock == DockingStyle.Top ? DockStyle.Top
                : panel.Dock == DockingStyle.Bottom ? DockStyle.Bottom : DockStyle.Left;
            if (panel.AutoHideContainer != null)
            {
                return panel.AutoHideContainer;
            }
            if (form != null)
            {
                foreach (Control control in form.Controls)
                {
                    AutoHideContainer existing = control as AutoHideContainer;
                    if (existing != null && existing.Dock == side)
                    {
                        return existing;
                    }
                }
            }
            AutoHideContainer container = new AutoHideContainer();
            container.Dock = side;
            container.Size = new Size(20, 20);
            form?.Controls.Add(container);
            return container;
        }

        internal void Add(DockPanel panel)
        {
            if (!m_panels.Contains(panel))
            {
                m_panels.Add(panel);
            }
            panel.AutoHideContainer = this;
            panel.Visible = false;
            if (panel.Parent != null && panel.Parent != Parent)
            {
                panel.Parent.Controls.Remove(panel);
            }
            if (Parent != null)
            {
                Parent.Controls.Add(panel);
                panel.SetFloating(panel.Bounds);
            }
            UpdateTabs();
        }

        internal void Remove(DockPanel panel)
        {
            m_panels.Remove(panel);
            panel.AutoHideContainer = null;
            if (m_shown == panel)
            {
                m_shown = null;
            }
            if (Parent != null)
            {
                panel.DockInto(Parent, this);
            }
            UpdateTabs();
        }

        internal void UpdateTabs()
        {
            while (Controls.Count > 0)
            {
                Controls[0].Dispose();
            }
            int offset = 0;
            foreach (DockPanel panel in m_panels)
            {
                DockPanel current = panel;
                Tab tab = new Tab();
                tab.Text = Vertical ? string.Join("\n", panel.TabCaption.ToCharArray()) : panel.TabCaption;
                tab.Font = Font;
                Size size = TextRenderer.MeasureText(tab.Text, tab.Font);
                tab.Bounds = Vertical ? new Rectangle(0, offset, Width, size.Height + 12)
                    : new Rectangle(offset, 0, size.Width + 12, Height);
                offset += (Vertical ? tab.Height : tab.Width) + 2;
                tab.Click += (s, e) => Toggle(current);
                Controls.Add(tab);
            }
            Visible = m_panels.Count > 0;
        }

        private void Toggle(DockPanel panel)
        {
            if (m_shown != null)
            {
                m_shown.Visible = false;
            }
            if (m_shown == panel || Parent == null)
            {
                m_shown = null;
                return;
            }
            m_shown = panel;
            Size size = panel.OriginalSize.IsEmpty ? panel.Size : panel.OriginalSize;
            Rectangle bounds;
            switch (Dock)
            {
                case DockStyle.Right:
                    bounds = new Rectangle(Left - size.Width, Top, size.Width, Height);
                    break;
                case DockStyle.Top:
                    bounds = new Rectangle(Left, Bottom, Width, size.Height);
                    break;
                case DockStyle.Bottom:
                    bounds = new Rectangle(Left, Top - size.Height, Width, size.Height);
                    break;
                default:
                    bounds = new Rectangle(Right, Top, size.Width, Height);
                    break;
            }
            panel.SetFloating(bounds);
            panel.Visible = true;
            panel.BringToFront();
            Parent.Invalidate(true);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            DockPanel panel = e.Control as DockPanel;
            if (panel != null)
            {
                Controls.Remove(panel);
                panel.AutoHideContainer = this;
                panel.Visibility = DockVisibility.AutoHide;
                Add(panel);
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
            {
                foreach (DockPanel panel in m_panels)
                {
                    Add(panel);
                }
            }
        }

        /// <summary>
        /// A tab of the strip; on a left or right strip its text runs downwards, a character a line.
        /// </summary>
        private sealed class Tab : Control
        {
            internal Tab()
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                Cursor = Cursors.Hand;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, ClientRectangle);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
                using (StringFormat format = new StringFormat())
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(Text, Font, brush, ClientRectangle, format);
                }
            }
        }
    }

    /// <summary>
    /// Keeps the dock panels of a form; its controller's ItemsFont is the font of their
    /// captions and tabs.
    /// </summary>
    public partial class DockManager : Component, ISupportInitialize
    {
        private BarAndDockingController m_controller;

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public DxCollection<AutoHideContainer> AutoHideContainers { get; } = new DxCollection<AutoHideContainer>();
        public DxCollection<DockPanel> RootPanels { get; } = new DxCollection<DockPanel>();
        public DxCollection<string> TopZIndexControls { get; } = new DxCollection<string>();
        public DockingOptions DockingOptions { get; } = new DockingOptions();
        public ContainerControl Form { get; set; }
        public BarManager MenuManager { get; set; }

        public BarAndDockingController Controller
        {
            get { return m_controller; }
            set
            {
                m_controller = value;
                if (value != null)
                {
                    value.AppearancesBar.Changed += (s, e) => ApplyFont(Form);
                }
            }
        }

        /// <summary>
        /// A new panel with a client area, docked at the given side of the form.
        /// </summary>
        public DockPanel AddPanel(DockingStyle style)
        {
            DockPanel panel = new DockPanel();
            panel.Controls.Add(new ControlContainer());
            panel.Dock = style;
            Form?.Controls.Add(panel);
            RootPanels.Add(panel);
            ApplyFont(panel);
            return panel;
        }

        private void ApplyFont(Control control)
        {
            Font font = m_controller == null ? null : m_controller.AppearancesBar.ItemsFont;
            if (control == null || font == null)
            {
                return;
            }
            DockPanel panel = control as DockPanel;
            if (panel != null)
            {
                panel.SetFont(font);
            }
            AutoHideContainer container = control as AutoHideContainer;
            if (container != null)
            {
                container.Font = font;
                container.UpdateTabs();
            }
            foreach (Control child in control.Controls)
            {
                ApplyFont(child);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    /// <summary>
    /// A document of a tabbed view (the program's lookup of one always finds none).
    /// </summary>
    public partial class BaseDocument
    {
    }
}
