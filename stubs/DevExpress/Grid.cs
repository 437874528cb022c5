// Stand-in for DevExpress WinForms (XtraGrid: GridControl, GridView, GridColumn and their events):
// the types and members CalvoVo and DXLibrary use, written from those callers; a GridView
// shows its rows in a DataGridView hosted by the GridControl. Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Grid host. Shows its MainView's rows; when the main view answers the master-row events for a
    /// level in <see cref="LevelTree"/>, the focused row's detail rows are shown below it.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        /// <summary>Row handle meaning "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        private BaseView m_MainView;
        private object m_DataSource;
        private readonly Panel m_DetailHost = new Panel { Dock = DockStyle.Bottom, Visible = false };
        private readonly Splitter m_DetailSplitter = new Splitter { Dock = DockStyle.Bottom, Visible = false };
        private GridView m_DetailView;

        public GridControl()
        {
            Controls.Add(m_DetailSplitter);
            Controls.Add(m_DetailHost);
            ViewCollection = new ViewCollection(this);
        }

        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public ViewCollection ViewCollection { get; }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        public GridEmbeddedNavigator EmbeddedNavigator { get; } = new GridEmbeddedNavigator();

        public BaseView MainView
        {
            get => m_MainView;
            set
            {
                if (m_MainView == value) return;
                if (m_MainView is GridView oldView)
                {
                    Controls.Remove(oldView.Table);
                    oldView.Table.KeyDown -= Table_KeyDown;
                }
                m_MainView = value;
                if (m_MainView is GridView view)
                {
                    view.GridControl = this;
                    view.Table.Dock = DockStyle.Fill;
                    view.Table.KeyDown += Table_KeyDown;
                    Controls.Add(view.Table);
                    view.Table.BringToFront();
                    if (m_DataSource != null) view.SetDataSource(m_DataSource);
                }
            }
        }

        public object DataSource
        {
            get => m_DataSource;
            set
            {
                m_DataSource = value;
                (m_MainView as GridView)?.SetDataSource(value);
            }
        }

        public void BeginUpdate() => (m_MainView as GridView)?.BeginUpdate();

        public void EndUpdate() => (m_MainView as GridView)?.EndUpdate();

        /// <summary>Reads the data source again (needed after a plain list changed).</summary>
        public void RefreshDataSource() => (m_MainView as GridView)?.RefreshData();

        public void BeginInit() { }

        public void EndInit() => (m_MainView as GridView)?.RefreshData();

        private void Table_KeyDown(object sender, KeyEventArgs e) => OnKeyDown(e);

        /// <summary>Shows the detail rows of the main view's focused row, when it has any.</summary>
        internal void UpdateDetail()
        {
            // Only the first level node is used, and the focused master row's detail rows appear
            // in one panel docked below the grid. In DevExpress, each master row expands in place
            // to show its detail views, with a tab for each relation when there are several.
            var master = m_MainView as GridView;
            var node = LevelTree.Nodes.FirstOrDefault();
            var detailView = node?.LevelTemplate as GridView;
            IList children = null;
            if (master != null && detailView != null && master.IsValidHandle(master.FocusedRowHandle))
                children = master.GetDetailList(master.FocusedRowHandle, node.RelationName);

            if (children == null || children.Count == 0)
            {
                m_DetailHost.Visible = false;
                m_DetailSplitter.Visible = false;
                return;
            }
            if (m_DetailView != detailView)
            {
                m_DetailHost.Controls.Clear();
                m_DetailView = detailView;
                detailView.Table.Dock = DockStyle.Fill;
                m_DetailHost.Controls.Add(detailView.Table);
            }
            detailView.SetDataSource(children);
            m_DetailHost.Height = Math.Max(60, Height / 3);
            m_DetailHost.Visible = true;
            m_DetailSplitter.Visible = true;
        }
    }

    public class ViewCollection : System.Collections.ObjectModel.Collection<BaseView>
    {
        private readonly GridControl m_Owner;

        internal ViewCollection(GridControl owner) { m_Owner = owner; }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views)
            {
                Add(view);
                if (view.GridControl == null) view.GridControl = m_Owner;
            }
        }
    }

    /// <summary>A detail level: the view template that shows a relation's rows.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelNodeCollection : System.Collections.ObjectModel.Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes) Add(node);
        }
    }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridEmbeddedNavigator
    {
        public Padding Margin { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumnOptions
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; }
        public DefaultBoolean AllowMerge { get; set; }
        public DefaultBoolean AllowSort { get; set; }
    }

    public class GridColumnImageOptions
    {
        public StringAlignment Alignment { get; set; }
    }

    /// <summary>A grid column: shows the row objects' property named by FieldName.</summary>
    public class GridColumn
    {
        private bool m_Visible;
        private int m_VisibleIndex = -1;
        private int m_Width = 75;
        private string m_Caption;

        internal GridView View { get; set; }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public GridColumnOptions OptionsColumn { get; } = new GridColumnOptions();
        public GridColumnImageOptions ImageOptions { get; } = new GridColumnImageOptions();
        public RepositoryItem ColumnEdit { get; set; }
        public string FieldName { get; set; } = "";
        public string Name { get; set; } = "";
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }

        public string Caption { get => m_Caption; set { m_Caption = value; View?.ColumnsChanged(); } }
        public int Width { get => m_Width; set { m_Width = value; View?.ColumnsChanged(); } }
        public bool Visible { get => m_Visible; set { m_Visible = value; View?.ColumnsChanged(); } }
        public int VisibleIndex { get => m_VisibleIndex; set { m_VisibleIndex = value; View?.ColumnsChanged(); } }
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        private readonly GridView m_View;

        internal GridColumnCollection(GridView view) { m_View = view; }

        /// <summary>The column with this field name (or, failing that, this name); null if none.</summary>
        public GridColumn this[string fieldName] =>
            this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase))
            ?? this.FirstOrDefault(c => string.Equals(c.Name, fieldName, StringComparison.OrdinalIgnoreCase));

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = m_View;
            base.InsertItem(index, item);
            m_View.ColumnsChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            m_View.ColumnsChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>Base of grid views.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }
        public string Name { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry only the new handle. The DevExpress class also gives
        /// PrevFocusedRowHandle.
        /// </summary>
        public FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>A cell about to be painted; set Handled when the handler painted it.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, GridColumn column, int rowHandle, object cellValue)
        {
            Graphics = graphics;
            Bounds = bounds;
            Column = column;
            RowHandle = rowHandle;
            CellValue = cellValue;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraTreeList;

    public enum DrawFocusRectStyle { None, RowFocus, RowFullFocus }

    public enum GridEditingMode { Default, Inplace }

    public enum RowVisibleState { Hidden, Visible, Partially }

    #region Options

    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public GridEditingMode EditingMode { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
    }

    public class GridOptionsClipboard
    {
        public DefaultBoolean AllowCopy { get; set; }
    }

    public class GridOptionsCustomization
    {
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; }
        public bool AllowMRUFilterList { get; set; }
        public bool AllowFilterEditor { get; set; }
        public bool AllowFilterIncrementalSearch { get; set; }
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
        public bool ShowAutoFilterRowItem { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
        public DefaultBoolean EnableAppearanceHotTrackedRow { get; set; }
    }

    public class GridOptionsView
    {
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowGroupExpandCollapseButtons { get; set; } = true;
        public bool RowAutoHeight { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; }
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool ShowDetailTabs { get; set; } = true;
        public DefaultBoolean ShowEmbeddedDetailIndent { get; set; }
        public bool AllowZoomDetail { get; set; } = true;
        public bool EnableMasterViewMode { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public DefaultBoolean PrintSelectedGroupChildren { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HotTrackedRow { get; } = new AppearanceObject();
    }

    #endregion

    #region Event args

    public class RowCellStyleEventArgs : EventArgs
    {
        /// <summary>
        /// These arguments carry only the row handle and the appearance, although the stub raises
        /// the event for each cell. In DevExpress they also give the Column and the CellValue.
        /// </summary>
        public RowCellStyleEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle) { RowHandle = rowHandle; }

        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    /// <summary>Drag-over data of a grid drop target.</summary>
    public class DragOverGridEventArgs : DragOverEventArgs
    {
        public DragOverGridEventArgs(object source, object target) : base(source, target) { }

        public Cursor Cursor { get; set; } = Cursors.Default;
        public bool Handled { get; set; }

        public static DragOverGridEventArgs GetDragOverGridEventArgs(DragOverEventArgs e)
        {
            if (e is DragOverGridEventArgs gridArgs) return gridArgs;
            return new DragOverGridEventArgs(e.Source, e.Target)
            {
                InsertType = e.InsertType,
                InsertIndicatorLocation = e.InsertIndicatorLocation,
                Action = e.Action,
                Cursor = (e.Action == DragDropEffects.None) ? Cursors.No : Cursors.Default
            };
        }
    }

    public class DragDropGridEventArgs : DragDropEventArgs
    {
        public DragDropGridEventArgs(object source, object target) : base(source, target) { }
    }

    #endregion

    /// <summary>
    /// Grid view: the rows of its data source (row handle = position in the list) shown in a
    /// DataGridView, with a focused row and column, selected rows, in-place editing gated by the
    /// options and the editing events, and the row, key, paint and master-row events.
    /// </summary>
    public class GridView : BaseView
    {
        private object m_DataSource;
        private IList m_List;
        private object[] m_Rows = new object[0];
        private int m_FocusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn m_FocusedColumn;
        private readonly HashSet<int> m_Selected = new HashSet<int>();
        private int m_UpdateCount;
        private bool m_Dirty;
        private bool m_ColumnsDirty = true;
        private bool m_Initializing;
        private bool m_Syncing;
        private int m_HotRow = -1;
        private int m_RowHeight;
        private bool m_InTableEvent;
        private bool m_RefreshPosted;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            Table = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                BackgroundColor = SystemColors.Window,
                BorderStyle = System.Windows.Forms.BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false
            };
            Table.CellMouseDown += Table_CellMouseDown;
            Table.CellMouseClick += Table_CellMouseClick;
            Table.CurrentCellChanged += Table_CurrentCellChanged;
            Table.CellBeginEdit += Table_CellBeginEdit;
            Table.CellValueChanged += Table_CellValueChanged;
            Table.CellFormatting += Table_CellFormatting;
            Table.CellPainting += Table_CellPainting;
            Table.CellMouseEnter += Table_CellMouseEnter;
            Table.MouseLeave += Table_MouseLeave;
            Table.KeyDown += Table_KeyDown;
            Table.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            Table.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            Table.DataError += (s, e) => e.ThrowException = false;
            Table.HandleCreated += (s, e) => { ApplyLook(); SyncTable(); };
        }

        /// <summary>The DataGridView that shows this view.</summary>
        internal DataGridView Table { get; }

        #region Options and appearance

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsClipboard OptionsClipboard { get; } = new GridOptionsClipboard();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public BorderStyles BorderStyle { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.RowFocus;

        public int RowHeight { get => m_RowHeight; set { m_RowHeight = value; if (value > 0) Table.RowTemplate.Height = value; } }
        public int DetailVerticalIndent { get; set; }
        public string ChildGridLevelName { get; set; }
        public int LevelIndent { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public int DetailHeight { get; set; }
        public int FooterPanelHeight { get; set; }
        public int GroupRowHeight { get; set; }
        public int PreviewIndent { get; set; }
        public int ViewCaptionHeight { get; set; }

        #endregion

        #region Events

        public event RowClickEventHandler RowClick;
        public event KeyEventHandler KeyUp;
        public event EventHandler DoubleClick;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CancelEventHandler ShowingEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        #endregion

        #region Columns

        public GridColumnCollection Columns { get; }

        public ReadOnlyCollection<GridColumn> VisibleColumns =>
            new ReadOnlyCollection<GridColumn>(Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList());

        /// <summary>The focused column; the first visible column until another is focused.</summary>
        public GridColumn FocusedColumn
        {
            get
            {
                if (m_FocusedColumn == null || !Columns.Contains(m_FocusedColumn))
                    m_FocusedColumn = VisibleColumns.FirstOrDefault();
                return m_FocusedColumn;
            }
            set
            {
                m_FocusedColumn = value;
                SyncTable();
            }
        }

        internal void ColumnsChanged()
        {
            m_ColumnsDirty = true;
            if (!m_Initializing) RefreshData();
        }

        #endregion

        #region Rows

        public int RowCount => m_Rows.Length;

        public int DataRowCount => m_Rows.Length;

        public bool IsMultiSelect => OptionsSelection.MultiSelect;

        public int FocusedRowHandle
        {
            get => m_FocusedRowHandle;
            set => SetFocusedRow(value);
        }

        /// <summary>The row object at a handle, or null.</summary>
        public object GetRow(int rowHandle) => IsValidHandle(rowHandle) ? m_Rows[rowHandle] : null;

        /// <summary>The position in the data source of the row at a handle, or -1.</summary>
        public int GetDataSourceRowIndex(int rowHandle) =>
            IsValidHandle(rowHandle) ? (m_List?.IndexOf(m_Rows[rowHandle]) ?? rowHandle) : -1;

        public void FocusInvalidRow() => SetFocusedRow(GridControl.InvalidRowHandle);

        public void ClearSelection()
        {
            m_Selected.Clear();
            SyncTable();
        }

        public void SelectRow(int rowHandle)
        {
            if (!IsValidHandle(rowHandle)) return;
            if (!IsMultiSelect) m_Selected.Clear();
            m_Selected.Add(rowHandle);
            SyncTable();
        }

        /// <summary>Adds a new object to the data source and focuses its row.</summary>
        public void AddNewRow()
        {
            // This stub adds the object to the list at once and focuses it as the last row. A
            // missing, read-only or fixed-size list makes the call do nothing. DevExpress instead
            // focuses its new item row, whose handle is negative, and raises InitNewRow.
            if (m_List == null || m_List.IsReadOnly || m_List.IsFixedSize) return;
            if (m_List is IBindingList bindingList && bindingList.AllowNew)
                bindingList.AddNew();
            else
                m_List.Add(Activator.CreateInstance(ListBindingHelper.GetListItemType(m_DataSource)));
            RefreshData();
            SetFocusedRow(m_Rows.Length - 1);
        }

        /// <summary>Removes the row's object from the data source.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidHandle(rowHandle) || m_List == null || m_List.IsReadOnly || m_List.IsFixedSize) return;
            m_List.Remove(m_Rows[rowHandle]);
            RefreshData();
        }

        /// <summary>The handle of the first row whose field equals the value, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int i = 0; i < m_Rows.Length; i++)
            {
                if (Equals(GetFieldValue(m_Rows[i], fieldName), value))
                    return i;
            }
            return GridControl.InvalidRowHandle;
        }

        public RowVisibleState IsRowVisible(int rowHandle)
        {
            if (!IsValidHandle(rowHandle) || !Table.IsHandleCreated || rowHandle >= Table.Rows.Count) return RowVisibleState.Hidden;
            var shown = Table.GetRowDisplayRectangle(rowHandle, true);
            if (shown.Height <= 0) return RowVisibleState.Hidden;
            var full = Table.GetRowDisplayRectangle(rowHandle, false);
            return (shown.Height < full.Height) ? RowVisibleState.Partially : RowVisibleState.Visible;
        }

        public void MakeRowVisible(int rowHandle)
        {
            if (!IsValidHandle(rowHandle) || !Table.IsHandleCreated || rowHandle >= Table.Rows.Count) return;
            try { Table.FirstDisplayedScrollingRowIndex = rowHandle; }
            catch (InvalidOperationException) { }
        }

        public void MakeColumnVisible(GridColumn column)
        {
            var tableColumn = TableColumn(column);
            if (tableColumn == null || !Table.IsHandleCreated || tableColumn.Displayed) return;
            try { Table.FirstDisplayedScrollingColumnIndex = tableColumn.Index; }
            catch (InvalidOperationException) { }
        }

        public GridHitInfo CalcHitInfo(Point point)
        {
            var hostPoint = (GridControl != null && Table.Parent != null) ? Table.PointToClient(GridControl.PointToScreen(point)) : point;
            var hit = Table.HitTest(hostPoint.X, hostPoint.Y);
            var inCell = hit.Type == DataGridViewHitTestType.Cell;
            return new GridHitInfo(inCell,
                (hit.RowIndex >= 0) ? hit.RowIndex : GridControl.InvalidRowHandle,
                (hit.ColumnIndex >= 0) ? Table.Columns[hit.ColumnIndex].Tag as GridColumn : null);
        }

        #endregion

        #region Focus and editing

        /// <summary>Gives the view keyboard focus; false when it cannot take focus.</summary>
        public bool Focus() => Table.CanFocus && Table.Focus();

        public void ShowEditor()
        {
            if (!IsValidHandle(m_FocusedRowHandle)) return;
            SyncTable();
            if (Table.CurrentCell != null && !Table.IsCurrentCellInEditMode)
                Table.BeginEdit(true);
        }

        public void HideEditor()
        {
            if (Table.IsCurrentCellInEditMode) Table.EndEdit();
        }

        /// <summary>Selects the whole text of the open editor.</summary>
        public void SelectAll() => (Table.EditingControl as TextBoxBase)?.SelectAll();

        #endregion

        #region Update

        public void BeginUpdate() => m_UpdateCount++;

        public void EndUpdate()
        {
            if (m_UpdateCount > 0) m_UpdateCount--;
            if (m_UpdateCount == 0 && m_Dirty) RefreshData();
        }

        /// <summary>Reads the rows of the data source again and shows them.</summary>
        public void RefreshData()
        {
            if (m_UpdateCount > 0 || m_Initializing)
            {
                m_Dirty = true;
                return;
            }
            // Inside the table's own cell events the rows are rebuilt once the event has finished.
            if (m_InTableEvent && Table.IsHandleCreated)
            {
                m_Dirty = true;
                if (!m_RefreshPosted)
                {
                    m_RefreshPosted = true;
                    Table.BeginInvoke(new Action(() =>
                    {
                        m_RefreshPosted = false;
                        if (m_Dirty) RefreshData();
                    }));
                }
                return;
            }
            m_Dirty = false;
            Rebuild();
        }

        /// <summary>Grouping is not used, so there is nothing to expand.</summary>
        public void ExpandAllGroups() { }

        public override void BeginInit() => m_Initializing = true;

        public override void EndInit()
        {
            m_Initializing = false;
            RefreshData();
        }

        #endregion

        #region Internal

        internal bool IsValidHandle(int rowHandle) => rowHandle >= 0 && rowHandle < m_Rows.Length;

        internal void SetDataSource(object dataSource)
        {
            if (m_List is IBindingList oldList) oldList.ListChanged -= List_ListChanged;
            m_DataSource = dataSource;
            m_List = (dataSource == null) ? null : ListBindingHelper.GetList(dataSource) as IList;
            if (m_List is IBindingList newList) newList.ListChanged += List_ListChanged;
            if (OptionsBehavior.AutoPopulateColumns && Columns.Count == 0 && dataSource != null)
                PopulateColumns();
            RefreshData();
        }

        /// <summary>Asks the master-row events for the detail rows of a row (null when there are none).</summary>
        internal IList GetDetailList(int rowHandle, string relationName)
        {
            if (MasterRowGetChildList == null) return null;
            var count = new MasterRowGetRelationCountEventArgs(rowHandle) { RelationCount = 1 };
            MasterRowGetRelationCount?.Invoke(this, count);
            if (count.RelationCount <= 0) return null;
            var name = new MasterRowGetRelationNameEventArgs(rowHandle) { RelationName = relationName };
            MasterRowGetRelationName?.Invoke(this, name);
            if (!string.IsNullOrEmpty(relationName) && !string.Equals(name.RelationName, relationName, StringComparison.Ordinal))
                return null;
            var list = new MasterRowGetChildListEventArgs(rowHandle);
            MasterRowGetChildList(this, list);
            return list.ChildList;
        }

        private void PopulateColumns()
        {
            var index = 0;
            foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(m_DataSource))
            {
                Columns.Add(new GridColumn { FieldName = property.Name, Name = "col" + property.Name, Caption = property.DisplayName, Visible = true, VisibleIndex = index++ });
            }
        }

        private void List_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (!m_Syncing) RefreshData();
        }

        private static object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            return TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        private static bool IsCheckColumn(GridColumn column) => column?.ColumnEdit is RepositoryItemCheckEdit;

        private DataGridViewColumn TableColumn(GridColumn column) =>
            (column == null) ? null : Table.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);

        private GridColumn ColumnAt(int tableColumnIndex) =>
            (tableColumnIndex >= 0 && tableColumnIndex < Table.Columns.Count) ? Table.Columns[tableColumnIndex].Tag as GridColumn : null;

        /// <summary>Rebuilds the table's columns and rows, keeping the focused row where it can.</summary>
        private void Rebuild()
        {
            m_Rows = (m_List == null) ? new object[0] : m_List.Cast<object>().ToArray();
            m_Syncing = true;
            try
            {
                if (Table.IsCurrentCellInEditMode) Table.CancelEdit();
                Table.Rows.Clear();
                if (m_ColumnsDirty) BuildColumns();
                ApplyLook();
                var columns = Table.Columns.Cast<DataGridViewColumn>().Select(c => (GridColumn)c.Tag).ToArray();
                foreach (var row in (columns.Length > 0) ? m_Rows : new object[0])
                {
                    var values = columns.Select(c => CellValue(row, c)).ToArray();
                    Table.Rows.Add(values);
                }
            }
            finally
            {
                m_Syncing = false;
            }

            m_Selected.RemoveWhere(h => !IsValidHandle(h));
            var previous = m_FocusedRowHandle;
            var focused = (m_Rows.Length == 0) ? GridControl.InvalidRowHandle
                        : (previous == GridControl.InvalidRowHandle || previous < 0) ? 0
                        : Math.Min(previous, m_Rows.Length - 1);
            m_FocusedRowHandle = focused;
            SyncTable();
            if (focused != previous)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(focused));
            if (GridControl?.MainView == this) GridControl.UpdateDetail();
        }

        private object CellValue(object row, GridColumn column)
        {
            var value = GetFieldValue(row, column.FieldName);
            if (IsCheckColumn(column)) return value is bool b && b;
            return value;
        }

        private void BuildColumns()
        {
            m_ColumnsDirty = false;
            Table.Columns.Clear();
            foreach (var column in VisibleColumns)
            {
                DataGridViewColumn tableColumn = IsCheckColumn(column)
                    ? new DataGridViewCheckBoxColumn { ReadOnly = true }
                    : (DataGridViewColumn)new DataGridViewTextBoxColumn();
                tableColumn.Name = string.IsNullOrEmpty(column.Name) ? column.FieldName : column.Name;
                tableColumn.HeaderText = column.OptionsColumn.ShowCaption ? (column.Caption ?? column.FieldName) : "";
                tableColumn.Tag = column;
                // Columns are never sortable here, whatever the options say. In DevExpress,
                // clicking a column header sorts by that column unless sorting is turned off.
                tableColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
                tableColumn.MinimumWidth = Math.Max(2, column.MinWidth);
                tableColumn.Width = Math.Max(tableColumn.MinimumWidth, (column.MaxWidth > 0) ? Math.Min(column.Width, column.MaxWidth) : column.Width);
                if (column.OptionsColumn.FixedWidth || column.MaxWidth > 0)
                {
                    tableColumn.Resizable = DataGridViewTriState.False;
                }
                else
                {
                    // Columns without a fixed width share the free space in proportion to their width.
                    tableColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    tableColumn.FillWeight = Math.Max(1, column.Width);
                }
                column.AppearanceCell.ApplyTo(tableColumn.DefaultCellStyle);
                if (column.ColumnEdit is RepositoryItemMemoEdit memo)
                {
                    tableColumn.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    memo.Appearance.ApplyTo(tableColumn.DefaultCellStyle);
                }
                column.AppearanceHeader.ApplyTo(tableColumn.HeaderCell.Style);
                Table.Columns.Add(tableColumn);
            }
        }

        /// <summary>Applies the options and appearances to the table.</summary>
        private void ApplyLook()
        {
            // Only the options below reach the table. A DevExpress grid view shows a group panel,
            // filter buttons and column menus by default, but none of these exist in this stub, so
            // their options have no effect.
            Table.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            Table.RowHeadersVisible = OptionsView.ShowIndicator;
            Table.MultiSelect = OptionsSelection.MultiSelect;
            Table.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            Table.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            Table.StandardTab = !OptionsNavigation.UseTabKey;
            Table.SelectionMode = (FocusRectStyle == DrawFocusRectStyle.None) ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
            Table.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            var vertical = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            var horizontal = OptionsView.ShowHorizontalLines != DefaultBoolean.False;
            Table.CellBorderStyle = (vertical && horizontal) ? DataGridViewCellBorderStyle.Single
                                  : vertical ? DataGridViewCellBorderStyle.SingleVertical
                                  : horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
                                  : DataGridViewCellBorderStyle.None;
            Table.BorderStyle = (BorderStyle == BorderStyles.NoBorder) ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (Appearance.Row.Font != null) Table.DefaultCellStyle.Font = Appearance.Row.Font;
            if (!Appearance.Row.ForeColor.IsEmpty) Table.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (Appearance.Row.TextOptions.WordWrap == WordWrap.Wrap) Table.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            if (OptionsView.EnableAppearanceEvenRow && !Appearance.EvenRow.BackColor.IsEmpty)
                Table.RowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            if (OptionsView.EnableAppearanceOddRow && !Appearance.OddRow.BackColor.IsEmpty)
                Table.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            if (!OptionsSelection.EnableAppearanceFocusedRow)
            {
                Table.DefaultCellStyle.SelectionBackColor = Table.DefaultCellStyle.BackColor.IsEmpty ? SystemColors.Window : Table.DefaultCellStyle.BackColor;
                Table.DefaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>Shows the focused row, focused column and selection in the table.</summary>
        private void SyncTable()
        {
            if (m_Syncing || Table.Rows.Count != m_Rows.Length) return;
            m_Syncing = true;
            try
            {
                if (!IsValidHandle(m_FocusedRowHandle))
                {
                    Table.CurrentCell = null;
                }
                else if (Table.Columns.Count > 0)
                {
                    var column = TableColumn(FocusedColumn) ?? Table.Columns.Cast<DataGridViewColumn>().First();
                    var cell = Table.Rows[m_FocusedRowHandle].Cells[column.Index];
                    if (Table.CurrentCell != cell) Table.CurrentCell = cell;
                }
                foreach (DataGridViewRow row in Table.Rows)
                {
                    var selected = m_Selected.Contains(row.Index) || row.Index == m_FocusedRowHandle;
                    if (row.Selected != selected) row.Selected = selected;
                }
            }
            catch (InvalidOperationException)
            {
                // The table refuses to move its current cell (e.g. an edit cannot end); the view's
                // own focused row stays authoritative.
            }
            finally
            {
                m_Syncing = false;
            }
        }

        private void SetFocusedRow(int rowHandle)
        {
            if (rowHandle != GridControl.InvalidRowHandle && !IsValidHandle(rowHandle))
                return;
            var previous = m_FocusedRowHandle;
            m_FocusedRowHandle = rowHandle;
            SyncTable();
            if (previous != rowHandle)
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(rowHandle));
                if (GridControl?.MainView == this) GridControl.UpdateDetail();
            }
        }

        /// <summary>True when the cell may be edited: options, column, a writable field and ShowingEditor agree.</summary>
        private bool CanEdit(int rowHandle, GridColumn column)
        {
            if (column == null || !IsValidHandle(rowHandle)) return false;
            if (!OptionsBehavior.Editable || OptionsBehavior.ReadOnly) return false;
            if (!column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly || (column.ColumnEdit?.ReadOnly ?? false)) return false;
            var property = string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(m_Rows[rowHandle])[column.FieldName];
            if (property == null || property.IsReadOnly) return false;
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            return !showing.Cancel;
        }

        /// <summary>Validates a value through ValidatingEditor and writes it to the row object.</summary>
        private void CommitValue(int rowHandle, GridColumn column, object value)
        {
            var validate = new BaseContainerValidateEditorEventArgs(value);
            // The value goes on to be written whatever the handler decided. In DevExpress, a
            // handler that sets e.Valid to false keeps the value from being saved.
            ValidatingEditor?.Invoke(this, validate);
            var row = m_Rows[rowHandle];
            var property = TypeDescriptor.GetProperties(row)[column.FieldName];
            var newValue = validate.Value;
            if (newValue != null && !property.PropertyType.IsInstanceOfType(newValue))
            {
                var converter = TypeDescriptor.GetConverter(property.PropertyType);
                newValue = converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, newValue);
            }
            m_Syncing = true;
            try
            {
                property.SetValue(row, newValue);
                var tableColumn = TableColumn(column);
                if (tableColumn != null) Table.Rows[rowHandle].Cells[tableColumn.Index].Value = CellValue(row, column);
            }
            finally
            {
                m_Syncing = false;
            }
        }

        /// <summary>Turns a check cell over, asking the check editor's EditValueChanging first; false when the cell may not be edited.</summary>
        private bool ToggleCheck(int rowHandle, GridColumn column)
        {
            if (!CanEdit(rowHandle, column)) return false;
            var check = (RepositoryItemCheckEdit)column.ColumnEdit;
            var oldValue = CellValue(m_Rows[rowHandle], column);
            var newValue = !(bool)oldValue;
            if (!check.RaiseEditValueChanging(this, newValue)) return true;
            CommitValue(rowHandle, column, newValue);
            check.RaiseCheckedChanged(this);
            return true;
        }

        #endregion

        #region Table events

        /// <summary>Runs a handler of a table event; data refreshes it asks for wait until it is done.</summary>
        private void InTableEvent(Action handler)
        {
            var outer = m_InTableEvent;
            m_InTableEvent = true;
            try
            {
                handler();
            }
            finally
            {
                m_InTableEvent = outer;
            }
        }

        private void Table_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (Table.IsCurrentCellInEditMode) Table.EndEdit();
            var column = ColumnAt(e.ColumnIndex);
            if (column != null) m_FocusedColumn = column;
            SetFocusedRow(e.RowIndex);
        }

        private void Table_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) => InTableEvent(() => CellMouseClick(e));

        private void CellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) return;
            var column = ColumnAt(e.ColumnIndex);
            // A click on an editable check cell goes to its editor, not to RowClick.
            if (e.Button == MouseButtons.Left && IsCheckColumn(column) && ToggleCheck(e.RowIndex, column))
                return;
            RowClick?.Invoke(this, new RowClickEventArgs(new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta), e.RowIndex, null, null));
        }

        private void Table_CurrentCellChanged(object sender, EventArgs e)
        {
            // Only moves made by the user count; the view sets the table's current cell itself.
            if (m_Syncing || Table.CurrentCell == null || !Table.ContainsFocus) return;
            var column = ColumnAt(Table.CurrentCell.ColumnIndex);
            if (column != null) m_FocusedColumn = column;
            SetFocusedRow(Table.CurrentCell.RowIndex);
        }

        private void Table_KeyDown(object sender, KeyEventArgs e) => InTableEvent(() => TableKeyDown(e));

        private void TableKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && Table.CurrentCell != null && !Table.IsCurrentCellInEditMode)
            {
                var column = ColumnAt(Table.CurrentCell.ColumnIndex);
                if (IsCheckColumn(column))
                {
                    ToggleCheck(Table.CurrentCell.RowIndex, column);
                    e.Handled = true;
                }
            }
        }

        private void Table_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            var column = ColumnAt(e.ColumnIndex);
            if (IsCheckColumn(column) || !CanEdit(e.RowIndex, column)) e.Cancel = true;
        }

        private void Table_CellValueChanged(object sender, DataGridViewCellEventArgs e) => InTableEvent(() => CellValueChanged(e));

        private void CellValueChanged(DataGridViewCellEventArgs e)
        {
            if (m_Syncing || e.RowIndex < 0 || !IsValidHandle(e.RowIndex)) return;
            var column = ColumnAt(e.ColumnIndex);
            if (column == null || IsCheckColumn(column) || string.IsNullOrEmpty(column.FieldName)) return;
            CommitValue(e.RowIndex, column, Table.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        private void Table_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || !IsValidHandle(e.RowIndex)) return;
            if (e.RowIndex == m_HotRow && OptionsSelection.EnableAppearanceHotTrackedRow == DefaultBoolean.True)
                Appearance.HotTrackedRow.ApplyTo(e.CellStyle);
            if (RowCellStyle == null) return;
            var args = new RowCellStyleEventArgs(e.RowIndex);
            RowCellStyle(this, args);
            args.Appearance.ApplyTo(e.CellStyle);
        }

        private void Table_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !IsValidHandle(e.RowIndex)) return;
            var column = ColumnAt(e.ColumnIndex);
            if (CustomDrawCell != null)
            {
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                var args = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, column, e.RowIndex, e.Value);
                CustomDrawCell(this, args);
                if (args.Handled)
                {
                    e.Handled = true;
                    return;
                }
            }
            // A text editor with a context image shows the image at the left of the cell.
            if (column?.ColumnEdit is RepositoryItemTextEdit textEdit && textEdit.ContextImageOptions.Image != null)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                var image = textEdit.ContextImageOptions.Image;
                e.Graphics.DrawImage(image, e.CellBounds.Left + 2, e.CellBounds.Top + Math.Max(0, (e.CellBounds.Height - image.Height) / 2), image.Width, image.Height);
                e.Handled = true;
            }
        }

        private void Table_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (OptionsSelection.EnableAppearanceHotTrackedRow != DefaultBoolean.True || e.RowIndex == m_HotRow) return;
            var old = m_HotRow;
            m_HotRow = e.RowIndex;
            if (old >= 0 && old < Table.Rows.Count) Table.InvalidateRow(old);
            if (m_HotRow >= 0) Table.InvalidateRow(m_HotRow);
        }

        private void Table_MouseLeave(object sender, EventArgs e)
        {
            if (m_HotRow < 0) return;
            var old = m_HotRow;
            m_HotRow = -1;
            if (old < Table.Rows.Count) Table.InvalidateRow(old);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_List is IBindingList list) list.ListChanged -= List_ListChanged;
                Table.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>What lies at a point of a grid view.</summary>
    public class GridHitInfo
    {
        internal GridHitInfo(bool inRowCell, int rowHandle, GridColumn column)
        {
            InRowCell = inRowCell;
            RowHandle = rowHandle;
            Column = column;
        }

        public bool InRowCell { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
}

// Namespaces the callers import without using anything from them.
namespace DevExpress.XtraGrid.Menu { internal static class MenuNamespaceStandIn { } }
namespace DevExpress.XtraGrid.Views.Base.Handler { internal static class HandlerNamespaceStandIn { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.Drawing { internal static class DrawingNamespaceStandIn { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.Handler { internal static class HandlerNamespaceStandIn { } }
namespace DevExpress.XtraGrid.Views.BandedGrid.Scrolling { internal static class ScrollingNamespaceStandIn { } }
