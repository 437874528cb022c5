/*
 * Lists each row's FullTitle in one read-only memo column under a command bar, relaying the bar's
 * select-all and restore clicks and the check-box editor's changes to GridBaseControl members and
 * to this control's events. AssignEvents must run before the bar's clicks or the base row-change
 * event reach these handlers. Select-all and check edits end by raising OnCheckStateChanged, while
 * restore either raises OnRestoreAuthorities or calls Global and then clears checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Columns;


namespace CalvoVo.Controls
{
    public partial class DetailBaseControl : GridBaseControl
    {
        /// <summary>
        /// Listeners get this control as sender and null as the second argument, so no counts
        /// travel with the event.
        /// </summary>
        public event TOAAddInGlobals.TOAGlobal.CheckedStateEventHandler OnCheckStateChanged = null;
        /// <summary>
        /// Raised by Restore when no citation is checked: every removed authority is to come back.
        /// </summary>
        public event Action OnRestoreAuthorities = null;
        public DetailBaseControl()
        {
            InitializeComponent();
            this.GridType = GridType.Occurrence;
        }
        [Browsable(false)]
        public DevExpress.XtraGrid.GridControl FormGrid
        {
            get { return Grid; }
        }
        [Browsable(false)]
        public TreeList FormTreeList
        {
            get { return TreeList; }
        }

        public void SetViewMode(ActiveHiddenTabPage selectedTabPage)
        {
        }

        internal override void AssignEvents()
        {
            // Removing before adding keeps one subscription per handler however often AssignEvents
            // runs.
            OnDetailGridRowChanged -= DetailBaseControl_OnDetailGridRowChanged;
            OnDetailGridRowChanged += DetailBaseControl_OnDetailGridRowChanged;
            TabCommandDetail.OnSelectAllClick -= TabCommandDetail_OnSelectAllClick;
            TabCommandDetail.OnSelectAllClick += TabCommandDetail_OnSelectAllClick;
            TabCommandDetail.OnRestoreClick -= TabCommandDetail_OnRestoreClick;
            TabCommandDetail.OnRestoreClick += TabCommandDetail_OnRestoreClick;
        }

        internal override void ControlState()
        {
        }

        private void DetailBaseControl_OnDetailGridRowChanged(Occurrence occurrenceResult)
        {
            // Skipped in the designer; otherwise the focused row handle is selected again after
            // the state refresh.
            if (!DesignMode)
            {
                ControlState();
                SelectRow(View.FocusedRowHandle);
            }
        }

        private void DetailBaseControl_OnCheckStateChange( int nodeCount, int checkedNodeCount)
        {
            ControlState();
        }

        private void TabCommandDetail_OnSelectAllClick(int rowCount, int checkedRowCount)
        {
            // The bar's counts are reduced to one flag: 3 of 10 checked passes true, 0 of 10
            // passes false, and the second argument is always true.
            SetAllCheckState(checkedRowCount > 0, true);
            OnCheckStateChanged?.Invoke(this, null);
        }

        /// <summary>
        /// As the pane's removal, which takes every checked authority when no citation is checked:
        /// with none checked every removed authority comes back, else the checked citations.
        /// </summary>
        private void TabCommandDetail_OnRestoreClick(int rowCount, int checkedRowCount)
        {
            // The bar's arguments are ignored and the base class's CheckedRowCount decides; the
            // zero case returns before any restore or clearing.
            if (CheckedRowCount == 0)
            {
                OnRestoreAuthorities?.Invoke();
                return;
            }
            Global.RestoreAuthorities(Common.CurrentIdentifierRecord, true);
            ClearAllChecks();
        }

        private void RepositorySelected_CheckedChanged(object sender, EventArgs e)
        {
            // CheckStateChanged runs before listeners are notified.
            CheckStateChanged();
            OnCheckStateChanged?.Invoke(this, null);
        }
    }
}
