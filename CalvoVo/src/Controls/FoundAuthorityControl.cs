/*
 * Shows the authorities found in a document as one tab per category, each holding its own
 * ActiveBaseControl grid, with a detail grid and an exceptions grid in the lower split panel.
 * Initialize must supply the shared TOAGlobal and TOACommon objects before anything else runs,
 * because almost every method reads Common's authority list, stored order and current records.
 * SetTabNames labels and tags the pages, and SetSelected, SetAuthorityOrder and SortAuthorityList
 * keep the page order, Common.AuthorityList and Common.DocumentData.AuthorityOrder in step.
 * Selecting a tab leads through SelectedPageChangedEvent to SetAuthorityTypeTab, which points
 * ActiveBaseControl at that page's grid, rewires its events and reloads the data. Row changes in
 * that grid then fill the detail and exceptions grids, and dragging a tab header reorders the
 * pages and writes the new order back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraEditors.Controls;
using TOAAddInGlobals;
using CalvoVo.Classes;
using TOAAddInGlobals.Models;
using WellaRio.Processing;
using WellaRio.Database;
using DXLibrary.DevExpressForm;

namespace CalvoVo.Controls
{
    public partial class FoundAuthorityControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Declarations

        /// <summary>
        /// Set only by Initialize. Nearly every method dereferences them, so calls made before
        /// Initialize fail.
        /// </summary>
        private TOAAddInGlobals.TOAGlobal Global = null;
        private TOAAddInGlobals.TOACommon Common = null;

        /// <summary>
        /// Client point where the left button went down on a tab header. Point.Empty means the
        /// press was not on a page, so TabMouseMoveEvent starts no drag.
        /// </summary>
        private Point m_MousePoint = Point.Empty;
        /// <summary>
        /// Page under the last press. TabDragOverEvent moves this page while a drag is in progress.
        /// </summary>
        private XtraTabPage m_MoveTabPage = null;

        /// <summary>
        /// Which of the grid's two views (Active or Hidden) this control last saw, passed to the
        /// detail grid so it shows matching rows. It is updated by SelectedPageChanged.
        /// </summary>
        private ActiveHiddenTabPage m_SelectedTabPage = ActiveHiddenTabPage.Active;
        /// <summary>
        /// Split container height used for the last splitter placement. The resize handler
        /// recomputes the splitter only when the height differs from it.
        /// </summary>
        private int m_lastHeight = 0;
        /// <summary>
        /// Backing value for CitationExceptions. RefreshGrid resets the grid's own flag to false
        /// without changing this field, so the two can differ afterwards.
        /// </summary>
        private bool m_CitationExceptions = false;

        #endregion

        #region Events

        /// <summary>
        /// SelectedPageChanged, SelectedPageChangedEvent, RemoveAuthorities and
        /// ActiveBaseControl_OnSelectedPageChanged raise these with a direct call rather than
        /// ?.Invoke, so those paths rely on a handler being attached.
        /// </summary>
        public event TOAGlobal.CheckedStateEventHandler OnAuthorityCheckStateChanged = null;
        public event TOAGlobal.CheckedStateEventHandler OnDetailCheckStateChanged = null;
        public event TOAGlobal.TabChangedEventHandler OnTabChanged = null;
        public event TOAGlobal.TabTypeChangedEventHandler OnActiveHiddenTabChanged = null;
        /// <summary>
        /// Raised when the Plus header button on the tab control is clicked. Any exception from its
        /// handler, including the one from having no handler, is discarded.
        /// </summary>
        public event CustomHeaderButtonEventHandler OnSelectAuthorityClick = null;

        #endregion

        #region Contructor

        /// <summary>
        /// Builds only the designer layout. Global, Common and ActiveBaseControl stay null until
        /// Initialize and SetAuthorityTypeTab run.
        /// </summary>
        public FoundAuthorityControl()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// These counts read through ActiveBaseControl, which is null until SetAuthorityTypeTab
        /// first assigns it, so reading them earlier throws.
        /// </summary>
        [Browsable(false)]
        public int ActiveRowCount { get { return ActiveBaseControl.ActiveRowCount; } }
        [Browsable(false)]
        public int ActiveCheckedRowCount { get { return ActiveBaseControl.ActiveCheckedRowCount; } }

        /// <summary>
        /// Read from the grid itself. m_SelectedTabPage is this control's own copy, updated when
        /// the grid reports a view change.
        /// </summary>
        [Browsable(false)]
        public ActiveHiddenTabPage SelectedActiveHiddenPage { get { return ActiveBaseControl.SelectedTabPage; } }

        /// <summary>
        /// Points at whichever of the nineteen designer-created grids belongs to
        /// Common.SelectedAuthorityType. SetAuthorityTypeTab and RemoveAuthorities reassign it
        /// through GetTabAuthorityControl, which yields null for a type it does not map.
        /// </summary>
        [Browsable(false)]
        public ActiveBaseControl ActiveBaseControl = null;
        [Browsable(false)]
        public int InactiveRowCount { get { return ActiveBaseControl.InactiveRowCount; } }
        [Browsable(false)]
        public int InactiveCheckedRowCount { get { return ActiveBaseControl.InactiveCheckedRowCount; } }

        /// <summary>
        /// RemoveAuthorities uses the detail checked count to choose between removing the whole
        /// selection and removing for the current identifier record.
        /// </summary>
        [Browsable(false)]
        public int DetailRowCount { get { return DetailBaseControl.RowCount; } }
        [Browsable(false)]
        public int DetailCheckedRowCount { get { return DetailBaseControl.CheckedRowCount; } }

        #endregion

        #region Public Functions

        /// <summary>
        /// Only stores the references. The grids receive them later, each time SetAuthorityTypeTab
        /// initializes them.
        /// </summary>
        public void Initialize(TOAGlobal global, TOACommon common)
        {
            Global = global;
            Common = common;
        }
        /// <summary>
        /// Either grid can be skipped. The detail grid is reloaded only when a current identifier
        /// record exists and is otherwise left as it was. Errors are logged and rethrown.
        /// </summary>
        public void RefreshGrid(bool masterGrid = true, bool detailGrid = true)
        {
            try
            {
                if (masterGrid)
                {
                    ActiveBaseControl.RefreshGridControl();
                }

                if (detailGrid)
                {
                    if (Common.CurrentIdentifierRecord != null)
                    {
                        DetailBaseControl.RefreshGridDataSource(Common.CurrentIdentifierRecord, m_SelectedTabPage);
                    }
                }
                // Runs even when masterGrid is false, so an active grid must exist for any call.
                ActiveBaseControl.CitationExceptions = false;
            }
            catch (Exception ex)
            {
                LogMessage("RefreshGrid", ex); 
                throw;
            }
        }

        /// <summary>
        /// Setting the value pushes it straight into the current grid. A grid selected later does
        /// not receive it through this setter.
        /// </summary>
        public bool CitationExceptions
        {
            get
            {
                return m_CitationExceptions;
            }
            set
            {
                m_CitationExceptions = value;
                ActiveBaseControl.CitationExceptions = m_CitationExceptions;
            }
        }
        /// <summary>
        /// Case-insensitive match on the page Name that SetTabNames assigns from the category's
        /// TabName. Returns the first match, or null.
        /// </summary>
        public XtraTabPage GetTabPageByName(string tabPageName)
        {
            return TabControlFind.TabPages.FirstOrDefault(item => string.Compare(item.Name, tabPageName, true) == 0);
        }
        /// <summary>
        /// Builds one CaseRequest per row of the active grid and hands the rows and the requests
        /// together to ValidateAuthorities, then redraws the grid. Any CaseType other than
        /// Published is sent as "Unpublished".
        /// </summary>
        public void CheckAuthorities()
        {
            LogMessage("CheckAuthorities");
            try
            {
                List<garrovio.Entities.CaseRequest> cases = new List<garrovio.Entities.CaseRequest>();
                List<IdentifierResult> gridRows = ActiveBaseControl.ActiveGridDataSource;

                foreach (IdentifierResult authority in gridRows)
                {
                    garrovio.Entities.CaseRequest thisCase = new garrovio.Entities.CaseRequest()
                    {
                        Cites = new List<string>(),
                        IdGUID = authority.IdGUID,
                        CiteType = (authority.CaseType == CaseType.Published ? "Published" : "Unpublished"),
                        Title = authority.TitleOnBrief,
                        Date = authority.DateOnBrief,
                    };

                    // Only the first occurrence supplies cites, one CleanText per authority in it.
                    // A row with no occurrences is still sent, with an empty Cites list.
                    if (authority.Occurrences.Count > 0)
                    {
                        Occurrence occurrence = authority.Occurrences[0];
                        foreach (Authority cite in occurrence.Authorities)
                        {
                            thisCase.Cites.Add(cite.CleanText);
                        }
                    }
                    cases.Add(thisCase);
                }

                ValidateAuthorities validateAuthorities = new ValidateAuthorities(Global, ActiveBaseControl.ActiveGridDataSource, cases);
                validateAuthorities.ValidateCases();

                ActiveBaseControl.RefreshGridControl();
            }
            catch (Exception ex)
            {
                LogMessage("CheckAuthorities", ex); 
                throw;
            }
        }
        public void SetTabNames()
        {
            try
            {
                // Category numbers passed to Word start at 1 and advance once per list entry,
                // hidden ones included. The nth entry of Common.AuthorityList therefore always
                // becomes category n. Errors here are logged but not rethrown.
                int i = 1;
                // Pages are hidden first so that any type with no entry in Common.AuthorityList
                // stays hidden. Entries that are present become visible only when DataExists is
                // set and the category is shown (Visible, the category picker's choice).
                HideAllTabs();

                foreach (AuthorityListData authorityList in Common.AuthorityList)
                {
                    // The page is found by its type's tab name, which this gives it, so it holds
                    // after SetAuthorityOrder or ResequenceTabOrder reordered the pages. Before the
                    // first naming the pages are still in their enum-based layout.
                    XtraTabPage page = GetTabPage(authorityList.AuthorityType) ?? TabControlFind.TabPages[(int)authorityList.AuthorityType - 1];

                    page.Text = authorityList.AuthorityDescription;
                    // The enum value is kept as an int in Tag. GetAuthorityType reads it back and
                    // SetTabControlOrder builds the stored order from it.
                    page.Tag = (int)authorityList.AuthorityType;
                    page.PageVisible = authorityList.DataExists && authorityList.Visible;
                    page.Name = authorityList.TabName;

                    //Add TOA category to hide document bookmarks
                    Global.SetWordTOACategory(Common.Document, i++, page.Text);
                }
            }
            catch (Exception ex)
            {
                LogMessage("SetTabNames", ex);
            }
        }
        /// <summary>
        /// Two lookups: the list entry for the type, then the page whose Name equals that entry's
        /// TabName, ignoring case. It returns null when the type has no entry or no page carries
        /// that name yet.
        /// </summary>
        public XtraTabPage GetTabPage(AuthorityType authorityType)
        {
            try
            {
                AuthorityListData authorityListData = Common.AuthorityList.FirstOrDefault(item => item.AuthorityType == authorityType);
                return TabControlFind.TabPages.FirstOrDefault(item => string.Compare(item.Name, authorityListData?.TabName, true) == 0);
            }
            catch (Exception ex)
            {
                LogMessage("GetTabPage", ex);
                return null;
            }
        }
        /// <summary>
        /// With true, the stored order is first rebuilt from the tabs as they stand, so the moves
        /// below change nothing on screen. With false, the stored order is applied to the pages
        /// first and then read back from them. BeginUpdate and EndUpdate in finally keep the header
        /// from repainting after each move and end the update even when a move throws.
        /// </summary>
        public void SetAuthorityOrder(bool forceTabOrder)
        {
            try
            {
                TabControlFind.BeginUpdate();

                if (forceTabOrder)
                {
                    //Ensures that each tab is in its corresponding page
                    SetTabControlOrder();
                }

                // Each stored type's page is moved to the position matching its place in the list.
                // For example, order [StateCases, FederalCases] over tabs [FederalCases,
                // StateCases] puts StateCases at 0 and FederalCases at 1.
                for (int index = 0; index < Common.DocumentData.AuthorityOrder.Count; index++)
                {
                    AuthorityType authorityType = Common.DocumentData.AuthorityOrder[index];

                    XtraTabPage page = GetTabPage(authorityType);
                    TabControlFind.TabPages.Move(index, page);
                }

                if (!forceTabOrder)
                {
                    //Ensures that each tab is in its corresponding page
                    SetTabControlOrder();
                }
            }
            catch (Exception ex)
            {
                LogMessage("SetAuthorityOrder", ex);
                throw;
            }
            finally
            {
                TabControlFind.EndUpdate();
            }
        }
        /// <summary>
        /// Normalises the order, then rechecks each valid type in it whose entry is currently
        /// Selected. Entries that are not Selected are left alone. Afterwards SortAuthorityList
        /// moves the entries that are still selected to the front.
        /// </summary>
        public void SetSelected(bool initialLoad = true)
        {
            try
            {
                SetAuthorityOrder(true);

                foreach (AuthorityType authorityType in Common.DocumentData.AuthorityOrder)
                {
                    if (TOAGlobal.IsValidAuthorityType(authorityType))
                    {
                        AuthorityListData authorityList = GetAuthorityList(authorityType);
                        if (authorityList?.Selected ?? false)
                        {
                            XtraTabPage page = GetTabPage(authorityList.AuthorityType);
                            authorityList.DataExists = Common.GetAuthorityExists(authorityType);
                            // On the first load an entry stays selected if the document has data
                            // for it or its page is visible. Later calls keep it only if its page
                            // is visible. For example, with initialLoad true, no data and a hidden
                            // page, Selected becomes false.
                            authorityList.Selected = (initialLoad ? (authorityList.DataExists || page.PageVisible) : page.PageVisible);
                            authorityList.IsModified = false;
                        }
                    }
                }
                SortAuthorityList();
            }
            catch (Exception ex)
            {
                LogMessage("SetSelected", ex);
                throw;
            }
        }
        /// <summary>
        /// Walks the stored order and sets each page's text and visibility from its entry's
        /// Selected flag. Types with no list entry are skipped.
        /// </summary>
        public void SetPageVisibility(AuthorityListData currentRecord)
        {
            LogMessage("SetPageVisibility");
            try
            {
                foreach (AuthorityType authorityType in Common.DocumentData.AuthorityOrder)
                {
                    AuthorityListData authorityList = Common.AuthorityList.Find(item => item.AuthorityType == authorityType);
                    if (authorityList == null) continue;

                    if (TOAGlobal.IsValidAuthorityType(authorityList.AuthorityType))
                    {
                        XtraTabPage page = GetTabPage(authorityList.AuthorityType);
                        page.Text = authorityList.AuthorityDescription;
                        page.PageVisible = authorityList.Selected;

                        if (authorityList.AuthorityType == currentRecord.AuthorityType)
                        {
                            //Focus on selected tab
                            if (currentRecord.Selected)
                            {
                                // Changing the selected page raises the tab control's page change,
                                // which reloads the grids unless Common.InProcess is set. This
                                // happens only when the matching record is itself selected.
                                TabControlFind.SelectedTabPage = page;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("SetPageVisibility", ex);
                throw;
            }
        }
        /// <summary>
        /// Each handler is removed before it is added, so calling this repeatedly for the same grid
        /// leaves exactly one subscription. Only the grid now in ActiveBaseControl is touched; a
        /// grid that was active earlier keeps the handlers it was given then.
        /// </summary>
        public void AssignEvents()
        {
            ActiveBaseControl.OnSelectedPageChanged -= new TOAGlobal.PageChangedEventHandler(ActiveBaseControl_OnSelectedPageChanged);
            ActiveBaseControl.OnSelectedPageChanged += new TOAGlobal.PageChangedEventHandler(ActiveBaseControl_OnSelectedPageChanged);

            ActiveBaseControl.OnActiveGridRowChanged -= new TOAGlobal.MasterGridRowChanged(ActiveBaseControl_OnActiveGridRowChanged);
            ActiveBaseControl.OnActiveGridRowChanged += new TOAGlobal.MasterGridRowChanged(ActiveBaseControl_OnActiveGridRowChanged);

            ActiveBaseControl.OnInactiveGridRowChanged -= new TOAGlobal.MasterGridRowChanged(ActiveBaseControl_OnInactiveGridRowChanged);
            ActiveBaseControl.OnInactiveGridRowChanged += new TOAGlobal.MasterGridRowChanged(ActiveBaseControl_OnInactiveGridRowChanged);

            ActiveBaseControl.OnCheckStateChanged -= new TOAGlobal.CheckedStateEventHandler(ActiveBaseControl_OnCheckStateChanged);
            ActiveBaseControl.OnCheckStateChanged += new TOAGlobal.CheckedStateEventHandler(ActiveBaseControl_OnCheckStateChanged);

            DetailBaseControl.OnCheckStateChanged -= new TOAGlobal.CheckedStateEventHandler(DetailBaseControl_OnCheckStateChanged);
            DetailBaseControl.OnCheckStateChanged += new TOAGlobal.CheckedStateEventHandler(DetailBaseControl_OnCheckStateChanged);

            DetailBaseControl.OnRestoreAuthorities -= new System.Action(DetailBaseControl_OnRestoreAuthorities);
            DetailBaseControl.OnRestoreAuthorities += new System.Action(DetailBaseControl_OnRestoreAuthorities);
        }
        /// <summary>
        /// The type comes either from Global's first available type or from the selected page's
        /// Tag. The method stops before changing anything when the type is None or has no list
        /// entry. For example, a page whose Tag was never set yields -1, finds no entry and returns
        /// at the second check.
        /// </summary>
        public void SetAuthorityTypeTab(bool useFirstAvailable = false)
        {
            LogMessage("SetAuthorityTypeTab");
            try
            {
                Common.SelectedAuthorityType = useFirstAvailable ? Global.GetFirstAuthorityType() : GetAuthorityType(SelectedTabPage);
                if (Common.SelectedAuthorityType == AuthorityType.None) { return; }


                AuthorityListData authorityListData = Common.AuthorityList.FirstOrDefault(item => item.AuthorityType == Common.SelectedAuthorityType);
                if (authorityListData == null) { return; }

                // The current records are cleared before the grids are switched, so no record from
                // the previous category stays current while the new one loads.
                Common.CurrentIdentifierRecord = null;
                Common.CurrentOccurrenceRecord = null;
                Common.CurrentExceptionRecord = null;

                //Update business case grids
                ActiveBaseControl = GetTabAuthorityControl();

                //Assign events to objects on control
                AssignEvents();
                // Each time a category is chosen, the active grid and both lower grids are
                // initialized again with the shared objects. This happens before the data sources
                // are refreshed.
                ActiveBaseControl.FocusActiveTab();
                ActiveBaseControl.Initialize(Global, Common);
                ExceptionsControl.InitializeGrid(ExceptionsControl.FormGrid, Global, Common);
                DetailBaseControl.InitializeGrid(DetailBaseControl.FormGrid, Global, Common);

                // On success the page for the category's TabName is selected, which matters when
                // useFirstAvailable picked a type other than the visible tab. On any other status
                // the grid's pages are hidden and the detail grid is emptied.
                StatusCode statusCode = Global.RefreshAuthorityDataSources();
                if (statusCode == StatusCode.Success)
                {
                    SelectedTabPage = GetTabPageByName(authorityListData.TabName);
                    ActiveBaseControl.SetPageVisibility(true);
                }
                else
                {
                    ActiveBaseControl.SetPageVisibility(false);
                    DetailBaseControl.ClearDataSource();
                }
            }
            catch (Exception ex)
            {
                LogMessage("SetAuthorityTypeTab", ex);
                throw;
            }
        }
        public AuthorityType GetAuthorityType(XtraTabPage page)
        {
            try
            {
                // The Tag is converted through its string form, and -1 is used when it is not a
                // number. A page that never had its Tag set by SetTabNames therefore maps to
                // (AuthorityType)(-1) rather than None.
                return page != null ? (AuthorityType)Conversion.ToInt32($"{page.Tag}", -1) : AuthorityType.None;
            }
            catch (Exception ex)
            {
                LogMessage("GetAuthorityType", ex);
                return AuthorityType.None;
            }
        }
        /// <summary>
        /// Handles a switch between the grid's Active and Hidden views. Both check-state events are
        /// raised with null args so listeners recount, and the detail grid changes to the matching
        /// mode with its checks cleared.
        /// </summary>
        public void SelectedPageChanged(ActiveHiddenTabPage selectedTabPage)
        {
            LogMessage("SelectedPageChanged");
            try
            {
                m_SelectedTabPage = selectedTabPage;
                ActiveBaseControl.ClearCheckSelections();
                OnAuthorityCheckStateChanged(this, null);
                OnDetailCheckStateChanged(this, null);
                DetailBaseControl.SetViewMode(m_SelectedTabPage);
                DetailBaseControl.ClearAllChecks();
            }
            catch (Exception ex)
            {
                LogMessage("SelectedPageChanged", ex);
                throw;
            }
        }
        /// <summary>
        /// Reads Common.SelectedAuthorityType, not a parameter. The custom categories are offset:
        /// Category8 maps to AuthorityCustom1, up to Category16 mapping to AuthorityCustom9. None
        /// and any unlisted value give null.
        /// </summary>
        public ActiveBaseControl GetTabAuthorityControl()
        {
            switch (Common.SelectedAuthorityType)
            {
                case AuthorityType.FederalCases: return AuthorityFederalCases;
                case AuthorityType.StateCases: return AuthorityStateCases;
                case AuthorityType.FederalStatutes: return AuthorityFederalStatutes;
                case AuthorityType.StateStatutes: return AuthorityStateStatutes;
                case AuthorityType.FederalRules: return AuthorityFederalRules;
                case AuthorityType.StateRules: return AuthorityStateRules;
                case AuthorityType.OtherAuthorities: return AuthorityOtherAuthorities;
                case AuthorityType.Treatises: return AuthorityTreatises;
                case AuthorityType.Regulations: return AuthorityRegulations;
                case AuthorityType.ConstitutionalProvisions: return AuthorityConstitutionalProvisions;
                case AuthorityType.Category8: return AuthorityCustom1;
                case AuthorityType.Category9: return AuthorityCustom2;
                case AuthorityType.Category10: return AuthorityCustom3;
                case AuthorityType.Category11: return AuthorityCustom4;
                case AuthorityType.Category12: return AuthorityCustom5;
                case AuthorityType.Category13: return AuthorityCustom6;
                case AuthorityType.Category14: return AuthorityCustom7;
                case AuthorityType.Category15: return AuthorityCustom8;
                case AuthorityType.Category16: return AuthorityCustom9;
                default: return null;
            }
        }
        /// <summary>
        /// Asks for confirmation and then shows the busy screen. The grid removes its rows, and
        /// Global removes either the whole selection or, when detail rows are checked, only those
        /// under the current identifier record.
        /// </summary>
        public void RemoveAuthorities()
        {
            LogMessage("RemoveAuthorities");
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("This feature hides a citation and all of its subsequent references from appearing in the Table of Authorities.");
                sb.AppendLine("This will not remove the citation from our internal list, just hide it. You will have the ability to restore it later");
                sb.AppendLine("if you choose to do so.");
                sb.AppendLine("");
                sb.AppendLine("Do you wish to hide this citation?");

                // Returning here still runs the finally block, so ProcessScreen(false) is called
                // even though the busy screen was never shown.
                if (DXForm.ConfirmationMessage(null, sb.ToString(), MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation") == DialogResult.No) { return; }
                Global.ProcessScreen(true, "Removing Citations...");

                // Re-fetched from Common.SelectedAuthorityType so the removal acts on the grid of
                // the category that is currently selected.
                ActiveBaseControl = GetTabAuthorityControl();
                ActiveBaseControl.RemoveAuthorities();

                if (DetailCheckedRowCount == 0)
                {
                    Global.RemoveAuthorities();
                }
                else
                {
                    Global.RemoveAuthorities(Common.CurrentIdentifierRecord, true);

                }
                DetailBaseControl.SetViewMode(m_SelectedTabPage);
                OnAuthorityCheckStateChanged(this, null);
            }
            catch (Exception ex)
            {
                LogMessage("RemoveAuthorities", ex);
                throw;
            }
            finally
            {
                Global.ProcessScreen(false, "");
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Setting this raises the tab control's page change and so leads into
        /// SelectedPageChangedEvent.
        /// </summary>
        [Browsable(false)]
        public XtraTabPage SelectedTabPage
        {
            get { return TabControlFind.SelectedTabPage; }
            set { TabControlFind.SelectedTabPage = value; }
        }
        [Browsable(false)]
        public XtraTabControl TabControl { get { return TabControlFind; } }
        #endregion

        #region Private Functions
        /// <summary>
        /// Rebuilds Common.DocumentData.AuthorityOrder from the current visual tab order. Scanning
        /// stops at the first page whose Tag gives None, so any pages after it are left out
        /// of the stored order.
        /// </summary>
        public void SetTabControlOrder()
        {
            try
            {
                // The list is emptied before the scan. If a lookup throws partway through, the
                // partial order is kept, because the error is logged and not rethrown.
                Common.DocumentData.AuthorityOrder.Clear();
                foreach (XtraTabPage page in TabControlFind.TabPages)
                {
                    AuthorityType authorityType = GetAuthorityType(page);
                    if (authorityType == AuthorityType.None) { break; }
                    Common.DocumentData.AuthorityOrder.Add(authorityType);
                }
            }
            catch (Exception ex)
            {
                LogMessage("SetTabControlOrder", ex);
            }
        }
        /// <summary>
        /// Used by SetTabNames so that only categories listed in Common.AuthorityList can become
        /// visible again.
        /// </summary>
        public void HideAllTabs()
        {
            foreach (XtraTabPage page in TabControlFind.TabPages)
            {
                if (page != null)
                {
                    page.PageVisible = false;
                }
            }
        }
        /// <summary>
        /// Searches the given list, or Common.AuthorityList when none is given. SortAuthorityList
        /// passes its snapshot because it empties Common.AuthorityList before the lookups. Returns
        /// the first match, or null.
        /// </summary>
        private AuthorityListData GetAuthorityList(AuthorityType authorityType, List<AuthorityListData> authorityList = null)
        {
            try
            {
                if (authorityList == null)
                {
                    return Common.AuthorityList.Find(item => item.AuthorityType == authorityType);
                }
                else
                {
                    return authorityList.Find(item => item.AuthorityType == authorityType);
                }
            }
            catch (Exception ex)
            {
                LogMessage("GetAuthorityList", ex);
                return null;
            }
        }
        /// <summary>
        /// The detail grid loads in the current view mode, and the exceptions grid is bound
        /// directly to the row's ResolutionExceptions.
        /// </summary>
        private void RefreshSubGrids(IdentifierResult identifierResult)
        {
            DetailBaseControl.RefreshGridDataSource(identifierResult, m_SelectedTabPage);
            ExceptionsControl.FormGrid.DataSource = identifierResult.ResolutionExceptions;
        }
        /// <summary>
        /// Rebuilds Common.AuthorityList in two passes: first the selected entries in stored order,
        /// then the unplaced entries in enum order. It ends by moving the pages to match. Errors
        /// are logged but not rethrown, which can leave the list partly rebuilt.
        /// </summary>
        private void SortAuthorityList()
        {
            LogMessage("SortAuthorityList");
            try
            {
                int index = 0;
                // The snapshot keeps every entry reachable after the Clear below.
                List<AuthorityListData> authorityList = new List<AuthorityListData>(Common.AuthorityList);

                Common.AuthorityList.Clear();

                foreach (AuthorityType authorityType in Common.DocumentData.AuthorityOrder)
                {
                    if (TOAGlobal.IsValidAuthorityType(authorityType))
                    {
                        AuthorityListData item = GetAuthorityList(authorityType, authorityList);
                        if (item?.Selected ?? false)
                        {
                            Common.AuthorityList.Add(item);
                        }
                    }
                }

                // For example, with stored order [StateCases, FederalCases] and only FederalCases
                // selected, the list becomes FederalCases followed by the other entries in enum
                // order.
                foreach (AuthorityType authorityType in Enum.GetValues(typeof(AuthorityType)))
                {
                    if (TOAGlobal.IsValidAuthorityType(authorityType))
                    {
                        // The counter goes up for each valid enum value examined, whether or not
                        // it is added. Once MaxCategoryIndex values have been examined, later enum
                        // types that are still unplaced are left out of the list.
                        if (index++ >= TOACommon.MaxCategoryIndex) break;

                        if (!Common.AuthorityList.Exists(item => item.AuthorityType == authorityType))
                        {
                            AuthorityListData listItem = authorityList.Find(item => item.AuthorityType == authorityType);
                            if (listItem != null)
                            {
                                Common.AuthorityList.Add(listItem);
                            }
                        }
                    }
                }

                ResequenceTabOrder();
            }
            catch (Exception ex)
            {
                LogMessage("SortAuthorityList", ex);
            }
        }
        /// <summary>
        /// Moves each listed category's page to positions 0, 1, 2… in list order, so the tab order
        /// follows Common.AuthorityList. Pages with no entry end up after them.
        /// </summary>
        private void ResequenceTabOrder()
        {
            LogMessage("ResequenceTabOrder");
            try
            {
                TabControlFind.BeginUpdate();
                int index = 0;

                foreach (AuthorityListData item in Common.AuthorityList)
                {
                    AuthorityType authorityType = item.AuthorityType;
                    if (TOAGlobal.IsValidAuthorityType(authorityType))
                    {
                        XtraTabPage page = GetTabPage(item.AuthorityType);
                        TabControlFind.TabPages.Move(index++, page);
                    }
                }
            }
            catch (Exception ex)
            {
                LogMessage("ResequenceTabOrder", ex);
                throw;
            }
            finally
            {
                TabControlFind.EndUpdate();
            }
        }
        private void TabMouseDownEvent(object sender, MouseEventArgs e)
        {
            XtraTabControl tabControl = sender as XtraTabControl;
            // The point is stored before the hit test and cleared when the press misses every
            // page. This prevents a drag from starting when the press lands on empty header space.
            m_MousePoint = new Point(e.X, e.Y);
            XtraTabHitInfo hitInfo = tabControl?.CalcHitInfo(m_MousePoint);
            if (hitInfo == null) { return; }

            m_MoveTabPage = hitInfo.Page;
            if (hitInfo.Page == null)
            {
                m_MousePoint = Point.Empty;
            }
        }
        private void TabDragOverEvent(object sender, DragEventArgs e)
        {
            XtraTabControl tabControl = sender as XtraTabControl;
            if (tabControl == null) { return; }

            // DragEventArgs coordinates are screen-based, so they are converted to client
            // coordinates before the hit test.
            XtraTabHitInfo dragHitInfo = tabControl.CalcHitInfo(tabControl.PointToClient(new Point(e.X, e.Y)));
            if (dragHitInfo.Page != null)
            {
                if (dragHitInfo.Page != m_MoveTabPage)
                {
                    // Pages are reordered live while the drag passes over them. A target to the
                    // left receives the dragged page at its own index, which puts it before the
                    // target. Otherwise the page goes one index past the target. For example,
                    // dragging C over A in [A,B,C] gives [C,A,B].
                    if (tabControl.TabPages.IndexOf(dragHitInfo.Page) < tabControl.TabPages.IndexOf(m_MoveTabPage))
                        tabControl.TabPages.Move(tabControl.TabPages.IndexOf(dragHitInfo.Page), m_MoveTabPage);
                    else
                        tabControl.TabPages.Move(tabControl.TabPages.IndexOf(dragHitInfo.Page) + 1, m_MoveTabPage);
                }

                // The Move effect is shown only while the pointer is over a page header. Anywhere
                // else the effect is None.
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void TabMouseMoveEvent(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The drag starts once the pointer, with the left button held, leaves the system
                // drag rectangle on either axis. For example, with a 4×4 DragSize and a press at
                // (10,5), moving to (15,5) starts it because 5 > 4.
                if ((m_MousePoint != Point.Empty) && ((Math.Abs(e.X - m_MousePoint.X) > SystemInformation.DragSize.Width) || (Math.Abs(e.Y - m_MousePoint.Y) > SystemInformation.DragSize.Height)))
                {
                    TabControlFind.DoDragDrop(sender, DragDropEffects.Move);
                }
            }
        }
        private void SelectedPageChangedEvent(XtraTabPage tabPage)
        {
            // Page changes made while Common.InProcess is set are ignored. So are changes before
            // the first SetAuthorityTypeTab, because ActiveBaseControl is still null then.
            if (!Common.InProcess)
            {
                if (ActiveBaseControl == null) return;
                DetailBaseControl.ClearDataSource();
                ExceptionsControl.ClearDataSource();
                Global.ClearWordSelection();
                OnAuthorityCheckStateChanged(this, null);
                OnTabChanged?.Invoke(tabPage);
                // This switches ActiveBaseControl, so the clear and refresh after it act on the
                // newly chosen page's grid and not on the previous one.
                SetAuthorityTypeTab(false);
                ActiveBaseControl.ClearAllChecks();
                ActiveBaseControl.RefreshGridControl();
            }
        }
        private void OnPanelDetailsHeightChanged()
        {
        }
        #endregion

        #region Control Events
        #region Global Events
        /// <summary>
        /// These forwarders re-raise the grids' check-state changes with this control as sender and
        /// null args.
        /// </summary>
        void ActiveBaseControl_OnCheckStateChanged(object sender, EventArgs e)
        {
            OnAuthorityCheckStateChanged?.Invoke(this, null);
        }
        void DetailBaseControl_OnCheckStateChanged(object sender, EventArgs e)
        {
            OnDetailCheckStateChanged?.Invoke(this, null);
        }
        #endregion

        #region TabContol
        private void TabControlFind_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            SelectedPageChangedEvent(e.Page);
        }
        #endregion

        #region Grid Controls
        /// <summary>
        /// Runs when the grid switches between its Active and Hidden views. SelectedPageChanged
        /// already raises OnAuthorityCheckStateChanged, so listeners receive that event twice here.
        /// </summary>
        private void ActiveBaseControl_OnSelectedPageChanged(ActiveHiddenTabPage selectedTabPage)
        {
            SelectedPageChanged(selectedTabPage);
            ExceptionsControl.ClearDataSource();
            OnActiveHiddenTabChanged(selectedTabPage);
            OnAuthorityCheckStateChanged(this, null);
        }

        /// <summary>
        /// After Global restores the hidden citations, the detail grid is reset to the current view
        /// and the active grid is reloaded.
        /// </summary>
        private void DetailBaseControl_OnRestoreAuthorities()
        {
            Global.RestoreAuthorities();
            DetailBaseControl.SetViewMode(m_SelectedTabPage);
            ActiveBaseControl.RefreshGridControl();
        }
        /// <summary>
        /// A new active-grid row reloads both lower grids from that row, then notifies listeners of
        /// the check state.
        /// </summary>
        private void ActiveBaseControl_OnActiveGridRowChanged(IdentifierResult identifierResult)
        {
            RefreshSubGrids(identifierResult);
            OnAuthorityCheckStateChanged?.Invoke(this, null);
        }
        /// <summary>
        /// The hidden grid drives the detail control in Hidden mode and clears the exceptions grid,
        /// which holds data for the active view only. Its row is the current exception record.
        /// </summary>
        private void ActiveBaseControl_OnInactiveGridRowChanged(IdentifierResult identifierResult)
        {
            Common.CurrentExceptionRecord = identifierResult;
            DetailBaseControl.RefreshGridDataSource(identifierResult, ActiveHiddenTabPage.Hidden);
            ExceptionsControl.ClearDataSource();
        }
        #endregion

        #region Mouse Events
        private void TabControlFind_MouseDown(object sender, MouseEventArgs e)
        {
            TabMouseDownEvent(sender, e);
        }
        private void TabControlFind_MouseMove(object sender, MouseEventArgs e)
        {
            TabMouseMoveEvent(sender, e);
        }
        private void TabControlFind_DragOver(object sender, DragEventArgs e)
        {
            TabDragOverEvent(sender, e);
        }
        #endregion

        #region Drag and Drop
        /// <summary>
        /// Makes the order left by the drag permanent: true rebuilds AuthorityOrder from the tabs
        /// as they now stand, and the category list the table walks is sorted by it.
        /// </summary>
        private void TabControlFind_DragDrop(object sender, DragEventArgs e)
        {
            SetAuthorityOrder(true);
            SortAuthorityList();
        }
        #endregion

        #region Resizing Events
        private void FoundAuthorityControl_SizeChanged(object sender, EventArgs e)
        {
            // A height of 0 is skipped, and the splitter moves only when the height really
            // changed. The top tabs panel gets the height minus floor(33%). For example, a height
            // of 1496 gives 493 and a splitter position of 1003.
            if (SplitContainer.Height > 0)
            {
                if (SplitContainer.Height != m_lastHeight)
                {
                    int height = (int)Math.Floor(SplitContainer.Height * .33);
                    m_lastHeight = SplitContainer.Height;
                    SplitContainer.SplitterPosition = SplitContainer.Height - height;
                }
            }
        }
        private void PanelDetails_SizeChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Buttons
        private void TabControlFind_CustomHeaderButtonClick(object sender, CustomHeaderButtonEventArgs e)
        {
            // Only the Plus button, the "Add Authorities" header button set up in the designer, is
            // handled. The empty catch discards any exception, including the one raised when no
            // handler is attached.
            if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
            {
                try { OnSelectAuthorityClick(sender, e); } catch { }
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Every log entry from this control carries the same file and class names. ex is null for
        /// the plain trace calls made at the start of methods.
        /// </summary>
        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("FoundAuthorityControl.cs", "FoundAuthorityControl", procedureName, ex);
        }
    }
}
