using CalvoVo.Controls;
using DevExpress.XtraEditors;
using DXLibrary.DevExpressForm;
using CalvoVo.Forms;
using CalvoVo.Panes;
using GarlaDor.Classes;
using GarlaDor.Controls;
using garrovio;
using garrovio.Entities;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using SettingsDAL;
using SettingsDAL.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using TOADAL;
using WellaRio.Processing;

namespace GarlaDor
{
    /// <summary>
    /// The add-in: it starts and stops with Word, opens the settings and reference databases,
    /// checks the licence, creates the processing object of each document, and runs the ribbon's
    /// commands and task panes.
    /// </summary>
    public partial class BenchlyTOA
    {
        #region Private Members

        /// <summary>
        /// The folder of the table data files the reference database is built from.
        /// </summary>
        private const string TableDataFolder = "TableData";

        /// <summary>
        /// The task panes of one document.
        /// </summary>
        private class DocumentPanes
        {
            public CustomTaskPane FoundAuthorities;
            public CustomTaskPane CaseViewer;
            public CustomTaskPane FormatTable;
            public TOAFormatProfileSettings FormatSettings;
        }

        private readonly Dictionary<string, DocumentPanes> m_Panes = new Dictionary<string, DocumentPanes>(StringComparer.OrdinalIgnoreCase);
        private CustomTaskPane m_QuickStartPane;
        private bool m_IsAuthorized;

        #endregion

        #region Constructor

        /// <summary>
        /// The host creates the add-in with its Word application and its task panes.
        /// </summary>
        public BenchlyTOA(Application application, CustomTaskPaneCollection customTaskPanes)
        {
            Application = application;
            CustomTaskPanes = customTaskPanes;
            Ribbon = new Ribbon(this);
        }

        #endregion

        #region Properties

        public Application Application { get; }
        public CustomTaskPaneCollection CustomTaskPanes { get; }
        public Ribbon Ribbon { get; }

        /// <summary>
        /// The environment of the web API: "dev" names this machine.
        /// </summary>
        public string BenchlyEnvironment { get; } = "dev";

        /// <summary>
        /// The processing object of the active document.
        /// </summary>
        public TOAProcessing Processing => TOAProcessing.GetInstance(TOAProcessing.ActiveDocumentId);

        #endregion

        #region Startup and Shutdown

        /// <summary>
        /// What the host asks for the add-in's ribbon.
        /// </summary>
        public IRibbonExtensibility CreateRibbonExtensibilityObject() => Ribbon;

        /// <summary>
        /// Opens the databases, checks the licence and sets up each open document.
        /// </summary>
        public async Task<StatusCode> Startup()
        {
            Globals.BenchlyTOA = this;

            StatusCode status = await OpenDatabases().ConfigureAwait(false);
            DXForm.StorageSectionName = SettingsCommon.DialogStatusSection;
            DXForm.OnDialogLoad += DialogLoad;
            DXForm.OnDialogSave += DialogSave;
            m_IsAuthorized = CheckLicense();

            foreach (Document document in Application.Documents)
            {
                DocumentOpened(document);
            }
            if (Application.Documents.Count > 0)
            {
                TOAProcessing.ActiveDocumentId = Application.ActiveDocument.FullName;
            }
            Processing?.RibbonControlState();
            return status;
        }

        /// <summary>
        /// Resets the settings when Account Settings asked for it, and closes the databases.
        /// </summary>
        public void Shutdown()
        {
            if (TOACommon.ResetSettingsOnClose)
            {
                SettingsDataAccessLayer.Instance.DeleteDatabase();
            }
            SettingsDataAccessLayer.Instance.CloseDatabase();
            TOADataAccessLayer.Instance.CloseDatabase();
        }

        /// <summary>
        /// Creates the processing object of a document Word has opened.
        /// </summary>
        public void DocumentOpened(Document document)
        {
            TOAProcessing processing = TOAProcessing.GetInstance(document.FullName) ?? new TOAProcessing(Application, document);
            processing.Common.IsAuthorized = m_IsAuthorized;
            processing.RibbonChanged += Ribbon.Invalidate;
            processing.CaseDocumentRequested += (paneState, record, visible) => ShowCaseDocument(processing, record, visible);
            int ruleBook = SettingsDataAccessLayer.Instance.GetSetting(SettingsCommon.DocumentSection, SettingsCommon.RuleBookKey, 0);
            Task.Run(() => processing.SetRuleBook(ruleBook)).Wait();
            processing.RibbonControlState();
        }

        /// <summary>
        /// Stores the document's data in it before Word saves it.
        /// </summary>
        public void DocumentBeforeSave(Document document)
        {
            TOAProcessing.GetInstance(document.FullName)?.SaveDocumentData();
        }

        /// <summary>
        /// Opens the reference database, building it from the shipped table data files when it
        /// is missing or older than them, and the settings database.
        /// </summary>
        private async Task<StatusCode> OpenDatabases()
        {
            TOADataAccessLayer dal = TOADataAccessLayer.Instance;
            string tableDataFolder = TOAGlobal.ExecutingAssemblyFolder(TableDataFolder);

            bool buildRequired = !File.Exists(dal.DatabaseFilename) ||
                Directory.GetFiles(tableDataFolder).Any(file => File.GetLastWriteTime(file) > File.GetLastWriteTime(dal.DatabaseFilename));
            if (buildRequired && await dal.OpenDatabase(true, tableDataFolder).ConfigureAwait(false) != StatusCode.Success)
            {
                return StatusCode.Fail;
            }

            StatusCode status = await dal.OpenDatabase().ConfigureAwait(false);
            SettingsDataAccessLayer.Instance.OpenDatabase();
            return status;
        }

        /// <summary>
        /// A dialog the user chose not to see again is not shown; the stored answer is returned.
        /// </summary>
        private static void DialogLoad(string section, string key, XtraMessageBoxLoadArgs e)
        {
            SettingsDataAccessLayer settings = SettingsDataAccessLayer.Instance;
            if (settings.SettingExists(section, key))
            {
                e.DialogResult = settings.GetSetting(section, key, System.Windows.Forms.DialogResult.None);
                e.ShowMessage(false);
            }
        }

        private static void DialogSave(string section, string key, XtraMessageBoxClosedArgs e)
        {
            if (e.DoNotShowAgain)
            {
                SettingsDataAccessLayer.Instance.SetSetting(section, key, e.DialogResult);
            }
        }

        /// <summary>
        /// The licence check: only a valid, activated licence authorizes the add-in.
        /// </summary>
        private bool CheckLicense()
        {
            try
            {
                var client = new ApiClientImpl(new Config(BenchlyEnvironment));
                return client.ValidateLicense().Status == LicenseStatusEnum.SUCCESS;
            }
            catch (Exception ex)
            {
                TOAGlobal.LogMessage("BenchlyTOA.cs", "BenchlyTOA", nameof(CheckLicense), ex);
                return false;
            }
        }

        #endregion

        #region Ribbon commands

        /// <summary>
        /// Runs a ribbon control's command for the active document. The database work runs off
        /// the window's thread, which waits for it.
        /// </summary>
        internal void RunCommand(string controlId, bool pressed)
        {
            TOAProcessing processing = Processing;
            if (processing == null && controlId != "QuickStart") return;

            switch (controlId)
            {
                case "SettingsAccount":
                    using (var form = new AccountSettingsForm(processing.Global)) form.ShowDialog();
                    m_IsAuthorized = CheckLicense();
                    processing.Common.IsAuthorized = m_IsAuthorized;
                    break;
                case "Find":
                    Task.Run(() => processing.FindAuthorities()).Wait();
                    ShowFoundAuthorities(processing, true);
                    break;
                case "Review":
                    ShowFoundAuthorities(processing, pressed);
                    break;
                case "CiteCapture":
                    using (var form = new CiteCaptureForm(processing.Global, FoundAuthoritiesControl(processing)))
                        form.ShowDialog();
                    RefreshFoundAuthorities(processing);
                    break;
                case "Reset":
                    processing.ResetAuthorities();
                    RefreshFoundAuthorities(processing);
                    break;
                case "ConfirmCase":
                    // The refresh shows the first category; the one the user is on is checked.
                    AuthorityType checkedType = processing.Common.SelectedAuthorityType;
                    ShowFoundAuthorities(processing, true);
                    FoundAuthoritiesControl(processing).SelectedTabPage = FoundAuthoritiesControl(processing).GetTabPage(checkedType);
                    FoundAuthoritiesControl(processing).CheckAuthorities();
                    FoundAuthoritiesControl(processing).CitationExceptions = processing.Common.ExceptionDataSource.Count > 0;
                    break;
                case "CaseViewer":
                    ShowCaseViewer(processing, pressed);
                    break;
                case "FormatTable":
                    ShowFormatTable(processing, pressed);
                    break;
                case "InsertTable":
                    Panes(processing).FormatSettings?.SaveSettings();
                    processing.InsertTableOfAuthorities();
                    break;
                case "UpdateTable":
                    Panes(processing).FormatSettings?.SaveSettings();
                    processing.UpdateTableOfAuthorities();
                    break;
                case "QuickStart":
                    if (m_QuickStartPane == null)
                    {
                        m_QuickStartPane = CustomTaskPanes.Add(new GettingStartedTaskPane(), "Quick Start");
                    }
                    m_QuickStartPane.Visible = pressed;
                    if (processing != null) processing.RibbonState.QuickStartChecked = pressed;
                    break;
            }
            processing = Processing;
            processing?.RibbonControlState();
        }

        /// <summary>
        /// Chooses the rule book of the active document.
        /// </summary>
        internal void SetRuleBook(int stateCode)
        {
            TOAProcessing processing = Processing;
            if (processing != null) Task.Run(() => processing.SetRuleBook(stateCode)).Wait();
            Processing?.RibbonControlState();
        }

        #endregion

        #region Task panes

        private DocumentPanes Panes(TOAProcessing processing)
        {
            if (!m_Panes.TryGetValue(processing.DocumentId, out DocumentPanes panes))
            {
                panes = new DocumentPanes();
                m_Panes[processing.DocumentId] = panes;
            }
            return panes;
        }

        private FoundAuthorityControl FoundAuthoritiesControl(TOAProcessing processing)
        {
            DocumentPanes panes = Panes(processing);
            if (panes.FoundAuthorities == null)
            {
                var control = new FoundAuthorityControl();
                control.Initialize(processing.Global, processing.Common);
                control.OnAuthorityCheckStateChanged += (sender, e) => processing.RibbonControlState();
                control.OnDetailCheckStateChanged += (sender, e) => processing.RibbonControlState();
                // The case viewer follows the page the pane shows: a category's authorities (Show
                // All) or its exceptions; a category shown anew starts on Show All.
                control.OnActiveHiddenTabChanged += tabPage =>
                {
                    processing.Common.SelectedTabPage.TabPage = tabPage == ActiveHiddenTabPage.Hidden ? TabPageType.Exceptions : TabPageType.Authority;
                    processing.RibbonControlState();
                };
                control.OnTabChanged += tabPage => processing.Common.SelectedTabPage.TabPage = TabPageType.Authority;
                control.OnSelectAuthorityClick += (sender, e) => SelectAuthorities(processing, control);
                panes.FoundAuthorities = CustomTaskPanes.Add(control, "Found Authorities");
                panes.FoundAuthorities.Width = processing.Common.DocumentData.FindPanelWidth;
            }
            return (FoundAuthorityControl)panes.FoundAuthorities.Control;
        }

        /// <summary>
        /// The category picker of the pane's "+" button: chooses and renames the categories.
        /// </summary>
        private static void SelectAuthorities(TOAProcessing processing, FoundAuthorityControl control)
        {
            using (var form = new SelectAuthorities(processing.Global, processing.Common))
            {
                if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    control.SetTabNames(form.Result);
                    control.SetAuthorityTypeTab(true);
                }
            }
        }

        private void ShowFoundAuthorities(TOAProcessing processing, bool visible)
        {
            FoundAuthoritiesControl(processing);
            Panes(processing).FoundAuthorities.Visible = visible;
            processing.RibbonState.ReviewChecked = visible;
            if (visible)
            {
                RefreshFoundAuthorities(processing);
            }
        }

        /// <summary>
        /// Shows the document's categories and authorities in the found authorities pane.
        /// </summary>
        private void RefreshFoundAuthorities(TOAProcessing processing)
        {
            if (Panes(processing).FoundAuthorities == null) return;

            FoundAuthorityControl control = FoundAuthoritiesControl(processing);
            processing.SetAuthoritiesExistFlags();
            control.SetTabNames();
            control.SetSelected();
            control.SetAuthorityTypeTab(true);
        }

        private void ShowCaseViewer(TOAProcessing processing, bool visible)
        {
            DocumentPanes panes = Panes(processing);
            if (panes.CaseViewer == null)
            {
                var caseViewer = new CaseViewerTaskPane(processing.Common);
                caseViewer.OnUpdateShowAllGridPosition += idGUID => CaseViewerPositionChanged(processing, idGUID, ActiveHiddenTabPage.Active);
                caseViewer.OnUpdateExceptionsGridPosition += idGUID => CaseViewerPositionChanged(processing, idGUID, ActiveHiddenTabPage.Hidden);
                panes.CaseViewer = CustomTaskPanes.Add(caseViewer, "Case Viewer");
            }
            panes.CaseViewer.Visible = visible;
            processing.RibbonState.CaseViewerChecked = visible;
            if (visible)
            {
                var caseViewer = (CaseViewerTaskPane)panes.CaseViewer.Control;
                caseViewer.LoadDataSource(processing.Common.SelectedTabPage.TabPage);
            }
        }

        /// <summary>
        /// Shows a case's opinion in the case viewer, as the resolver asks.
        /// </summary>
        private void ShowCaseDocument(TOAProcessing processing, IdentifierResult record, bool visible)
        {
            ShowCaseViewer(processing, visible);
            if (visible && record != null)
            {
                ((CaseViewerTaskPane)Panes(processing).CaseViewer.Control).DocumentPosition(record.IdGUID);
            }
        }

        /// <summary>
        /// Keeps the document, the current record and the pane's row on the page (the Show All
        /// tree or the exceptions grid) in step with the case the viewer shows.
        /// </summary>
        private void CaseViewerPositionChanged(TOAProcessing processing, string idGUID, ActiveHiddenTabPage page)
        {
            IdentifierResult record = processing.Common.DocumentData.Result.Find(item => TOAGlobal.CompareString(item.IdGUID, idGUID));
            if (record == null) return;

            if (page == ActiveHiddenTabPage.Hidden) processing.Common.CurrentExceptionRecord = record;
            else processing.Common.CurrentIdentifierRecord = record;
            if (Panes(processing).FoundAuthorities != null) FoundAuthoritiesControl(processing).ActiveBaseControl.GotoRecord(record, page);
            processing.Global.GotoBookmark(BookmarkType.Authority, record.AuthorityType, record.BookmarkNumber);
        }

        private void ShowFormatTable(TOAProcessing processing, bool visible)
        {
            DocumentPanes panes = Panes(processing);
            if (panes.FormatTable == null)
            {
                var control = new FormatTOAControl();
                panes.FormatTable = CustomTaskPanes.Add(control, "Format Table");
                panes.FormatSettings = new TOAFormatProfileSettings(processing.Common, control);
                if (panes.FormatSettings.LoadTOASettings() == StatusCode.InitializationNeedsToBeRun)
                {
                    panes.FormatSettings.LoadSettings();
                }
                // The pane's settings are kept in the current profile when it is closed.
                panes.FormatTable.VisibleChanged += (sender, e) =>
                {
                    if (!panes.FormatTable.Visible) panes.FormatSettings.SaveSettings();
                };
            }
            panes.FormatTable.Visible = visible;
            processing.RibbonState.FormatTableChecked = visible;
        }

        #endregion
    }
}
