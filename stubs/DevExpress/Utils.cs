// Stand-in for the DevExpress WinForms controls, written for this program: the shared pieces
// (collections, appearances, formats, image collections, tool tips) on System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public partial class SelectionChangedEventArgs : EventArgs
    {
    }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// List that tells its owner when it changes (the owner redraws or re-links its items).
    /// </summary>
    public partial class DxCollection<T> : Collection<T>
    {
        internal event EventHandler Changed;

        public void AddRange(IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        protected virtual void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public enum DefaultBoolean { True, False, Default }
    public enum EditorShowMode { Default, Click }
    public enum FormatType { None, Numeric }
    public enum HKeyPrefix { Default, Show }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Locations { Default, Top }

    public partial class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
        public HKeyPrefix HotkeyPrefix { get; set; }

        /// <summary>
        /// The string format these options draw with.
        /// </summary>
        internal StringFormat ToStringFormat()
        {
            StringFormat format = new StringFormat();
            format.Alignment = HAlignment == HorzAlignment.Center ? StringAlignment.Center
                : HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = VAlignment == VertAlignment.Top ? StringAlignment.Near
                : VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (WordWrap != WordWrap.Wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.HotkeyPrefix = HotkeyPrefix == HKeyPrefix.Show ? System.Drawing.Text.HotkeyPrefix.Show
                : System.Drawing.Text.HotkeyPrefix.None;
            return format;
        }

        /// <summary>
        /// The content alignment of a WinForms control for these options.
        /// </summary>
        internal ContentAlignment ToContentAlignment()
        {
            int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>
    /// Colours, font and text layout of a control or a part of it. A value that is set applies.
    /// </summary>
    public partial class AppearanceObject
    {
        private Color m_backColor = Color.Empty;
        private Color m_foreColor = Color.Empty;
        private Font m_font;

        internal event EventHandler Changed;

        public AppearanceObject()
        {
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public Color BackColor
        {
            get { return m_backColor; }
            set { m_backColor = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return m_foreColor; }
            set { m_foreColor = value; OnChanged(); }
        }

        public Font Font
        {
            get { return m_font ?? Control.DefaultFont; }
            set { m_font = value; OnChanged(); }
        }

        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void DrawString(Drawing.GraphicsCache cache, string text, Rectangle bounds)
        {
            using (StringFormat format = TextOptions.ToStringFormat())
            using (SolidBrush brush = new SolidBrush(m_foreColor.IsEmpty ? SystemColors.ControlText : m_foreColor))
            {
                cache.Graphics.DrawString(text, Font, brush, bounds, format);
            }
        }

        /// <summary>
        /// Puts the colours and font that are set on a control; a transparent back colour
        /// leaves the control with its parent's.
        /// </summary>
        internal void ApplyTo(Control control)
        {
            if (!m_backColor.IsEmpty && m_backColor.A == 255)
            {
                control.BackColor = m_backColor;
            }
            if (!m_foreColor.IsEmpty)
            {
                control.ForeColor = m_foreColor;
            }
            if (m_font != null)
            {
                control.Font = m_font;
            }
        }

        internal bool HasFont
        {
            get { return m_font != null; }
        }

        /// <summary>
        /// Takes the values that are set here and keeps the rest of the target.
        /// </summary>
        internal void CopyTo(AppearanceObject target)
        {
            if (!m_backColor.IsEmpty) target.BackColor = m_backColor;
            if (!m_foreColor.IsEmpty) target.ForeColor = m_foreColor;
            if (m_font != null) target.Font = m_font;
            if (TextOptions.HAlignment != HorzAlignment.Default) target.TextOptions.HAlignment = TextOptions.HAlignment;
            if (TextOptions.VAlignment != VertAlignment.Default) target.TextOptions.VAlignment = TextOptions.VAlignment;
        }
    }

    public partial class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>
    /// How a value is shown: a Numeric FormatString (such as "{0:F}") applies to numbers.
    /// </summary>
    public partial class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }

        internal string Format(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            bool bApplies = FormatType == FormatType.Numeric && value is IFormattable && !(value is DateTime);
            return bApplies && !string.IsNullOrEmpty(FormatString) ? string.Format(FormatString, value) : value.ToString();
        }
    }

    /// <summary>
    /// What the designers store for an image collection in their resources.
    /// </summary>
    public partial class ImageCollectionStreamer
    {
    }

    /// <summary>
    /// The images of an ImageCollection, with a key per index. Keys for absent images are kept
    /// and an unknown key gives null.
    /// </summary>
    public partial class ImageCollectionImages : DxCollection<Image>
    {
        private readonly Dictionary<int, string> m_keys = new Dictionary<int, string>();

        public void SetKeyName(int index, string key)
        {
            m_keys[index] = key;
        }

        public Image this[string key]
        {
            get
            {
                foreach (KeyValuePair<int, string> pair in m_keys)
                {
                    if (pair.Value == key && pair.Key < Count)
                    {
                        return this[pair.Key];
                    }
                }
                return null;
            }
        }
    }

    public partial class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
            Images = new ImageCollectionImages();
            ImageSize = new Size(16, 16);
        }

        public ImageCollection(IContainer container) : this()
        {
            container.Add(this);
        }

        public ImageCollectionImages Images { get; private set; }
        public Size ImageSize { get; set; }

        /// <summary>
        /// The designers' stored images; their resources are absent here, so it is null.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The image at an index of an ImageCollection given as object, or null.
        /// </summary>
        internal static Image GetImage(object images, int index)
        {
            ImageCollection collection = images as ImageCollection;
            return collection != null && index >= 0 && index < collection.Images.Count ? collection.Images[index] : null;
        }
    }

    public partial class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }

    public partial class SuperToolTip
    {
    }

    public partial class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        internal object Object { get; private set; }
        internal string Text { get; private set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    /// <summary>
    /// Asks its handlers, as the mouse moves over an attached control, what to tell about the
    /// object under it, and shows that text in a tool tip.
    /// </summary>
    public partial class ToolTipController : Component
    {
        private readonly ToolTip m_toolTip = new ToolTip();
        private object m_shownObject;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipController(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Called by a control that has this controller (its ToolTipController property).
        /// </summary>
        internal void Attach(Control control)
        {
            control.MouseMove += OnControlMouseMove;
            control.MouseLeave += OnControlMouseLeave;
        }

        internal void Detach(Control control)
        {
            control.MouseMove -= OnControlMouseMove;
            control.MouseLeave -= OnControlMouseLeave;
            m_toolTip.Hide(control);
        }

        private void OnControlMouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null || string.IsNullOrEmpty(args.Info.Text))
            {
                if (m_shownObject != null)
                {
                    m_toolTip.Hide(control);
                    m_shownObject = null;
                }
                return;
            }
            object shown = args.Info.Object ?? args.Info.Text;
            if (!Equals(shown, m_shownObject) || !m_toolTip.Active)
            {
                m_shownObject = shown;
                m_toolTip.Show(args.Info.Text, control, e.X + 12, e.Y + 18);
            }
        }

        private void OnControlMouseLeave(object sender, EventArgs e)
        {
            m_toolTip.Hide((Control)sender);
            m_shownObject = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// A Graphics with a cache of pens, handed to custom-draw handlers.
    /// </summary>
    public partial class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, Pen> m_pens = new Dictionary<Color, Pen>();

        internal GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        internal Graphics Graphics { get; private set; }

        public Pen GetPen(Color color)
        {
            Pen pen;
            if (!m_pens.TryGetValue(color, out pen))
            {
                pen = new Pen(color);
                m_pens[color] = pen;
            }
            return pen;
        }

        public void Dispose()
        {
            foreach (Pen pen in m_pens.Values)
            {
                pen.Dispose();
            }
            m_pens.Clear();
        }
    }
}
