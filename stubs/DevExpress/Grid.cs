// Stand-in for the DevExpress WinForms controls, written for this program: the grid (GridControl and
// its GridView with columns, sorting, filtering, multi-select, hit test, draw and style events and the
// in-cell editors), owner-drawn on System.Windows.Forms. Own code, made from how the program calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraEditors
{
    public partial class BaseEdit
    {
        /// <summary>
        /// Shows a value without raising EditValueChanged, as when a cell's editor opens on it.
        /// </summary>
        internal void SetEditValueSilent(object value)
        {
            m_editValue = value;
            ShowValue();
        }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Reads and writes a row's member by name; a dotted name walks through members (mInfo.strAccName).
    /// </summary>
    internal static class FieldAccess
    {
        private static readonly Dictionary<KeyValuePair<Type, string>, MemberInfo> s_members =
            new Dictionary<KeyValuePair<Type, string>, MemberInfo>();

        private static MemberInfo Find(Type type, string name)
        {
            KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(type, name);
            lock (s_members)
            {
                MemberInfo member;
                if (!s_members.TryGetValue(key, out member))
                {
                    PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                    member = property != null && property.GetIndexParameters().Length == 0
                        ? property : (MemberInfo)type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
                    s_members[key] = member;
                }
                return member;
            }
        }

        private static object Read(object owner, MemberInfo member)
        {
            PropertyInfo property = member as PropertyInfo;
            return property != null ? (property.CanRead ? property.GetValue(owner, null) : null)
                : ((FieldInfo)member).GetValue(owner);
        }

        internal static bool Exists(Type type, string path)
        {
            foreach (string part in path.Split('.'))
            {
                MemberInfo member = type == null ? null : Find(type, part);
                if (member == null)
                {
                    return false;
                }
                type = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
            }
            return true;
        }

        internal static object GetValue(object row, string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            object current = row;
            foreach (string part in path.Split('.'))
            {
                MemberInfo member = current == null ? null : Find(current.GetType(), part);
                if (member == null)
                {
                    return null;
                }
                current = Read(current, member);
            }
            return current;
        }

        private static Type WritableType(object row, string path, out object owner, out MemberInfo member)
        {
            int dot = string.IsNullOrEmpty(path) ? -1 : path.LastIndexOf('.');
            owner = dot < 0 ? row : GetValue(row, path.Substring(0, dot));
            member = owner == null || string.IsNullOrEmpty(path) ? null : Find(owner.GetType(), path.Substring(dot + 1));
            PropertyInfo property = member as PropertyInfo;
            FieldInfo field = member as FieldInfo;
            if (property != null)
            {
                return property.CanWrite ? property.PropertyType : null;
            }
            return field != null && !field.IsInitOnly ? field.FieldType : null;
        }

        internal static bool CanSet(object row, string path)
        {
            object owner;
            MemberInfo member;
            return WritableType(row, path, out owner, out member) != null;
        }

        /// <summary>
        /// Writes the member, converted to its type; false when it is read-only or the value does not convert.
        /// </summary>
        internal static bool SetValue(object row, string path, object value)
        {
            object owner;
            MemberInfo member;
            Type type = WritableType(row, path, out owner, out member);
            object converted;
            if (type == null || !TryConvert(value, type, out converted))
            {
                return false;
            }
            if (member is PropertyInfo)
            {
                ((PropertyInfo)member).SetValue(owner, converted, null);
            }
            else
            {
                ((FieldInfo)member).SetValue(owner, converted);
            }
            return true;
        }

        private static bool TryConvert(object value, Type type, out object result)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            result = null;
            if (value == null || value is DBNull || (value is string && ((string)value).Length == 0 && target != typeof(string)))
            {
                result = type.IsValueType && type == target ? Activator.CreateInstance(type) : null;
                return true;
            }
            if (target.IsInstanceOfType(value))
            {
                result = value;
                return true;
            }
            try
            {
                result = target == typeof(string) ? Convert.ToString(value, CultureInfo.CurrentCulture)
                    : target.IsEnum ? (value is string ? Enum.Parse(target, (string)value) : Enum.ToObject(target, value))
                    : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                return true;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Compares rows by identity, so that a selection follows its rows through sorting and filtering.
    /// </summary>
    internal sealed class ReferenceComparer : IEqualityComparer<object>
    {
        internal static readonly ReferenceComparer Instance = new ReferenceComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }

    /// <summary>
    /// Drawing shared by the grid and the tree list.
    /// </summary>
    internal static class GridPaint
    {
        /// <summary>
        /// Takes from an appearance the values its Use options switch on.
        /// </summary>
        internal static void ApplyUsed(AppearanceObject from, AppearanceObject to)
        {
            AppearanceOptions options = from.Options;
            if (options.UseBackColor && !from.BackColor.IsEmpty)
            {
                to.BackColor = from.BackColor;
                to.BackColor2 = from.BackColor2;
            }
            if (options.UseForeColor && !from.ForeColor.IsEmpty)
            {
                to.ForeColor = from.ForeColor;
            }
            if (options.UseFont && from.HasFont)
            {
                to.Font = from.Font;
            }
            if (options.UseTextOptions)
            {
                to.TextOptions.HAlignment = from.TextOptions.HAlignment;
                to.TextOptions.VAlignment = from.TextOptions.VAlignment;
                to.TextOptions.WordWrap = from.TextOptions.WordWrap;
                to.TextOptions.HotkeyPrefix = from.TextOptions.HotkeyPrefix;
            }
        }

        internal static void FillBack(Graphics g, Rectangle r, AppearanceObject appearance, Color fallback)
        {
            Color back = appearance.BackColor.IsEmpty ? fallback : appearance.BackColor;
            if (back.IsEmpty || back.A == 0 || r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            Color back2 = appearance.BackColor2;
            using (Brush brush = back2.IsEmpty || back2.A == 0 || appearance.BackColor.IsEmpty
                ? (Brush)new SolidBrush(back) : new LinearGradientBrush(r, back, back2, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, r);
            }
        }

        internal static void DrawText(Graphics g, string text, Rectangle r, AppearanceObject appearance, Font font, Color fallbackFore)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Color fore = appearance.ForeColor.IsEmpty || appearance.ForeColor.A == 0 ? fallbackFore : appearance.ForeColor;
            using (StringFormat format = appearance.TextOptions.ToStringFormat())
            using (SolidBrush brush = new SolidBrush(fore))
            {
                g.DrawString(text, appearance.HasFont ? appearance.Font : font, brush, r, format);
            }
        }

        internal static void DrawHeader(Graphics g, Rectangle r, string caption, AppearanceObject header, Font font, ColumnSortOrder sort)
        {
            AppearanceObject appearance = new AppearanceObject();
            ApplyUsed(header, appearance);
            FillBack(g, r, appearance, SystemColors.Control);
            g.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            g.DrawLine(SystemPens.ControlDark, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
            Rectangle text = new Rectangle(r.X + 3, r.Y, r.Width - (sort == ColumnSortOrder.None ? 6 : 16), r.Height);
            DrawText(g, caption, text, appearance, font, SystemColors.ControlText);
            if (sort != ColumnSortOrder.None && r.Width > 16)
            {
                int x = r.Right - 11, y = r.Top + r.Height / 2;
                Point[] glyph = sort == ColumnSortOrder.Ascending
                    ? new[] { new Point(x - 4, y + 2), new Point(x + 4, y + 2), new Point(x, y - 3) }
                    : new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 3) };
                g.FillPolygon(SystemBrushes.ControlDarkDark, glyph);
            }
        }

        /// <summary>
        /// A 13-pixel check box centred in the rectangle, with a tick or, for Indeterminate, a square.
        /// </summary>
        internal static Rectangle DrawCheckBox(Graphics g, Rectangle r, CheckState state)
        {
            Rectangle box = new Rectangle(r.X + (r.Width - 13) / 2, r.Y + (r.Height - 13) / 2, 13, 13);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(SystemPens.ControlDarkDark, box.X, box.Y, box.Width - 1, box.Height - 1);
            if (state == CheckState.Checked)
            {
                using (Pen pen = new Pen(Color.Black, 2))
                {
                    g.DrawLines(pen, new[] { new Point(box.X + 3, box.Y + 6), new Point(box.X + 5, box.Y + 9), new Point(box.X + 10, box.Y + 3) });
                }
            }
            else if (state == CheckState.Indeterminate)
            {
                g.FillRectangle(Brushes.DimGray, box.X + 3, box.Y + 3, 7, 7);
            }
            return box;
        }

        /// <summary>
        /// An image centred in the rectangle, shrunk to fit if it is larger.
        /// </summary>
        internal static void DrawImage(Graphics g, Image image, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            float scale = Math.Min(1f, Math.Min((float)r.Width / image.Width, (float)r.Height / image.Height));
            int w = Math.Max(1, (int)(image.Width * scale)), h = Math.Max(1, (int)(image.Height * scale));
            g.DrawImage(image, new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h));
        }
    }

    /// <summary>
    /// The grid control: the surface its main view draws on and takes the mouse and keys through.
    /// DataSource is handed to the view, and read back as the same object.
    /// </summary>
    public partial class GridControl : Control, ISupportInitialize
    {
        private BaseView m_mainView;
        private object m_dataSource;

        public GridControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            ViewCollection = new DxCollection<BaseView>();
            RepositoryItems = new RepositoryItemCollection();
            VertBar = new VScrollBar { Visible = false };
            HorzBar = new HScrollBar { Visible = false };
            VertBar.Scroll += (s, e) => View?.ScrollTo(e.NewValue, null);
            HorzBar.Scroll += (s, e) => View?.ScrollTo(null, e.NewValue);
            Controls.Add(VertBar);
            Controls.Add(HorzBar);
        }

        public BaseView MainView
        {
            get { return m_mainView; }
            set
            {
                m_mainView = value;
                if (value != null)
                {
                    value.SetGridControl(this);
                    View?.Bind(m_dataSource);
                }
            }
        }

        public DxCollection<BaseView> ViewCollection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public BarManager MenuManager { get; set; }

        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                View?.Bind(value);
            }
        }

        internal GridView View
        {
            get { return m_mainView as GridView; }
        }

        internal VScrollBar VertBar { get; private set; }
        internal HScrollBar HorzBar { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            View?.UpdateScrollBars();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            View?.Paint(e.Graphics);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            View?.UpdateScrollBars();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            View?.UpdateScrollBars();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            View?.OnHostMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            View?.OnHostMouseMove(e);
        }

        /// <summary>
        /// Comes after MouseClick, so a header click sorts once the control's handlers have seen it.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            View?.OnHostMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            View?.OnHostMouseClick(e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            View?.OnHostDoubleClick(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            View?.ScrollBy(-e.Delta / 120 * 3);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled)
            {
                View?.OnHostKeyDown(e);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { None, Left }

    public partial class OptionsColumn
    {
        public OptionsColumn()
        {
            AllowEdit = true;
            ShowCaption = true;
            AllowSort = DefaultBoolean.Default;
        }

        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public partial class OptionsColumnFilter
    {
        public DefaultBoolean ImmediateUpdatePopupDateFilterOnDateChange { get; set; }
    }

    /// <summary>
    /// A column's filter: a criteria string such as [WordName] Like '%text%'.
    /// </summary>
    public partial class ColumnFilterInfo
    {
        public ColumnFilterInfo(string filterString, string displayText)
        {
            FilterString = filterString;
        }

        internal string FilterString { get; private set; }
    }

    /// <summary>
    /// A column of a view: shows the row member named by FieldName. Visible columns are shown in
    /// VisibleIndex order, Fixed (Left) ones first and kept in place when scrolling.
    /// </summary>
    public partial class GridColumn : Component
    {
        private string m_caption;
        private bool m_bVisible;
        private int m_nVisibleIndex = -1;
        private int m_nWidth = 75;
        private FixedStyle m_fixed;
        private ColumnSortOrder m_sortOrder;
        private RepositoryItem m_columnEdit;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
        }

        internal ColumnView View { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string FieldNameSortGroup { get; set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public string Caption
        {
            get { return m_caption ?? string.Empty; }
            set { m_caption = value; OnChanged(); }
        }

        /// <summary>
        /// The text of the column's header: its caption, else its field name.
        /// </summary>
        internal string HeaderText
        {
            get { return string.IsNullOrEmpty(m_caption) ? FieldName : m_caption; }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set
            {
                if (m_bVisible == value)
                {
                    return;
                }
                m_bVisible = value;
                m_nVisibleIndex = !value ? -1 : View == null ? 0 : View.Columns.Max(c => c.m_nVisibleIndex) + 1;
                OnChanged();
            }
        }

        public int VisibleIndex
        {
            get { return m_nVisibleIndex; }
            set
            {
                m_nVisibleIndex = value < 0 ? -1 : value;
                m_bVisible = value >= 0;
                OnChanged();
            }
        }

        public int Width
        {
            get { return m_nWidth; }
            set { m_nWidth = Math.Max(1, value); OnChanged(); }
        }

        public FixedStyle Fixed
        {
            get { return m_fixed; }
            set { m_fixed = value; OnChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return m_columnEdit; }
            set { m_columnEdit = value; OnChanged(); }
        }

        public ColumnSortOrder SortOrder
        {
            get { return m_sortOrder; }
            set
            {
                m_sortOrder = value;
                View?.OnColumnSortChanged(this);
            }
        }

        internal void SetSortOrderCore(ColumnSortOrder order)
        {
            m_sortOrder = order;
        }

        private void OnChanged()
        {
            View?.OnColumnsChanged();
        }
    }

    /// <summary>
    /// The columns of a view; a string index finds a column by its FieldName.
    /// </summary>
    public partial class GridColumnCollection : DxCollection<GridColumn>
    {
        private readonly ColumnView m_view;

        internal GridColumnCollection(ColumnView view)
        {
            m_view = view;
        }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = m_view;
            base.InsertItem(index, item);
        }

        protected override void OnChanged()
        {
            base.OnChanged();
            m_view.OnColumnsChanged();
        }
    }

    public partial class GridColumnReadOnlyCollection : ReadOnlyCollection<GridColumn>
    {
        internal GridColumnReadOnlyCollection(IList<GridColumn> columns) : base(columns)
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }
    public enum ShowFilterPanelMode { Default, Never }

    public partial class BaseView : Component, ISupportInitialize
    {
        private GridControl m_gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return m_gridControl; }
            set
            {
                m_gridControl = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
            }
        }

        internal void SetGridControl(GridControl gridControl)
        {
            m_gridControl = gridControl;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            ActiveFilter = new ViewFilter(this);
        }

        public GridColumnCollection Columns { get; private set; }
        public ViewFilter ActiveFilter { get; private set; }

        internal virtual void OnColumnsChanged()
        {
        }

        internal virtual void OnColumnSortChanged(GridColumn column)
        {
        }

        internal virtual void OnFilterChanged()
        {
        }
    }

    /// <summary>
    /// The filters of a view, one per column; adding one for a column replaces the column's earlier one.
    /// </summary>
    public partial class ViewFilter
    {
        private readonly ColumnView m_view;
        private readonly List<KeyValuePair<GridColumn, ColumnFilterInfo>> m_entries = new List<KeyValuePair<GridColumn, ColumnFilterInfo>>();

        internal ViewFilter(ColumnView view)
        {
            m_view = view;
        }

        internal IEnumerable<ColumnFilterInfo> Filters
        {
            get { return m_entries.Select(x => x.Value); }
        }

        public void Add(GridColumn column, ColumnFilterInfo filter)
        {
            m_entries.RemoveAll(x => x.Key == column);
            m_entries.Add(new KeyValuePair<GridColumn, ColumnFilterInfo>(column, filter));
            m_view.OnFilterChanged();
        }

        public void Clear()
        {
            if (m_entries.Count == 0)
            {
                return;
            }
            m_entries.Clear();
            m_view.OnFilterChanged();
        }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// A cell about to be drawn: handlers change its Appearance, or draw it themselves and set Handled.
    /// </summary>
    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance,
            int rowHandle, GridColumn column, string displayText, GridCellInfo cell)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            RowHandle = rowHandle;
            Column = column;
            DisplayText = displayText;
            Cell = cell;
        }

        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public string DisplayText { get; set; }
        public object Cell { get; private set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, EmptyRow, RowCell, RowIndicator, Column }

    /// <summary>
    /// What lies under a point of the grid: a row (its handle), a column header or the empty space below the rows.
    /// </summary>
    public partial class GridHitInfo
    {
        internal GridHitInfo()
        {
            RowHandle = GridView.InvalidRowHandle;
        }

        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; }
        public GridColumn Column { get; internal set; }

        public bool InRow
        {
            get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; }
        }

        public bool InColumn
        {
            get { return HitTest == GridHitTest.Column; }
        }
    }

    public partial class GridCellInfo
    {
        internal GridCellInfo(object viewInfo)
        {
            ViewInfo = viewInfo;
        }

        public object ViewInfo { get; private set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum RowVisibleState { Hidden, Visible, Partially }

    public partial class GridOptionsBehavior
    {
        public GridOptionsBehavior()
        {
            Editable = true;
        }

        public bool Editable { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }

    public partial class GridOptionsCustomization
    {
        public GridOptionsCustomization()
        {
            AllowColumnResizing = true;
            AllowSort = true;
        }

        public bool AllowColumnResizing { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool AllowSort { get; set; }
    }

    public partial class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public GridOptionsSelection()
        {
            EnableAppearanceFocusedRow = true;
        }

        public bool EnableAppearanceFocusedCell { get; set; }
        public bool EnableAppearanceFocusedRow { get; set; }
        public bool MultiSelect { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public partial class GridOptionsView
    {
        public GridOptionsView()
        {
            ColumnAutoWidth = true;
            ShowColumnHeaders = true;
            ShowIndicator = true;
        }

        public bool ColumnAutoWidth { get; set; }
        public bool ShowColumnHeaders { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    public partial class GridViewAppearances
    {
        public GridViewAppearances()
        {
            Empty = new AppearanceObject();
            FixedLine = new AppearanceObject();
            HeaderPanel = new AppearanceObject();
            HorzLine = new AppearanceObject();
            RowSeparator = new AppearanceObject();
        }

        public AppearanceObject Empty { get; private set; }
        public AppearanceObject FixedLine { get; private set; }
        public AppearanceObject HeaderPanel { get; private set; }
        public AppearanceObject HorzLine { get; private set; }
        public AppearanceObject RowSeparator { get; private set; }
    }

    public partial class GridViewPrintAppearances
    {
        public GridViewPrintAppearances()
        {
            Preview = new AppearanceObject();
        }

        public AppearanceObject Preview { get; private set; }
    }

    /// <summary>
    /// The view's sorting; Clear removes it.
    /// </summary>
    public partial class GridViewSortInfo
    {
        private readonly GridView m_view;

        internal GridViewSortInfo(GridView view)
        {
            m_view = view;
        }

        public void Clear()
        {
            m_view.ClearSorting();
        }
    }

    public partial class IndicatorObjectInfoArgs
    {
        internal IndicatorObjectInfoArgs(bool bRowIndicator)
        {
            IsRowIndicator = bRowIndicator;
        }

        public bool IsRowIndicator { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public partial class RowStyleEventArgs : EventArgs
    {
        internal RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public partial class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get; private set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public partial class CustomRowCellEditEventArgs : EventArgs
    {
    }

    /// <summary>
    /// The grid's table view. Its rows are the items of the bound list; a row handle is a row's position
    /// in the current filtered and sorted order (0 = first shown row, negative = none).
    /// </summary>
    public partial class GridView : ColumnView
    {
        internal const int InvalidRowHandle = int.MinValue;

        private static readonly Regex s_likeCriteria = new Regex(
            @"^\s*\[(?<field>[^\]]+)\]\s+like\s+'(?<pattern>(?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);

        private IList m_list;
        private IBindingList m_bindingList;
        private List<int> m_rows = new List<int>();
        private int[] m_handleByIndex = new int[0];
        private bool m_bRowsDirty;
        private int m_nDataLock;

        private readonly HashSet<object> m_selected = new HashSet<object>(ReferenceComparer.Instance);
        private int[] m_selectedHandles;
        private int m_nSelectionLock;
        private bool m_bSelectionDirty;
        private int m_nFocused = InvalidRowHandle;
        private object m_focusedRow;
        private int m_nAnchor;

        private readonly List<GridColumn> m_sortedColumns = new List<GridColumn>();
        private int m_nTopRow;
        private int m_nLeft;
        private bool m_bVertBar;
        private bool m_bHorzBar;

        private GridColumn m_pressedColumn;
        private GridColumn m_resizeColumn;
        private int m_nResizeX;
        private int m_nResizeWidth;

        private BaseEdit m_editor;
        private object m_editRow;
        private object m_editOriginal;
        private GridColumn m_editColumn;
        private CheckEdit m_checkEditor;
        private object m_checkRow;
        private GridColumn m_checkColumn;
        private RepositoryItemTextEdit m_defaultEdit;

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowStyleEventHandler RowStyle;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler EndSorting;
        public event EventHandler RowCountChanged;
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;

        public GridView()
        {
            Appearance = new GridViewAppearances();
            AppearancePrint = new GridViewPrintAppearances();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection();
            OptionsView = new GridOptionsView();
            SortInfo = new GridViewSortInfo(this);
            RowHeight = -1;
            IndicatorWidth = -1;
            FixedLineWidth = 2;
        }

        public GridViewAppearances Appearance { get; private set; }
        public GridViewPrintAppearances AppearancePrint { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridViewSortInfo SortInfo { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public int FixedLineWidth { get; set; }
        public int IndicatorWidth { get; set; }
        public int RowHeight { get; set; }
        public int RowSeparatorHeight { get; set; }

        /// <summary>
        /// The object bound to the grid, as it was given.
        /// </summary>
        public object DataSource
        {
            get { return GridControl?.DataSource; }
        }

        #region rows

        public int RowCount
        {
            get { EnsureRows(); return m_rows.Count; }
        }

        public object GetRow(int rowHandle)
        {
            EnsureRows();
            return RowAt(rowHandle);
        }

        public object GetFocusedRow()
        {
            return GetRow(FocusedRowHandle);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : FieldAccess.GetValue(GetRow(rowHandle), column.FieldName);
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return FieldAccess.GetValue(GetRow(rowHandle), fieldName);
        }

        public object GetFocusedRowCellValue(string fieldName)
        {
            return GetRowCellValue(FocusedRowHandle, fieldName);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column != null && FieldAccess.SetValue(GetRow(rowHandle), column.FieldName, value))
            {
                GridControl?.Invalidate();
            }
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            if (FieldAccess.SetValue(GetRow(rowHandle), fieldName, value))
            {
                GridControl?.Invalidate();
            }
        }

        /// <summary>
        /// The handle of the row at an index of the bound list; negative when the view does not show it.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            EnsureRows();
            return dataSourceIndex >= 0 && dataSourceIndex < m_handleByIndex.Length ? m_handleByIndex[dataSourceIndex] : InvalidRowHandle;
        }

        public void RefreshData()
        {
            m_bRowsDirty = true;
            EnsureRows();
            GridControl?.Invalidate();
        }

        public void BeginDataUpdate()
        {
            m_nDataLock++;
        }

        public void EndDataUpdate()
        {
            if (m_nDataLock > 0 && --m_nDataLock == 0)
            {
                RefreshData();
            }
        }

        /// <summary>
        /// Removes the selected rows from the bound list.
        /// </summary>
        public void DeleteSelectedRows()
        {
            EnsureRows();
            if (m_list == null || m_list.IsReadOnly || m_list.IsFixedSize)
            {
                return;
            }
            List<object> rows = GetSelectedRows().Select(RowAt).ToList();
            BeginDataUpdate();
            try
            {
                rows.ForEach(m_list.Remove);
            }
            finally
            {
                EndDataUpdate();
            }
        }

        private object RowAt(int rowHandle)
        {
            if (m_list == null || rowHandle < 0 || rowHandle >= m_rows.Count)
            {
                return null;
            }
            int index = m_rows[rowHandle];
            return index < m_list.Count ? m_list[index] : null;
        }

        private int HandleOf(object row)
        {
            int index = row == null || m_list == null ? -1 : m_list.IndexOf(row);
            return index >= 0 && index < m_handleByIndex.Length ? m_handleByIndex[index] : InvalidRowHandle;
        }

        /// <summary>
        /// Binds a list (a BindingList is followed as it changes); the first row gets the focus.
        /// </summary>
        internal void Bind(object dataSource)
        {
            CloseEditor();
            DropCheckEditor();
            if (m_bindingList != null)
            {
                m_bindingList.ListChanged -= OnListChanged;
            }
            m_list = dataSource as IList ?? (dataSource as IListSource)?.GetList();
            m_bindingList = m_list as IBindingList;
            if (m_bindingList != null)
            {
                m_bindingList.ListChanged += OnListChanged;
            }
            m_selected.Clear();
            m_nTopRow = 0;
            SetFocusCore(InvalidRowHandle);
            m_bRowsDirty = false;
            Rebuild();
            if (m_rows.Count > 0)
            {
                SetFocusCore(0);
                m_nAnchor = 0;
                if (OptionsSelection.MultiSelect)
                {
                    m_selected.Add(RowAt(0));
                }
            }
            RowCountChanged?.Invoke(this, EventArgs.Empty);
            OnSelectionChanged();
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                m_bRowsDirty = true;
            }
            GridControl host = GridControl;
            if (host != null && host.IsHandleCreated)
            {
                if (host.InvokeRequired)
                {
                    host.BeginInvoke(new MethodInvoker(host.Invalidate));
                }
                else
                {
                    host.Invalidate();
                }
            }
        }

        /// <summary>
        /// Brings the rows up to date with the list after it changed; raises RowCountChanged when their number changed.
        /// </summary>
        private void EnsureRows()
        {
            if (!m_bRowsDirty || m_nDataLock > 0)
            {
                return;
            }
            m_bRowsDirty = false;
            int nOldCount = m_rows.Count;
            Rebuild();
            if (nOldCount != m_rows.Count)
            {
                RowCountChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Filters and sorts the list into row handles; the focus and the selection stay on their rows.
        /// </summary>
        private void Rebuild()
        {
            int count = m_list == null ? 0 : m_list.Count;
            List<KeyValuePair<string, Regex>> filters = ActiveFilter.Filters.Select(ParseFilter).ToList();
            List<int> rows = new List<int>(count);
            for (int i = 0; i < count; i++)
            {
                object item = m_list[i];
                if (filters.All(f => f.Value.IsMatch(Convert.ToString(FieldAccess.GetValue(item, f.Key), CultureInfo.CurrentCulture) ?? string.Empty)))
                {
                    rows.Add(i);
                }
            }
            if (m_sortedColumns.Count > 0 && rows.Count > 1)
            {
                SortRows(rows);
            }
            m_rows = rows;
            m_handleByIndex = Enumerable.Repeat(InvalidRowHandle, count).ToArray();
            for (int h = 0; h < rows.Count; h++)
            {
                m_handleByIndex[rows[h]] = h;
            }

            bool bSelectionChanged = false;
            if (m_selected.Count > 0)
            {
                HashSet<object> present = new HashSet<object>(ReferenceComparer.Instance);
                for (int i = 0; i < count; i++)
                {
                    present.Add(m_list[i]);
                }
                bSelectionChanged = m_selected.RemoveWhere(o => !present.Contains(o)) > 0;
            }
            m_selectedHandles = null;

            int nFocus = HandleOf(m_focusedRow);
            if (nFocus < 0 && m_nFocused != InvalidRowHandle && rows.Count > 0)
            {
                nFocus = Math.Min(Math.Max(m_nFocused, 0), rows.Count - 1);
            }
            SetFocusCore(nFocus);
            UpdateScrollBars();
            GridControl?.Invalidate();
            if (bSelectionChanged)
            {
                OnSelectionChanged();
            }
        }

        private KeyValuePair<string, Regex> ParseFilter(ColumnFilterInfo filter)
        {
            Match match = s_likeCriteria.Match(filter.FilterString ?? string.Empty);
            if (!match.Success)
            {
                throw new ArgumentException("Unsupported filter criteria: " + filter.FilterString);
            }
            StringBuilder pattern = new StringBuilder("^");
            foreach (char ch in match.Groups["pattern"].Value.Replace("''", "'"))
            {
                pattern.Append(ch == '%' ? ".*" : ch == '_' ? "." : Regex.Escape(ch.ToString()));
            }
            pattern.Append('$');
            return new KeyValuePair<string, Regex>(match.Groups["field"].Value,
                new Regex(pattern.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline));
        }

        #endregion

        #region sorting

        public GridColumnReadOnlyCollection SortedColumns
        {
            get { return new GridColumnReadOnlyCollection(m_sortedColumns.ToList()); }
        }

        public void ClearSorting()
        {
            m_sortedColumns.ForEach(c => c.SetSortOrderCore(ColumnSortOrder.None));
            m_sortedColumns.Clear();
            RefreshData();
        }

        internal override void OnColumnSortChanged(GridColumn column)
        {
            m_sortedColumns.Remove(column);
            if (column.SortOrder != ColumnSortOrder.None)
            {
                m_sortedColumns.Add(column);
            }
            RefreshData();
        }

        internal override void OnFilterChanged()
        {
            RefreshData();
        }

        /// <summary>
        /// A header click: sorts by that column alone, ascending first, then the other way; raises EndSorting.
        /// </summary>
        private void SortByUser(GridColumn column)
        {
            if (!OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False)
            {
                return;
            }
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            m_sortedColumns.ForEach(c => c.SetSortOrderCore(ColumnSortOrder.None));
            m_sortedColumns.Clear();
            column.SetSortOrderCore(order);
            m_sortedColumns.Add(column);
            RefreshData();
            EndSorting?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stable sort by the sorted columns; a column sorts by FieldNameSortGroup when the rows have that member.
        /// </summary>
        private void SortRows(List<int> rows)
        {
            Type rowType = m_list[rows[0]]?.GetType();
            List<KeyValuePair<object[], bool>> keys = new List<KeyValuePair<object[], bool>>();
            foreach (GridColumn column in m_sortedColumns)
            {
                string field = !string.IsNullOrEmpty(column.FieldNameSortGroup) && FieldAccess.Exists(rowType, column.FieldNameSortGroup)
                    ? column.FieldNameSortGroup : column.FieldName;
                object[] values = new object[m_list.Count];
                rows.ForEach(i => values[i] = FieldAccess.GetValue(m_list[i], field));
                keys.Add(new KeyValuePair<object[], bool>(values, column.SortOrder == ColumnSortOrder.Descending));
            }
            rows.Sort((a, b) =>
            {
                foreach (KeyValuePair<object[], bool> key in keys)
                {
                    int result = CompareValues(key.Key[a], key.Key[b]);
                    if (result != 0)
                    {
                        return key.Value ? -result : result;
                    }
                }
                return a.CompareTo(b);
            });
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }
            if (x.GetType() == y.GetType() && x is IComparable)
            {
                return ((IComparable)x).CompareTo(y);
            }
            if (x is IConvertible && y is IConvertible && !(x is string) && !(y is string))
            {
                return Convert.ToDouble(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(y, CultureInfo.InvariantCulture));
            }
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        #endregion

        #region filter

        public void ClearColumnsFilter()
        {
            ActiveFilter.Clear();
        }

        #endregion

        #region focus and selection

        public int FocusedRowHandle
        {
            get { EnsureRows(); return m_nFocused; }
            set
            {
                EnsureRows();
                if (RowAt(value) == null || value == m_nFocused)
                {
                    return;
                }
                CloseEditor();
                SetFocusCore(value);
                MakeRowVisible(value);
                if (!OptionsSelection.MultiSelect)
                {
                    OnSelectionChanged();
                }
                GridControl?.Invalidate();
            }
        }

        private void SetFocusCore(int rowHandle)
        {
            m_focusedRow = RowAt(rowHandle);
            m_nFocused = m_focusedRow == null ? InvalidRowHandle : rowHandle;
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        /// <summary>
        /// The handles of the selected rows the view shows, in view order (the focused row when
        /// multi-select is off). The array is shared until the selection or the rows change.
        /// </summary>
        public int[] GetSelectedRows()
        {
            EnsureRows();
            if (!OptionsSelection.MultiSelect)
            {
                return m_nFocused >= 0 ? new[] { m_nFocused } : new int[0];
            }
            if (m_selectedHandles == null)
            {
                List<int> handles = new List<int>();
                for (int h = 0; h < m_rows.Count && m_selected.Count > 0; h++)
                {
                    if (m_selected.Contains(RowAt(h)))
                    {
                        handles.Add(h);
                    }
                }
                m_selectedHandles = handles.ToArray();
            }
            return m_selectedHandles;
        }

        public bool IsRowSelected(int rowHandle)
        {
            EnsureRows();
            if (!OptionsSelection.MultiSelect)
            {
                return rowHandle >= 0 && rowHandle == m_nFocused;
            }
            object row = RowAt(rowHandle);
            return row != null && m_selected.Contains(row);
        }

        public void SelectRow(int rowHandle)
        {
            EnsureRows();
            object row = RowAt(rowHandle);
            if (row == null)
            {
                return;
            }
            if (!OptionsSelection.MultiSelect)
            {
                FocusedRowHandle = rowHandle;
            }
            else if (m_selected.Add(row))
            {
                OnSelectionChanged();
            }
        }

        public void UnselectRow(int rowHandle)
        {
            EnsureRows();
            object row = RowAt(rowHandle);
            if (OptionsSelection.MultiSelect && row != null && m_selected.Remove(row))
            {
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Selects the rows from one handle to the other, both included, in either order.
        /// </summary>
        public void SelectRows(int startRowHandle, int endRowHandle)
        {
            BeginSelection();
            try
            {
                for (int h = Math.Min(startRowHandle, endRowHandle); h <= Math.Max(startRowHandle, endRowHandle); h++)
                {
                    SelectRow(h);
                }
            }
            finally
            {
                EndSelection();
            }
        }

        public void SelectAll()
        {
            if (!OptionsSelection.MultiSelect)
            {
                return;
            }
            SelectRows(0, RowCount - 1);
        }

        public void ClearSelection()
        {
            if (m_selected.Count > 0)
            {
                m_selected.Clear();
                OnSelectionChanged();
            }
        }

        /// <summary>
        /// Holds SelectionChanged back until EndSelection, which raises it once if anything changed.
        /// </summary>
        public void BeginSelection()
        {
            m_nSelectionLock++;
        }

        public void EndSelection()
        {
            if (m_nSelectionLock > 0 && --m_nSelectionLock == 0 && m_bSelectionDirty)
            {
                m_bSelectionDirty = false;
                OnSelectionChanged();
            }
        }

        private void OnSelectionChanged()
        {
            m_selectedHandles = null;
            if (m_nSelectionLock > 0)
            {
                m_bSelectionDirty = true;
                return;
            }
            GridControl?.Invalidate();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
        }

        /// <summary>
        /// A click on a row: alone it selects just that row, with Ctrl it toggles the row, with Shift it
        /// selects the range from the last clicked row; the row gets the focus.
        /// </summary>
        private void SelectByClick(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect)
            {
                FocusedRowHandle = rowHandle;
                return;
            }
            Keys modifiers = Control.ModifierKeys;
            BeginSelection();
            try
            {
                if ((modifiers & Keys.Shift) != 0 && RowAt(m_nAnchor) != null)
                {
                    if ((modifiers & Keys.Control) == 0)
                    {
                        ClearSelection();
                    }
                    SelectRows(m_nAnchor, rowHandle);
                }
                else if ((modifiers & Keys.Control) != 0)
                {
                    if (IsRowSelected(rowHandle))
                    {
                        UnselectRow(rowHandle);
                    }
                    else
                    {
                        SelectRow(rowHandle);
                    }
                    m_nAnchor = rowHandle;
                }
                else
                {
                    ClearSelection();
                    SelectRow(rowHandle);
                    m_nAnchor = rowHandle;
                }
                FocusedRowHandle = rowHandle;
            }
            finally
            {
                EndSelection();
            }
        }

        public void Focus()
        {
            GridControl?.Focus();
        }

        #endregion

        #region layout and scrolling

        private struct ColumnBox
        {
            public GridColumn Column;
            public int X;
            public int Width;
            public bool Fixed;
        }

        private Font Font
        {
            get { return GridControl?.Font ?? Control.DefaultFont; }
        }

        private int HeaderHeight
        {
            get { return OptionsView.ShowColumnHeaders ? Font.Height + 8 : 0; }
        }

        private int RowHeightPx
        {
            get { return Math.Max(RowHeight, Font.Height + 6); }
        }

        private int RowPitch
        {
            get { return RowHeightPx + Math.Max(0, RowSeparatorHeight); }
        }

        private int IndicatorSize
        {
            get { return OptionsView.ShowIndicator ? (IndicatorWidth > 0 ? IndicatorWidth : 20) : 0; }
        }

        private Rectangle InnerArea
        {
            get
            {
                Rectangle inner = GridControl == null ? Rectangle.Empty : GridControl.ClientRectangle;
                return BorderStyle == BorderStyles.NoBorder ? inner : Rectangle.Inflate(inner, -1, -1);
            }
        }

        /// <summary>
        /// The part of the control the headers and rows use: inside the border, beside the scroll bars.
        /// </summary>
        private Rectangle DataArea
        {
            get
            {
                Rectangle area = InnerArea;
                area.Width -= m_bVertBar ? GridControl.VertBar.Width : 0;
                area.Height -= m_bHorzBar ? GridControl.HorzBar.Height : 0;
                return area;
            }
        }

        private int FullRows
        {
            get { return Math.Max(1, (DataArea.Height - HeaderHeight) / RowPitch); }
        }

        private List<GridColumn> OrderedColumns()
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.Fixed == FixedStyle.Left ? 0 : 1)
                .ThenBy(c => c.VisibleIndex).ToList();
        }

        /// <summary>
        /// Places the visible columns: fixed ones from the left edge, the others after them, moved by the
        /// horizontal scroll. With ColumnAutoWidth the columns that are not FixedWidth share the width left.
        /// </summary>
        private List<ColumnBox> ArrangeColumns(out int fixedRight)
        {
            Rectangle area = DataArea;
            List<GridColumn> columns = OrderedColumns();
            int[] widths = columns.Select(c => c.Width).ToArray();
            if (OptionsView.ColumnAutoWidth)
            {
                int available = area.Width - IndicatorSize;
                int fixedSum = columns.Where(c => c.OptionsColumn.FixedWidth).Sum(c => c.Width);
                int flexSum = widths.Sum() - fixedSum;
                for (int i = 0; i < columns.Count && flexSum > 0; i++)
                {
                    if (!columns[i].OptionsColumn.FixedWidth)
                    {
                        widths[i] = Math.Max(10, (int)((long)widths[i] * (available - fixedSum) / flexSum));
                    }
                }
            }
            List<ColumnBox> boxes = new List<ColumnBox>();
            int x = area.Left + IndicatorSize;
            for (int i = 0; i < columns.Count && columns[i].Fixed == FixedStyle.Left; i++)
            {
                boxes.Add(new ColumnBox { Column = columns[i], X = x, Width = widths[i], Fixed = true });
                x += widths[i];
            }
            if (boxes.Count > 0)
            {
                x += Math.Max(0, FixedLineWidth);
            }
            fixedRight = x;
            x -= m_nLeft;
            for (int i = boxes.Count; i < columns.Count; i++)
            {
                boxes.Add(new ColumnBox { Column = columns[i], X = x, Width = widths[i] });
                x += widths[i];
            }
            return boxes;
        }

        private int ScrollableWidth()
        {
            return OptionsView.ColumnAutoWidth ? 0 : OrderedColumns().Where(c => c.Fixed != FixedStyle.Left).Sum(c => c.Width);
        }

        internal override void OnColumnsChanged()
        {
            UpdateScrollBars();
            GridControl?.Invalidate();
        }

        /// <summary>
        /// Shows the scroll bars the rows and columns need and keeps the scroll positions in range.
        /// </summary>
        internal void UpdateScrollBars()
        {
            GridControl host = GridControl;
            if (host == null)
            {
                return;
            }
            EnsureRows();
            Rectangle inner = InnerArea;
            int fixedRight = 0;
            for (int pass = 0; pass < 2; pass++)
            {
                m_bVertBar = m_rows.Count > Math.Max(1, (inner.Height - (m_bHorzBar ? host.HorzBar.Height : 0) - HeaderHeight) / RowPitch);
                ArrangeColumns(out fixedRight);
                m_bHorzBar = !OptionsView.ColumnAutoWidth && fixedRight + ScrollableWidth() > DataArea.Right;
            }
            VScrollBar v = host.VertBar;
            HScrollBar hBar = host.HorzBar;
            v.Bounds = new Rectangle(inner.Right - v.Width, inner.Top, v.Width, inner.Height - (m_bHorzBar ? hBar.Height : 0));
            hBar.Bounds = new Rectangle(inner.Left, inner.Bottom - hBar.Height, inner.Width - (m_bVertBar ? v.Width : 0), hBar.Height);
            v.Visible = m_bVertBar;
            hBar.Visible = m_bHorzBar;

            m_nTopRow = Math.Max(0, Math.Min(m_nTopRow, m_rows.Count - FullRows));
            v.Maximum = Math.Max(0, m_rows.Count - 1);
            v.LargeChange = FullRows;
            v.Value = Math.Min(m_nTopRow, v.Maximum);

            int view = Math.Max(1, DataArea.Right - fixedRight);
            int total = ScrollableWidth();
            m_nLeft = Math.Max(0, Math.Min(m_nLeft, total - view));
            hBar.Maximum = Math.Max(0, total - 1);
            hBar.LargeChange = view;
            hBar.SmallChange = 20;
            hBar.Value = Math.Min(m_nLeft, hBar.Maximum);
        }

        internal void ScrollTo(int? topRow, int? left)
        {
            m_nTopRow = topRow ?? m_nTopRow;
            m_nLeft = left ?? m_nLeft;
            UpdateScrollBars();
            GridControl?.Invalidate();
        }

        internal void ScrollBy(int rows)
        {
            ScrollTo(m_nTopRow + rows, null);
        }

        public void MakeRowVisible(int rowHandle)
        {
            EnsureRows();
            if (m_rows.Count == 0)
            {
                return;
            }
            int h = Math.Max(0, Math.Min(rowHandle, m_rows.Count - 1));
            if (h < m_nTopRow)
            {
                ScrollTo(h, null);
            }
            else if (h >= m_nTopRow + FullRows)
            {
                ScrollTo(h - FullRows + 1, null);
            }
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            EnsureRows();
            if (RowAt(rowHandle) == null || rowHandle < m_nTopRow)
            {
                return RowVisibleState.Hidden;
            }
            int top = DataArea.Top + HeaderHeight + (rowHandle - m_nTopRow) * RowPitch;
            if (top + RowHeightPx <= DataArea.Bottom)
            {
                return RowVisibleState.Visible;
            }
            return top < DataArea.Bottom ? RowVisibleState.Partially : RowVisibleState.Hidden;
        }

        #endregion

        #region hit test

        public GridHitInfo CalcHitInfo(Point pt)
        {
            EnsureRows();
            GridHitInfo info = new GridHitInfo();
            Rectangle area = DataArea;
            if (GridControl == null || !area.Contains(pt))
            {
                return info;
            }
            int fixedRight;
            List<ColumnBox> boxes = ArrangeColumns(out fixedRight);
            foreach (ColumnBox box in boxes)
            {
                if (pt.X >= box.X && pt.X < box.X + box.Width && (box.Fixed || pt.X >= fixedRight))
                {
                    info.Column = box.Column;
                }
            }
            if (pt.Y < area.Top + HeaderHeight)
            {
                info.HitTest = info.Column != null ? GridHitTest.Column : GridHitTest.None;
                return info;
            }
            int h = m_nTopRow + (pt.Y - area.Top - HeaderHeight) / RowPitch;
            if (h < m_rows.Count)
            {
                info.RowHandle = h;
                info.HitTest = pt.X < area.Left + IndicatorSize ? GridHitTest.RowIndicator : GridHitTest.RowCell;
            }
            else
            {
                info.HitTest = GridHitTest.EmptyRow;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y)
        {
            return CalcHitInfo(new Point(x, y));
        }

        private Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            int fixedRight;
            ColumnBox box = ArrangeColumns(out fixedRight).FirstOrDefault(b => b.Column == column);
            int y = DataArea.Top + HeaderHeight + (rowHandle - m_nTopRow) * RowPitch;
            return new Rectangle(box.X, y, box.Width, RowHeightPx);
        }

        /// <summary>
        /// The column whose header's right edge is at the point, for resizing with the mouse.
        /// </summary>
        private GridColumn ResizeEdgeAt(Point pt)
        {
            if (!OptionsCustomization.AllowColumnResizing || pt.Y >= DataArea.Top + HeaderHeight)
            {
                return null;
            }
            int fixedRight;
            foreach (ColumnBox box in ArrangeColumns(out fixedRight))
            {
                int edge = box.X + box.Width;
                if (Math.Abs(pt.X - edge) <= 3 && (box.Fixed || edge > fixedRight))
                {
                    return box.Column;
                }
            }
            return null;
        }

        #endregion

        #region mouse and keys

        internal void OnHostMouseDown(MouseEventArgs e)
        {
            CloseEditor();
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (RowAt(hit.RowHandle) != m_checkRow || hit.Column != m_checkColumn)
            {
                DropCheckEditor();
            }
            if (e.Button == MouseButtons.Left && (hit.InColumn || hit.HitTest == GridHitTest.None))
            {
                m_resizeColumn = ResizeEdgeAt(e.Location);
                if (m_resizeColumn != null)
                {
                    int fixedRight;
                    m_nResizeWidth = ArrangeColumns(out fixedRight).First(b => b.Column == m_resizeColumn).Width;
                    m_nResizeX = e.X;
                }
                m_pressedColumn = m_resizeColumn == null ? hit.Column : null;
            }
            else if (hit.InRow && (e.Button == MouseButtons.Left || !IsRowSelected(hit.RowHandle)))
            {
                SelectByClick(hit.RowHandle);
            }
            MouseDown?.Invoke(this, e);
        }

        internal void OnHostMouseMove(MouseEventArgs e)
        {
            if (m_resizeColumn != null)
            {
                m_resizeColumn.Width = Math.Max(10, m_nResizeWidth + e.X - m_nResizeX);
                return;
            }
            GridControl.Cursor = e.Button == MouseButtons.None && ResizeEdgeAt(e.Location) != null ? Cursors.VSplit : Cursors.Default;
            MouseMove?.Invoke(this, e);
        }

        internal void OnHostMouseUp(MouseEventArgs e)
        {
            GridColumn pressed = m_pressedColumn;
            m_pressedColumn = null;
            if (m_resizeColumn != null)
            {
                m_resizeColumn = null;
                return;
            }
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (pressed != null && e.Button == MouseButtons.Left && hit.InColumn && hit.Column == pressed)
            {
                SortByUser(pressed);
            }
        }

        internal void OnHostMouseClick(MouseEventArgs e)
        {
            GridHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.None && hit.HitTest == GridHitTest.RowCell && hit.Column != null)
            {
                ActivateCell(hit.RowHandle, hit.Column, e);
            }
        }

        internal void OnHostDoubleClick(MouseEventArgs e)
        {
            DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        internal void OnHostKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                SelectAll();
                e.Handled = true;
                return;
            }
            int target;
            switch (e.KeyCode)
            {
                case Keys.Up: target = m_nFocused - 1; break;
                case Keys.Down: target = m_nFocused + 1; break;
                case Keys.PageUp: target = m_nFocused - FullRows; break;
                case Keys.PageDown: target = m_nFocused + FullRows; break;
                case Keys.Home: target = 0; break;
                case Keys.End: target = RowCount - 1; break;
                default: return;
            }
            target = Math.Max(0, Math.Min(target, RowCount - 1));
            if (RowAt(target) == null)
            {
                return;
            }
            e.Handled = true;
            if (!OptionsSelection.MultiSelect)
            {
                FocusedRowHandle = target;
                return;
            }
            BeginSelection();
            ClearSelection();
            SelectRows(e.Shift ? m_nAnchor : target, target);
            m_nAnchor = e.Shift ? m_nAnchor : target;
            FocusedRowHandle = target;
            EndSelection();
        }

        #endregion

        #region editors

        private bool IsPlainButtonEdit(RepositoryItem item)
        {
            return item != null && item.GetType() == typeof(RepositoryItemButtonEdit) && ((RepositoryItemButtonEdit)item).Buttons.Count > 0;
        }

        /// <summary>
        /// A click on an editable cell: a check box toggles and its value is written at once; a link or an
        /// editor button raises its event; other editors open over the cell and write their value on closing.
        /// </summary>
        private void ActivateCell(int rowHandle, GridColumn column, MouseEventArgs e)
        {
            object row = RowAt(rowHandle);
            if (row == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit)
            {
                return;
            }
            RepositoryItem item = column.ColumnEdit;
            object value = FieldAccess.GetValue(row, column.FieldName);
            Rectangle bounds = CellBounds(rowHandle, column);
            if (item is RepositoryItemCheckEdit)
            {
                ToggleCheck(row, column, (RepositoryItemCheckEdit)item, e);
                return;
            }
            bool bButton = IsPlainButtonEdit(item) && e.X >= bounds.Right - 18;
            if (item is RepositoryItemHyperLinkEdit || bButton)
            {
                using (BaseEdit edit = item.CreateEditor())
                {
                    edit.Bounds = bounds;
                    edit.SetEditValueSilent(value);
                    if (bButton)
                    {
                        ((RepositoryItemButtonEdit)item).RaiseButtonClick(edit);
                    }
                    else
                    {
                        item.RaiseClick(edit, e);
                    }
                }
                return;
            }
            if (!FieldAccess.CanSet(row, column.FieldName) || (item == null && value is Image))
            {
                return;
            }
            BaseEdit editor = (item ?? (m_defaultEdit ?? (m_defaultEdit = new RepositoryItemTextEdit()))).CreateEditor();
            if (editor == null)
            {
                return;
            }
            m_editor = editor;
            m_editRow = row;
            m_editColumn = column;
            m_editOriginal = value;
            editor.SetEditValueSilent(value);
            editor.Bounds = bounds;
            GridControl.Controls.Add(editor);
            editor.BringToFront();
            editor.Focus();
            (editor as TextEdit)?.SelectAll();
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
        }

        private void ToggleCheck(object row, GridColumn column, RepositoryItemCheckEdit item, MouseEventArgs e)
        {
            if (m_checkEditor == null)
            {
                m_checkEditor = (CheckEdit)item.CreateEditor();
                m_checkRow = row;
                m_checkColumn = column;
            }
            if (!m_checkEditor.Enabled)
            {
                return;
            }
            object value = FieldAccess.GetValue(row, column.FieldName);
            m_checkEditor.SetEditValueSilent(value is bool ? value : (object)false);
            m_checkEditor.Checked = !m_checkEditor.Checked;
            FieldAccess.SetValue(row, column.FieldName, m_checkEditor.Checked);
            GridControl.Invalidate();
            item.RaiseClick(m_checkEditor, e);
        }

        private void DropCheckEditor()
        {
            m_checkEditor?.Dispose();
            m_checkEditor = null;
            m_checkRow = null;
            m_checkColumn = null;
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
            {
                CloseEditor(e.KeyCode == Keys.Enter);
                e.Handled = true;
            }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            CloseEditor();
        }

        /// <summary>
        /// Closes the open cell editor and writes its value to the row.
        /// </summary>
        public void CloseEditor()
        {
            CloseEditor(true);
        }

        private void CloseEditor(bool bPost)
        {
            BaseEdit editor = m_editor;
            if (editor == null)
            {
                return;
            }
            m_editor = null;
            editor.KeyDown -= OnEditorKeyDown;
            editor.Leave -= OnEditorLeave;
            if (bPost && !Equals(editor.EditValue, m_editOriginal))
            {
                FieldAccess.SetValue(m_editRow, m_editColumn.FieldName, editor.EditValue);
            }
            bool bHadFocus = editor.ContainsFocus;
            GridControl.Controls.Remove(editor);
            editor.Dispose();
            if (bHadFocus)
            {
                GridControl.Focus();
            }
            GridControl.Invalidate();
        }

        #endregion

        #region painting

        private string GetDisplayText(GridColumn column, RepositoryItem item, object value)
        {
            if (value is Image)
            {
                return string.Empty;
            }
            if (column.DisplayFormat.FormatType != FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString))
            {
                return column.DisplayFormat.Format(value);
            }
            return item != null ? item.GetDisplayText(value) : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        internal void Paint(Graphics g)
        {
            GridControl host = GridControl;
            EnsureRows();
            Rectangle area = DataArea;
            if (Appearance.Empty.Options.UseBackColor)
            {
                GridPaint.FillBack(g, area, Appearance.Empty, Color.Empty);
            }
            int fixedRight;
            List<ColumnBox> boxes = ArrangeColumns(out fixedRight);
            using (GraphicsCache cache = new GraphicsCache(g))
            {
                int y = area.Top + HeaderHeight;
                for (int h = m_nTopRow; h < m_rows.Count && y < area.Bottom; h++, y += RowPitch)
                {
                    PaintRow(g, cache, h, y, boxes, fixedRight, area);
                }
            }
            g.SetClip(area);
            if (HeaderHeight > 0)
            {
                Rectangle corner = new Rectangle(area.Left, area.Top, IndicatorSize, HeaderHeight);
                GridPaint.DrawHeader(g, corner, null, Appearance.HeaderPanel, Font, ColumnSortOrder.None);
                foreach (ColumnBox box in boxes.OrderBy(b => b.Fixed))
                {
                    g.SetClip(box.Fixed ? area : Rectangle.FromLTRB(fixedRight, area.Top, area.Right, area.Bottom));
                    Rectangle r = new Rectangle(box.X, area.Top, box.Width, HeaderHeight);
                    AppearanceObject header = new AppearanceObject();
                    GridPaint.ApplyUsed(Appearance.HeaderPanel, header);
                    GridPaint.ApplyUsed(box.Column.AppearanceHeader, header);
                    header.Options.UseBackColor = header.Options.UseForeColor = header.Options.UseFont = header.Options.UseTextOptions = true;
                    GridPaint.DrawHeader(g, r, box.Column.OptionsColumn.ShowCaption ? box.Column.HeaderText : null, header, Font, box.Column.SortOrder);
                }
                g.SetClip(area);
            }
            if (boxes.Any(b => b.Fixed) && FixedLineWidth > 0)
            {
                Color line = Appearance.FixedLine.Options.UseBackColor ? Appearance.FixedLine.BackColor : SystemColors.ControlDark;
                using (SolidBrush brush = new SolidBrush(line))
                {
                    g.FillRectangle(brush, fixedRight - FixedLineWidth, area.Top, FixedLineWidth, area.Height);
                }
            }
            g.ResetClip();
            if (BorderStyle != BorderStyles.NoBorder)
            {
                g.DrawRectangle(SystemPens.ControlDark, 0, 0, host.Width - 1, host.Height - 1);
            }
        }

        private void PaintRow(Graphics g, GraphicsCache cache, int rowHandle, int y, List<ColumnBox> boxes, int fixedRight, Rectangle area)
        {
            object row = RowAt(rowHandle);
            bool bFocused = rowHandle == m_nFocused;
            bool bHighlight = OptionsSelection.MultiSelect ? IsRowSelected(rowHandle) : bFocused && OptionsSelection.EnableAppearanceFocusedRow;
            AppearanceObject rowStyle = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs(rowHandle, rowStyle));
            int height = RowHeightPx;
            foreach (ColumnBox box in boxes)
            {
                Rectangle clip = box.Fixed ? area : Rectangle.FromLTRB(fixedRight, area.Top, area.Right, area.Bottom);
                g.SetClip(Rectangle.Intersect(clip, new Rectangle(box.X, y, box.Width, height)));
                PaintCell(g, cache, rowHandle, row, box.Column, new Rectangle(box.X, y, box.Width, height), rowStyle, bHighlight);
            }
            g.SetClip(area);
            if (IndicatorSize > 0)
            {
                Rectangle r = new Rectangle(area.Left, y, IndicatorSize, height);
                IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs(true);
                CustomDrawRowIndicator?.Invoke(this, new RowIndicatorCustomDrawEventArgs(rowHandle, info));
                AppearanceObject indicator = new AppearanceObject();
                indicator.Options.UseTextOptions = true;
                indicator.TextOptions.HAlignment = HorzAlignment.Center;
                GridPaint.DrawHeader(g, r, info.DisplayText, indicator, Font, ColumnSortOrder.None);
                if (bFocused && string.IsNullOrEmpty(info.DisplayText))
                {
                    int cy = y + height / 2, cx = r.Left + r.Width / 2;
                    g.FillPolygon(Brushes.Black, new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 2, cy) });
                }
            }
            if (RowSeparatorHeight > 0)
            {
                GridPaint.FillBack(g, new Rectangle(area.Left, y + height, area.Width, RowSeparatorHeight), Appearance.RowSeparator, Color.Empty);
            }
            if (OptionsView.ShowHorizontalLines != DefaultBoolean.False)
            {
                g.DrawLine(SystemPens.ControlLight, area.Left + IndicatorSize, y + height - 1, area.Right, y + height - 1);
            }
            if (bFocused && OptionsSelection.MultiSelect)
            {
                ControlPaint.DrawFocusRectangle(g, new Rectangle(area.Left + IndicatorSize, y, area.Width - IndicatorSize, height));
            }
        }

        private void PaintCell(Graphics g, GraphicsCache cache, int rowHandle, object row, GridColumn column, Rectangle bounds,
            AppearanceObject rowStyle, bool bHighlight)
        {
            RepositoryItem item = column.ColumnEdit;
            object value = FieldAccess.GetValue(row, column.FieldName);
            AppearanceObject appearance = new AppearanceObject();
            if (item != null)
            {
                GridPaint.ApplyUsed(item.Appearance, appearance);
            }
            GridPaint.ApplyUsed(column.AppearanceCell, appearance);
            rowStyle.CopyTo(appearance);
            if (bHighlight)
            {
                appearance.BackColor = SystemColors.Highlight;
                appearance.ForeColor = SystemColors.HighlightText;
            }
            RowCellCustomDrawEventArgs e = new RowCellCustomDrawEventArgs(cache, bounds, appearance, rowHandle, column,
                GetDisplayText(column, item, value), new GridCellInfo(item is RepositoryItemHyperLinkEdit ? new HyperLinkEditViewInfo() : null));
            CustomDrawCell?.Invoke(this, e);
            if (!e.Handled)
            {
                GridPaint.FillBack(g, bounds, appearance, Color.Empty);
                PaintCellContent(g, Rectangle.Inflate(bounds, -2, -1), item, column, value, e.DisplayText, appearance, rowHandle);
            }
            if (OptionsView.ShowVerticalLines != DefaultBoolean.False)
            {
                g.DrawLine(SystemPens.ControlLight, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        private void PaintCellContent(Graphics g, Rectangle r, RepositoryItem item, GridColumn column, object value, string text,
            AppearanceObject appearance, int rowHandle)
        {
            if (item is RepositoryItemCheckEdit || (item == null && value is bool))
            {
                GridPaint.DrawCheckBox(g, r, value == null ? CheckState.Indeterminate : true.Equals(value) ? CheckState.Checked : CheckState.Unchecked);
                return;
            }
            if (value is Image)
            {
                GridPaint.DrawImage(g, (Image)value, r);
                return;
            }
            RepositoryItemProgressBar progress = item as RepositoryItemProgressBar;
            if (progress != null)
            {
                double percent;
                double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out percent);
                percent = Math.Max(0, Math.Min(100, percent));
                Rectangle bar = new Rectangle(r.X + 2, r.Y + (r.Height - 16) / 2, r.Width - 4, 16);
                g.FillRectangle(Brushes.White, bar);
                g.FillRectangle(SystemBrushes.Highlight, bar.X, bar.Y, (int)(bar.Width * percent / 100), bar.Height);
                g.DrawRectangle(SystemPens.ControlDark, bar);
                if (progress.ShowTitle)
                {
                    AppearanceObject title = new AppearanceObject();
                    title.TextOptions.HAlignment = HorzAlignment.Center;
                    GridPaint.DrawText(g, (int)percent + "%", bar, title, Font, SystemColors.ControlText);
                }
                return;
            }
            if (IsPlainButtonEdit(item) && (column.ShowButtonMode == ShowButtonModeEnum.ShowAlways || rowHandle == m_nFocused))
            {
                Rectangle button = new Rectangle(r.Right - 16, r.Y, 16, r.Height);
                ControlPaint.DrawButton(g, button, ButtonState.Normal);
                r.Width -= 18;
            }
            if (item is RepositoryItemHyperLinkEdit)
            {
                Font font = appearance.HasFont ? appearance.Font : Font;
                using (Font underline = new Font(font, font.Style | FontStyle.Underline))
                {
                    appearance.Font = underline;
                    GridPaint.DrawText(g, text, r, appearance, Font, Color.Blue);
                }
                return;
            }
            GridPaint.DrawText(g, text, r, appearance, Font, SystemColors.ControlText);
        }

        #endregion
    }
}
