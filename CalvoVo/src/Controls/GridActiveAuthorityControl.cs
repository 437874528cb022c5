/*
 * Shows the entries of one authority type from IdentifierDataSource in a tree list, with
 * authorities at level 0 and their occurrences below them, and handles the command bar's
 * select-all, delete, add, move and reorder buttons once AssignEvents has connected them. A
 * drag-drop reorder moves the node in the tree, makes the same move in IdentifierDataSource with
 * MoveItems, renumbers DisplayRowNumber with ChangeSerialNoOfItems, reloads the tree and writes
 * the new order back into Common.DocumentData.Result. A title edit starts from a double-click or
 * F2, which record the current title in selectedItem, and finishes through EditorForm. Adding an
 * authority reads the Word selection; when that selection overlaps an existing bookmark,
 * ReplaceTAFieldWithSelection moves the bookmark and rewrites the TA field codes. Delete, move and
 * bookmark replacement all finish by refreshing Global's authority sources and reloading the tree
 * from Common.FoundAuthorityDataSource.
 */
using DevExpress.Utils;
using DevExpress.Utils.DragDrop;
using DevExpress.Utils.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.Drawing;
using DevExpress.XtraGrid.Views.BandedGrid.Handler;
using DevExpress.XtraGrid.Views.BandedGrid.Scrolling;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using CalvoVo.Forms;
using CalvoVo.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using static TOAAddInGlobals.TOAGlobal;
using static DXLibrary.DevExpressForm.DXForm;
using static CalvoVo.Controls.TabPageCommandBarControl;
using static TOAAddInGlobals.Models.ConfigModel;
using Microsoft.Office.Interop.Word;
using DataType = System.String;

namespace CalvoVo.Controls
{
    public class GridActiveAuthorityControl : GridBaseControl
    {
        /// <summary>
        /// Data-source row indexes for the grid-view drag path. dragIndex is read on the first
        /// DragOver of a drag and is kept in firstTimeDragIndex, so later DragOver events keep the
        /// source row instead of taking the row now under the cursor.
        /// </summary>
        int dragIndex = 0;
        int dropIndex = 0;
        int firstTimeDragIndex = 0;

        /// <summary>
        /// The tree starts read-only. Only a double-click or F2 makes it editable, and a change of
        /// focused node makes it read-only again. Turning off expand-on-double-click keeps a
        /// double-click from toggling the node while it opens the in-place title editor.
        /// </summary>
        public GridActiveAuthorityControl()
        {
            InitializeComponent();
            GridType = GridType.Identifier;
            TabCommandActiveAuthority.SetActiveView();
            this.TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.TreeList.OptionsBehavior.Editable = false;
            this.TreeList.OptionsBehavior.CloseEditorOnLostFocus = true;
            this.TreeList.OptionsBehavior.EditingMode = TreeListEditingMode.Inplace;
        }
        /// <summary>
        /// Copies the insert type, indicator location, action and cursor from the grid's own drag
        /// arguments, then marks them handled. Example: a drag that starts over data row 3 sets
        /// dragIndex and firstTimeDragIndex to 3. Every later DragOver in the same drag resets
        /// dragIndex to 3, wherever the cursor is.
        /// </summary>
        private void Behavior_DragOver(object sender, DragOverEventArgs e)
        {
            DragOverGridEventArgs args = DragOverGridEventArgs.GetDragOverGridEventArgs(e);
            e.InsertType = args.InsertType;
            e.InsertIndicatorLocation = args.InsertIndicatorLocation;
            e.Action = args.Action;
            Cursor.Current = args.Cursor;
            args.Handled = true;
            GridView targetView = e.Target as GridView;
            // Cursor.Position is in screen coordinates. CalcHitInfo needs the grid control's
            // client coordinates.
            Point point = targetView.GridControl.PointToClient(Cursor.Position);
            GridHitInfo hitInfo = targetView.CalcHitInfo(point);
            if (isFirstTime)
            {
                dragIndex = targetView.GetDataSourceRowIndex(hitInfo.RowHandle);
                firstTimeDragIndex = dragIndex;
                isFirstTime = false;
            }
            else
            {
                dragIndex = firstTimeDragIndex;
                isFirstTime = false;
            }

        }

        /// <summary>
        /// The row under the cursor at drop time is the target. Resetting isFirstTime lets the next
        /// drag capture a fresh source row in Behavior_DragOver.
        /// </summary>
        private void Behavior_DragDrop(object sender, DragDropEventArgs e)
        {
            DragDropGridEventArgs args = (DragDropGridEventArgs)e;
            GridView targetView = e.Target as GridView;
            Point point = targetView.GridControl.PointToClient(Cursor.Position);
            GridHitInfo hitInfo = targetView.CalcHitInfo(point);
            dropIndex= targetView.GetDataSourceRowIndex(hitInfo.RowHandle);
            MoveItems<IdentifierResult>(IdentifierDataSource, dragIndex, dropIndex);
            ChangeSerialNoOfItems(IdentifierDataSource);
            isFirstTime = true;
        }
        /// <summary>
        /// Numbers the items 1, 2, 3… in list order by setting a property named DisplayRowNumber
        /// through reflection. An item without a writable property of that name is skipped but
        /// still uses up its number. For example, if the second of three items has none, the others
        /// get 1 and 3. The property must accept an Int32, or SetValue throws.
        /// </summary>
        public void ChangeSerialNoOfItems<T>(IList<T> list)
        {
            Int32 SerialNo = 1;
            foreach (T item in list)
            {
                var property = item.GetType().GetProperty("DisplayRowNumber");
                if (property != null && property.CanWrite)
                {
                    property.SetValue(item, SerialNo, null);
                }
                SerialNo++;
            }
        }
        /// <summary>
        /// Moves one element in place, shifting the elements between the two positions by one slot,
        /// so Count never changes. Equal or out-of-range indexes leave the list as it is. Example:
        /// [A,B,C,D] from 1 to 3 holds B, copies C to 1 and D to 2, and writes B to 3, giving
        /// [A,C,D,B]. From 3 to 1 the result is [A,D,B,C].
        /// </summary>
        public static void MoveItems<T>(IList<T> list, Int32 oldIndex, Int32 newIndex)
        {
            if ((oldIndex == newIndex) || (0 > oldIndex) || (oldIndex >= list.Count)
                || (0 > newIndex) || (newIndex >= list.Count))
                return;
            Int32 i = 0;
            T tmp = list[oldIndex];

            if (oldIndex < newIndex)
            {
                for (i = oldIndex; i < newIndex; i++)
                {
                    list[i] = list[i + 1];
                }
            }
            else
            {
                for (i = oldIndex; i > newIndex; i--)
                {
                    list[i] = list[i - 1];
                }
            }
            list[newIndex] = tmp;
        }
        /// <summary>
        /// Hidden from the designer's property grid. It gives outside code the same tree list this
        /// control fills.
        /// </summary>
        [Browsable(false)]
        public TreeList FormTreeList => TreeList;

        #region Class Functions

        /// <summary>
        /// Clears the command bar's select-all box first, then every row check.
        /// </summary>
        public void ClearSelectAll()
        {
            TabCommandActiveAuthority.ClearCheck();
            ClearAllChecks();
        }

        public void SetActiveView()
        {
            TabCommandActiveAuthority.SetActiveView();
        }

        public void SetExceptionView()
        {
            TabCommandActiveAuthority.SetExceptionView();
        }

        #endregion

        #region Override Functions

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once still leaves
        /// one subscription per event.
        /// </summary>
        internal override void AssignEvents()
        {
            TabCommandActiveAuthority.OnSelectAllClick -= TabCommandActiveAuthority_OnSelectAllClick;
            TabCommandActiveAuthority.OnSelectAllClick += TabCommandActiveAuthority_OnSelectAllClick;
            TabCommandActiveAuthority.OnDeleteCitationClick -= TabCommandActiveAuthority_OnDeleteCitationClick;
            TabCommandActiveAuthority.OnDeleteCitationClick += TabCommandActiveAuthority_OnDeleteCitationClick;
            TabCommandActiveAuthority.OnAddAuthorityClick -= TabCommandActiveAuthority_OnAddAuthorityClick;
            TabCommandActiveAuthority.OnAddAuthorityClick += TabCommandActiveAuthority_OnAddAuthorityClick;
            TabCommandActiveAuthority.OnMoveCitationClick -= TabCommandActiveAuthority_OnMoveCitationClick;
            TabCommandActiveAuthority.OnMoveCitationClick += TabCommandActiveAuthority_OnMoveCitationClick;
            TabCommandActiveAuthority.OnReorderCitationClick -= TabCommandActiveAuthority_OnReorderCitationClick;
            TabCommandActiveAuthority.OnReorderCitationClick += TabCommandActiveAuthority_OnReorderCitationClick;
        }

        /// <summary>
        /// SetCheckCount refreshes the counts before they are compared. The select-all box is
        /// checked only when there is at least one row and every row is checked, so an empty list
        /// always clears it. An exception leaves the box as it was.
        /// </summary>
        internal override void ControlState()
        {
            try
            {
                SetCheckCount();

                if (RowCount > 0 && CheckedRowCount == RowCount)
                {
                    TabCommandActiveAuthority.SetCheck();
                }
                else
                {
                    TabCommandActiveAuthority.ClearCheck();
                }
            }
            catch { }
        }

        /// <summary>
        /// Passes whether any row was checked as the first argument to SetAllCheckState. It then
        /// raises OnCheckStateChanged with null arguments and reloads the tree from
        /// IdentifierDataSource so the check boxes redraw.
        /// </summary>
        private void TabCommandActiveAuthority_OnSelectAllClick(Int32 rowCount, Int32 checkedRowCount)
        {
            SetAllCheckState((checkedRowCount > 0), true);
            OnCheckStateChanged?.Invoke(this, null);
            RefreshTreeDataSource(IdentifierDataSource, true);
        }

        /// <summary>
        /// Both check-box repository items, the tree's and the grid's, route their CheckedChanged
        /// events here.
        /// </summary>
        private void RepositorySelected_CheckedChanged(object sender, EventArgs e)
        {
            CheckStateChanged();
            OnCheckStateChanged?.Invoke(this, null);
        }

        /// <summary>
        /// Compared without regard to case against the column's Name, not its FieldName.
        /// </summary>
        private const String GraphicColumnName = "ColumnStatusImage";

        /// <summary>
        /// For the status column only, the cell value is cast to ResolutionStatus and mapped to an
        /// image. Handled is set even when no image is drawn, so the default text never appears in
        /// that column.
        /// </summary>
        private void View_CustomDrawCell(Object sender, RowCellCustomDrawEventArgs e)
        {
            if (String.Compare(e.Column.Name, GraphicColumnName, true) == 0)
            {
                ResolutionStatusImage ResolutionImage = ResolutionImageMap((ResolutionStatus)e.CellValue);

                if (ResolutionImage != ResolutionStatusImage.None)
                {
                    // The enum value is used directly as an index into ImageCollection, whose four
                    // images are keyed 0 to 3 in InitializeComponent. The two must stay in the
                    // same order.
                    e.Graphics.DrawImageUnscaled(ImageCollection.Images[(Int32)ResolutionImage], e.Bounds);
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// When true, the delete handler skips its confirmation prompt. Both delete and move set it
        /// back to false after they refresh.
        /// </summary>
        private Boolean skipConfirmation = false;  
        /// <summary>
        /// Set by the reorder button. TreeList_DragDrop reorders only while this is true.
        /// </summary>
        private Boolean IsReOrderEnabled = false;
        /// <summary>
        /// The title shown when an edit began, taken on a double-click or F2. TreeList_ValidateNode
        /// passes it to EditorForm.UpdateTitle as the old title.
        /// </summary>
        private string selectedItem = "";

        /// <summary>
        /// The confirmation is skipped while skipConfirmation is true. It is reset to false after the
        /// removal.
        /// </summary>
        private void TabCommandActiveAuthority_OnDeleteCitationClick(Int32 rowCount, Int32 checkedRowCount)
        {
            // Answering No returns before anything is changed. With YesNo buttons the only other
            // answer is Yes, which goes on to the removal.
            if (!skipConfirmation)
            {
                StringBuilder Message = new StringBuilder();
                Message.AppendLine("This will remove the selected citations from the Found Authorities list and the Table of Authorities.");
                Message.AppendLine("If you wish to add one back later, you can use the + Authority button to do so.");
                Message.AppendLine("");
                Message.AppendLine("Do you wish to remove the selected citations from the Table of Authorities?");

                DialogResult dr = ConfirmationMessage(null, Message.ToString(), MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation");
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            try
            {
                // The progress screen is shown before any removal, and the finally block hides it
                // again even when removal throws.
                Global.ProcessScreen(true, "Removing Citations...");

                // When both lists are empty, RemoveAuthorities is called with no item. Otherwise
                // each checked entry is flagged AuthorityRemoved and removed on its own before the
                // sources are refreshed once.
                if (IdentifierDataSource.Count==0 && Common.FoundAuthorityDataSource.Count==0)
                {
                    Global.RemoveAuthorities();
                }
                else
                {
                    foreach (var item in IdentifierDataSource)
                    {
                        if (item.Selected)
                        {
                            item.AuthorityRemoved = true;
                            Global.RemoveAuthorities(item, true);
                        }
                    }
                    Global.RefreshAuthorityDataSources();
                    // The tree is reloaded from FoundAuthorityDataSource, not from
                    // IdentifierDataSource, once Global has rebuilt its sources.
                    RefreshTreeDataSource(Common.FoundAuthorityDataSource, true);
                    skipConfirmation = false;
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Runs after both the success path and a swallowed exception.
                Global.ProcessScreen(false, "");
            }
        }

        
        private void TabCommandActiveAuthority_OnAddAuthorityClick(Int32 rowCount, Int32 checkedRowCount)
        {
            // Adding needs both the Word-side Global and the shared Common state, so nothing
            // happens until both are set.
            if ((Global != null) && (Common != null))
            {
                AddAuthority();
            }
        }

        /// <summary>
        /// Switches node dragging on the tree together with the flag. TreeList_DragDrop checks the
        /// flag as well, so a drop that arrives while reordering is off does not change the order.
        /// </summary>
        private void TabCommandActiveAuthority_OnReorderCitationClick(Boolean IsEnabled)
        {
            try
            {
                if (IsEnabled)
                {
                    TreeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Single;
                    IsReOrderEnabled = true;
                    
                }
                else
                {
                    TreeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.None;
                    IsReOrderEnabled = false;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Collects the checked entries in list order. With none checked, the user is asked to
        /// select one. Otherwise the modal MoveCitations dialog gets the list, and the sources and
        /// tree are refreshed afterwards whatever the dialog returned.
        /// </summary>
        private void TabCommandActiveAuthority_OnMoveCitationClick(Int32 rowCount, Int32 checkedRowCount)
        {
            try
            {
                List<IdentifierResult> moveList = new List<IdentifierResult>();
                foreach(IdentifierResult item in IdentifierDataSource)
                {
                    if(item.Selected)
                    {
                        moveList.Add(item);
                    }
                }
                if(moveList.Count>0)
                {
                    using (Forms.MoveCitations MoveDialog = new Forms.MoveCitations(Global, Common, moveList))
                    {
                        MoveDialog.ShowDialog();

                        Global.RefreshAuthorityDataSources();
                        RefreshTreeDataSource(Common.FoundAuthorityDataSource, true);
                        skipConfirmation = false;
                    }
                }
                else
                {
                    MessageBox.Show("Please select the citation properly!");
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Linear search by IdGUID using ordinal string equality. It returns the first match, or
        /// null when no entry matches.
        /// </summary>
        private IdentifierResult GetIdentifierResultByID(List<IdentifierResult> result, string id)
        {
            foreach (IdentifierResult item in result)
            {
                if (item.IdGUID == id)
                {
                    return item;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Level 0 nodes are authorities and deeper nodes are occurrences. An authority is found
        /// by the row number its node shows: removed authorities keep their numbers but have no
        /// node.
        /// </summary>
        private void TreeList_RowClick(Object sender, DevExpress.XtraTreeList.RowClickEventArgs e)
        {
            if (e.Node != null && e.Node.Level == 0)
            {
                GridType = GridType.Identifier;
                SelectRow(Convert.ToInt32(e.Node.GetValue(ColumnNumber)));
                MasterRowChanged();
                // A click whose hit-test type name is "Button" keeps the current tree. A click on
                // any other part of an authority row makes IdentifierDataSource the current tree
                // source and reloads it without refreshing.
                if (e.HitInfo.HitInfoType.ToString() != "Button")
                {
                    Common.CurrentTreeDatasource = IdentifierDataSource;
                    RefreshTreeDataSource(Common.CurrentTreeDatasource, false);
                }
            }
            else
            {
                // Any node that is not level 0 is treated as an occurrence. It is selected by its
                // displayed row number and title text, then checked.
                GridType = GridType.Occurrence;
                SelectRow(e.Node.GetDisplayText("DisplayRowNumber"), e.Node.GetDisplayText("FoundAuthorityTitle"));
                e.Node.Checked = true;
                e.Node.CheckState = CheckState.Checked;
            }
        }

        private void ViewCase_Click(Object sender, EventArgs e)
        {
            MessageBox.Show("Not yet implemented");
        }

        /// <summary>
        /// Only a Move of a TreeListNode is handled. The hit-test point is converted from screen to
        /// tree-list client coordinates first.
        /// </summary>
        private void TreeList_DragDrop(object sender, DragEventArgs e)
        {
            if (IsReOrderEnabled)
            {
                DevExpress.XtraTreeList.DXDragEventArgs args = TreeList.GetDXDragEventArgs(e);
                if (args.Data.GetDataPresent(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)))
                {
                    if (args.Effect == DragDropEffects.Move)
                    {
                        TreeListNode srcNode, targetNode;
                        TreeList tlTreeList = sender as TreeList;
                        Point pt = tlTreeList.PointToClient(new Point(e.X, e.Y));
                        srcNode = e.Data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode;
                        // A drop below the last row, where no node is hit, goes after the last node.
                        targetNode = tlTreeList.CalcHitInfo(pt).Node ?? tlTreeList.Nodes[tlTreeList.Nodes.Count - 1];

                        // The node is moved in the tree first, then the same move is made in
                        // IdentifierDataSource using the row numbers the nodes show, so the list
                        // order matches what the user sees. As in a row click, a node's Id is not
                        // its list index: removed authorities stay in the list without a node.
                        tlTreeList.SetNodeIndex(srcNode, tlTreeList.GetNodeIndex(targetNode));
                        // The node was already placed by SetNodeIndex. Setting the effect to None
                        // keeps the tree list from also applying its own drop.
                        e.Effect = DragDropEffects.None;
                        // Row numbers are 1-based and list indexes 0-based. Example: dragging the
                        // node showing 4 onto the node showing 2 calls MoveItems(list, 3, 1). The
                        // list is then renumbered before the reload, so the tree shows 1..n in the
                        // new order.
                        MoveItems<IdentifierResult>(IdentifierDataSource, Convert.ToInt32(srcNode.GetValue(ColumnNumber)) - 1, Convert.ToInt32(targetNode.GetValue(ColumnNumber)) - 1);
                        ChangeSerialNoOfItems(IdentifierDataSource);
                        Global.ReOrdered = true;
                        RefreshTreeDataSource(IdentifierDataSource, true);
                        // Document data is updated last, after the list has its final order and
                        // numbers.
                        UpdateDisplayRowNumberInDocumentData(IdentifierDataSource);
                    }
                }
            }
            else
            {
                // A drop while reordering is off also turns node dragging off and clears
                // Global.ReOrdered.
                TreeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.None;
                Global.ReOrdered = false;
            }
        }

        private void TreeList_CalcNodeDragImageIndex(Object sender, CalcNodeDragImageIndexEventArgs e)
        {
            // If you want an image to be displayed next to cursor during the drag operation, 
            // you can assign it to a certain ImageCollection and link it to the TreeList, or 
            // assign an Image object.
            e.ImageIndex = -1;
        }

        /// <summary>
        /// Rebuilds Common.DocumentData.Result with every entry of IdentifierDataSource in its
        /// current order, followed by the existing entries of all other authority types in their
        /// old order. Example: Result [caseA, statuteX, caseB] with the list [caseB, caseA] becomes
        /// [caseB, caseA, statuteX]. IdentifierDataSource must have at least one entry, because the
        /// authority type is read from index 0.
        /// </summary>
        private void UpdateDisplayRowNumberInDocumentData(List<IdentifierResult> IdentifierListDatasource)
        {
            AuthorityType currentAuthorityType = IdentifierDataSource[0].AuthorityType;
            List<IdentifierResult> list = new List<IdentifierResult>();
            list.AddRange(IdentifierDataSource);
            foreach (var item in Common.DocumentData.Result)
            {
                if (item.AuthorityType != currentAuthorityType)
                {
                    list.Add(item);
                }
            }
            Common.DocumentData.Result = list;
        }

        /// <summary>
        /// Editing is switched on only for this double-click. TreeList_FocusedNodeChanged turns it
        /// off again once focus moves to another node. The title shown is kept, as F2 keeps it,
        /// for TreeList_ValidateNode.
        /// </summary>
        private void TreeList_DoubleClick(Object sender, EventArgs e)
        {
            TreeList tlTreeList = sender as TreeList;
            tlTreeList.OptionsBehavior.Editable = true;
            TreeListHitInfo treeListHitInfo = tlTreeList.CalcHitInfo(tlTreeList.PointToClient(Control.MousePosition));
            TreeListNode node = treeListHitInfo.Node;
            // A double-click away from any node gives a null node, and Convert.ToString then
            // yields an empty title.
            selectedItem = Convert.ToString(node?.GetValue(ColumnDescription));
            tlTreeList.SetFocusedNode(node);
            tlTreeList.SelectNode(node);
            // The node is focused and selected first, so the in-place editor opens on that node.
            tlTreeList.ShowEditor();
        }

        private void TreeList_InvalidNodeException(object sender, InvalidNodeExceptionEventArgs e)
        {
            // When ValidateNode rejects an edit, no error message or default exception handling
            // follows.
            e.ExceptionMode = ExceptionMode.NoAction;
        }


        private void TreeList_ValidateNode(object sender, ValidateNodeEventArgs e)
        {
            TreeList tlTreeList = sender as TreeList;
            // An empty title is rejected. Anything else is accepted and saved through UpdateTitle.
            e.Valid = !string.IsNullOrEmpty((string)e.Node.GetValue(ColumnDescription));
            if (e.Valid)
            {
                // The edit ends as the F2 editor's does: every entry with the title saved at the
                // double-click (or F2) takes the new one, with its TA fields, and the tree is
                // reloaded.
                EditorForm.UpdateTitle(this, Global, Common, selectedItem, (string)e.Node.GetValue(ColumnDescription));
            }
        }

        private void TreeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            TreeList tlTreeList = sender as TreeList;
            // Any change of focused node ends editability, so a double-click or F2 enables editing
            // for one node only.
            tlTreeList.OptionsBehavior.Editable = false;
        }

        private void TreeList_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void TreeList_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                TreeList tlTreeList = sender as TreeList;
                tlTreeList.OptionsBehavior.Editable = true;
                // With no row checked no title is carried over from an earlier edit.
                selectedItem = "";
                var id = "";
                for (int i = 0; i < TreeList.Nodes.Count; i++)
                {
                    // Columns follow the AddRange order in InitializeComponent: 0 is the row
                    // number, 1 is Selected and 2 is the title. The loop covers only top-level
                    // nodes, and the last checked one wins. For example, with nodes 1 and 3
                    // checked, the title comes from node 3.
                    bool colSelected = (bool)TreeList.Nodes[i].GetValue(TreeList.Columns[1]);
                    if(colSelected)
                    {
                        selectedItem = TreeList.Nodes[i].GetValue(TreeList.Columns[2]).ToString();
                        id = TreeList.Nodes[i].GetValue(TreeList.Columns[0]).ToString();
                    }
                }
                // The editor is modal and receives the title found above, or an empty one when no
                // node is checked.
                CalvoVo.Forms.EditorForm form = new EditorForm(this, Global, Common, selectedItem);
                form.ShowDialog();
            }
        }
        private Boolean AddAuthority()
        {
            (var Range, var Text) = Global.HighlightedText();

            // A selection shorter than two characters counts as no selection. The message names
            // the description Global gives for AuthorityType.None.
            if (Text.Length < 2)
            {
                string Message = "Please select text to assign to the '" + Global.GetAuthorityDescription(AuthorityType.None) +
                                 "' Authority.";
                InformationMessage(null, Message, MessageBoxButtons.OK, "Information");
                return false;
            }
            else
            {
                (Range, Text, var BookmarkName) = Global.SelectedTextBookmarkOverlap();

                // A named overlapping bookmark is offered for replacement. Answering No changes
                // nothing but still returns true.
                if (!String.IsNullOrWhiteSpace(BookmarkName))
                {
                    string Message = "The selected range overlaps an existing bookmark." + Environment.NewLine +
                                     "Do you want to replace it with the currently selected text?";
                    if (ConfirmationMessage(null, Message, MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation") == DialogResult.Yes)
                    {
                        ReplaceTAFieldWithSelection(Range, Text, BookmarkName);
                        Global.RefreshAuthorityDataSources();
                        RefreshTreeDataSource(Common.FoundAuthorityDataSource, true);
                    }
                }
                else
                {
                    using (Forms.AddAuthority AddNew = new Forms.AddAuthority(Global, Common))
                    {
                        DialogResult result = AddNew.ShowDialog();

                        // Cancel returns false without reloading. Any other result reloads the
                        // tree from FoundAuthorityDataSource.
                        if (result == DialogResult.Cancel)
                        {
                            return false;
                        }
                        RefreshTreeDataSource(Common.FoundAuthorityDataSource, true);
                    }
                }

                return true;
            }
        }

        private Boolean ReplaceTAFieldWithSelection(Microsoft.Office.Interop.Word.Range range, String text, String bookmarkName)
        {

            // The bookmark name supplies both the bookmark number and the authority type. Together
            // they locate the owning identifier and the position within it.
            int TOABookmarkNumber = Global.TOABookmarkNumber(bookmarkName);

            AuthorityType authorityType = Global.TOAAuthorityType(bookmarkName);

            (IdentifierResult identifier, Int32 index) = Global.GetIdentifierByBookmark(authorityType, TOABookmarkNumber);

            if (identifier != null)
            {
                // The old range is read through the bookmark, so its highlight is cleared before
                // the bookmark is removed. The bookmark is then recreated under the same name over
                // the new range and also tracked in Global.DocumentBookmarks.
                Global.HighlightRange(Common.Document.Bookmarks[bookmarkName].Range, Microsoft.Office.Interop.Word.WdColor.wdColorAutomatic);
                Global.RemoveBookmarkByName(bookmarkName);
                Microsoft.Office.Interop.Word.Bookmark bmTOA = Common.Document.Bookmarks.Add(bookmarkName, range);
                Global.DocumentBookmarks.Add(bmTOA);

                Global.HighlightRange(range, Common.DocumentData.TOADefaultHighLightColor);


                // Index 0 is the authority itself. Its titles are replaced and every occurrence's
                // TA field is rewritten. Any other index changes only that occurrence's FullTitle.
                // When no identifier is found nothing is touched, and the method still returns
                // true.
                if (index == 0)
                {
                    // Parent
                    identifier.FullTitle = text;
                    identifier.TOAEntryTitle = text;

                    String FormattedText = Global.FormatTOAField(text, identifier.Identifier, Global.TOAEntryNumber(identifier.AuthorityType));

                    foreach (var item in identifier.Occurrences)
                    {
                        Microsoft.Office.Interop.Word.Field field = Global.GetFieldByBookmarkNumber(item.AuthorityType, item.BookmarkNumber);

                        if (field != null)
                        {
                            // The field code is rewritten, italics are cleared from the whole
                            // code, and AddItalicsToLongCitation applies italics again from the
                            // selected range. An occurrence with no field found is skipped.
                            field.Code.Text = " TA "+ FormattedText;
                            field.Code.FormattedText.Italic = 0;
                            Global.AddItalicsToLongCitation(field, range);
                        }
                    }
                }
                else
                {
                    Occurrence occurrence = identifier.Occurrences[index];
                    occurrence.FullTitle = text;
                }
            }

            return true;
        }

        /// <summary> Clean up any resources being used. </summary>
        /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(Boolean disposing)
        {
            // components is the container that owns the ImageCollection, so the images are
            // released with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> Required method for Designer support - do not modify the contents of this method with the code editor. </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridActiveAuthorityControl));
            this.TabCommandActiveAuthority = new CalvoVo.Controls.TabPageCommandBarControl();
            this.ColumnNumber2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryNumber2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnStatusImage2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryStatusImage2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.ColumnSelect2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositorySelected2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ColumnDescription2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.RepositoryDescription2 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.TreeList = new DevExpress.XtraTreeList.TreeList();
            this.ColumnNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RepositoryNumber = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.ColumnSelect = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RepositorySelected = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ColumnDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.RepositoryDescription = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.RepositoryStatusImage = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.ImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryNumber2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryStatusImage2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryStatusImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // TabCommandActiveAuthority
            // 
            this.TabCommandActiveAuthority.BtnAddAuthorityEnable = true;
            this.TabCommandActiveAuthority.BtnMoveEnable = true;
            this.TabCommandActiveAuthority.BtnPicBoxDeleteEnable = true;
            this.TabCommandActiveAuthority.BtnReorderEnable = true;
            this.TabCommandActiveAuthority.Dock = System.Windows.Forms.DockStyle.Top;
            this.TabCommandActiveAuthority.IgnoreCheckClick = false;
            this.TabCommandActiveAuthority.Location = new System.Drawing.Point(0, 0);
            this.TabCommandActiveAuthority.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.TabCommandActiveAuthority.Name = "TabCommandActiveAuthority";
            this.TabCommandActiveAuthority.Size = new System.Drawing.Size(819, 53);
            this.TabCommandActiveAuthority.TabIndex = 0;
            // 
            // ColumnNumber2
            // 
            this.ColumnNumber2.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnNumber2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnNumber2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnNumber2.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnNumber2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnNumber2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnNumber2.ColumnEdit = this.RepositoryNumber2;
            this.ColumnNumber2.FieldName = "DisplayRowNumber2";
            this.ColumnNumber2.MaxWidth = 89;
            this.ColumnNumber2.MinWidth = 74;
            this.ColumnNumber2.Name = "ColumnNumber2";
            this.ColumnNumber2.OptionsColumn.AllowEdit = false;
            this.ColumnNumber2.OptionsColumn.AllowFocus = false;
            this.ColumnNumber2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnNumber2.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnNumber2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnNumber2.OptionsColumn.AllowMove = false;
            this.ColumnNumber2.OptionsColumn.AllowShowHide = false;
            this.ColumnNumber2.OptionsColumn.AllowSize = false;
            this.ColumnNumber2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnNumber2.OptionsColumn.FixedWidth = true;
            this.ColumnNumber2.OptionsColumn.ReadOnly = true;
            this.ColumnNumber2.OptionsColumn.ShowCaption = false;
            this.ColumnNumber2.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnNumber2.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnNumber2.OptionsColumn.TabStop = false;
            this.ColumnNumber2.Visible = true;
            this.ColumnNumber2.VisibleIndex = 0;
            this.ColumnNumber2.Width = 84;
            // 
            // RepositoryNumber2
            // 
            this.RepositoryNumber2.AutoHeight = false;
            this.RepositoryNumber2.Name = "RepositoryNumber2";
            // 
            // ColumnStatusImage2
            // 
            this.ColumnStatusImage2.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnStatusImage2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnStatusImage2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnStatusImage2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ColumnStatusImage2.ColumnEdit = this.RepositoryStatusImage2;
            this.ColumnStatusImage2.FieldName = "ResolutionStatus2";
            this.ColumnStatusImage2.ImageOptions.Alignment = System.Drawing.StringAlignment.Center;
            this.ColumnStatusImage2.MinWidth = 31;
            this.ColumnStatusImage2.Name = "ColumnStatusImage2";
            this.ColumnStatusImage2.OptionsColumn.AllowEdit = false;
            this.ColumnStatusImage2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnStatusImage2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnStatusImage2.OptionsColumn.AllowMove = false;
            this.ColumnStatusImage2.OptionsColumn.AllowShowHide = false;
            this.ColumnStatusImage2.OptionsColumn.AllowSize = false;
            this.ColumnStatusImage2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnStatusImage2.OptionsColumn.FixedWidth = true;
            this.ColumnStatusImage2.OptionsColumn.ReadOnly = true;
            this.ColumnStatusImage2.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnStatusImage2.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnStatusImage2.Visible = true;
            this.ColumnStatusImage2.VisibleIndex = 1;
            this.ColumnStatusImage2.Width = 31;
            // 
            // RepositoryStatusImage2
            // 
            this.RepositoryStatusImage2.Appearance.Options.UseImage = true;
            this.RepositoryStatusImage2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.RepositoryStatusImage2.Name = "RepositoryStatusImage2";
            this.RepositoryStatusImage2.ShowMenu = false;
            // 
            // ColumnSelect2
            // 
            this.ColumnSelect2.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnSelect2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnSelect2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnSelect2.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnSelect2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnSelect2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnSelect2.ColumnEdit = this.RepositorySelected2;
            this.ColumnSelect2.FieldName = "Selected2";
            this.ColumnSelect2.MaxWidth = 74;
            this.ColumnSelect2.MinWidth = 74;
            this.ColumnSelect2.Name = "ColumnSelect2";
            this.ColumnSelect2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnSelect2.OptionsColumn.AllowIncrementalSearch = false;
            this.ColumnSelect2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnSelect2.OptionsColumn.AllowMove = false;
            this.ColumnSelect2.OptionsColumn.AllowShowHide = false;
            this.ColumnSelect2.OptionsColumn.AllowSize = false;
            this.ColumnSelect2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnSelect2.OptionsColumn.FixedWidth = true;
            this.ColumnSelect2.OptionsColumn.ShowCaption = false;
            this.ColumnSelect2.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnSelect2.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnSelect2.Visible = true;
            this.ColumnSelect2.VisibleIndex = 2;
            this.ColumnSelect2.Width = 55;
            // 
            // RepositorySelected2
            // 
            this.RepositorySelected2.AutoHeight = false;
            this.RepositorySelected2.ImageOptions.ImageIndexChecked = 0;
            this.RepositorySelected2.ImageOptions.ImageIndexUnchecked = 2;
            this.RepositorySelected2.Name = "RepositorySelected2";
            this.RepositorySelected2.CheckedChanged += new System.EventHandler(this.RepositorySelected_CheckedChanged);
            // 
            // ColumnDescription2
            // 
            this.ColumnDescription2.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnDescription2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.ColumnDescription2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnDescription2.AppearanceHeader.Options.UseTextOptions = true;
            this.ColumnDescription2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnDescription2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.ColumnDescription2.ColumnEdit = this.RepositoryDescription2;
            this.ColumnDescription2.FieldName = "FoundAuthorityTitle2";
            this.ColumnDescription2.MinWidth = 36;
            this.ColumnDescription2.Name = "ColumnDescription2";
            this.ColumnDescription2.OptionsColumn.AllowEdit = false;
            this.ColumnDescription2.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnDescription2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.ColumnDescription2.OptionsColumn.AllowMove = false;
            this.ColumnDescription2.OptionsColumn.AllowShowHide = false;
            this.ColumnDescription2.OptionsColumn.AllowSize = false;
            this.ColumnDescription2.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColumnDescription2.OptionsColumn.ReadOnly = true;
            this.ColumnDescription2.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnDescription2.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnDescription2.Visible = true;
            this.ColumnDescription2.VisibleIndex = 3;
            this.ColumnDescription2.Width = 1108;
            // 
            // RepositoryDescription2
            // 
            this.RepositoryDescription2.Name = "RepositoryDescription2";
            // 
            // TreeList
            // 
            this.TreeList.AllowDrop = true;
            this.TreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.ColumnNumber,
            this.ColumnSelect,
            this.ColumnDescription});
            this.TreeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeList.HorzScrollStep = 2;
            this.TreeList.Location = new System.Drawing.Point(0, 53);
            this.TreeList.Margin = new System.Windows.Forms.Padding(2);
            this.TreeList.MinWidth = 16;
            this.TreeList.Name = "TreeList";
            this.TreeList.OptionsDragAndDrop.AcceptOuterNodes = true;
            this.TreeList.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Single;
            this.TreeList.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Advanced;
            this.TreeList.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.TreeList.OptionsSelection.MultiSelect = true;
            this.TreeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.RepositoryDescription,
            this.RepositoryNumber,
            this.RepositoryStatusImage,
            this.RepositorySelected});
            this.TreeList.RowHeight = 50;
            this.TreeList.Size = new System.Drawing.Size(819, 773);
            this.TreeList.TabIndex = 2;
            this.TreeList.TreeLevelWidth = 12;
            this.TreeList.ViewStyle = DevExpress.XtraTreeList.TreeListViewStyle.TreeView;
            this.TreeList.RowClick += new DevExpress.XtraTreeList.RowClickEventHandler(this.TreeList_RowClick);
            this.TreeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.TreeList_FocusedNodeChanged);
            this.TreeList.InvalidNodeException += new DevExpress.XtraTreeList.InvalidNodeExceptionEventHandler(this.TreeList_InvalidNodeException);
            this.TreeList.ValidateNode += new DevExpress.XtraTreeList.ValidateNodeEventHandler(this.TreeList_ValidateNode);
            this.TreeList.CalcNodeDragImageIndex += new DevExpress.XtraTreeList.CalcNodeDragImageIndexEventHandler(this.TreeList_CalcNodeDragImageIndex);
            this.TreeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.TreeList_DragDrop);
            this.TreeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TreeList_KeyUp);
            this.TreeList.DoubleClick += new System.EventHandler(this.TreeList_DoubleClick);
            // 
            // ColumnNumber
            // 
            this.ColumnNumber.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnNumber.Caption = "Display Row Number";
            this.ColumnNumber.ColumnEdit = this.RepositoryNumber;
            this.ColumnNumber.FieldName = "DisplayRowNumber";
            this.ColumnNumber.MinWidth = 16;
            this.ColumnNumber.Name = "ColumnNumber";
            this.ColumnNumber.OptionsColumn.AllowMove = false;
            this.ColumnNumber.OptionsColumn.AllowSize = false;
            this.ColumnNumber.OptionsColumn.AllowSort = false;
            this.ColumnNumber.OptionsColumn.FixedWidth = true;
            this.ColumnNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnNumber.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnNumber.OptionsFilter.AllowFilter = false;
            this.ColumnNumber.Visible = true;
            this.ColumnNumber.VisibleIndex = 0;
            this.ColumnNumber.Width = 54;
            // 
            // RepositoryNumber
            // 
            this.RepositoryNumber.AutoHeight = false;
            this.RepositoryNumber.Name = "RepositoryNumber";
            this.RepositoryNumber.Padding = new System.Windows.Forms.Padding(5);
            // 
            // ColumnSelect
            // 
            this.ColumnSelect.AppearanceCell.Options.UseTextOptions = true;
            this.ColumnSelect.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.ColumnSelect.Caption = "Selected";
            this.ColumnSelect.ColumnEdit = this.RepositorySelected;
            this.ColumnSelect.FieldName = "Selected";
            this.ColumnSelect.MinWidth = 16;
            this.ColumnSelect.Name = "ColumnSelect";
            this.ColumnSelect.OptionsColumn.AllowMove = false;
            this.ColumnSelect.OptionsColumn.AllowSize = false;
            this.ColumnSelect.OptionsColumn.AllowSort = false;
            this.ColumnSelect.OptionsColumn.FixedWidth = true;
            this.ColumnSelect.OptionsColumn.ShowInCustomizationForm = false;
            this.ColumnSelect.OptionsColumn.ShowInExpressionEditor = false;
            this.ColumnSelect.OptionsFilter.AllowFilter = false;
            this.ColumnSelect.Visible = true;
            this.ColumnSelect.VisibleIndex = 1;
            this.ColumnSelect.Width = 47;
            // 
            // RepositorySelected
            // 
            this.RepositorySelected.AutoHeight = false;
            this.RepositorySelected.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgCheckBox1;
            this.RepositorySelected.Name = "RepositorySelected";
            this.RepositorySelected.CheckedChanged += new System.EventHandler(this.RepositorySelected_CheckedChanged);
            // 
            // ColumnDescription
            // 
            this.ColumnDescription.Caption = "Found Authority Title";
            this.ColumnDescription.ColumnEdit = this.RepositoryDescription;
            this.ColumnDescription.FieldName = "FoundAuthorityTitle";
            this.ColumnDescription.MinWidth = 16;
            this.ColumnDescription.Name = "ColumnDescription";
            this.ColumnDescription.OptionsColumn.AllowMove = false;
            this.ColumnDescription.OptionsFilter.AllowFilter = false;
            this.ColumnDescription.Visible = true;
            this.ColumnDescription.VisibleIndex = 2;
            this.ColumnDescription.Width = 674;
            // 
            // RepositoryDescription
            // 
            this.RepositoryDescription.Name = "RepositoryDescription";
            this.RepositoryDescription.Padding = new System.Windows.Forms.Padding(0, 0, 10, 0);
            // 
            // RepositoryStatusImage
            // 
            this.RepositoryStatusImage.Name = "RepositoryStatusImage";
            // 
            // ImageCollection
            // 
            this.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ImageCollection.ImageStream")));
            this.ImageCollection.Images.SetKeyName(0, "DocumentOK.ico");
            this.ImageCollection.Images.SetKeyName(1, "DocumentWarning.ico");
            this.ImageCollection.Images.SetKeyName(2, "DocumentStrongWarning.ico");
            this.ImageCollection.Images.SetKeyName(3, "DocumentError.ico");
            // 
            // GridActiveAuthorityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TreeList);
            this.Controls.Add(this.TabCommandActiveAuthority);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GridActiveAuthorityControl";
            this.Size = new System.Drawing.Size(819, 826);
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryNumber2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryStatusImage2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositorySelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RepositoryStatusImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Docked above the tree. Its button events reach this control only after AssignEvents.
        /// </summary>
        private TabPageCommandBarControl TabCommandActiveAuthority;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnSelect2;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnNumber2;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnDescription2;
        /// <summary>
        /// Shares RepositorySelected_CheckedChanged with the tree's check-box editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit RepositorySelected2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit RepositoryNumber2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit RepositoryDescription2;
        private DevExpress.XtraGrid.Columns.GridColumn ColumnStatusImage2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit RepositoryStatusImage2;
       
        /// <summary>
        /// Its columns are added in the order number, selected, title. TreeList_KeyUp reads them by
        /// those positions.
        /// </summary>
        private TreeList TreeList;
        private TreeListColumn ColumnNumber;
        private TreeListColumn ColumnSelect;
        private TreeListColumn ColumnDescription;
        private RepositoryItemMemoEdit RepositoryDescription;
        private RepositoryItemTextEdit RepositoryNumber;
        private RepositoryItemPictureEdit RepositoryStatusImage;
        private RepositoryItemCheckEdit RepositorySelected;
        /// <summary>
        /// Holds the four status images whose positions View_CustomDrawCell uses as indexes.
        /// </summary>
        private ImageCollection ImageCollection;

        public event EnabledEventHandler OnAddCitationClick = null;
        /// <summary>
        /// True until the first DragOver of a grid drag records the source row. Behavior_DragDrop
        /// sets it back to true.
        /// </summary>
        private bool isFirstTime = true;
        /// <summary>
        /// Raised with null arguments after select-all and after any check-box change.
        /// </summary>
        public event CheckedStateEventHandler OnCheckStateChanged = null;
        private System.ComponentModel.IContainer components = null;
    }
}
