// Stand-in for the DevExpress WinForms controls, written for this program: the tree list (TreeList with
// columns, nodes, tri-state check boxes, multi-select, binding through a field path, hit test and tool
// tips), owner-drawn on System.Windows.Forms. Own code, made from how the program calls it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public partial class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowSize { get; set; }
        public bool FixedWidth { get; set; }
    }

    /// <summary>
    /// A column of a tree list: shows the node's value at the column's position (unbound), or the
    /// record's member named by FieldName, which may be a dotted path (bound).
    /// </summary>
    public partial class TreeListColumn : Component
    {
        private string m_caption;
        private bool m_bVisible;
        private int m_nVisibleIndex = -1;
        private int m_nWidth = 50;

        public TreeListColumn()
        {
            OptionsColumn = new TreeListOptionsColumn();
        }

        internal TreeList TreeList { get; set; }

        public string Name { get; set; }
        public string FieldName { get; set; }
        public string ToolTip { get; set; }
        public int MinWidth { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; private set; }

        public string Caption
        {
            get { return m_caption ?? string.Empty; }
            set { m_caption = value; TreeList?.Invalidate(); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set
            {
                m_bVisible = value;
                m_nVisibleIndex = !value ? -1 : m_nVisibleIndex >= 0 ? m_nVisibleIndex
                    : TreeList == null ? 0 : TreeList.Columns.Max(c => c.m_nVisibleIndex) + 1;
                TreeList?.OnLayoutChanged();
            }
        }

        public int VisibleIndex
        {
            get { return m_nVisibleIndex; }
            set
            {
                m_nVisibleIndex = value < 0 ? -1 : value;
                m_bVisible = value >= 0;
                TreeList?.OnLayoutChanged();
            }
        }

        public int Width
        {
            get { return m_nWidth; }
            set { m_nWidth = Math.Max(Math.Max(1, MinWidth), value); TreeList?.OnLayoutChanged(); }
        }
    }

    /// <summary>
    /// The columns of a tree list; a string index finds a column by its FieldName.
    /// </summary>
    public partial class TreeListColumnCollection : DxCollection<TreeListColumn>
    {
        private readonly TreeList m_tree;

        internal TreeListColumnCollection(TreeList tree)
        {
            m_tree = tree;
        }

        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName); }
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            item.TreeList = m_tree;
            base.InsertItem(index, item);
        }

        protected override void OnChanged()
        {
            base.OnChanged();
            m_tree.OnLayoutChanged();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// The child nodes of a node, or the top-level nodes of a tree list.
    /// </summary>
    public partial class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList m_tree;
        private readonly List<TreeListNode> m_nodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList tree)
        {
            m_tree = tree;
        }

        public int Count
        {
            get { return m_nodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return m_nodes[index]; }
        }

        public void Clear()
        {
            m_tree.RemoveNodes(m_nodes.ToList());
        }

        internal void Add(TreeListNode node)
        {
            m_nodes.Add(node);
        }

        internal void Remove(TreeListNode node)
        {
            m_nodes.Remove(node);
        }

        /// <summary>
        /// Goes over a copy, so a loop may change the nodes.
        /// </summary>
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return m_nodes.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A node of a tree list: its values per column (or the record it is bound to), its children,
    /// its check state and whether it is expanded, visible and selected.
    /// </summary>
    public partial class TreeListNode
    {
        private object[] m_values;
        private CheckState m_checkState;
        private bool m_bExpanded;
        private bool m_bVisible = true;

        internal TreeListNode(TreeList tree, TreeListNode parent, object[] values, object record, object tag)
        {
            TreeList = tree;
            ParentNode = parent;
            m_values = values ?? new object[0];
            Record = record;
            Tag = tag;
            Nodes = new TreeListNodes(tree);
        }

        internal object Record { get; private set; }

        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public object Tag { get; set; }

        public int Level
        {
            get { return ParentNode == null ? 0 : ParentNode.Level + 1; }
        }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        public CheckState CheckState
        {
            get { return m_checkState; }
            set { m_checkState = value; TreeList.Invalidate(); }
        }

        public bool Checked
        {
            get { return m_checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public bool Expanded
        {
            get { return m_bExpanded; }
            set { m_bExpanded = value; TreeList.OnLayoutChanged(); }
        }

        public bool Visible
        {
            get { return m_bVisible; }
            set { m_bVisible = value; TreeList.OnLayoutChanged(); }
        }

        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set { TreeList.Selection.Set(this, value); }
        }

        /// <summary>
        /// The value in a column given as a column, its FieldName or its index in Columns.
        /// </summary>
        public object GetValue(object column)
        {
            TreeListColumn col = TreeList.ColumnOf(column);
            if (Record != null)
            {
                return col == null ? null : FieldAccess.GetValue(Record, col.FieldName);
            }
            int index = col != null ? TreeList.Columns.IndexOf(col) : column is int ? (int)column : -1;
            return index >= 0 && index < m_values.Length ? m_values[index] : null;
        }

        public void SetValue(object column, object value)
        {
            TreeListColumn col = TreeList.ColumnOf(column);
            if (Record != null)
            {
                if (col != null)
                {
                    FieldAccess.SetValue(Record, col.FieldName, value);
                }
            }
            else
            {
                int index = col != null ? TreeList.Columns.IndexOf(col) : column is int ? (int)column : -1;
                if (index < 0)
                {
                    return;
                }
                if (index >= m_values.Length)
                {
                    Array.Resize(ref m_values, index + 1);
                }
                m_values[index] = value;
            }
            TreeList.Invalidate();
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// The cell a tool tip is about.
    /// </summary>
    public partial class TreeListCellToolTipInfo
    {
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object superTip)
        {
            Node = node;
            Column = column;
        }

        internal TreeListNode Node { get; private set; }
        internal TreeListColumn Column { get; private set; }

        public override bool Equals(object obj)
        {
            TreeListCellToolTipInfo other = obj as TreeListCellToolTipInfo;
            return other != null && other.Node == Node && other.Column == Column;
        }

        public override int GetHashCode()
        {
            return (Node == null ? 0 : Node.GetHashCode()) ^ (Column == null ? 0 : Column.GetHashCode());
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Column, Cell, Row, RowIndent, Button, NodeCheckBox }
    public enum TreeListState { Regular }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public partial class NodeEventArgs : EventArgs
    {
        internal NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    /// <summary>
    /// A check the user asks for: handlers may set another State, or refuse it with CanCheck = false.
    /// </summary>
    public partial class CheckNodeEventArgs : NodeEventArgs
    {
        internal CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node)
        {
            PrevState = prevState;
            State = state;
            CanCheck = true;
        }

        public CheckState PrevState { get; private set; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; }
    }

    public partial class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        internal FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public partial class TreeListOptionsBehavior
    {
        public bool AllowIndeterminateCheckState { get; set; }
        public bool AllowQuickHideColumns { get; set; }
        public bool Editable { get; set; }
    }

    public partial class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
    }

    public partial class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }
        public bool MultiSelect { get; set; }
    }

    public partial class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            AutoWidth = true;
            ShowIndicator = true;
            ShowRoot = true;
        }

        public bool AutoWidth { get; set; }
        public bool ShowCheckBoxes { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowRoot { get; set; }
    }

    /// <summary>
    /// What lies under a point of the tree: a node's cell, its expand button or check box, a column
    /// header, or the empty space below the nodes.
    /// </summary>
    public partial class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
    }

    /// <summary>
    /// The selected nodes, in the order they were selected.
    /// </summary>
    public partial class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList m_tree;
        private readonly List<TreeListNode> m_nodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList tree)
        {
            m_tree = tree;
        }

        public int Count
        {
            get { return m_nodes.Count; }
        }

        public void Clear()
        {
            m_nodes.Clear();
            m_tree.Invalidate();
        }

        internal bool Contains(TreeListNode node)
        {
            return m_nodes.Contains(node);
        }

        internal void Set(TreeListNode node, bool bSelected)
        {
            if (!bSelected)
            {
                m_nodes.Remove(node);
            }
            else if (!m_nodes.Contains(node))
            {
                m_nodes.Add(node);
            }
            m_tree.Invalidate();
        }

        internal void RemoveWhere(Predicate<TreeListNode> match)
        {
            m_nodes.RemoveAll(match);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return m_nodes.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A tree with columns, owner-drawn: the first visible column holds the indent, the expand button
    /// and the check box. Nodes come from AppendNode (values by column position) or from DataSource (one
    /// top-level node per record of the list).
    /// </summary>
    public partial class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 18;

        private readonly VScrollBar m_vBar = new VScrollBar { Visible = false };
        private readonly HScrollBar m_hBar = new HScrollBar { Visible = false };
        private List<TreeListNode> m_shown = new List<TreeListNode>();
        private TreeListNode m_focused;
        private TreeListNode m_anchor;
        private object m_dataSource;
        private bool m_bFocusFirst;
        private ToolTipController m_toolTipController;
        private int m_nLock;
        private int m_nTop;
        private int m_nLeft;
        private bool m_bVertBar;
        private bool m_bHorzBar;

        public event NodeEventHandler AfterCheckNode;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this);
            Selection = new TreeListMultiSelection(this);
            RepositoryItems = new RepositoryItemCollection();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsMenu = new TreeListOptionsMenu();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
            m_vBar.Scroll += (s, e) => { m_nTop = e.NewValue; Invalidate(); };
            m_hBar.Scroll += (s, e) => { m_nLeft = e.NewValue; Invalidate(); };
            Controls.Add(m_vBar);
            Controls.Add(m_hBar);
        }

        public TreeListColumnCollection Columns { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListMultiSelection Selection { get; private set; }
        public RepositoryItemCollection RepositoryItems { get; private set; }
        public TreeListOptionsBehavior OptionsBehavior { get; private set; }
        public TreeListOptionsMenu OptionsMenu { get; private set; }
        public TreeListOptionsSelection OptionsSelection { get; private set; }
        public TreeListOptionsView OptionsView { get; private set; }

        /// <summary>
        /// The tree has no in-place editor, so it is always in the regular state.
        /// </summary>
        public TreeListState State
        {
            get { return TreeListState.Regular; }
        }

        public ToolTipController ToolTipController
        {
            get { return m_toolTipController; }
            set
            {
                m_toolTipController?.Detach(this);
                m_toolTipController = value;
                m_toolTipController?.Attach(this);
            }
        }

        /// <summary>
        /// Binds a list: one top-level node per record, whose cells show the record's members named by the
        /// columns' FieldName; the first node gets the focus, once the control is created when it isn't yet
        /// (a form that binds in its constructor sees FocusedNodeChanged when it shows).
        /// </summary>
        public object DataSource
        {
            get { return m_dataSource; }
            set
            {
                m_dataSource = value;
                Nodes.Clear();
                IList list = value as IList ?? (value as IListSource)?.GetList();
                if (list != null)
                {
                    foreach (object record in list)
                    {
                        Nodes.Add(new TreeListNode(this, null, null, record, null));
                    }
                }
                OnLayoutChanged();
                m_bFocusFirst = !IsHandleCreated;
                if (Nodes.Count > 0 && IsHandleCreated)
                {
                    FocusedNode = Nodes[0];
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (m_bFocusFirst && m_focused == null && Nodes.Count > 0)
            {
                FocusedNode = Nodes[0];
            }
            m_bFocusFirst = false;
        }

        public object GetDataRecordByNode(TreeListNode node)
        {
            return node?.Record;
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            return AppendNode(nodeData, parentNode, null);
        }

        /// <summary>
        /// Adds a node under a parent (null: at the top); its values go to the columns by their position in Columns.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode node = new TreeListNode(this, parentNode, nodeData as object[] ?? new[] { nodeData }, null, tag);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            OnLayoutChanged();
            return node;
        }

        public int AllNodesCount
        {
            get { return AllNodes().Count(); }
        }

        private IEnumerable<TreeListNode> AllNodes()
        {
            Stack<TreeListNode> stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                TreeListNode node = stack.Pop();
                yield return node;
                foreach (TreeListNode child in node.Nodes.Reverse())
                {
                    stack.Push(child);
                }
            }
        }

        /// <summary>
        /// The first node, depth first, whose value in the column of that FieldName equals the value.
        /// </summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            TreeListColumn column = Columns[fieldName];
            if (column == null)
            {
                return null;
            }
            return AllNodes().FirstOrDefault(n =>
            {
                object cell = n.GetValue(column);
                return Equals(cell, value) || (cell != null && value != null && cell.ToString() == value.ToString());
            });
        }

        internal TreeListColumn ColumnOf(object column)
        {
            if (column is TreeListColumn)
            {
                return (TreeListColumn)column;
            }
            if (column is int)
            {
                int index = (int)column;
                return index >= 0 && index < Columns.Count ? Columns[index] : null;
            }
            return column is string ? Columns[(string)column] : null;
        }

        public void CheckAll()
        {
            SetAllCheckStates(CheckState.Checked);
        }

        public void UncheckAll()
        {
            SetAllCheckStates(CheckState.Unchecked);
        }

        private void SetAllCheckStates(CheckState state)
        {
            foreach (TreeListNode node in AllNodes())
            {
                node.CheckState = state;
            }
        }

        public void SetNodeCheckState(TreeListNode node, CheckState state)
        {
            node.CheckState = state;
        }

        public void DeleteSelectedNodes()
        {
            RemoveNodes(Selection.ToList());
        }

        /// <summary>
        /// Takes nodes out of the tree; when the focused node goes, the node now at its place gets the focus.
        /// </summary>
        internal void RemoveNodes(List<TreeListNode> nodes)
        {
            bool bFocusGone = m_focused != null && nodes.Any(n => IsSameOrAncestor(n, m_focused));
            int nFocusRow = m_shown.IndexOf(m_focused);
            foreach (TreeListNode node in nodes)
            {
                (node.ParentNode == null ? Nodes : node.ParentNode.Nodes).Remove(node);
            }
            Selection.RemoveWhere(s => nodes.Any(n => IsSameOrAncestor(n, s)));
            OnLayoutChanged();
            if (bFocusGone)
            {
                TreeListNode old = m_focused;
                m_focused = null;
                TreeListNode next = m_shown.Count == 0 ? null : m_shown[Math.Max(0, Math.Min(nFocusRow, m_shown.Count - 1))];
                if (next != null)
                {
                    Selection.Set(next, true);
                }
                m_focused = next;
                Invalidate();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, next));
            }
        }

        private static bool IsSameOrAncestor(TreeListNode ancestor, TreeListNode node)
        {
            for (; node != null; node = node.ParentNode)
            {
                if (node == ancestor)
                {
                    return true;
                }
            }
            return false;
        }

        #region focus and selection

        /// <summary>
        /// The focused node; focusing a node that is not selected makes it the only selected node, and
        /// expands its parents.
        /// </summary>
        public TreeListNode FocusedNode
        {
            get { return m_focused; }
            set { ChangeFocus(value, true); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            FocusedNode = node;
        }

        private void ChangeFocus(TreeListNode node, bool bSelect)
        {
            if (node == m_focused)
            {
                return;
            }
            TreeListNode old = m_focused;
            m_focused = node;
            m_anchor = node;
            if (node != null)
            {
                if (bSelect && !node.Selected)
                {
                    Selection.Clear();
                    node.Selected = true;
                }
                for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    if (!parent.Expanded)
                    {
                        parent.Expanded = true;
                    }
                }
                MakeNodeVisible(node);
            }
            Invalidate();
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        /// <summary>
        /// A click on a node: alone it selects just that node, with Ctrl it toggles it, with Shift it selects
        /// the shown nodes from the last clicked one (multi-select only); the node gets the focus.
        /// </summary>
        private void SelectByClick(TreeListNode node)
        {
            Keys modifiers = Control.ModifierKeys;
            if (!OptionsSelection.MultiSelect || (modifiers & (Keys.Control | Keys.Shift)) == 0)
            {
                Selection.Clear();
                node.Selected = true;
                ChangeFocus(node, true);
                return;
            }
            TreeListNode anchor = m_anchor;
            if ((modifiers & Keys.Shift) != 0 && m_shown.Contains(anchor))
            {
                int from = m_shown.IndexOf(anchor), to = m_shown.IndexOf(node);
                Selection.Clear();
                for (int i = Math.Min(from, to); i <= Math.Max(from, to); i++)
                {
                    m_shown[i].Selected = true;
                }
                ChangeFocus(node, false);
                m_anchor = anchor;
                return;
            }
            node.Selected = !node.Selected;
            ChangeFocus(node, false);
        }

        /// <summary>
        /// A click on a check box: BeforeCheckNode may change the new state or refuse it; AfterCheckNode follows.
        /// </summary>
        private void CheckByUser(TreeListNode node)
        {
            CheckState prev = node.CheckState;
            CheckNodeEventArgs e = new CheckNodeEventArgs(node, prev, prev == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            BeforeCheckNode?.Invoke(this, e);
            if (!e.CanCheck)
            {
                return;
            }
            node.CheckState = e.State;
            AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        #endregion

        #region layout

        private struct ColumnBox
        {
            public TreeListColumn Column;
            public int X;
            public int Width;
        }

        private int HeaderHeight
        {
            get { return Font.Height + 8; }
        }

        private int RowHeight
        {
            get { return Math.Max(Font.Height + 6, 18); }
        }

        private int IndicatorSize
        {
            get { return OptionsView.ShowIndicator ? 14 : 0; }
        }

        private Rectangle DataArea
        {
            get
            {
                Rectangle area = Rectangle.Inflate(ClientRectangle, -1, -1);
                area.Width -= m_bVertBar ? m_vBar.Width : 0;
                area.Height -= m_bHorzBar ? m_hBar.Height : 0;
                return area;
            }
        }

        private int FullRows
        {
            get { return Math.Max(1, (DataArea.Height - HeaderHeight) / RowHeight); }
        }

        private List<ColumnBox> ArrangeColumns()
        {
            Rectangle area = DataArea;
            List<TreeListColumn> columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            int[] widths = columns.Select(c => c.Width).ToArray();
            if (OptionsView.AutoWidth)
            {
                int fixedSum = columns.Where(c => c.OptionsColumn.FixedWidth).Sum(c => c.Width);
                int flexSum = widths.Sum() - fixedSum;
                for (int i = 0; i < columns.Count && flexSum > 0; i++)
                {
                    if (!columns[i].OptionsColumn.FixedWidth)
                    {
                        widths[i] = Math.Max(Math.Max(10, columns[i].MinWidth),
                            (int)((long)widths[i] * (area.Width - IndicatorSize - fixedSum) / flexSum));
                    }
                }
            }
            List<ColumnBox> boxes = new List<ColumnBox>();
            int x = area.Left + IndicatorSize - m_nLeft;
            for (int i = 0; i < columns.Count; i++)
            {
                boxes.Add(new ColumnBox { Column = columns[i], X = x, Width = widths[i] });
                x += widths[i];
            }
            return boxes;
        }

        internal void OnLayoutChanged()
        {
            if (m_nLock > 0)
            {
                return;
            }
            m_shown = new List<TreeListNode>();
            AddShown(Nodes);
            UpdateScrollBars();
            Invalidate();
        }

        private void AddShown(TreeListNodes nodes)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Visible)
                {
                    m_shown.Add(node);
                    if (node.Expanded)
                    {
                        AddShown(node.Nodes);
                    }
                }
            }
        }

        private void UpdateScrollBars()
        {
            Rectangle inner = Rectangle.Inflate(ClientRectangle, -1, -1);
            for (int pass = 0; pass < 2; pass++)
            {
                m_bVertBar = m_shown.Count > Math.Max(1, (inner.Height - (m_bHorzBar ? m_hBar.Height : 0) - HeaderHeight) / RowHeight);
                m_bHorzBar = !OptionsView.AutoWidth && IndicatorSize + Columns.Where(c => c.Visible).Sum(c => c.Width) > DataArea.Width;
            }
            m_vBar.Bounds = new Rectangle(inner.Right - m_vBar.Width, inner.Top, m_vBar.Width, inner.Height - (m_bHorzBar ? m_hBar.Height : 0));
            m_hBar.Bounds = new Rectangle(inner.Left, inner.Bottom - m_hBar.Height, inner.Width - (m_bVertBar ? m_vBar.Width : 0), m_hBar.Height);
            m_vBar.Visible = m_bVertBar;
            m_hBar.Visible = m_bHorzBar;
            m_nTop = Math.Max(0, Math.Min(m_nTop, m_shown.Count - FullRows));
            m_vBar.Maximum = Math.Max(0, m_shown.Count - 1);
            m_vBar.LargeChange = FullRows;
            m_vBar.Value = Math.Min(m_nTop, m_vBar.Maximum);
            int total = IndicatorSize + Columns.Where(c => c.Visible).Sum(c => c.Width);
            int view = Math.Max(1, DataArea.Width);
            m_nLeft = m_bHorzBar ? Math.Max(0, Math.Min(m_nLeft, total - view)) : 0;
            m_hBar.Maximum = Math.Max(0, total - 1);
            m_hBar.LargeChange = view;
            m_hBar.Value = Math.Min(m_nLeft, m_hBar.Maximum);
        }

        private void MakeNodeVisible(TreeListNode node)
        {
            int row = m_shown.IndexOf(node);
            if (row >= 0 && (row < m_nTop || row >= m_nTop + FullRows))
            {
                m_nTop = row < m_nTop ? row : row - FullRows + 1;
                UpdateScrollBars();
            }
        }

        public void BeginUpdate()
        {
            m_nLock++;
        }

        public void EndUpdate()
        {
            if (m_nLock > 0 && --m_nLock == 0)
            {
                OnLayoutChanged();
            }
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnLayoutChanged();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        #endregion

        #region hit test and input

        /// <summary>
        /// The parts of a node's row in the first column: expand button, check box, then the cell's content.
        /// </summary>
        private void TreeParts(TreeListNode node, ColumnBox first, int y, out Rectangle button, out Rectangle check, out Rectangle content)
        {
            int x = first.X + (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * Indent;
            button = node.HasChildren && (OptionsView.ShowRoot || node.Level > 0) ? new Rectangle(x - Indent, y, Indent, RowHeight) : Rectangle.Empty;
            check = OptionsView.ShowCheckBoxes ? new Rectangle(x, y, Indent, RowHeight) : Rectangle.Empty;
            x += check.Width;
            content = new Rectangle(x, y, Math.Max(0, first.X + first.Width - x), RowHeight);
        }

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            Rectangle area = DataArea;
            if (!area.Contains(pt))
            {
                return info;
            }
            List<ColumnBox> boxes = ArrangeColumns();
            ColumnBox box = boxes.FirstOrDefault(b => pt.X >= b.X && pt.X < b.X + b.Width);
            info.Column = box.Column;
            if (pt.Y < area.Top + HeaderHeight)
            {
                info.HitInfoType = box.Column != null ? HitInfoType.Column : HitInfoType.None;
                return info;
            }
            int row = m_nTop + (pt.Y - area.Top - HeaderHeight) / RowHeight;
            if (row >= m_shown.Count)
            {
                info.HitInfoType = HitInfoType.Empty;
                return info;
            }
            info.Node = m_shown[row];
            info.HitInfoType = box.Column == null ? HitInfoType.Row : HitInfoType.Cell;
            if (box.Column != null && box.Column == boxes[0].Column)
            {
                Rectangle button, check, content;
                TreeParts(info.Node, box, area.Top + HeaderHeight + (row - m_nTop) * RowHeight, out button, out check, out content);
                info.HitInfoType = button.Contains(pt) ? HitInfoType.Button : check.Contains(pt) ? HitInfoType.NodeCheckBox
                    : pt.X < content.Left ? HitInfoType.RowIndent : HitInfoType.Cell;
            }
            return info;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button != MouseButtons.Left || hit.Node == null)
            {
                return;
            }
            switch (hit.HitInfoType)
            {
                case HitInfoType.Button:
                    hit.Node.Expanded = !hit.Node.Expanded;
                    break;
                case HitInfoType.NodeCheckBox:
                    CheckByUser(hit.Node);
                    break;
                default:
                    SelectByClick(hit.Node);
                    break;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && hit.HitInfoType == HitInfoType.Cell && hit.Node.HasChildren)
            {
                hit.Node.Expanded = !hit.Node.Expanded;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            m_nTop -= e.Delta / 120 * 3;
            UpdateScrollBars();
            Invalidate();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int row = m_shown.IndexOf(m_focused);
            if (row < 0 || e.Handled)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    FocusedNode = m_shown[Math.Max(0, Math.Min(m_shown.Count - 1, row + (e.KeyCode == Keys.Up ? -1 : 1)))];
                    break;
                case Keys.Left:
                case Keys.Right:
                    m_focused.Expanded = e.KeyCode == Keys.Right;
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
        }

        #endregion

        #region painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle area = DataArea;
            List<ColumnBox> boxes = ArrangeColumns();
            g.SetClip(area);
            int y = area.Top + HeaderHeight;
            for (int row = m_nTop; row < m_shown.Count && y < area.Bottom; row++, y += RowHeight)
            {
                PaintNode(g, m_shown[row], boxes, y, area);
            }
            Rectangle corner = new Rectangle(area.Left, area.Top, IndicatorSize, HeaderHeight);
            GridPaint.DrawHeader(g, corner, null, new AppearanceObject(), Font, ColumnSortOrder.None);
            foreach (ColumnBox box in boxes)
            {
                GridPaint.DrawHeader(g, new Rectangle(box.X, area.Top, box.Width, HeaderHeight), box.Column.Caption,
                    new AppearanceObject(), Font, ColumnSortOrder.None);
            }
            g.ResetClip();
            g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        private void PaintNode(Graphics g, TreeListNode node, List<ColumnBox> boxes, int y, Rectangle area)
        {
            bool bSelected = node.Selected;
            Rectangle row = new Rectangle(area.Left + IndicatorSize, y, area.Width - IndicatorSize, RowHeight);
            Color fore = bSelected ? SystemColors.HighlightText : SystemColors.ControlText;
            for (int i = 0; i < boxes.Count; i++)
            {
                Rectangle content = new Rectangle(boxes[i].X, y, boxes[i].Width, RowHeight);
                if (i == 0)
                {
                    Rectangle button, check;
                    TreeParts(node, boxes[0], y, out button, out check, out content);
                    if (!button.IsEmpty)
                    {
                        Rectangle glyph = new Rectangle(button.X + (button.Width - 9) / 2, button.Y + (button.Height - 9) / 2, 9, 9);
                        g.FillRectangle(Brushes.White, glyph);
                        g.DrawRectangle(SystemPens.ControlDark, glyph.X, glyph.Y, 8, 8);
                        g.DrawLine(Pens.Black, glyph.X + 2, glyph.Y + 4, glyph.X + 6, glyph.Y + 4);
                        if (!node.Expanded)
                        {
                            g.DrawLine(Pens.Black, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Y + 6);
                        }
                    }
                    if (!check.IsEmpty)
                    {
                        GridPaint.DrawCheckBox(g, check, node.CheckState);
                    }
                }
                if (bSelected)
                {
                    g.FillRectangle(SystemBrushes.Highlight, Rectangle.Intersect(content, row));
                }
                object value = node.GetValue(boxes[i].Column);
                if (value is Image)
                {
                    GridPaint.DrawImage(g, (Image)value, Rectangle.Inflate(content, -1, -1));
                }
                else
                {
                    GridPaint.DrawText(g, Convert.ToString(value), Rectangle.Inflate(content, -2, 0), new AppearanceObject(), Font, fore);
                }
            }
            if (IndicatorSize > 0 && node == m_focused)
            {
                int cx = area.Left + IndicatorSize / 2, cy = y + RowHeight / 2;
                g.FillPolygon(Brushes.Black, new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 2, cy) });
            }
            if (node == m_focused && Focused)
            {
                ControlPaint.DrawFocusRectangle(g, row);
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        #endregion
    }
}
