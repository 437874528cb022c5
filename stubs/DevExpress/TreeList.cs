// Stand-in for DevExpress WinForms (XtraTreeList: TreeList, columns, nodes and their events): the
// types and members CalvoVo uses, written from those callers; the tree is shown in a TreeView.
// Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum DragNodesMode { None, Single }

    public enum DropNodesMode { Default, Advanced }

    public enum TreeListEditorShowMode { Default, DoubleClick }

    public enum TreeListEditingMode { Default, Inplace }

    public enum TreeListViewStyle { Default, TreeView }

    public enum HitInfoType { None, Cell, Button }

    #region Options

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        /// <summary>
        /// EditorShowMode is only stored. A double-click never opens an editor here, and the editor
        /// opens only through ShowEditor. In DevExpress, DoubleClick opens the editor on a
        /// double-click.
        /// </summary>
        public TreeListEditorShowMode EditorShowMode { get; set; }
        /// <summary>
        /// Only stored. The TreeView underneath expands and collapses a node on a double-click
        /// whatever this value is, unlike DevExpress, which obeys it.
        /// </summary>
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool CloseEditorOnLostFocus { get; set; }
        public TreeListEditingMode EditingMode { get; set; }
    }

    public class TreeListOptionsView
    {
        /// <summary>
        /// EnableAppearanceOddRow is only stored and rows are never striped, unlike DevExpress,
        /// which paints odd rows with Appearance.OddRow when it is true.
        /// </summary>
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class TreeListOptionsSelection
    {
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
        /// <summary>
        /// Only stored, and the TreeView selects one node at a time, unlike DevExpress, where true
        /// lets several nodes be selected.
        /// </summary>
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsDragAndDrop
    {
        public DragNodesMode DragNodesMode { get; set; }
        public DropNodesMode DropNodesMode { get; set; }
        public bool ExpandNodeOnDrag { get; set; } = true;
        public bool AcceptOuterNodes { get; set; }
    }

    public class TreeListOptionsEditForm
    {
        public DefaultBoolean ShowOnDoubleClick { get; set; }
    }

    public class TreeListAppearances
    {
        /// <summary>
        /// Of these, only Row.Font is used, as the TreeView's font. The Row and HotTrackedRow
        /// colours are never painted, unlike DevExpress. The hot-track flag only switches on the
        /// TreeView's own hot tracking.
        /// </summary>
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    #endregion

    #region Event args

    /// <summary>What lies at a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(TreeListNode node, HitInfoType hitInfoType)
        {
            Node = node;
            HitInfoType = hitInfoType;
        }

        public TreeListNode Node { get; }
        public HitInfoType HitInfoType { get; }
    }

    /// <summary>A row was clicked: a grid view's row handle, or a tree list's node and hit info.</summary>
    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle, TreeListNode node, TreeListHitInfo hitInfo)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
            Node = node;
            HitInfo = hitInfo;
        }

        public int RowHandle { get; }
        public TreeListNode Node { get; }
        public TreeListHitInfo HitInfo { get; }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class InvalidNodeExceptionEventArgs : EventArgs
    {
        public InvalidNodeExceptionEventArgs(string errorText)
        {
            ErrorText = errorText;
        }

        public string ErrorText { get; set; }
        public ExceptionMode ExceptionMode { get; set; }
    }

    public delegate void InvalidNodeExceptionEventHandler(object sender, InvalidNodeExceptionEventArgs e);

    public class ValidateNodeEventArgs : EventArgs
    {
        public ValidateNodeEventArgs(TreeListNode node) { Node = node; }

        public TreeListNode Node { get; }
        public bool Valid { get; set; } = true;
    }

    public delegate void ValidateNodeEventHandler(object sender, ValidateNodeEventArgs e);

    public class CalcNodeDragImageIndexEventArgs : EventArgs
    {
        /// <summary>
        /// A handler's ImageIndex is not read after the event, so no drag image is shown.
        /// DevExpress shows the image it names while a node is dragged.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
    }

    public delegate void CalcNodeDragImageIndexEventHandler(object sender, CalcNodeDragImageIndexEventArgs e);

    public class DXDragEventArgs : EventArgs
    {
        internal DXDragEventArgs(IDataObject data, DragDropEffects effect)
        {
            Data = data;
            Effect = effect;
        }

        public IDataObject Data { get; }
        public DragDropEffects Effect { get; }
    }

    #endregion

    #region Unbound data

    /// <summary>Asks a data object for its child objects.</summary>
    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }

        public object Node { get; }
        public IList Children { get; set; }
    }

    /// <summary>Asks a data object for a cell value.</summary>
    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column)
        {
            Node = node;
            Column = column;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    /// <summary>Tells a data object a cell's new value.</summary>
    public class VirtualTreeSetCellValueInfo
    {
        public VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldCellData, object newCellData)
        {
            Node = node;
            Column = column;
            OldCellData = oldCellData;
            NewCellData = newCellData;
        }

        public object Node { get; }
        public TreeListColumn Column { get; }
        public object OldCellData { get; }
        public object NewCellData { get; }
        public bool Cancel { get; set; }
    }

    #endregion

    /// <summary>
    /// Tree list over a TreeView. The data source is either a list (each item a top-level node, cell
    /// values from the property named by a column's FieldName) or a root object implementing
    /// <see cref="IVirtualTreeListData"/> (its children are the top-level nodes). Node text shows the
    /// visible columns; a check-box column is the node's check box. Ids number the top-level nodes
    /// first, in order, then their children.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        /// <summary>A data object that gives a tree list its children and cell values.</summary>
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        private readonly TreeView m_View;
        private object m_DataSource;
        private int m_UpdateCount;
        private bool m_Dirty;
        private bool m_Initializing;
        private bool m_Building;
        private TreeListNode m_FocusedNode;
        private TreeListNode m_EditNode;
        private int m_RowHeight;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            m_View = new TreeView
            {
                Dock = DockStyle.Fill,
                HideSelection = false,
                FullRowSelect = true,
                BorderStyle = System.Windows.Forms.BorderStyle.None
            };
            m_View.NodeMouseClick += View_NodeMouseClick;
            m_View.AfterSelect += View_AfterSelect;
            m_View.AfterCheck += View_AfterCheck;
            m_View.BeforeLabelEdit += View_BeforeLabelEdit;
            m_View.AfterLabelEdit += View_AfterLabelEdit;
            m_View.ItemDrag += View_ItemDrag;
            m_View.DragOver += View_DragOver;
            m_View.DragDrop += (s, e) => OnDragDrop(e);
            m_View.KeyUp += (s, e) => OnKeyUp(e);
            m_View.KeyDown += (s, e) => OnKeyDown(e);
            m_View.DoubleClick += (s, e) => OnDoubleClick(e);
            m_View.MouseDown += (s, e) => OnMouseDown(e);
            Controls.Add(m_View);
        }

        #region Options and appearance

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsEditForm OptionsEditForm { get; } = new TreeListOptionsEditForm();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// HorzScrollStep, MinWidth and ViewStyle are only stored and change nothing here.
        /// DevExpress uses them for horizontal scrolling, the minimum width and the row style.
        /// </summary>
        public int HorzScrollStep { get; set; }
        public int MinWidth { get; set; }
        public TreeListViewStyle ViewStyle { get; set; }

        public int RowHeight
        {
            get => m_RowHeight;
            set
            {
                m_RowHeight = value;
                if (value > 0) m_View.ItemHeight = value;
            }
        }

        public int TreeLevelWidth
        {
            get => m_View.Indent;
            set { if (value > 0) m_View.Indent = value; }
        }

        public override bool AllowDrop
        {
            get => base.AllowDrop;
            set
            {
                base.AllowDrop = value;
                m_View.AllowDrop = value;
            }
        }

        #endregion

        #region Events

        public event RowClickEventHandler RowClick;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event InvalidNodeExceptionEventHandler InvalidNodeException;
        public event ValidateNodeEventHandler ValidateNode;
        public event CalcNodeDragImageIndexEventHandler CalcNodeDragImageIndex;

        #endregion

        #region Data

        public TreeListColumnCollection Columns { get; }

        /// <summary>The top-level nodes.</summary>
        public TreeListNodes Nodes { get; } = new TreeListNodes();

        public object DataSource
        {
            get => m_DataSource;
            set
            {
                m_DataSource = value;
                RefreshDataSource();
            }
        }

        /// <summary>Reads the data source again and rebuilds the nodes.</summary>
        public void RefreshDataSource()
        {
            if (m_UpdateCount > 0 || m_Initializing)
            {
                m_Dirty = true;
                return;
            }
            m_Dirty = false;
            Build();
        }

        /// <summary>Reads the cell values again into the shown nodes.</summary>
        public override void Refresh()
        {
            if (m_UpdateCount == 0 && !m_Initializing)
            {
                m_Building = true;
                try
                {
                    foreach (var node in AllNodes()) ShowNode(node);
                }
                finally
                {
                    m_Building = false;
                }
            }
            base.Refresh();
        }

        public void BeginUpdate()
        {
            if (m_UpdateCount++ == 0) m_View.BeginUpdate();
        }

        public void EndUpdate()
        {
            if (m_UpdateCount == 0) return;
            if (--m_UpdateCount == 0)
            {
                m_View.EndUpdate();
                if (m_Dirty) RefreshDataSource();
            }
        }

        public void BeginInit() => m_Initializing = true;

        public void EndInit()
        {
            m_Initializing = false;
            RefreshDataSource();
        }

        #endregion

        #region Nodes, focus and editing

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            var hit = m_View.HitTest(point);
            var node = hit.Node?.Tag as TreeListNode;
            var type = (node == null) ? HitInfoType.None
                     : (hit.Location == TreeViewHitTestLocations.PlusMinus) ? HitInfoType.Button
                     : HitInfoType.Cell;
            return new TreeListHitInfo(node, type);
        }

        public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e) => new DXDragEventArgs(e.Data, e.Effect);

        /// <summary>The node's position among its siblings, or -1.</summary>
        public int GetNodeIndex(TreeListNode node) => (node == null) ? -1 : Siblings(node).IndexOf(node);

        /// <summary>Moves a node to a position among its siblings.</summary>
        public void SetNodeIndex(TreeListNode node, int index)
        {
            if (node == null) return;
            var siblings = Siblings(node);
            if (!siblings.Remove(node)) return;
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), node);
            var treeNodes = (node.TreeNode.Parent == null) ? m_View.Nodes : node.TreeNode.Parent.Nodes;
            m_View.BeginUpdate();
            try
            {
                treeNodes.Remove(node.TreeNode);
                treeNodes.Insert(siblings.IndexOf(node), node.TreeNode);
            }
            finally
            {
                m_View.EndUpdate();
            }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node?.TreeNode != null) m_View.SelectedNode = node.TreeNode;
        }

        public void SelectNode(TreeListNode node) => SetFocusedNode(node);

        /// <summary>Opens the editor on the focused node's editable text column.</summary>
        public void ShowEditor()
        {
            var node = m_FocusedNode;
            // DevExpress opens the editor on the focused cell. Here the TreeView's label editor is
            // used instead, and it always edits the last visible text column, whatever column a
            // caller has in mind.
            if (node == null || !OptionsBehavior.Editable || EditColumn == null) return;
            m_EditNode = node;
            m_View.LabelEdit = true;
            node.TreeNode.BeginEdit();
        }

        /// <summary>Closes an open editor, keeping its text.</summary>
        public void PostEditor()
        {
            if (m_EditNode?.TreeNode?.IsEditing == true) m_EditNode.TreeNode.EndEdit(false);
        }

        #endregion

        #region Internal

        /// <summary>The last visible column that is edited as text (not a check box).</summary>
        private TreeListColumn EditColumn => VisibleColumns().LastOrDefault(c => !(c.ColumnEdit is RepositoryItemCheckEdit) && !string.IsNullOrEmpty(c.FieldName));

        private TreeListColumn CheckColumn => VisibleColumns().FirstOrDefault(c => c.ColumnEdit is RepositoryItemCheckEdit);

        private IEnumerable<TreeListColumn> VisibleColumns() => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        private List<TreeListNode> Siblings(TreeListNode node) => (node.ParentNode == null) ? Nodes.Items : node.ParentNode.Children;

        private IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Items.AsEnumerable().Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                for (int i = node.Children.Count - 1; i >= 0; i--) stack.Push(node.Children[i]);
            }
        }

        internal object GetCellValue(TreeListNode node, TreeListColumn column)
        {
            if (column == null) return null;
            if (node.Data is IVirtualTreeListData data)
            {
                var info = new VirtualTreeGetCellValueInfo(node.Data, column);
                data.VirtualTreeGetCellValue(info);
                return info.CellData;
            }
            if (string.IsNullOrEmpty(column.FieldName) || node.Data == null) return null;
            return TypeDescriptor.GetProperties(node.Data)[column.FieldName]?.GetValue(node.Data);
        }

        private bool SetCellValue(TreeListNode node, TreeListColumn column, object value)
        {
            var old = GetCellValue(node, column);
            if (node.Data is IVirtualTreeListData data)
            {
                var info = new VirtualTreeSetCellValueInfo(node.Data, column, old, value);
                data.VirtualTreeSetCellValue(info);
                return !info.Cancel;
            }
            var property = TypeDescriptor.GetProperties(node.Data)[column.FieldName];
            if (property == null || property.IsReadOnly) return false;
            property.SetValue(node.Data, value);
            return true;
        }

        private static string Key(TreeListNode node) => node.Level + "|" + node.GetDisplayTextAll();

        /// <summary>Creates the nodes from the data source, keeping expanded and focused nodes.</summary>
        private void Build()
        {
            var expanded = new HashSet<string>(AllNodes().Where(n => n.TreeNode?.IsExpanded == true).Select(Key));
            var focusedKey = (m_FocusedNode != null) ? Key(m_FocusedNode) : null;

            var roots = new List<object>();
            if (m_DataSource is IVirtualTreeListData rootData)
                roots.AddRange(ChildrenOf(rootData));
            else if (m_DataSource != null && ListBindingHelper.GetList(m_DataSource) is IEnumerable list)
                roots.AddRange(list.Cast<object>());

            Nodes.Items.Clear();
            foreach (var data in roots)
                Nodes.Items.Add(CreateNode(data, null));
            int id = 0;
            foreach (var node in Nodes.Items) node.Id = id++;
            foreach (var node in AllNodes().Where(n => n.Level > 0)) node.Id = id++;

            m_Building = true;
            m_View.BeginUpdate();
            try
            {
                m_View.CheckBoxes = CheckColumn != null;
                if (Appearance.Row.Font != null) m_View.Font = Appearance.Row.Font;
                m_View.HotTracking = OptionsSelection.EnableAppearanceHotTrackedRow == DefaultBoolean.True;
                m_View.Nodes.Clear();
                foreach (var node in Nodes.Items) m_View.Nodes.Add(CreateTreeNode(node));
                TreeListNode focus = null;
                foreach (var node in AllNodes())
                {
                    if (expanded.Contains(Key(node))) node.TreeNode.Expand();
                    if (focus == null && Key(node) == focusedKey) focus = node;
                }
                m_FocusedNode = focus;
                m_View.SelectedNode = focus?.TreeNode;
            }
            finally
            {
                m_View.EndUpdate();
                m_Building = false;
            }
        }

        private IEnumerable<object> ChildrenOf(IVirtualTreeListData data)
        {
            var info = new VirtualTreeGetChildNodesInfo(data);
            data.VirtualTreeGetChildNodes(info);
            return info.Children?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        private TreeListNode CreateNode(object data, TreeListNode parent)
        {
            var node = new TreeListNode(this, data, parent);
            if (data is IVirtualTreeListData virtualData)
            {
                foreach (var child in ChildrenOf(virtualData))
                    node.Children.Add(CreateNode(child, node));
            }
            return node;
        }

        private TreeNode CreateTreeNode(TreeListNode node)
        {
            var treeNode = new TreeNode { Tag = node };
            node.TreeNode = treeNode;
            ShowNode(node);
            foreach (var child in node.Children) treeNode.Nodes.Add(CreateTreeNode(child));
            return treeNode;
        }

        /// <summary>Shows a node's cell values: text columns as its text, the check column as its check box.</summary>
        private void ShowNode(TreeListNode node)
        {
            if (node.TreeNode == null) return;
            // Columns are not laid out side by side under headers as in DevExpress. The visible
            // text columns' values are joined into the node's single label, three spaces apart,
            // and Caption and Width are not used.
            var texts = VisibleColumns().Where(c => !(c.ColumnEdit is RepositoryItemCheckEdit)).Select(c => Convert.ToString(GetCellValue(node, c)));
            node.TreeNode.Text = string.Join("   ", texts);
            var check = CheckColumn;
            // Only the first visible check-box column becomes the node's check box, unlike
            // DevExpress, which shows a check editor in every such column.
            if (check != null) node.TreeNode.Checked = GetCellValue(node, check) is bool b && b;
        }

        #endregion

        #region TreeView events

        private void View_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            var node = e.Node?.Tag as TreeListNode;
            if (node == null) return;
            var hitInfo = CalcHitInfo(e.Location);
            m_View.SelectedNode = e.Node;
            RowClick?.Invoke(this, new RowClickEventArgs(e, node.Id, node, hitInfo));
        }

        private void View_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (m_Building) return;
            var old = m_FocusedNode;
            m_FocusedNode = e.Node?.Tag as TreeListNode;
            if (old != m_FocusedNode)
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(m_FocusedNode));
        }

        private void View_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (m_Building || e.Action == TreeViewAction.Unknown) return;
            var node = e.Node?.Tag as TreeListNode;
            var column = CheckColumn;
            if (node == null || column == null) return;
            var check = (RepositoryItemCheckEdit)column.ColumnEdit;
            var old = GetCellValue(node, column);
            if (!check.RaiseEditValueChanging(this, e.Node.Checked) || !SetCellValue(node, column, e.Node.Checked))
            {
                m_Building = true;
                e.Node.Checked = old is bool b && b;
                m_Building = false;
                return;
            }
            check.RaiseCheckedChanged(this);
        }

        private void View_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var node = e.Node?.Tag as TreeListNode;
            if (node == null || node != m_EditNode || EditColumn == null)
            {
                e.CancelEdit = true;
                return;
            }
            e.Node.Text = Convert.ToString(GetCellValue(node, EditColumn));
        }

        private void View_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            var node = e.Node?.Tag as TreeListNode;
            var label = e.Label;
            // The tree view's own text is not kept: the node text is shown again from the data.
            e.CancelEdit = true;
            m_View.LabelEdit = false;
            m_EditNode = null;
            if (node == null) return;
            if (IsHandleCreated)
                BeginInvoke(new Action(() => CommitEdit(node, label)));
            else
                CommitEdit(node, label);
        }

        /// <summary>Writes an edited value, asks ValidateNode and puts the old value back when it is refused.</summary>
        private void CommitEdit(TreeListNode node, string label)
        {
            var column = EditColumn;
            if (label == null || column == null)
            {
                ShowNode(node);
                return;
            }
            var old = GetCellValue(node, column);
            if (!SetCellValue(node, column, label))
            {
                ShowNode(node);
                return;
            }
            var validate = new ValidateNodeEventArgs(node);
            // ValidateNode is raised after each committed text edit, and a refusal writes the old
            // value back. In DevExpress it is raised when the focused node is about to lose focus,
            // and a refusal keeps the focus on that node.
            ValidateNode?.Invoke(this, validate);
            if (!validate.Valid)
            {
                SetCellValue(node, column, old);
                var invalid = new InvalidNodeExceptionEventArgs("Invalid value");
                InvalidNodeException?.Invoke(this, invalid);
                if (invalid.ExceptionMode == ExceptionMode.DisplayError)
                    MessageBox.Show(this, invalid.ErrorText, Text);
            }
            if (node.TreeNode?.TreeView != null) ShowNode(node);
        }

        private void View_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (OptionsDragAndDrop.DragNodesMode == DragNodesMode.None) return;
            if (!((e.Item as TreeNode)?.Tag is TreeListNode node)) return;
            CalcNodeDragImageIndex?.Invoke(this, new CalcNodeDragImageIndexEventArgs());
            m_View.DoDragDrop(node, DragDropEffects.Move);
        }

        private void View_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = (e.Data.GetDataPresent(typeof(TreeListNode)) && OptionsDragAndDrop.DragNodesMode != DragNodesMode.None)
                ? DragDropEffects.Move
                : DragDropEffects.None;
            OnDragOver(e);
        }

        #endregion
    }

    public class TreeListColumnCollection : System.Collections.ObjectModel.Collection<TreeListColumn>
    {
        private readonly TreeList m_Owner;

        internal TreeListColumnCollection(TreeList owner) { m_Owner = owner; }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            for (int i = 0; i < Count; i++) this[i].AbsoluteIndex = i;
        }
    }

    /// <summary>A list of nodes (the top-level nodes of a tree list).</summary>
    public class TreeListNodes
    {
        /// <summary>
        /// Only Count and the indexer are public here. The DevExpress TreeListNodes collection also
        /// lets callers add and remove nodes.
        /// </summary>
        internal List<TreeListNode> Items { get; } = new List<TreeListNode>();

        public int Count => Items.Count;

        public TreeListNode this[int index] => Items[index];
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumnOptions
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A tree list column: the cell value named by FieldName (or given by unbound data).</summary>
    public class TreeListColumn
    {
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>
        /// OptionsColumn and OptionsFilter are only stored. With no column headers, there is no
        /// moving, sizing, sorting or filtering of columns, unlike DevExpress.
        /// </summary>
        public TreeListColumnOptions OptionsColumn { get; } = new TreeListColumnOptions();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public string Caption { get; set; }
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; } = "";
        public int MinWidth { get; set; }
        public string Name { get; set; } = "";
        public bool Visible { get; set; }
        /// <summary>
        /// Visible and VisibleIndex are independent here, so setting one never changes the other.
        /// In DevExpress, a VisibleIndex of -1 hides a column, and making a column visible gives it
        /// an index.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public int Width { get; set; }

        /// <summary>The column's position in the tree list's Columns.</summary>
        public int AbsoluteIndex { get; internal set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    using DevExpress.XtraTreeList.Columns;

    /// <summary>A node of a tree list: its data object, level and id.</summary>
    public class TreeListNode
    {
        internal TreeListNode(TreeList treeList, object data, TreeListNode parent)
        {
            TreeList = treeList;
            Data = data;
            ParentNode = parent;
            Level = (parent == null) ? 0 : parent.Level + 1;
        }

        internal object Data { get; }
        internal List<TreeListNode> Children { get; } = new List<TreeListNode>();
        internal TreeNode TreeNode { get; set; }

        internal TreeList TreeList { get; }
        internal TreeListNode ParentNode { get; }
        public int Id { get; internal set; }
        public int Level { get; }

        /// <summary>The value of a column, given as a TreeListColumn, a field name or a column index.</summary>
        public object GetValue(object column)
        {
            var treeListColumn = FindColumn(column);
            // A field with no column is read from a list item directly.
            if (treeListColumn == null && column is string fieldName && Data != null && !(Data is TreeList.IVirtualTreeListData))
                return TypeDescriptor.GetProperties(Data)[fieldName]?.GetValue(Data);
            return TreeList.GetCellValue(this, treeListColumn);
        }

        public string GetDisplayText(string fieldName) => Convert.ToString(GetValue(fieldName));

        /// <summary>
        /// A node not yet put in the TreeView reads false and drops a value set on it, unlike
        /// DevExpress, where a node keeps its check state.
        /// </summary>
        public bool Checked
        {
            get => TreeNode?.Checked ?? false;
            set { if (TreeNode != null) TreeNode.Checked = value; }
        }

        /// <summary>
        /// Indeterminate is not kept. It reads back as Unchecked, and setting it unchecks the node,
        /// unlike DevExpress, whose nodes hold a three-state check.
        /// </summary>
        public CheckState CheckState
        {
            get => Checked ? CheckState.Checked : CheckState.Unchecked;
            set => Checked = (value == CheckState.Checked);
        }

        /// <summary>The node's text cells (not its check box), to know the node again after a rebuild.</summary>
        internal string GetDisplayTextAll() => string.Join("|", TreeList.Columns.Where(c => !(c.ColumnEdit is RepositoryItemCheckEdit)).Select(c => Convert.ToString(TreeList.GetCellValue(this, c))));

        private TreeListColumn FindColumn(object column)
        {
            switch (column)
            {
                case TreeListColumn treeListColumn: return treeListColumn;
                case int index: return (index >= 0 && index < TreeList.Columns.Count) ? TreeList.Columns[index] : null;
                case string name:
                    return TreeList.Columns.FirstOrDefault(c => string.Equals(c.FieldName, name, StringComparison.OrdinalIgnoreCase))
                        ?? TreeList.Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
                default: return null;
            }
        }
    }
}

// Namespace the callers import without using anything from it.
namespace DevExpress.XtraTreeList.Nodes.Operations { internal static class OperationsNamespaceStandIn { } }
