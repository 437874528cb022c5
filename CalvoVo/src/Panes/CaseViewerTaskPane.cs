/*
 * Shows one document at a time from a list of records in a DevExpress task pane, with Previous and
 * Next buttons to move through them. LoadDataSource fills the list from the active tab's
 * identifier results, and OpinionDataSource fills it from search results; each clears the list
 * first. DisplayCurrentIndex takes the record at m_DocumentRowIndex and refreshes it on a pool
 * thread. It then downloads the record's HTML and posts the viewer and title updates to the UI
 * thread through the SynchronizationContext captured at construction. While a render runs,
 * m_DocumentRendering makes button clicks do nothing, and each button move raises an event so the
 * host grid follows the current IdGUID.
 */
using garrovio;
using garrovio.Entities;
using static GarlaDor.Globals;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using WellaRio.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TOAAddInGlobals;
using static CalvoVo.Panes.CaseViewerTaskPane;
using TOAAddInGlobals.Models;
using static TOAAddInGlobals.TOAGlobal;

namespace CalvoVo.Panes
{
    public partial class CaseViewerTaskPane : XtraUserControl
    {
        /// <summary>
        /// Sentinel stored in SourceDatabase when a record has no search index. Message maps it to
        /// "Document not found", and DownloadHTMLDocument skips the download for it; both compare
        /// it case-insensitively.
        /// </summary>
        private const string NotFound = "NotFound";

        private readonly TOACommon Common;
        /// <summary>
        /// Read on the constructing thread after InitializeComponent. Every Post in this class runs
        /// its callback there, so the pane should be built on the UI thread.
        /// </summary>
        private readonly SynchronizationContext synchronizationContext;

        private readonly List<DisplayRecord> m_DisplayList = new List<DisplayRecord>();

        private TabPageType m_TabPageType;

        private DocumentMode m_DocumentMode;
        private DisplayRecord m_CurrentDisplayRecord;

        /// <summary>
        /// Kept between 0 and m_DocumentCount - 1 by the setter and the clamps in PreviousDocument
        /// and NextDocument. It is 0 for an empty list.
        /// </summary>
        private int m_DocumentRowIndex;
        /// <summary>
        /// A snapshot taken by SetCounters, not a live count. Records added to m_DisplayList after
        /// that call are outside the navigable range until SetCounters runs again.
        /// </summary>
        private int m_DocumentCount;
        /// <summary>
        /// Set for the whole of DisplayCurrentIndex, so button clicks during a render are ignored.
        /// </summary>
        private bool m_DocumentRendering;

        /// <summary>
        /// Written on a pool thread by GetHtmlDocument and read later in the callback posted by
        /// LoadHTMLDocument.
        /// </summary>
        private string m_DocumentText = "";

        public event UpdateGridRowPositionEvent OnUpdateShowAllGridPosition;
        public event UpdateGridRowPositionEvent OnUpdateExceptionsGridPosition;

        public CaseViewerTaskPane(TOACommon common)
        {
            Common = common;
            InitializeComponent();
            synchronizationContext = SynchronizationContext.Current;
        }

        /// <summary>
        /// Values outside 0 to m_DocumentCount - 1 are ignored: with 3 records, 3 or -1 changes
        /// nothing. Unlike the buttons, setting it raises no grid-position event, so a host grid
        /// can set it without a feedback loop.
        /// </summary>
        public int DocumentRowHandle
        {
            get => m_DocumentRowIndex;
            set
            {
                if (value >= 0 && value < m_DocumentCount)
                {
                    m_DocumentRowIndex = value;
                    m_CurrentDisplayRecord = m_DisplayList[m_DocumentRowIndex];
                    SetButtonState();
                    _ = DisplayCurrentIndex().Await();
                }
            }
        }

        /// <summary>
        /// Does nothing for TabPageType.None. Each IdentifierResult becomes a record that
        /// UpdateDisplayRecord fills by finding it again in the same source by IdGUID. SetCounters
        /// then resets the index to 0, and ShowCurrentDocument moves to Common's current record for
        /// the tab. Exceptions are logged and rethrown.
        /// </summary>
        public void LoadDataSource(TabPageType tabPageType)
        {
            try
            {
                m_TabPageType = tabPageType;
                if (m_TabPageType != TabPageType.None)
                {
                    ResetDocumentMode(DocumentMode.Identifier);
                    foreach (IdentifierResult identifierResult in TabPageDataSource())
                    {
                        DisplayRecord displayRecord = new DisplayRecord
                        {
                            IdGUID = identifierResult.IdGUID,
                            Entity = identifierResult
                        };
                        m_DisplayList.Add(displayRecord);
                        UpdateDisplayRecord(displayRecord);
                    }
                    SetCounters();
                    ShowCurrentDocument();
                    SetButtonState();
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(LoadDataSource), ex);
                throw;
            }
        }

        public void ShowCurrentDocument()
        {
            IdentifierResult identifierResult = GetIdentifier();
            // The current record of the active tab is located in the list by IdGUID, compared with
            // CompareString. A record not in the list (a statute's tab), or none yet, shows the
            // first case.
            m_DocumentRowIndex = Math.Max(m_DisplayList.IndexOf(
                m_DisplayList.Find(entry => CompareString(entry.IdGUID, identifierResult?.IdGUID))), 0);
            _ = DisplayCurrentIndex().Await();
        }

        /// <summary>
        /// Builds records that carry no IdGUID and keep ResolutionStatus None. Only the first index
        /// of each search result is used. Nothing is rendered here; the index is reset to 0 and the
        /// caller picks the record to show.
        /// </summary>
        public void OpinionDataSource(List<SearchResult> searchList)
        {
            ResetDocumentMode(DocumentMode.Opinion);
            foreach (SearchResult searchResult in searchList)
            {
                DisplayRecord displayRecord = new DisplayRecord();
                if (ValidSearch(searchResult))
                {
                    OpinionDocument opinionDocument = searchResult.Indexes[0];
                    displayRecord.SourceDatabase = searchResult.SourceDatabase;
                    displayRecord.SourceFile = opinionDocument.SourceFile;
                    displayRecord.OpinionDocument = opinionDocument;
                }
                else
                {
                    displayRecord.SourceDatabase = NotFound;
                }
                m_DisplayList.Add(displayRecord);
            }
            SetCounters();
        }

        /// <summary>
        /// A null idGUID is compared as an empty string. When no record matches, the index and view
        /// stay as they were.
        /// </summary>
        public void DocumentPosition(string idGUID)
        {
            DisplayRecord displayRecord = m_DisplayList.FirstOrDefault(entry => CompareString(entry?.IdGUID ?? "", idGUID ?? ""));
            if (displayRecord == null) return;

            DocumentRowHandle = m_DisplayList.IndexOf(displayRecord);
            _ = DisplayCurrentIndex().Await();
        }

        private bool IsFirst
        {
            get => m_DocumentRowIndex == 0;
        }

        private bool IsLast
        {
            // Uses >= so that an empty list (count 0, index 0 >= -1) counts as last, which
            // disables Next.
            get => m_DocumentRowIndex >= (m_DocumentCount - 1);
        }

        private bool ValidDocument
        {
            // Reads m_CurrentDisplayRecord, which DisplayCurrentIndex sets before any download
            // begins.
            get => m_CurrentDisplayRecord.ResolutionStatus == ResolutionStatus.Verified ||
                   m_CurrentDisplayRecord.ResolutionStatus == ResolutionStatus.Approved;
        }

        private List<IdentifierResult> TabPageDataSource()
        {
            // Returns Common's own lists, not copies, so GetIdentifier's Find sees the same
            // entries that LoadDataSource read.
            switch (m_TabPageType)
            {
                case TabPageType.Authority:
                    return Common.AuthorityDataSource;
                case TabPageType.Exceptions:
                    return Common.ExceptionDataSource;
                case TabPageType.Informational:
                    return Common.InformationDataSource;
                default:
                    return null;
            }
        }

        /// <summary>
        /// May resume on a pool thread, because DisplayCurrentIndex awaits with
        /// ConfigureAwait(false), so all control edits go through Post. It returns true as soon as
        /// the update is queued, before the viewer changes. The finally block ends the update and
        /// sets the title even if assigning HtmlText throws.
        /// </summary>
        private async Task<bool> LoadHTMLDocument()
        {

            try
            {
                m_DocumentText = await DownloadHTMLDocument();
                synchronizationContext.Post(entry =>
               {
                   try
                   {
                       RichEditDocumentViewer.Document.BeginUpdate();
                       RichEditDocumentViewer.Document.HtmlText = m_DocumentText;
                   }
                   finally
                   {
                       RichEditDocumentViewer.Document.EndUpdate();
                       DisplayTitle(m_CurrentDisplayRecord.OpinionDocument);
                   }
               }, null);
                return true;
            }
            catch (Exception ex)
            {
                LogMessage(nameof(LoadHTMLDocument), ex);
                return false;
            }

        }

        /// <summary>
        /// An empty result means the source can be rendered: "Benchly" and "Case.Law" in any case,
        /// e.g. "case.law". A blank source or any other name gives the cannot-be-rendered text.
        /// </summary>
        private string Message(string sourceDatabase)
        {
            if (string.IsNullOrWhiteSpace(sourceDatabase)) return "Document cannot be rendered";
            if (string.Compare(sourceDatabase, NotFound, true) == 0) return "Document not found";
            return string.Compare(sourceDatabase, "Benchly", true) ==0 || 
                   string.Compare(sourceDatabase, "Case.Law", true) ==0 ? "" : "Document cannot be rendered";
        }

        private async Task<string> DownloadHTMLDocument()
        {
            try
            {
                // Only Verified or Approved records are fetched. Any other status shows a message
                // page with an empty title, cleared on the UI thread as the page is.
                if (!ValidDocument)
                {
                    synchronizationContext.Post(entry => DisplayTitle(null), null);
                    return NoDocumentHTML("Document has not been resolved");
                }

                string sourceDatabase = m_CurrentDisplayRecord.SourceDatabase;
                string sourceFile = m_CurrentDisplayRecord.SourceFile;
                string message = Message(sourceDatabase);
                // Any source other than the sentinel is still requested, even one that Message
                // says cannot be rendered. That message is then only shown if no HTML comes back.
                if (string.Compare(sourceDatabase, NotFound, true) != 0)
                {
                    // Cleared first, so a download that fails shows no earlier record's document.
                    m_DocumentText = "";
                    try
                    {
                        // Download errors are swallowed. m_DocumentText then stays empty, and the
                        // message page is returned instead.
                        await GetHtmlDocument(sourceDatabase, sourceFile, message);
                    }
                    catch { }
                    return string.IsNullOrEmpty(m_DocumentText) ? NoDocumentHTML(message) : m_DocumentText;
                }
                return NoDocumentHTML(message);
            }
            catch
            {
                // An empty string from here is still assigned to the viewer by LoadHTMLDocument,
                // which blanks the document.
                return "";
            }
        }

        /// <summary>
        /// Runs the blocking API call on a pool thread with a new client built from
        /// BenchlyTOA.BenchlyEnvironment. The result is stored in m_DocumentText rather than
        /// returned. A missing response or empty Html stores the message page instead.
        /// </summary>
        private async Task GetHtmlDocument(string sourceDatabase, string sourceFile, string message)
        {
            await Task.Run(() =>
            {
                ApiClientImpl apiClientImpl = new ApiClientImpl(new Config(BenchlyTOA.BenchlyEnvironment));
                DocumentRequest documentRequest = new DocumentRequest()
                {
                    SourceDatabase = sourceDatabase,
                    SourceFile = sourceFile
                };
                DocumentResponse documentResponse = apiClientImpl.GetHTMLDocument(documentRequest);
                m_DocumentText = string.IsNullOrEmpty(documentResponse?.Html) ? NoDocumentHTML(message) : documentResponse.Html;
            }).ConfigureAwait(true);
        }

        /// <summary>
        /// Builds "DisplayTitle - id1, id2, " and trims the end with TrimCharacters; for example,
        /// citations A and B give "T - A, B, " before trimming. With no citations the text is
        /// empty, and the document's own title is not shown. It must run on the UI thread.
        /// </summary>
        private void DisplayTitle(OpinionDocument opinionDocument)
        {
            if (opinionDocument == null)
            {
                MemoTitle.Text = "";
                return;
            }
            StringBuilder citationText = new StringBuilder();
            for (int index = 0; index < opinionDocument.Citations.Count; index++)
            {
                Citation citation = opinionDocument.Citations[index];
                if (index == 0)
                {
                    citationText.Append(opinionDocument.DisplayTitle + " - ");
                    citationText.Append(citation.Identifier + ", ");
                }
                else
                {
                    citationText.Append(citation.Identifier + ", ");
                }
            }
            MemoTitle.Text = citationText.ToString().TrimEnd(TOAAddInGlobals.TOAGlobal.TrimCharacters);
        }

        /// <summary>
        /// Overwrites the record's status and source fields from the identifier's current search
        /// result. With no usable search result, it marks the record NotFound and clears the file
        /// and opinion.
        /// </summary>
        private void UpdateDisplayRecord(DisplayRecord displayRecord)
        {
            IdentifierResult identifierResult = GetIdentifier(displayRecord);
            // An opinion record (OpinionDataSource) has no identifier and keeps its own fields.
            if (identifierResult == null) return;
            displayRecord.ResolutionStatus = identifierResult.ResolutionStatus;
            if (ValidSearch(identifierResult.SearchResult))
            {
                OpinionDocument opinionDocument = identifierResult.SearchResult.Indexes[0];
                displayRecord.SourceDatabase = identifierResult.SearchResult.SourceDatabase;
                displayRecord.SourceFile = opinionDocument.SourceFile;
                displayRecord.OpinionDocument = opinionDocument;
            }
            else
            {
                displayRecord.SourceDatabase = NotFound;
                displayRecord.SourceFile = "";
                displayRecord.OpinionDocument = null;
            }
        }

        /// <summary>
        /// With no record, it returns Common's current record for the tab type; otherwise it finds
        /// the tab source's entry whose IdGUID matches. Errors are logged and give null.
        /// </summary>
        private IdentifierResult GetIdentifier(DisplayRecord displayRecord = null)
        {
            try
            {
                switch (m_TabPageType)
                {
                    case TabPageType.Authority:
                        return displayRecord == null ? Common.CurrentIdentifierRecord :
                            Common.AuthorityDataSource.Find(entry => CompareString(entry.IdGUID, displayRecord.IdGUID));
                    case TabPageType.Exceptions:
                        return displayRecord == null ? Common.CurrentExceptionRecord :
                            Common.ExceptionDataSource.Find(entry => CompareString(entry.IdGUID, displayRecord.IdGUID));
                    case TabPageType.Informational:
                        return displayRecord == null ? Common.CurrentInformationalRecord :
                            Common.InformationDataSource.Find(entry => CompareString(entry.IdGUID, displayRecord.IdGUID));
                    default:
                        return null;
                }
            }
            catch (Exception ex)
            {
                LogMessage(nameof(GetIdentifier), ex);
                return null;
            }
        }

        /// <summary>
        /// Callers then read only Indexes[0].
        /// </summary>
        private bool ValidSearch(SearchResult searchResult)
        {
            return searchResult != null && searchResult.Indexes.Count > 0;
        }

        /// <summary>
        /// Gives a page with three line breaks and then the message as a centered heading.
        /// </summary>
        private string NoDocumentHTML(string message)
        {
            StringBuilder documentHTML = new StringBuilder();
            documentHTML.AppendLine("<html>");
            documentHTML.AppendLine("   <head>");
            documentHTML.AppendLine("      <style>");
            documentHTML.AppendLine("         h1 { text-align: center; }");
            documentHTML.AppendLine("      </style>");
            documentHTML.AppendLine("   </head>");
            documentHTML.AppendLine("   <body>");
            documentHTML.AppendLine("      <p>");
            documentHTML.AppendLine("      <br>");
            documentHTML.AppendLine("      <br>");
            documentHTML.AppendLine("      <br>");
            documentHTML.AppendLine("      </p>");
            documentHTML.AppendLine("      <h1>" + message + "</h1>");
            documentHTML.AppendLine("   </body>");
            documentHTML.AppendLine("</html>");
            return documentHTML.ToString();
        }

        private void NextButton(bool enabled)
        {
            ButtonNextDocument.Enabled = enabled;
        }

        private void PreviousButton(bool enabled)
        {
            ButtonPreviousDocument.Enabled = enabled;
        }

        private void ButtonPreviousDocument_Click(object sender, EventArgs e)
        {
            PreviousDocument();
        }

        /// <summary>
        /// The index is moved and clamped before DisplayCurrentIndex starts. That call sets
        /// m_CurrentDisplayRecord before its first await, so the grid event below already carries
        /// the new record's IdGUID.
        /// </summary>
        private void PreviousDocument()
        {
            if (m_DocumentRendering) return;
            m_DocumentRowIndex = Math.Max(--m_DocumentRowIndex, 0);
            _ = DisplayCurrentIndex().Await();
            SetButtonState();
            UpdateActiveGridPosition();
        }

        private void ButtonNextDocument_Click(object sender, EventArgs e)
        {
            NextDocument();
        }

        private void NextDocument()
        {
            if (m_DocumentRendering) return;
            // With 3 records at index 2, the increment gives 3 and Min brings it back to 2; the
            // same document is rendered again.
            m_DocumentRowIndex = Math.Min(++m_DocumentRowIndex, m_DocumentCount - 1);
            _ = DisplayCurrentIndex().Await();
            SetButtonState();
            UpdateActiveGridPosition();
        }

        private void UpdateActiveGridPosition()
        {
            // Follows Common.SelectedTabPage, not m_TabPageType. The Informational tab and any
            // other tab raise no event.
            switch (Common.SelectedTabPage.TabPage)
            {
                case TabPageType.Authority:
                    OnUpdateShowAllGridPosition?.Invoke(m_CurrentDisplayRecord.IdGUID);
                    break;
                case TabPageType.Exceptions:
                    OnUpdateExceptionsGridPosition?.Invoke(m_CurrentDisplayRecord.IdGUID);
                    break;
            }
        }

        /// <summary>
        /// The authority check and record refresh run on a pool thread, then the HTML is fetched.
        /// The flag is cleared after LoadHTMLDocument queues the viewer update, possibly before the
        /// UI thread applies it.
        /// </summary>
        private async Task DisplayCurrentIndex()
        {
            try
            {
                m_DocumentRendering = true;
                m_CurrentDisplayRecord = m_DisplayList[m_DocumentRowIndex];

                await Task.Run(() =>
                {
                    BenchlyTOA.Processing.CheckAuthority(GetIdentifier(m_CurrentDisplayRecord));
                    // Runs after CheckAuthority, so the record copies the identifier's status and
                    // search result as they stand after that call.
                    UpdateDisplayRecord(m_CurrentDisplayRecord);
                }).ConfigureAwait(false);

                await LoadHTMLDocument();
            }
            finally
            {
                m_DocumentRendering = false;
            }
        }

        private void ResetDocumentMode(DocumentMode documentMode)
        {
            // Also clears the count, so the buttons see an empty range until SetCounters runs.
            m_DisplayList.Clear();
            m_DocumentMode = documentMode;
            m_DocumentRowIndex = 0;
            m_DocumentCount = 0;
        }

        private void SetCounters()
        {
            m_DocumentRowIndex = 0;
            m_DocumentCount = m_DisplayList.Count;
        }

        /// <summary>
        /// The button states follow the current index. Next is disabled on the last record, and
        /// Previous on the first; with no record, both are.
        /// </summary>
        private void SetButtonState()
        {
            NextButton(!IsLast);
            PreviousButton(!IsFirst);
        }

        /// <summary>
        /// Runs before any data is loaded. The count is still 0, so both buttons start disabled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetButtonState();
        }

        /// <summary>
        /// Tags every entry with this file and class, so callers pass only the method name.
        /// </summary>
        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAAddInGlobals.TOAGlobal.LogMessage("CaseViewerTaskPane.cs", nameof(CaseViewerTaskPane), procedureName, ex);
        }

        private enum DocumentMode
        {
            None = 0,
            Identifier = 1,
            Opinion = 2
        }
    }

    /// <summary>
    /// One entry in the navigation list. Entity holds the IdentifierResult for tab records and is
    /// not read in this class. The string defaults keep IdGUID non-null when CompareString is
    /// called.
    /// </summary>
    internal class DisplayRecord
    {
        public string IdGUID { get; set; } = "";
        public string SourceDatabase { get; set; } = "";
        public string SourceFile { get; set; } = "";
        public OpinionDocument OpinionDocument { get; set; }

        public ResolutionStatus ResolutionStatus { get; set; } = ResolutionStatus.None;
        public object Entity { get; set; }
    }
}
