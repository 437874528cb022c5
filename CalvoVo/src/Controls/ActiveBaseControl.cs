/*
 * A user control with two tab pages: "Show All" hosts a tree of identifier results and
 * "Exceptions" hosts a grid of them. Initialize must run first, because the page-visibility
 * refresh does nothing until Common is set and the other refresh paths read Common directly.
 * AssignEvents wires both child controls so that their row-change and check-change events are
 * raised again as this control's own events. A tab switch updates SelectedTabPage, then the tree's
 * view, then the data, and then notifies listeners.
 */
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.Linq;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Controls
{
    public partial class ActiveBaseControl : GridBaseControl
    {
        /// <summary>
        /// These must match the designer's page Name values; GetTabPageByName and
        /// SelectedPageChanged compare against them ignoring case.
        /// </summary>
        private const string ActiveTabName = "TabGridPageActive";
        private const string HiddenTabName = "TabGridPageHidden";

        public event TOAGlobal.PageChangedEventHandler OnSelectedPageChanged = null;

        /// <summary>
        /// Raised with the record reported by the Show All tree whenever its master row changes.
        /// </summary>
        public event TOAGlobal.MasterGridRowChanged OnActiveGridRowChanged = null;

        public event TOAGlobal.MasterGridRowChanged OnInactiveGridRowChanged = null;

        /// <summary>
        /// Raised with this control as sender and null arguments when either child reports a check
        /// change, so listeners cannot tell which child changed.
        /// </summary>
        public event TOAGlobal.CheckedStateEventHandler OnCheckStateChanged = null;

        public ActiveBaseControl()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the child controls already exist when the grid
            // type is set.
            this.GridType = GridType.Identifier;
        }

        /// <summary>
        /// The row counts are not stored here; each getter reads the current value from its child
        /// control.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int ActiveRowCount 
        {
            get { return ActiveAuthorities.RowCount; }
        }

        [System.ComponentModel.Browsable(false)]
        public int ActiveCheckedRowCount
        {
            get { return ActiveAuthorities.CheckedRowCount; }
        }

        [System.ComponentModel.Browsable(false)]
        public int InactiveRowCount
        {
            get { return HiddenAuthorities.RowCount; }
        }

        [System.ComponentModel.Browsable(false)]
        public int InactiveCheckedRowCount
        {
            get { return HiddenAuthorities.CheckedRowCount; }
        }

        /// <summary>
        /// Setting this, true or false, rebuilds both grids; true then selects the exceptions tab,
        /// and false leaves the page shown with its own command bar.
        /// </summary>
        private bool m_ExceptionsExists = false;
        [System.ComponentModel.Browsable(false)]
        public bool CitationExceptions
        {
            get { return m_ExceptionsExists; }
            set
            {
                m_ExceptionsExists = value;
                SetPageVisibility();
                // Selecting the Exceptions page this way runs the tab control's page-changed
                // handler if the selected page actually changes.
                if (value) FocusHiddenTab();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public ActiveHiddenTabPage SelectedTabPage { get; private set; } = ActiveHiddenTabPage.Active;

        /// <summary>
        /// Global and Common are stored before the children are initialized, because both children
        /// receive them and later refreshes read Common.FoundAuthorityDataSource.
        /// </summary>
        public override void Initialize(TOAGlobal global, TOACommon common)
        {
            try
            {
                this.Global = global;
                this.Common = common;
                HiddenAuthorities.InitializeGrid(HiddenAuthorities.FormGrid, Global, Common);
                ActiveAuthorities.InitializeTreeList(ActiveAuthorities.FormTreeList, Global, Common);
            }
            catch { throw; }
        }

        /// <summary>
        /// Returns without changes while Common is null. The tree is always refreshed. Because
        /// &amp;&amp; short-circuits, the exceptions grid is refreshed only when CitationExceptions
        /// is true, and its tab is shown only if that refresh also returns true. For example, with
        /// CitationExceptions false, the grid is not refreshed and its tab is hidden.
        /// </summary>
        public void SetPageVisibility(bool setFirstRecord = true)
        {
            XtraTabPage ActiveIdentifierTab = GetTabPageByName(ActiveTabName);
            XtraTabPage HiddenIdentifierTab = GetTabPageByName(HiddenTabName);

            if (Common != null)
            {
                ActiveAuthorities.RefreshTreeDataSource(Common.FoundAuthorityDataSource, setFirstRecord);

                bool exceptionDisplay = (this.CitationExceptions 
                    && this.HiddenAuthorities.RefreshTreeDataSource(Common.FoundAuthorityDataSource, setFirstRecord));  

                ActiveIdentifierTab.PageVisible = true;
                HiddenIdentifierTab.PageVisible = exceptionDisplay;
            }

        }

        public void SetPageVisibility(ActiveHiddenTabPage selectedTabPage, bool setFirstRecord = true)
        {
            // The enum value is matched by its name; any value other than Hidden falls through to
            // the full refresh.
            if (selectedTabPage.ToString().Equals("Hidden"))
            {
                // Only the exceptions grid is reloaded; the tab page visibility is left as it is.
                HiddenAuthorities.RefreshExceptionGridDataSource(Common.FoundAuthorityDataSource, setFirstRecord);
            }
            else
            {
                this.SetPageVisibility();
            }
        }

        public void RemoveAuthorities()
        {
            ActiveAuthorities.SetAuthoritiesRemoved();
            // Passing false refreshes the data without moving focus to the first record.
            this.SetPageVisibility(false);
        }

        public void ClearCheckSelections()
        {
            ActiveAuthorities.ClearSelectAll();
            HiddenAuthorities.ClearSelectAll();
        }

        public void RefreshGridControl()
        {
            // The focused row handle is captured before the reload so the same handle can be
            // refocused afterward.
            int currentRow = ActiveAuthorities.FocusedRowHandle;
            // The shared data must be reloaded before the tree reads
            // Common.FoundAuthorityDataSource; only the Show All tree is refreshed here.
            Global.LoadFoundAuthorityDatasource();
            ActiveAuthorities.RefreshTreeDataSource(Common.FoundAuthorityDataSource, false);
            ActiveAuthorities.GotoCurrentRow(currentRow);
        }

        /// <summary>
        /// Moves a page's focused row to a record: the Show All tree's node or the exceptions
        /// grid's row.
        /// </summary>
        public void GotoRecord(IdentifierResult record, ActiveHiddenTabPage page)
        {
            // The exceptions grid is moved by the record's index in its own data source;
            // List.IndexOf gives -1 when the record is not there, and that value is passed on as
            // is.
            if (page == ActiveHiddenTabPage.Hidden) HiddenAuthorities.GotoCurrentRow(HiddenAuthorities.IdentifierDataSource.IndexOf(record));
            else ActiveAuthorities.GotoRecordNode(record);
        }

        public void FocusActiveTab()
        {
            // SelectedTabPage is updated before the tab control changes. Index 0 is Show All,
            // which follows the designer's AddRange order.
            SelectedTabPage = ActiveHiddenTabPage.Active;
            if (TabAuthorityBase.TabPages.Count > 0)
                TabAuthorityBase.SelectedTabPage = TabAuthorityBase.TabPages[0];
        }

        public void FocusHiddenTab()
        {
            // Index 1 is the Exceptions page in the designer's AddRange order.
            SelectedTabPage = ActiveHiddenTabPage.Hidden;
            if (TabAuthorityBase.TabPages.Count > 0)
                TabAuthorityBase.SelectedTabPage = TabAuthorityBase.TabPages[1];
        }

        /// <summary>
        /// Each handler is removed before it is added, so calling this more than once still leaves
        /// one subscription per event.
        /// </summary>
        internal override void AssignEvents()
        {
            ActiveAuthorities.OnMasterGridRowChanged -= new TOAGlobal.MasterGridRowChanged(ActiveAuthorities_OnGridRowChanged);
            ActiveAuthorities.OnMasterGridRowChanged += new TOAGlobal.MasterGridRowChanged(ActiveAuthorities_OnGridRowChanged);

            ActiveAuthorities.OnCheckStateChanged -= new TOAGlobal.CheckedStateEventHandler(ActiveAuthorities_OnCheckStateChanged);
            ActiveAuthorities.OnCheckStateChanged += new TOAGlobal.CheckedStateEventHandler(ActiveAuthorities_OnCheckStateChanged);

            HiddenAuthorities.OnMasterGridRowChanged -= new TOAGlobal.MasterGridRowChanged(InactiveAuthorities_OnGridRowChanged);
            HiddenAuthorities.OnMasterGridRowChanged += new TOAGlobal.MasterGridRowChanged(InactiveAuthorities_OnGridRowChanged);

            HiddenAuthorities.OnCheckStateChanged -= new TOAGlobal.CheckedStateEventHandler(InactiveAuthorities_OnCheckStateChanged);
            HiddenAuthorities.OnCheckStateChanged += new TOAGlobal.CheckedStateEventHandler(InactiveAuthorities_OnCheckStateChanged);
        }

        private void SelectedPageChanged(DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // A null page is ignored. Any page whose name is not the Show All name is treated as
            // Hidden.
            if (e.Page == null)
                return;
            AllowSelection = false;
            SelectedTabPage = string.Compare(e.Page.Name, ActiveTabName, true) == 0
                ? ActiveHiddenTabPage.Active
                : ActiveHiddenTabPage.Hidden;
            
            // The view is switched and the data refreshed before listeners are notified, so
            // handlers of OnSelectedPageChanged see the updated state.
            SetTabCommandBar(SelectedTabPage);
            SetPageVisibility(SelectedTabPage);
            OnSelectedPageChanged?.Invoke(SelectedTabPage);
        }

        private void SetTabCommandBar(ActiveHiddenTabPage activeHiddenTabPage)
        {
            // Both cases switch the view of the Show All tree control, not of the exceptions grid.
            switch (activeHiddenTabPage)
            {
                case ActiveHiddenTabPage.Active:
                    {
                        ActiveAuthorities.SetActiveView();
                        break;
                    }
                case ActiveHiddenTabPage.Hidden:
                    {
                        ActiveAuthorities.SetExceptionView();
                        break;
                    }
                default:
                    break;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public List<IdentifierResult> ActiveGridDataSource 
        {
            // The null-conditional returns null if the tree control has not been created.
            get { return ActiveAuthorities?.IdentifierDataSource; }
        }

        private XtraTabPage GetTabPageByName(string tabPageName)
        {
            // First throws InvalidOperationException when no page has the given name; the
            // comparison ignores case.
            return TabAuthorityBase.TabPages.First(item => string
                .Compare(item.Name, tabPageName, true) == 0);
        }

        private void TabAuthorityBase_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            SelectedPageChanged(e);
        }

        private void InactiveAuthorities_OnCheckStateChanged(object sender, EventArgs e)
        {
            OnCheckStateChanged?.Invoke(this, null);
        }

        private void ActiveAuthorities_OnCheckStateChanged(object sender, EventArgs e)
        {
            OnCheckStateChanged?.Invoke(this, null);
        }

        private void ActiveAuthorities_OnGridRowChanged(IdentifierResult identifierResult)
        {
            // The record is forwarded unchanged; the Exceptions grid's changes go to
            // OnInactiveGridRowChanged instead.
            OnActiveGridRowChanged?.Invoke(identifierResult);
        }

        private void InactiveAuthorities_OnGridRowChanged(IdentifierResult identifierResult)
        {
            OnInactiveGridRowChanged?.Invoke(identifierResult);
        }
    }
}
