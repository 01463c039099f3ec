// Stands in for DevExpress.XtraTreeList (DevExpress is served by no registry here): a tree with
// columns, drawn by this control. Nodes are appended unbound (AppendNode) or built from a
// DataSource through KeyFieldName/ParentFieldName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// Defines a self-drawn, scrollable tree with columns. Nodes are filled either by AppendNode,
    /// with values by column position, or from a DataSource list, linked through its key and parent
    /// properties. TreeList keeps the root TreeListNodes and the TreeListColumnCollection. Each
    /// change to nodes, columns, values or expansion calls Changed, which is held back while
    /// BeginUpdate calls are open. OnPaint, mouse hit-testing and the scrollbar all work from
    /// VisibleRows, the flattened list of expanded nodes. Most option objects are only stored.
    /// </summary>
    public enum TreeListEditingMode { Default, Inplace, EditForm, FullRowEditor }
    public enum TreeListEditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused, DoubleClick }
    public enum EditFormBindingMode { Default, Direct, BindingSource }
    public enum ScrollVisibility { Never, Always, Auto }

    public class TreeListOptionsBehavior
    {
        /// <summary>
        /// Editable, ReadOnly, EditingMode and EditorShowMode are only stored, and nothing in this
        /// stub reads them. This stub opens no cell editor at all, unlike DevExpress, which shows
        /// in-place editors according to these settings.
        /// </summary>
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public TreeListEditingMode EditingMode { get; set; }
        public TreeListEditorShowMode EditorShowMode { get; set; }
    }

    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        /// <summary>
        /// OnPaint draws no row indicator column whatever ShowIndicator says, unlike DevExpress,
        /// which shows an indicator panel at the left when it is true. EnableAppearanceEvenRow is
        /// likewise ignored here.
        /// </summary>
        public bool ShowIndicator { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListOptionsCustomization
    {
        public DefaultBoolean AllowModifyDependencies { get; set; }
        public DefaultBoolean AllowModifyTasks { get; set; }
        public DefaultBoolean AllowModifyProgress { get; set; }
        /// <summary>
        /// Column headers in this stub cannot be dragged or resized by the user, so these two flags
        /// change nothing. In DevExpress they allow reordering and resizing columns with the mouse.
        /// </summary>
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
    }

    public class TreeListOptionsEditForm
    {
        public int EditFormColumnCount { get; set; } = 3;
        public EditFormBindingMode BindingMode { get; set; }
        public DefaultBoolean ShowOnDoubleClick { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        /// <summary>
        /// Only Row.BackColor is used when painting here, and the focused row always takes the
        /// system highlight colours. EvenRow, OddRow, FocusedRow, HeaderPanel and BandPanel are
        /// never read, whereas DevExpress applies them to the matching elements.
        /// </summary>
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject BandPanel { get; } = new AppearanceObject();
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>A tree whose nodes carry one value per column.</summary>
    public class TreeList : Control, ISupportInitialize, IBatchUpdateable
    {
        private readonly TreeListColumnCollection columns;
        private readonly TreeListNodes nodes;
        private readonly VScrollBar vScroll = new VScrollBar();
        private object dataSource;
        private int updateLevel;
        private int nextId;
        private TreeListNode focused;
        private int topIndex;

        public TreeList()
        {
            columns = new TreeListColumnCollection(this);
            nodes = new TreeListNodes(this, null);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            vScroll.Dock = DockStyle.Right;
            vScroll.Visible = false;
            vScroll.ValueChanged += (s, e) => { topIndex = vScroll.Value; Invalidate(); };
            Controls.Add(vScroll);
            Size = new Size(300, 200);
        }

        public TreeListColumnCollection Columns { get { return columns; } }
        public TreeListNodes Nodes { get { return nodes; } }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsEditForm OptionsEditForm { get; } = new TreeListOptionsEditForm();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public bool ActiveFilterEnabled { get; set; } = true;
        public int TreeLevelWidth { get; set; } = 18;
        public int MinWidth { get; set; }
        public int RowHeight { get; set; } = -1;
        /// <summary>
        /// Only a vertical scrollbar exists in this stub. Columns wider than TreeAreaWidth are
        /// clipped rather than scrolled, so this setting is ignored, unlike DevExpress, which can
        /// show a horizontal scrollbar.
        /// </summary>
        public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set
            {
                if (value == focused) return;
                TreeListNode old = focused;
                focused = value;
                Invalidate();
                FocusedNodeChangedEventHandler h = FocusedNodeChanged;
                if (h != null) h(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            return AppendNode(nodeData, parentNode, null);
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            TreeListNode n = new TreeListNode(this, nextId++, parentNode);
            object[] values = nodeData as object[];
            if (values != null) n.SetValues(values);
            else if (nodeData != null) n.SetValues(new[] { nodeData });
            n.Tag = tag;
            (parentNode != null ? parentNode.Nodes : nodes).AddNode(n);
            Changed();
            return n;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId)
        {
            return AppendNode(nodeData, FindNodeByID(parentNodeId));
        }

        public TreeListNode FindNodeByID(int id)
        {
            foreach (TreeListNode n in AllNodes()) if (n.Id == id) return n;
            return null;
        }

        internal IEnumerable<TreeListNode> AllNodes()
        {
            Stack<TreeListNode> stack = new Stack<TreeListNode>();
            for (int i = nodes.Count - 1; i >= 0; i--) stack.Push(nodes[i]);
            while (stack.Count > 0)
            {
                TreeListNode n = stack.Pop();
                yield return n;
                for (int i = n.Nodes.Count - 1; i >= 0; i--) stack.Push(n.Nodes[i]);
            }
        }

        public void ClearNodes() { nodes.Clear(); focused = null; Changed(); }

        public void ExpandAll() { foreach (TreeListNode n in AllNodes()) n.ExpandedSilently = true; Changed(); }
        public void CollapseAll() { foreach (TreeListNode n in AllNodes()) n.ExpandedSilently = false; Changed(); }

        public void BeginUpdate() { updateLevel++; }
        public void EndUpdate() { if (updateLevel > 0) updateLevel--; if (updateLevel == 0) Changed(); }
        public void CancelUpdate() { if (updateLevel > 0) updateLevel--; }
        public bool IsUpdateLocked { get { return updateLevel > 0; } }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        /// <summary>A list of objects; columns and nodes are made from their properties.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                IBindingList bl = value as IBindingList;
                if (bl != null) bl.ListChanged += OnListChanged;
                PopulateFromDataSource();
            }
        }

        public void RefreshDataSource() { PopulateFromDataSource(); }

        private void OnListChanged(object sender, ListChangedEventArgs e) { PopulateFromDataSource(); }

        internal virtual string DataKeyFieldName { get { return KeyFieldName; } }
        internal virtual string DataParentFieldName { get { return ParentFieldName; } }

        protected virtual void PopulateFromDataSource()
        {
            nodes.Clear();
            focused = null;
            IList list = ListOf(dataSource);
            if (list == null) { Changed(); return; }
            PropertyDescriptorCollection props = list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : ListItemProperties(list);
            if (props != null && columns.Count == 0)
            {
                int vi = 0;
                foreach (PropertyDescriptor p in props)
                {
                    if (p.Name == DataKeyFieldName || p.Name == DataParentFieldName) continue;
                    TreeListColumn c = columns.Add();
                    c.FieldName = p.Name; c.Caption = p.DisplayName; c.Name = "col" + p.Name; c.VisibleIndex = vi++;
                }
            }
            PropertyDescriptor key = props != null ? props.Find(DataKeyFieldName, true) : null;
            PropertyDescriptor parent = props != null ? props.Find(DataParentFieldName, true) : null;
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            List<KeyValuePair<TreeListNode, object>> pending = new List<KeyValuePair<TreeListNode, object>>();
            foreach (object item in list)
            {
                TreeListNode n = new TreeListNode(this, nextId++, null);
                n.DataItem = item;
                object k = key != null ? key.GetValue(item) : null;
                if (k != null && !byKey.ContainsKey(k)) byKey[k] = n;
                pending.Add(new KeyValuePair<TreeListNode, object>(n, parent != null ? parent.GetValue(item) : null));
            }
            foreach (KeyValuePair<TreeListNode, object> kv in pending)
            {
                TreeListNode p;
                if (kv.Value != null && byKey.TryGetValue(kv.Value, out p) && p != kv.Key) { kv.Key.parentNode = p; p.Nodes.AddNode(kv.Key); }
                else nodes.AddNode(kv.Key);
            }
            Changed();
        }

        private static IList ListOf(object source)
        {
            IListSource ls = source as IListSource;
            if (ls != null) return ls.GetList();
            IList l = source as IList;
            if (l != null) return l;
            IEnumerable e = source as IEnumerable;
            if (e != null && !(source is string)) return e.Cast<object>().ToList();
            return null;
        }

        private static PropertyDescriptorCollection ListItemProperties(IList list)
        {
            ITypedList tl = list as ITypedList;
            if (tl != null) return tl.GetItemProperties(null);
            Type t = list.GetType();
            if (t.IsGenericType) return TypeDescriptor.GetProperties(t.GetGenericArguments()[0]);
            return null;
        }

        internal void Changed()
        {
            if (updateLevel > 0) return;
            UpdateScroll();
            Invalidate();
        }

        // ---------- drawing ----------
        protected int RowPixelHeight { get { return RowHeight > 0 ? RowHeight : Font.Height + 6; } }
        protected int HeaderHeight { get { return OptionsView.ShowColumns ? Font.Height + 8 : 0; } }

        internal List<TreeListNode> VisibleRows()
        {
            List<TreeListNode> rows = new List<TreeListNode>();
            AddVisible(nodes, rows);
            return rows;
        }

        private static void AddVisible(TreeListNodes list, List<TreeListNode> rows)
        {
            foreach (TreeListNode n in list)
            {
                rows.Add(n);
                if (n.Expanded) AddVisible(n.Nodes, rows);
            }
        }

        protected List<TreeListColumn> VisibleColumns()
        {
            return columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
        }

        /// <summary>The width given to the columns; the rest (for a Gantt chart) lies to the right.</summary>
        protected virtual int TreeAreaWidth { get { return ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0); } }

        private void UpdateScroll()
        {
            int count = VisibleRows().Count;
            int fit = Math.Max(1, (ClientSize.Height - HeaderHeight) / RowPixelHeight);
            bool need = count > fit && VertScrollVisibility != ScrollVisibility.Never;
            vScroll.Visible = need;
            if (need)
            {
                vScroll.Minimum = 0;
                vScroll.LargeChange = fit;
                vScroll.Maximum = count - 1;
                if (vScroll.Value > count - fit) vScroll.Value = Math.Max(0, count - fit);
            }
            else topIndex = 0;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); UpdateScroll(); }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (!vScroll.Visible) return;
            int v = vScroll.Value - Math.Sign(e.Delta) * 3;
            vScroll.Value = Math.Max(0, Math.Min(v, vScroll.Maximum - vScroll.LargeChange + 1));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int width = TreeAreaWidth;
            List<TreeListColumn> cols = VisibleColumns();
            int rh = RowPixelHeight, hh = HeaderHeight;
            using (StringFormat sf = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
            using (Pen grid = new Pen(Color.FromArgb(220, 220, 220)))
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                g.SetClip(new Rectangle(0, 0, width, ClientSize.Height));
                if (hh > 0)
                {
                    g.FillRectangle(SystemBrushes.Control, 0, 0, width, hh);
                    int x = 0;
                    foreach (TreeListColumn c in cols)
                    {
                        Rectangle r = new Rectangle(x, 0, c.Width, hh);
                        g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                        g.DrawString(c.Caption ?? c.FieldName ?? string.Empty, bold, SystemBrushes.ControlText, new Rectangle(r.X + 3, r.Y, r.Width - 6, r.Height), sf);
                        x += c.Width;
                    }
                }
                List<TreeListNode> rows = VisibleRows();
                int y = hh;
                for (int i = topIndex; i < rows.Count && y < ClientSize.Height; i++, y += rh)
                {
                    TreeListNode n = rows[i];
                    Rectangle rowRect = new Rectangle(0, y, width, rh);
                    if (n == focused) g.FillRectangle(SystemBrushes.Highlight, rowRect);
                    else if (Appearance.Row.BackColor != Color.Empty) using (SolidBrush b = new SolidBrush(Appearance.Row.BackColor)) g.FillRectangle(b, rowRect);
                    Brush text = n == focused ? SystemBrushes.HighlightText : SystemBrushes.WindowText;
                    int x = 0;
                    for (int ci = 0; ci < cols.Count; ci++)
                    {
                        TreeListColumn c = cols[ci];
                        Rectangle cell = new Rectangle(x, y, c.Width, rh);
                        int textLeft = cell.X + 3;
                        if (ci == 0)
                        {
                            int indent = n.Level * TreeLevelWidth;
                            if (n.HasChildren)
                            {
                                Rectangle box = new Rectangle(cell.X + indent + 4, y + rh / 2 - 4, 9, 9);
                                g.FillRectangle(Brushes.White, box);
                                g.DrawRectangle(Pens.Gray, box);
                                g.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 7, box.Y + 4);
                                if (!n.Expanded) g.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 7);
                            }
                            textLeft = cell.X + indent + TreeLevelWidth;
                        }
                        string s = c.Format.GetDisplayText(n.GetValue(c));
                        g.DrawString(s, Font, text, new Rectangle(textLeft, y, Math.Max(0, cell.Right - textLeft - 2), rh), sf);
                        if (OptionsView.ShowVertLines) g.DrawLine(grid, cell.Right - 1, y, cell.Right - 1, y + rh);
                        x += c.Width;
                    }
                    if (OptionsView.ShowHorzLines) g.DrawLine(grid, 0, y + rh - 1, width, y + rh - 1);
                }
                g.ResetClip();
            }
        }

        internal TreeListNode NodeAtY(int y)
        {
            if (y < HeaderHeight) return null;
            int i = topIndex + (y - HeaderHeight) / RowPixelHeight;
            List<TreeListNode> rows = VisibleRows();
            return i >= 0 && i < rows.Count ? rows[i] : null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.X >= TreeAreaWidth) return;
            TreeListNode n = NodeAtY(e.Y);
            if (n == null) return;
            List<TreeListColumn> cols = VisibleColumns();
            int first = cols.Count > 0 ? cols[0].Width : 0;
            int glyph = n.Level * TreeLevelWidth;
            if (n.HasChildren && e.X >= glyph && e.X < glyph + TreeLevelWidth && e.X < first) n.Expanded = !n.Expanded;
            FocusedNode = n;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (focused != null && focused.HasChildren) focused.Expanded = !focused.Expanded;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        /// <summary>
        /// These flags are only stored. Clicking a header never sorts, and no cell editor is shown,
        /// unlike DevExpress, where AllowSort and AllowEdit govern header sorting and in-place
        /// editing.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
    }

    public class TreeListColumn
    {
        private int visibleIndex = -1;
        internal TreeList owner;

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public int Width { get; set; } = 75;
        public int MinWidth { get; set; } = 20;
        public int AbsoluteIndex { get { return owner == null ? -1 : owner.Columns.IndexOf(this); } }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();
        public object Tag { get; set; }
        public TreeList TreeList { get { return owner; } }

        /// <summary>The column's place among shown columns; -1 hides it.</summary>
        public int VisibleIndex
        {
            get { return visibleIndex; }
            set { visibleIndex = value; if (owner != null) owner.Changed(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                if (value) visibleIndex = owner == null ? 0 : owner.Columns.Where(c => c.Visible).Select(c => c.VisibleIndex + 1).DefaultIfEmpty(0).Max();
                else visibleIndex = -1;
                if (owner != null) owner.Changed();
            }
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly TreeList owner;
        private readonly List<TreeListColumn> items = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }

        public int Count { get { return items.Count; } }
        public TreeListColumn this[int index] { get { return items[index]; } }
        /// <summary>A column by field name (or by name).</summary>
        public TreeListColumn this[string fieldName]
        {
            get { return items.FirstOrDefault(c => c.FieldName == fieldName) ?? items.FirstOrDefault(c => c.Name == fieldName); }
        }
        public TreeListColumn ColumnByFieldName(string fieldName) { return items.FirstOrDefault(c => c.FieldName == fieldName); }
        public TreeListColumn ColumnByName(string name) { return items.FirstOrDefault(c => c.Name == name); }

        public TreeListColumn Add()
        {
            TreeListColumn c = new TreeListColumn();
            Add(c);
            return c;
        }
        public void Add(TreeListColumn column)
        {
            column.owner = owner;
            items.Add(column);
            owner.Changed();
        }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) Add(c); }
        public void Remove(TreeListColumn column) { items.Remove(column); owner.Changed(); }
        public void Clear() { items.Clear(); owner.Changed(); }
        public int IndexOf(TreeListColumn column) { return items.IndexOf(column); }
        public IEnumerator<TreeListColumn> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList owner;
        internal TreeListNode parentNode;
        private readonly TreeListNodes children;
        private readonly Dictionary<int, object> values = new Dictionary<int, object>();
        private bool expanded;

        internal TreeListNode(TreeList owner, int id, TreeListNode parent)
        {
            this.owner = owner;
            Id = id;
            parentNode = parent;
            children = new TreeListNodes(owner, this);
        }

        public int Id { get; private set; }
        public TreeList TreeList { get { return owner; } }
        public TreeListNode ParentNode { get { return parentNode; } }
        public TreeListNodes Nodes { get { return children; } }
        public bool HasChildren { get { return children.Count > 0; } }
        public object Tag { get; set; }
        public bool Checked { get; set; }
        public int Level { get { int l = 0; for (TreeListNode p = parentNode; p != null; p = p.parentNode) l++; return l; } }
        internal object DataItem { get; set; }

        public bool Expanded { get { return expanded; } set { expanded = value; owner.Changed(); } }
        internal bool ExpandedSilently { set { expanded = value; } }
        public void Expand() { Expanded = true; }
        public void Expand(bool animate) { Expanded = true; }
        public void Collapse() { Expanded = false; }
        public void ExpandAll() { expanded = true; foreach (TreeListNode n in children) n.ExpandAll(); owner.Changed(); }

        internal void SetValues(object[] data) { for (int i = 0; i < data.Length; i++) values[i] = data[i]; }

        public object GetValue(TreeListColumn column)
        {
            if (column == null) return null;
            if (DataItem != null && !string.IsNullOrEmpty(column.FieldName))
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(DataItem).Find(column.FieldName, true);
                return p != null ? p.GetValue(DataItem) : null;
            }
            object v;
            return values.TryGetValue(column.AbsoluteIndex, out v) ? v : null;
        }

        public object GetValue(int columnIndex) { return columnIndex >= 0 && columnIndex < owner.Columns.Count ? GetValue(owner.Columns[columnIndex]) : null; }
        public object GetValue(string fieldName) { return GetValue(owner.Columns[fieldName]); }

        public void SetValue(TreeListColumn column, object value)
        {
            if (column == null) return;
            if (DataItem != null && !string.IsNullOrEmpty(column.FieldName))
            {
                PropertyDescriptor p = TypeDescriptor.GetProperties(DataItem).Find(column.FieldName, true);
                if (p != null && !p.IsReadOnly) p.SetValue(DataItem, value);
            }
            else values[column.AbsoluteIndex] = value;
            owner.Changed();
        }
        public void SetValue(int columnIndex, object value) { SetValue(owner.Columns[columnIndex], value); }

        public object this[object column]
        {
            get
            {
                TreeListColumn c = column as TreeListColumn;
                if (c != null) return GetValue(c);
                if (column is int) return GetValue((int)column);
                return GetValue(Convert.ToString(column));
            }
            set
            {
                TreeListColumn c = column as TreeListColumn;
                if (c == null) c = column is int ? owner.Columns[(int)column] : owner.Columns[Convert.ToString(column)];
                SetValue(c, value);
            }
        }

        public string GetDisplayText(TreeListColumn column)
        {
            return column == null ? string.Empty : column.Format.GetDisplayText(GetValue(column));
        }
        public string GetDisplayText(int columnIndex) { return GetDisplayText(owner.Columns[columnIndex]); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeList owner;
        private readonly TreeListNode parent;
        private readonly List<TreeListNode> items = new List<TreeListNode>();

        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }

        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        public TreeListNode FirstNode { get { return items.Count > 0 ? items[0] : null; } }
        public TreeListNode LastNode { get { return items.Count > 0 ? items[items.Count - 1] : null; } }
        public TreeListNode ParentNode { get { return parent; } }
        public TreeList TreeList { get { return owner; } }

        internal void AddNode(TreeListNode n) { items.Add(n); }
        public void Remove(TreeListNode node) { items.Remove(node); owner.Changed(); }
        public void Clear() { items.Clear(); owner.Changed(); }
        public int IndexOf(TreeListNode node) { return items.IndexOf(node); }
        public IEnumerator<TreeListNode> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
