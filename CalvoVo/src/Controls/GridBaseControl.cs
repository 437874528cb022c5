/*
 * A WinForms user control that binds lists of identifier results, occurrences or resolution
 * exceptions to a DevExpress grid view and/or tree list, choosing what to do from its GridType
 * property. A derived control first calls InitializeGrid or InitializeTreeList. These store the
 * shared Global and Common objects, apply appearance settings and create an empty list for the
 * current grid type. The Refresh methods then rebuild that list from the caller's data and bind
 * it. Grid row clicks and arrow keys go through SelectRow, which writes the current identifier or
 * occurrence into Common and moves to its bookmark through Global; a row click then also raises
 * the event that matches the grid type. Check state lives on each record's Selected flag, and
 * SetCheckCount recounts those flags into RowCount and CheckedRowCount.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DXLibrary.DevExpressGrid;
using CalvoVo.Classes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    /// <summary>
    /// Base grid class
    /// </summary>
    public class GridBaseControl : XtraUserControl
    {

        #region Columns

        /// <summary>
        /// IsCheckBoxColumn compares the focused column's name with each of these, ignoring case,
        /// so arrow keys in any of these columns leave the current record alone.
        /// </summary>
        private readonly string[] CheckBoxColumnName = new string[] { "ColumnSelect", "ColumnActiveSelect", "ColumnInactiveSelect" };

        /// <summary>
        /// These are set by InitializeGrid or InitializeTreeList; BeginGridUpdate and EndGridUpdate
        /// create a new instance for any that is still null, so code running after them can use all
        /// three without null checks.
        /// </summary>
        private GridControl m_Grid = null;
        private GridView m_GridView = null;
        private TreeList m_TreeList = null;

        #endregion Columns

        #region Properties

        /// <summary>
        /// Null until InitializeGridDataSource runs with GridType Identifier; RefreshTreeDataSource
        /// replaces it with a new list, while RefreshExceptionGridDataSource and ClearDataSource
        /// empty it in place.
        /// </summary>
        [Browsable(false)] internal List<TOAAddInGlobals.Models.IdentifierResult> IdentifierDataSource { get; set; } = null;
        [Browsable(false)] internal List<Occurrence> OccurrenceDataSource { get; set; } = null;
        [Browsable(false)] internal List<garrovio.Entities.ResolutionException> ExceptionDataSource { get; set; } = null;
        /// <summary>
        /// Stays false until the first SelectRow call that gets past the enabled check; that call
        /// also invalidates the tree list before setting it to true.
        /// </summary>
        [Browsable(false)] public bool AllowSelection { get; set; } = false;
        [Browsable(false)] internal TOAAddInGlobals.TOAGlobal Global { get; set; } = null;
        [Browsable(false)] internal TOACommon Common { get; set; } = null;
        /// <summary>
        /// Set this before InitializeGrid or InitializeTreeList, because InitializeGridDataSource
        /// reads it to decide which list to create; Unassigned creates no list at all.
        /// </summary>
        internal GridType GridType { get; set; } = GridType.Unassigned;
        /// <summary>
        /// Written only by SetCheckCount and ClearDataSource, and counted only for the Identifier
        /// type, so for other types both counts stay 0.
        /// </summary>
        [Browsable(false)] public int RowCount { get; private set; } = 0;
        [Browsable(false)] public int CheckedRowCount { get; private set; } = 0;
        /// <summary>
        /// Holds the last row handle passed through SetFocusAndSelectRow.
        /// </summary>
        [Browsable(false)] internal int FocusedRowHandle { get; set; } = 0;

        #endregion Properties

        public GridBaseControl()
        {
            AllowSelection = false;
        }

        #region Events

        /// <summary>
        /// Raised by GridView_RowClick after SelectRow has run, carrying Common's current
        /// identifier, occurrence or exception record in that order; MasterRowChanged raises the
        /// first one for tree list clicks.
        /// </summary>
        public event TOAGlobal.MasterGridRowChanged OnMasterGridRowChanged = null;
        public event TOAGlobal.DetailGridRowChanged OnDetailGridRowChanged = null;
        public event TOAGlobal.ExceptionGridRowChanged OnExceptionGridRowChanged = null;

        #endregion Events

        #region Public Members

        /// <summary>
        /// Reset the check boxes in the active grid
        /// </summary>
        public void ClearAllChecks()
        {
            try
            {
                // With no grid view bound this returns at once; the finally block still runs, but
                // its null-conditional calls then do nothing.
                if (m_GridView == null) return;

                m_GridView.BeginUpdate();

                // ** Identifier **
                if (GridType == GridType.Identifier)
                {
                    // Returning here skips the recount and ControlState, but the finally block
                    // still ends the update begun above.
                    if (IdentifierDataSource == null) return;

                    // Clears the flags on both levels, the identifier and each of its occurrences;
                    // for any other grid type nothing is cleared and only the counts are redone.
                    foreach (IdentifierResult record in IdentifierDataSource)
                    {
                        record.Selected = false;
                        foreach (Occurrence occurrence in record.Occurrences)
                        {
                            occurrence.Selected = false;
                        }
                    }

                }

                // After clearing, CheckedRowCount becomes 0 and RowCount is the list's length; the
                // bool that SetCheckCount returns is not used here.
                SetCheckCount();
                ControlState();
            }
            catch
            {
                throw;
            }
            finally
            {
                m_GridView?.EndUpdate();
                m_GridView?.RefreshData();
            }
        }

        /// <summary>
        /// Sets every identifier's Selected flag and leaves occurrences untouched. When unchecking
        /// without forceAll, the current identifier keeps its check if it has one. Example:
        /// bookmarks 5 and 8 are both checked and 8 is current; SetAllCheckState(false) unchecks
        /// only 5, while SetAllCheckState(false, true) unchecks both.
        /// </summary>
        public void SetAllCheckState(bool enabled, bool forceAll = false)
        {
            try
            {
                // Works on the tree list, not the grid view, so m_TreeList must already be set by
                // InitializeTreeList or an update helper.
                m_TreeList.BeginUpdate();

                // ** Identifier **
                if (GridType == GridType.Identifier)
                {
                    if (IdentifierDataSource == null) return;

                    foreach (IdentifierResult record in IdentifierDataSource)
                    {
                        // Needs Common.CurrentIdentifierRecord to be set whenever this runs with
                        // enabled false and forceAll false.
                        if (!forceAll && !enabled && record.BookmarkNumber == Common.CurrentIdentifierRecord.BookmarkNumber && record.Selected)
                        {
                            continue;
                        }
                        record.Selected = enabled;
                    }

                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Ending the update, the recount and ControlState all sit in finally, so they
                // follow the repaint on every way out of the try block.
                m_TreeList.EndUpdate();
                m_TreeList.Refresh();
                SetCheckCount();
                ControlState();
            }
        }

        public void GotoCurrentRow(int rowHandle = int.MinValue)
        {
            // int.MinValue marks that no handle was given, and -1 is passed on in its place; any
            // other value is passed on unchanged.
            if (rowHandle == int.MinValue)
            {
                DXGrid.FocusGridRow(m_GridView, -1, "", true);
            }
            else
            {
                DXGrid.FocusGridRow(m_GridView, rowHandle, "", true);
            }
        }

        /// <summary>
        /// Focuses a record's node in the tree, which shows the records not removed, in order.
        /// </summary>
        public void GotoRecordNode(IdentifierResult record)
        {
            // The index in the filtered list matches a root node index, because
            // RefreshTreeDataSource adds nodes in list order and skips removed records. Example:
            // [A removed, B, C] with record C gives filtered [B, C], index 1, so Nodes[1] is
            // focused; a record that is not found gives -1 and nothing is focused.
            int index = IdentifierDataSource.FindAll(entry => !entry.AuthorityRemoved).IndexOf(record);
            if (index >= 0) m_TreeList.SetFocusedNode(m_TreeList.Nodes[index]);
        }

        #endregion

        #region Protected, Internal & Private Members

        internal virtual void AssignEvents()
        {
            // OnLoad calls this, so each derived control shown outside the designer must override
            // it or loading throws; in design mode the base does nothing.
            if (!DesignMode) throw new NotImplementedException("Must override AssignEvents");
        }

        /// <summary>
        /// Called after data or selection changes, for example from InitializeGridDataSource,
        /// CheckStateChanged, SelectRow and the check methods; the base version does nothing.
        /// </summary>
        internal virtual void ControlState()
        {
        }

        /// <summary>
        /// Both InitializeTreeList and InitializeGrid call this first, so Global and Common are in
        /// place before any refresh or selection uses them.
        /// </summary>
        public virtual void Initialize(TOAGlobal global, TOACommon common)
        {
            Global = global;
            Common = common;
        }

        public virtual void InitializeTreeList(TreeList treeView, TOAGlobal global, TOACommon common)
        {
            try
            {
                Initialize(global, common);

                // A null tree list is allowed: the appearance block is skipped, but the data
                // source list is still created.
                m_TreeList = treeView;

                if (m_TreeList != null)
                {
                    // Editable is set again further down, so the value that holds is false.
                    m_TreeList.OptionsBehavior.Editable = true;
                    m_TreeList.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.DoubleClick;
                    m_TreeList.Appearance.OddRow.BackColor = Color.WhiteSmoke;
                    m_TreeList.OptionsView.EnableAppearanceOddRow = true;
                    m_TreeList.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
                    // Uses the same hot-tracked colors as the grid view in InitializeGrid, so both
                    // controls look alike under the mouse.
                    m_TreeList.Appearance.HotTrackedRow.BackColor = Color.FromArgb(13, 60, 96);
                    m_TreeList.Appearance.HotTrackedRow.ForeColor = Color.White;
                    m_TreeList.Appearance.Row.Font = new Font("Calibri", 10);
                    m_TreeList.OptionsSelection.MultiSelect = true;
                    m_TreeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.None;
                    m_TreeList.OptionsDragAndDrop.DropNodesMode = DropNodesMode.Advanced;
                    m_TreeList.OptionsDragAndDrop.ExpandNodeOnDrag = false;
                    m_TreeList.OptionsBehavior.AllowExpandOnDblClick = false;
                    m_TreeList.OptionsBehavior.Editable = false;
                    m_TreeList.OptionsBehavior.CloseEditorOnLostFocus = true;
                    m_TreeList.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.Inplace;
                }
                // Creates the empty list for the current GridType and runs ControlState.
                InitializeGridDataSource();
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Must call this first thing in form
        /// </summary>
        /// <param name="global"></param>
        public virtual void InitializeGrid(GridControl grid, TOAGlobal global, TOACommon common)
        {
            try
            {
                Initialize(global, common);

                m_Grid = grid;

                // The grid's MainView must be a GridView; any other view type makes this cast
                // throw InvalidCastException.
                m_GridView = (GridView)m_Grid.MainView;
                m_GridView.ExpandAllGroups();

                // The list is created and ControlState runs before the row click and key handlers
                // are attached below.
                InitializeGridDataSource();

                // Everyone gets this
                DXGrid.GridViewOptions(m_GridView, true, false, true, false, false, false, false, false, false, false);
                m_GridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                // The row font is set again further down to Calibri 12, and that later value is
                // the one that holds.
                m_GridView.Appearance.Row.Font = Common.NormalFont;
                m_GridView.OptionsView.EnableAppearanceEvenRow = true;
                m_GridView.Appearance.EvenRow.BackColor = Color.WhiteSmoke;
                m_GridView.OptionsView.EnableAppearanceOddRow = true;
                m_GridView.Appearance.OddRow.BackColor = Color.White;
                m_GridView.OptionsNavigation.UseTabKey = false;
                m_GridView.OptionsView.RowAutoHeight = true;
                m_GridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
                m_GridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;

                m_GridView.OptionsSelection.EnableAppearanceHotTrackedRow = DevExpress.Utils.DefaultBoolean.True;
                m_GridView.Appearance.HotTrackedRow.BackColor = Color.FromArgb(13, 60, 96);
                m_GridView.Appearance.HotTrackedRow.ForeColor = Color.White;
                m_GridView.Appearance.Row.Font = new Font("Calibri", 12);

                // The handlers are removed before they are added, so calling InitializeGrid again
                // does not attach them twice.
                AssignBaseGridEvents(m_GridView);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Replaces only the list that belongs to the current GridType with a new empty one,
        /// leaving the other two as they were; BeginGridUpdate calls this after ClearDataSource, so
        /// each refresh starts from a fresh list.
        /// </summary>
        internal void InitializeGridDataSource()
        {
            if (GridType == GridType.Identifier)
            {
                IdentifierDataSource = new List<IdentifierResult>();

            }
            else if (GridType == GridType.Occurrence)
            {
                OccurrenceDataSource = new List<Occurrence>();
            }
            else if (GridType == GridType.Exception)
            {
                ExceptionDataSource = new List<garrovio.Entities.ResolutionException>();
            }

            ControlState();
        }

        internal void CheckStateChanged()
        {
            // Commits the value in the open editor to the bound data before the tree updates, so
            // ControlState sees the new check state.
            m_TreeList.PostEditor();
            m_TreeList.Update();
            ControlState();
        }

        internal void ClearDataSource()
        {
            // The counts are reset even when no tree list exists and nothing else is cleared.
            RowCount = 0;
            CheckedRowCount = 0;

            if (m_TreeList == null)
                return;

            if (GridType == GridType.Identifier)
            {
                // Clear empties the existing list object, so any control bound to that same
                // instance sees it empty too.
                IdentifierDataSource?.Clear();

            }
            else if (GridType == GridType.Occurrence)
            {
                OccurrenceDataSource?.Clear();
            }
            else if (GridType == GridType.Exception)
            {
                ExceptionDataSource?.Clear();
            }
            m_TreeList?.Refresh();
        }

        /// <summary>
        /// Returns true only when GridType is Identifier and datasource is neither null nor empty.
        /// The records are copied into a new list, so later adds to or removals from the caller's
        /// list do not change it, but the record objects themselves are shared. The tree gets one
        /// Node per identifier that is not removed, and under it one Node per occurrence, each
        /// built with its parent and an array of cell values.
        /// </summary>
        internal bool RefreshTreeDataSource(List<IdentifierResult> datasource, bool setFirstRecord = true)
        {
            if (GridType != GridType.Identifier || datasource == null)
            {
                return false;
            }

            try
            {
                //indicate to treeview update beginning... hide flash
                if (m_TreeList != null)
                {
                    m_TreeList.BeginUpdate();
                }

                // ** Identifier **
                IdentifierDataSource = new List<IdentifierResult>();
                foreach (var record in datasource)
                {
                    IdentifierDataSource.Add(record);
                }

                if (IdentifierDataSource.Count > 0)
                {
                    // Display numbers are assigned before the nodes are built, because each
                    // identifier node shows DisplayRowNumber in its first cell.
                    Global.AssignDisplayNumbers(IdentifierDataSource);

                    //send non-hidden identifiers to treeview for display
                    if (m_TreeList != null)
                    {
                        Node root = new Node(null, null);
                        for (int i = 0; i < IdentifierDataSource.Count; i++)
                        {
                            // Skipping removed records here is what keeps GotoRecordNode's
                            // filtered index in step with the tree's root nodes.
                            if (!IdentifierDataSource[i].AuthorityRemoved)
                            {
                                Node RootGroup = new Node(root, new object[]
                                {
                                IdentifierDataSource[i].DisplayRowNumber, IdentifierDataSource[i].Selected, IdentifierDataSource[i].TOAEntryTitle
                                });

                                for (int x = 0; x < IdentifierDataSource[i].Occurrences.Count; x++)
                                {
                                    Node node = null;
                                    // Under a checked identifier every occurrence shows as
                                    // checked, whatever its own flag says; under an unchecked one
                                    // each occurrence shows its own Selected value.
                                    if (IdentifierDataSource[i].Selected)
                                    {
                                        node = new Node(RootGroup, new object[]
                                        {
                                        IdentifierDataSource[i].Occurrences[x].BookmarkNumber, true, IdentifierDataSource[i].Occurrences[x].FullTitle
                                        });
                                    }
                                    else
                                    {
                                        node = new Node(RootGroup, new object[]
                                        {
                                        IdentifierDataSource[i].Occurrences[x].BookmarkNumber, IdentifierDataSource[i].Occurrences[x].Selected,
                                        IdentifierDataSource[i].Occurrences[x].FullTitle
                                        });
                                    }
                                }
                            }
                        }
                        m_TreeList.DataSource = root;
                    }

                    // The first record in the list becomes current even when it is removed and has
                    // no node; with [A removed, B], A is made current.
                    if (setFirstRecord)
                        Common.CurrentIdentifierRecord = IdentifierDataSource[0];

                    return true;
                }

                // For an empty list the tree gets an empty root, so the old nodes disappear; the
                // method returns false and leaves Common's current record as it was.
                if (m_TreeList != null)
                {
                    m_TreeList.DataSource = new Node(null, null);
                }

                return false;
            }

            catch
            {
                throw;
            }
            finally
            {
                // EndUpdate runs on every path, including the empty list and a thrown exception,
                // matching the BeginUpdate above.
                if (m_TreeList != null)
                {
                    m_TreeList.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Returns false unless GridType is Identifier and datasource is not null. Only identifiers
        /// that have at least one exception at Info level or above that is neither manually ignored
        /// nor resolved are listed, numbered from 1 in input order. Example: A has one open Info
        /// exception, B has only resolved ones, and C has one open exception at Info level or
        /// above; then A gets 1, C gets 2, and B is left out.
        /// </summary>
        internal bool RefreshExceptionGridDataSource(List<IdentifierResult> datasource, bool setFirstRecord = true)
        {
            if (GridType != GridType.Identifier || datasource == null)
            {
                return false;
            }

            try
            {
                // Besides suspending repaint, BeginGridUpdate creates any missing control and
                // gives IdentifierDataSource a fresh empty list, so m_Grid and the list are not
                // null below.
                BeginGridUpdate();

                int i = 0;

                //reset identifier result if it has changed
                IdentifierDataSource.Clear();

                foreach (var record in datasource)
                {
                    // Create resolution exceptions if needed...they are always at the Identifier level.
                    // A record is listed while one of them is neither ignored nor resolved.
                    bool createResolutionException = record.ResolutionExceptions.Any(exception =>
                        exception.ErrorLevel >= (int)ResolutionExceptionLevel.Info && !exception.ManuallyIgnored && !exception.ManuallyResolved);

                    if (createResolutionException)
                    {
                        // The pre-increment makes numbering start at 1 and counts only the listed
                        // records.
                        record.DisplayRowNumber = ++i;
                        record.ResolutionStatusImage = TOAGlobal.ErrorLevelToDocumentStatusImage(record.ResolutionExceptionLevel);
                        IdentifierDataSource.Add(record);
                    }
                }

                m_Grid.DataSource = IdentifierDataSource;

                // As on the Show All tree, the first row becomes the current record.
                if (setFirstRecord)
                {
                    DXGrid.FocusGridRow(m_GridView, 0, "", true);
                    // FirstOrDefault gives null when no record was listed, and
                    // CurrentExceptionRecord is then null.
                    Common.CurrentExceptionRecord = IdentifierDataSource.FirstOrDefault();
                }

                return true;
            }

            catch
            {
                throw;
            }
            finally
            {
                // EndGridUpdate already refreshes the grid; the two calls after it refresh it once
                // more after the tree list has been refreshed.
                EndGridUpdate();
                m_Grid.RefreshDataSource();
                m_Grid.Refresh();
            }
        }

        /// <summary>
        /// Binds the caller's own list to both the grid and the tree list, without copying it, and
        /// returns true unless something throws.
        /// </summary>
        internal bool RefreshGridDataSource(List<IdentifierResult> IdentifierResult, ActiveHiddenTabPage selectedTabPage)
        {
            try
            {
                BeginGridUpdate();

                // ** Identifier **
                if (m_Grid != null && m_TreeList != null)
                {
                    m_Grid.DataSource = IdentifierResult;
                    m_TreeList.DataSource = IdentifierResult;

                    // Recreate authority data sources
                    Global.RefreshAuthorityDataSources();
                }
                else
                {
                    m_Grid = new GridControl();
                    m_Grid.DataSource = IdentifierResult;
                    m_TreeList = new TreeList();
                    m_TreeList.DataSource = IdentifierResult;

                    // Recreate authority data sources
                    Global.RefreshAuthorityDataSources();
                }

                return true;
            }
            catch
            {
                throw;
            }
            finally
            {
                EndGridUpdate();
                m_Grid.RefreshDataSource();
                m_Grid.Refresh();
            }

        }

        /// <summary>
        /// Returns false unless GridType is Occurrence. Occurrences that share the identifier's
        /// bookmark number are skipped, and the rest are filtered by the tab: AuthorityList keeps
        /// those not removed, and HiddenAuthorityList keeps removed ones. Example: identifier
        /// bookmark 10 with occurrences 10, 11 removed and 12 gives [12] for AuthorityList and [11]
        /// for HiddenAuthorityList. Any other tab value adds nothing, and the result is true only
        /// when something was added.
        /// </summary>
        internal bool RefreshGridDataSource(IdentifierResult datasource, ActiveHiddenTabPage selectedTabPage)
        {
            if (GridType != GridType.Occurrence)
            {
                return false;
            }

            try
            {
                // InitializeGridDataSource, called inside BeginGridUpdate, gives
                // OccurrenceDataSource a fresh empty list, so the Add calls below start from
                // nothing.
                BeginGridUpdate();

                // Identifier's bookmark number
                int identifierBookmarkNumber = datasource.BookmarkNumber;

                // ** Occurrence **
                foreach (var record in datasource.Occurrences)
                {
                    if (record.BookmarkNumber == identifierBookmarkNumber)
                    {
                        continue;
                    }

                    if (selectedTabPage == ActiveHiddenTabPage.AuthorityList && !record.AuthorityRemoved)
                    {
                        OccurrenceDataSource.Add(record);
                    }
                    else if (selectedTabPage == ActiveHiddenTabPage.HiddenAuthorityList && record.AuthorityRemoved)
                    {
                        OccurrenceDataSource.Add(record);
                    }
                }
                // Numbers are assigned over all of the identifier's occurrences, including the
                // ones skipped above.
                Global.AssignDisplayNumbers(datasource.Occurrences);

                if (m_TreeList != null)
                    m_TreeList.DataSource = OccurrenceDataSource;
                m_Grid.DataSource = OccurrenceDataSource;

                return OccurrenceDataSource.Count > 0;
            }

            catch
            {
                throw;
            }
            finally
            {
                EndGridUpdate();
                m_Grid.RefreshDataSource();
                m_Grid.Refresh();
            }
        }

        /// <summary>
        /// Every checked identifier is marked as removed. The shared lists are then rebuilt, and
        /// the tree is refilled from Common.HiddenAuthorityDataSource; because setFirstRecord
        /// defaults to true, that list's first record becomes current.
        /// </summary>
        internal void SetAuthoritiesRemoved()
        {
            foreach (IdentifierResult record in IdentifierDataSource)
            {
                if (record.Selected)
                {
                    record.AuthorityRemoved = true;
                }
            }

            Global.RefreshAuthorityDataSources();
            RefreshTreeDataSource(Common.HiddenAuthorityDataSource);
        }

        /// <summary>
        /// Each comparison converts bookmarkNumber with Convert.ToInt32, which throws
        /// FormatException for text that is not a number and gives 0 for null. Because the loops
        /// never break, each match moves to its bookmark and the last match stays current.
        /// </summary>
        internal void SelectRow(string bookmarkNumber, string occurrenceTitle)
        {
            foreach (IdentifierResult record in Common.FoundAuthorityDataSource)
            {
                foreach (Occurrence occur in record.Occurrences)
                {
                    if (occur.FullTitle == occurrenceTitle && occur.BookmarkNumber == Convert.ToInt32(bookmarkNumber))
                    {
                        Common.CurrentOccurrenceRecord = occur;
                        Global.GotoBookmark(BookmarkType.Authority, occur.AuthorityType, occur.BookmarkNumber);
                        Global.ScrollSelectionIntoView();
                    }
                }
            }
        }

        /// <summary>
        /// Tells the listeners which identifier a row click made current, where a tree list and
        /// not a grid view took the click.
        /// </summary>
        internal void MasterRowChanged() => OnMasterGridRowChanged?.Invoke(Common.CurrentIdentifierRecord);

        internal void SelectRow(int handle)
        {
            // Only a tree list that exists and is disabled blocks selection; a missing tree list
            // does not.
            if (m_TreeList?.Enabled == false)
                return;

            if (!AllowSelection)
            {
                m_TreeList?.Invalidate();
            }

            AllowSelection = true;

            // Identifier
            if (GridType == GridType.Identifier)
            {

                if (Common.FoundAuthorityDataSource.Count > 0)
                {
                    // With a grid view, handle is a grid row handle; without one, it is matched
                    // against DisplayRowNumber in FoundAuthorityDataSource, and if no record
                    // matches, the previous current identifier stays current.
                    if (m_GridView != null)
                    {
                        Common.CurrentIdentifierRecord = (IdentifierResult)DXGrid.GetRowData(m_GridView, handle);
                    }
                    else
                    {
                        for (int i = 0; i < Common.FoundAuthorityDataSource.Count; i++)
                        {
                            if (Common.FoundAuthorityDataSource[i].DisplayRowNumber == handle)
                            {
                                Common.CurrentIdentifierRecord = Common.FoundAuthorityDataSource[i];
                                break;
                            }
                        }
                    }

                    // Both branches clear the current occurrence and move to the identifier's
                    // bookmark; they differ only in flipping Selected, so each call toggles the
                    // identifier's check.
                    if (Common.CurrentIdentifierRecord.Selected)
                    {
                        Common.CurrentIdentifierRecord.Selected = false;
                        Common.CurrentOccurrenceRecord = null;
                        Global.GotoBookmark(BookmarkType.Authority, Common.CurrentIdentifierRecord.AuthorityType, Common.CurrentIdentifierRecord.BookmarkNumber);
                        Global.ScrollSelectionIntoView();
                    }
                    else
                    {
                        Common.CurrentIdentifierRecord.Selected = true;
                        Common.CurrentOccurrenceRecord = null;
                        Global.GotoBookmark(BookmarkType.Authority, Common.CurrentIdentifierRecord.AuthorityType, Common.CurrentIdentifierRecord.BookmarkNumber);
                        Global.ScrollSelectionIntoView();
                    }
                }
            }
            else if (GridType == GridType.Occurrence)
            {
                // Here handle must be a grid view row whose data is an Occurrence, or the cast
                // throws.
                Common.CurrentOccurrenceRecord = (Occurrence)DXGrid.GetRowData(m_GridView, handle);
                Global.GotoBookmark(BookmarkType.Authority, Common.CurrentOccurrenceRecord.AuthorityType, Common.CurrentOccurrenceRecord.BookmarkNumber);
                Global.ScrollSelectionIntoView();
            }
            // Runs for every grid type, including Exception, for which nothing else in this method
            // happens.
            ControlState();
        }

        /// <summary>
        /// Returns true when every row is checked. Example: 3 identifiers with 2 selected gives
        /// RowCount 3, CheckedRowCount 2 and false. An empty list, or any type other than
        /// Identifier, gives 0 == 0 and true.
        /// </summary>
        internal bool SetCheckCount()
        {
            RowCount = 0;
            CheckedRowCount = 0;

            // ** Identifier **
            if (GridType == GridType.Identifier)
            {
                RowCount = IdentifierDataSource.Count;

                foreach (var record in IdentifierDataSource)
                {
                    if (record.Selected)
                    {
                        CheckedRowCount++;
                    }
                }
            }

            return CheckedRowCount == RowCount;
        }

        #endregion Protected, Internal & Private Members

        #region Event Handler

        /// <summary>
        /// Assign base events to the nav grid.
        /// </summary>
        /// <param name="gridView"></param>
        private void AssignBaseGridEvents(GridView gridView)
        {
            // Removing each handler before adding it keeps exactly one subscription however often
            // this runs.
            gridView.RowClick -= GridView_RowClick;
            gridView.RowClick += GridView_RowClick;
            gridView.KeyUp -= GridView_KeyUp;
            gridView.KeyUp += GridView_KeyUp;
        }

        /// <summary>
        /// Clear out the data source.
        /// </summary>
        private void BeginGridUpdate()
        {
            // Suspends the grid, the view and the tree list in that order, creating any that are
            // missing. Then ClearDataSource zeroes the counts and empties the old list, and
            // InitializeGridDataSource puts a new empty list in its place.
            if (m_Grid != null)
            {
                m_Grid.BeginUpdate();
            }
            else
            {
                m_Grid = new GridControl();
                m_Grid.BeginUpdate();
            }

            if (m_GridView != null)
            {
                m_GridView.BeginUpdate();
            }
            else
            {
                m_GridView = new GridView();
                m_GridView.BeginUpdate();
            }

            if (m_TreeList != null)
            {
                m_TreeList.BeginUpdate();
            }
            else
            {
                m_TreeList = new TreeList();
                m_TreeList.BeginUpdate();
            }

            ClearDataSource();
            InitializeGridDataSource();
        }

        /// <summary>
        /// Force refresh of the datasource
        /// </summary>
        private void EndGridUpdate()
        {
            // Ends the updates in the same order as BeginGridUpdate, creating any missing control,
            // and then refreshes both the grid and the tree list from their data sources.
            if (m_Grid != null)
            {
                m_Grid.EndUpdate();
            }
            else
            {
                m_Grid = new GridControl();
                m_Grid.EndUpdate();
            }

            if (m_GridView != null)
            {
                m_GridView.EndUpdate();
            }
            else
            {
                m_GridView = new GridView();
                m_GridView.EndUpdate();
            }
            m_Grid.RefreshDataSource();
            m_Grid.Refresh();

            if (m_TreeList != null)
            {
                m_TreeList.EndUpdate();
            }
            else
            {
                m_TreeList = new TreeList();
                m_TreeList.EndUpdate();
            }

            m_TreeList.RefreshDataSource();
            m_TreeList.Refresh();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GridBaseControl
            // 
            this.Name = "GridBaseControl";
            this.Size = new System.Drawing.Size(500, 500);
            this.Load += new System.EventHandler(this.GridBaseControl_Load);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Select the clicked row and notify listeners for the grid type.
        /// </summary>
        private void GridView_RowClick(object sender, RowClickEventArgs e)
        {
            // Each branch selects the row first, so the event carries the record SelectRow has
            // just made current; for Exception, SelectRow sets no record, and the event carries
            // whatever CurrentExceptionRecord already holds.
            if (GridType == GridType.Identifier)
            {
                SetFocusAndSelectRow(e.RowHandle);
                OnMasterGridRowChanged?.Invoke(Common.CurrentIdentifierRecord);
            }
            else if (GridType == GridType.Occurrence)
            {
                SetFocusAndSelectRow(e.RowHandle);
                OnDetailGridRowChanged?.Invoke(Common.CurrentOccurrenceRecord);
            }
            else if (GridType == GridType.Exception)
            {
                SetFocusAndSelectRow(e.RowHandle);
                OnExceptionGridRowChanged?.Invoke(Common.CurrentExceptionRecord);
            }
        }

        private void GridView_KeyUp(object sender, KeyEventArgs e)
        {
            // Handled on key up, after the focus has moved, so FocusedRowHandle is already the new
            // row; Left is not handled, and keys in a check box column are marked handled without
            // changing the record.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                if (IsCheckBoxColumn())
                {
                    e.Handled = true;
                    return;
                }

                int row = m_GridView.FocusedRowHandle;
                SelectRow(row);
            }
        }

        #endregion Event Handler

        #region Overriden Methods

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, then AssignEvents, which throws outside design mode unless
            // a derived control overrides it.
            base.OnLoad(e);

            AssignEvents();
        }

        #endregion

        #region Control Events

        private void GridBaseControl_Load(object sender, EventArgs e)
        {
        }

        #endregion Control Events

        private void SetFocusAndSelectRow(int rowHandle)
        {
            // The handle is stored before SelectRow runs, so FocusedRowHandle holds the row being
            // selected.
            FocusedRowHandle = rowHandle;
            SelectRow(FocusedRowHandle);
        }

        private bool IsCheckBoxColumn()
        {
            foreach(string columnName in CheckBoxColumnName)
            {
                // The third argument makes the comparison ignore case, so "columnselect" matches
                // "ColumnSelect".
                if (string.Compare(m_GridView.FocusedColumn.Name, columnName, true) == 0)
                    return true;
            }

            return false;
        }
    }
}
