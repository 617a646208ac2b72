// Stand-in for the DevExpress WinForms controls, written for this program: bar items, toolbars,
// popup menus and the bar manager, shown with System.Windows.Forms tool strips and menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { Top }
    public enum BarItemLinkAlignment { Default, Right }
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemVisibility { Always, Never }
    public enum BarStaticItemSize { None, Content, Spring }

    [Flags]
    public enum BarLinkUserDefines { None = 0, PaintStyle = 1 }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public partial class ItemClickEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A command or value shown in any number of places (ribbon group, toolbar, menu, status
    /// bar). Every place shows it through a view that follows Caption, Enabled, Visibility and
    /// Hint; a click on any view raises ItemClick with the owning manager or ribbon as sender.
    /// </summary>
    public partial class BarItem : Component
    {
        private readonly List<ToolStripItem> m_views = new List<ToolStripItem>();
        private string m_caption = string.Empty;
        private bool m_bEnabled = true;
        private BarItemVisibility m_visibility = BarItemVisibility.Always;
        private string m_hint;
        private int m_nImageIndex = -1;
        private BarItemLinkAlignment m_alignment;
        private int m_nWidth;

        public event ItemClickEventHandler ItemClick;

        public string Caption
        {
            get { return m_caption; }
            set { m_caption = value ?? string.Empty; UpdateViews(); }
        }

        public bool Enabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; UpdateViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return m_visibility; }
            set { m_visibility = value; UpdateViews(); }
        }

        public string Hint
        {
            get { return m_hint; }
            set { m_hint = value; UpdateViews(); }
        }

        public int ImageIndex
        {
            get { return m_nImageIndex; }
            set { m_nImageIndex = value; UpdateViews(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return m_alignment; }
            set { m_alignment = value; UpdateViews(); }
        }

        public int Width
        {
            get { return m_nWidth; }
            set { m_nWidth = value; UpdateViews(); }
        }

        public int LargeImageIndex { get; set; } = -1;
        public string Description { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool AllowRightClickInMenu { get; set; }

        /// <summary>
        /// The BarManager or RibbonControl whose Items hold this item.
        /// </summary>
        internal object Owner { get; set; }

        internal object Images
        {
            get
            {
                BarManager manager = Owner as BarManager;
                return manager != null ? manager.Images : (Owner as Ribbon.RibbonControl)?.Images;
            }
        }

        internal void PerformClick()
        {
            ItemClick?.Invoke(Owner ?? this, new ItemClickEventArgs());
        }

        /// <summary>
        /// A new place that shows this item: a menu entry or an item of a tool strip.
        /// </summary>
        internal ToolStripItem CreateView(bool bInMenu)
        {
            ToolStripItem view = CreateViewCore(bInMenu);
            m_views.Add(view);
            view.Disposed += (s, e) => m_views.Remove(view);
            UpdateView(view);
            return view;
        }

        internal virtual ToolStripItem CreateViewCore(bool bInMenu)
        {
            ToolStripItem view = bInMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += (s, e) => PerformClick();
            return view;
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            view.Text = m_caption;
            view.Enabled = m_bEnabled;
            view.Visible = m_visibility == BarItemVisibility.Always;
            view.ToolTipText = m_hint;
            view.Alignment = m_alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            Image image = ImageCollection.GetImage(Images, m_nImageIndex);
            if (image != null)
            {
                view.Image = image;
            }
        }

        internal void UpdateViews()
        {
            foreach (ToolStripItem view in m_views.ToArray())
            {
                UpdateView(view);
            }
        }

        /// <summary>
        /// Views of the given links, a separator before each link that begins a group.
        /// </summary>
        internal static void AddViews(ToolStripItemCollection target, IEnumerable<KeyValuePair<BarItem, bool>> links, bool bInMenu)
        {
            foreach (KeyValuePair<BarItem, bool> link in links)
            {
                if (link.Key == null)
                {
                    continue;
                }
                if (link.Value && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(link.Key.CreateView(bInMenu));
            }
        }

        internal static void DisposeViews(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem item in old)
            {
                (item as ToolStripControlHost)?.Control.Dispose();
                item.Dispose();
            }
        }
    }

    public partial class BarButtonItem : BarItem
    {
    }

    public partial class BarLargeButtonItem : BarButtonItem
    {
        internal override ToolStripItem CreateViewCore(bool bInMenu)
        {
            ToolStripItem view = base.CreateViewCore(bInMenu);
            view.TextImageRelation = TextImageRelation.ImageAboveText;
            return view;
        }
    }

    /// <summary>
    /// A drop-down of the items linked in LinksPersistInfo.
    /// </summary>
    public partial class BarSubItem : BarItem
    {
        public BarSubItem()
        {
            LinksPersistInfo = new LinksInfo();
        }

        public LinksInfo LinksPersistInfo { get; private set; }

        internal override ToolStripItem CreateViewCore(bool bInMenu)
        {
            ToolStripDropDownItem view = bInMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            FillDropDown(view);
            view.DropDownOpening += (s, e) => FillDropDown(view);
            view.Click += (s, e) => PerformClick();
            return view;
        }

        private void FillDropDown(ToolStripDropDownItem view)
        {
            DisposeViews(view.DropDownItems);
            AddViews(view.DropDownItems, LinksPersistInfo.Links, true);
        }
    }

    /// <summary>
    /// A caption: fixed width, fitted to its text, or (Spring) taking the room left in a status bar.
    /// </summary>
    public partial class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public StringAlignment TextAlignment { get; set; }

        internal override ToolStripItem CreateViewCore(bool bInMenu)
        {
            ToolStripStatusLabel view = new ToolStripStatusLabel();
            view.Click += (s, e) => PerformClick();
            return view;
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripStatusLabel label = (ToolStripStatusLabel)view;
            label.Spring = AutoSize == BarStaticItemSize.Spring;
            label.AutoSize = AutoSize != BarStaticItemSize.None || Width <= 0;
            if (!label.AutoSize)
            {
                label.Width = Width;
            }
            label.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    public partial class BarItemAppearances
    {
        public AppearanceObject Disabled { get; } = new AppearanceObject();
    }

    /// <summary>
    /// An editor in a bar: each place shows an editor made from Edit. EditValue is the item's
    /// value; a change by the user in any of them or by the code raises EditValueChanged with
    /// the item as sender and shows the value in all of them.
    /// </summary>
    public partial class BarEditItem : BarItem
    {
        private RepositoryItem m_edit;
        private object m_editValue;
        private bool m_bSyncing;

        public event EventHandler EditValueChanged;

        public HorzAlignment CaptionAlignment { get; set; }
        public BarItemAppearances ItemAppearance { get; } = new BarItemAppearances();

        public RepositoryItem Edit
        {
            get { return m_edit; }
            set { m_edit = value; UpdateViews(); }
        }

        public object EditValue
        {
            get { return m_editValue; }
            set
            {
                if (Equals(m_editValue, value))
                {
                    return;
                }
                m_editValue = value;
                UpdateViews();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal override ToolStripItem CreateViewCore(bool bInMenu)
        {
            ToolStripControlHost host = new ToolStripControlHost(new EditHost());
            // Mono's finalizer of a host lays its strip out again, which fails when the program exits
            GC.SuppressFinalize(host);
            return host;
        }

        internal override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            EditHost host = (EditHost)((ToolStripControlHost)view).Control;
            if (host.Editor == null || host.Edit != m_edit)
            {
                host.SetEditor(this);
            }
            // Mono shows a hosted control that its item no longer makes available
            host.Visible = view.Available;
            host.Caption.Text = Caption;
            host.Caption.Visible = Caption.Length > 0;
            host.Editor.Width = Width > 0 ? Width : 100;
            host.Size = new Size((host.Caption.Visible ? host.Caption.PreferredWidth + 2 : 0) + host.Editor.Width, 22);
            view.AutoSize = false;
            view.Size = host.Size;
            m_bSyncing = true;
            try
            {
                BaseEdit editor = host.Editor as BaseEdit;
                if (editor != null)
                {
                    editor.EditValue = m_editValue;
                }
                else
                {
                    host.Editor.Text = m_editValue == null ? string.Empty : m_editValue.ToString();
                }
            }
            finally
            {
                m_bSyncing = false;
            }
        }

        private void OnEditorValueChanged(object sender, EventArgs e)
        {
            if (!m_bSyncing)
            {
                EditValue = ((BaseEdit)sender).EditValue;
            }
        }

        /// <summary>
        /// A caption and the editor made from the item's repository item.
        /// </summary>
        private sealed class EditHost : Panel
        {
            internal readonly Label Caption = new Label();
            internal Control Editor;
            internal RepositoryItem Edit;

            internal EditHost()
            {
                Caption.AutoSize = true;
                Caption.Dock = DockStyle.Left;
                Caption.TextAlign = ContentAlignment.MiddleLeft;
                Caption.Padding = new Padding(0, 3, 0, 0);
                Controls.Add(Caption);
            }

            internal void SetEditor(BarEditItem item)
            {
                if (Editor != null)
                {
                    Controls.Remove(Editor);
                    Editor.Dispose();
                }
                Edit = item.m_edit;
                BaseEdit editor = Edit == null ? null : Edit.CreateEditor();
                Editor = editor ?? (Control)new Label { TextAlign = ContentAlignment.MiddleLeft };
                Editor.Dock = DockStyle.Right;
                if (editor is TextEdit && !(editor is ComboBoxEdit))
                {
                    // a bar's text editor posts its value when editing ends: Enter, or the box losing focus
                    editor.Inner.LostFocus += (s, e) => item.OnEditorValueChanged(editor, e);
                    editor.Inner.KeyDown += (s, e) =>
                    {
                        if (e.KeyCode == Keys.Enter)
                        {
                            item.OnEditorValueChanged(editor, e);
                        }
                    };
                }
                else if (editor != null)
                {
                    editor.EditValueChanged += item.OnEditorValueChanged;
                }
                Editor.Click += (s, e) => item.PerformClick();
                Controls.Add(Editor);
            }
        }
    }

    public partial class GalleryItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class GalleryAppearances
    {
        public GalleryItemAppearances ItemCaptionAppearance { get; } = new GalleryItemAppearances();
    }

    /// <summary>
    /// The layout of a gallery (the program's skin gallery has no skins to show here).
    /// </summary>
    public partial class RibbonGallery
    {
        public bool AllowHoverImages { get; set; }
        public GalleryAppearances Appearance { get; } = new GalleryAppearances();
        public int ColumnCount { get; set; }
        public bool FixedHoverImageSize { get; set; }
        public Size ImageSize { get; set; }
        public Locations ItemImageLocation { get; set; }
        public int RowCount { get; set; }
    }

    public partial class RibbonGalleryBarItem : BarItem
    {
        public RibbonGallery Gallery { get; } = new RibbonGallery();

        internal override ToolStripItem CreateViewCore(bool bInMenu)
        {
            return new ToolStripLabel();
        }
    }

    public partial class BarItemLink
    {
        internal BarItemLink(BarItem item, bool bBeginGroup)
        {
            Item = item;
            BeginGroup = bBeginGroup;
        }

        public BarItem Item { get; private set; }

        internal bool BeginGroup { get; private set; }
    }

    public partial class BarEditItemLink : BarItemLink
    {
        internal BarEditItemLink(BarEditItem item, bool bBeginGroup) : base(item, bBeginGroup)
        {
        }

        public new BarEditItem Item
        {
            get { return (BarEditItem)base.Item; }
        }
    }

    public partial class BarItemLinks : DxCollection<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarEditItem editItem = item as BarEditItem;
            BarItemLink link = editItem != null ? new BarEditItemLink(editItem, beginGroup) : new BarItemLink(item, beginGroup);
            Add(link);
            return link;
        }

        internal IEnumerable<KeyValuePair<BarItem, bool>> Links
        {
            get
            {
                foreach (BarItemLink link in this)
                {
                    yield return new KeyValuePair<BarItem, bool>(link.Item, link.BeginGroup);
                }
            }
        }
    }

    /// <summary>
    /// A link as the designer stores it: the item and whether it begins a group.
    /// </summary>
    public partial class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, bool visible, BarItem item, bool beginGroup) : this(item, beginGroup)
        {
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string keyTip, bool beginGroup, bool visible,
            bool mostRecentlyUsed, int width, Image glyph, BarItemPaintStyle paintStyle) : this(item, beginGroup)
        {
        }

        public BarItem Item { get; private set; }

        internal bool BeginGroup { get; private set; }
    }

    public partial class LinksInfo : DxCollection<LinkPersistInfo>
    {
        internal IEnumerable<KeyValuePair<BarItem, bool>> Links
        {
            get
            {
                foreach (LinkPersistInfo info in this)
                {
                    yield return new KeyValuePair<BarItem, bool>(info.Item, info.BeginGroup);
                }
            }
        }
    }

    /// <summary>
    /// Every item of a manager or ribbon: adding one makes the owner its click sender.
    /// </summary>
    public partial class BarItems : DxCollection<BarItem>
    {
        private readonly object m_owner;

        internal BarItems(object owner)
        {
            m_owner = owner;
        }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Owner = m_owner;
            base.InsertItem(index, item);
        }
    }

    public partial class Bars : DxCollection<Bar>
    {
    }

    public partial class BarDockControls : DxCollection<BarDockControl>
    {
    }

    public partial class BarAppearances
    {
        private Font m_itemsFont;

        internal event EventHandler Changed;

        public Font ItemsFont
        {
            get { return m_itemsFont; }
            set { m_itemsFont = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    public partial class BarProperties
    {
        public bool AllowLinkLighting { get; set; }
    }

    /// <summary>
    /// Look shared by bars and dock panels: ItemsFont is the font of their items and captions.
    /// </summary>
    public partial class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public BarAppearances AppearancesBar { get; } = new BarAppearances();
        public BarProperties PropertiesBar { get; } = new BarProperties();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal static void ApplyFont(BarAndDockingController controller, Control control)
        {
            if (controller != null && controller.AppearancesBar.ItemsFont != null)
            {
                control.Font = controller.AppearancesBar.ItemsFont;
            }
        }
    }

    public partial class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
    }

    /// <summary>
    /// A toolbar: a ToolStrip of the LinksPersistInfo items in the manager's top dock control
    /// (the program docks all its bars at the top).
    /// </summary>
    public partial class Bar
    {
        private ToolStrip m_strip;

        public Bar()
        {
            LinksPersistInfo = new LinksInfo();
            LinksPersistInfo.Changed += (s, e) => Fill();
        }

        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; private set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }

        internal void ShowIn(BarDockControl dockControl, BarAndDockingController controller)
        {
            if (m_strip == null)
            {
                m_strip = new ToolStrip();
                m_strip.GripStyle = ToolStripGripStyle.Hidden;
                m_strip.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            BarAndDockingController.ApplyFont(controller, m_strip);
            if (m_strip.Parent != dockControl)
            {
                dockControl.Controls.Add(m_strip);
            }
            Fill();
        }

        private void Fill()
        {
            if (m_strip == null)
            {
                return;
            }
            BarItem.DisposeViews(m_strip.Items);
            BarItem.AddViews(m_strip.Items, LinksPersistInfo.Links, false);
            if (m_strip.Parent != null)
            {
                m_strip.Parent.Height = m_strip.GetPreferredSize(Size.Empty).Height;
            }
        }
    }

    /// <summary>
    /// A side of the form where the manager's toolbars sit.
    /// </summary>
    public partial class BarDockControl : Panel
    {
    }

    /// <summary>
    /// Holds a form's bars and items; shows the bars in the top dock control.
    /// </summary>
    public partial class BarManager : Component, ISupportInitialize
    {
        private bool m_bInitializing;
        private BarAndDockingController m_controller;

        public BarManager()
        {
            Items = new BarItems(this);
            Bars = new Bars();
            Bars.Changed += (s, e) => ShowBars();
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public Bars Bars { get; private set; }
        public BarItems Items { get; private set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public Docking.DockManager DockManager { get; set; }
        public Control Form { get; set; }
        public object Images { get; set; }
        public int MaxItemId { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }

        public BarAndDockingController Controller
        {
            get { return m_controller; }
            set
            {
                m_controller = value;
                if (value != null)
                {
                    value.AppearancesBar.Changed += (s, e) => ShowBars();
                }
            }
        }

        public void BeginInit()
        {
            m_bInitializing = true;
        }

        public void EndInit()
        {
            m_bInitializing = false;
            ShowBars();
        }

        private void ShowBars()
        {
            if (m_bInitializing)
            {
                return;
            }
            foreach (Bar bar in Bars)
            {
                foreach (BarDockControl dockControl in DockControls)
                {
                    if (dockControl.Dock == DockStyle.Top)
                    {
                        bar.ShowIn(dockControl, m_controller);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// A context menu of the linked items (LinksPersistInfo, then ItemLinks), built as it opens.
    /// </summary>
    public partial class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip m_menu;

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public BarItemLinks ItemLinks { get; } = new BarItemLinks();
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public Ribbon.RibbonControl Ribbon { get; set; }
        public string Name { get; set; }

        public void ShowPopup(Point point)
        {
            if (m_menu == null)
            {
                m_menu = new ContextMenuStrip();
            }
            BarItem.DisposeViews(m_menu.Items);
            BarItem.AddViews(m_menu.Items, LinksPersistInfo.Links, true);
            BarItem.AddViews(m_menu.Items, ItemLinks.Links, true);
            BarAndDockingController.ApplyFont(Manager?.Controller, m_menu);
            m_menu.Show(point);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_menu != null)
            {
                m_menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    public static partial class SkinHelper
    {
        /// <summary>
        /// Fills a gallery with the skins to choose from; this stand-in has a single look, so the
        /// gallery stays empty.
        /// </summary>
        public static void InitSkinGallery(RibbonGalleryBarItem item, bool bChangeSkin)
        {
        }
    }
}
