/*
 * Steps the user through a list of identifier results one record at a time, showing the record's
 * full title and one stacked pane for each of its resolution exceptions. A pane's ignore, replace
 * or apply event goes through ResolveException, which marks the exception, builds the
 * proposed-change text, then removes the pane. When no panes are left, SaveRecord writes the
 * record, rewriting the Word document through UpdateCitation unless OnUpdateDatasource has
 * subscribers. It then drops the record from the list and shows whichever record now sits at the
 * current index. Navigation asks to save modified records, clamps the index with SetValidRange and
 * moves the document to the record's bookmark. The form closes with OK once the list is empty.
 */
using System.Windows.Forms;
using static GarlaDor.Globals;
using garrovio.Entities;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DxButtons = DevExpress.XtraEditors.SimpleButton;
using WellaRio.Processing;
using CalvoVo.Controls;
using CalvoVo.Properties;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;
using DevExpress.Utils;
using Word = Microsoft.Office.Interop.Word;
using WellaRio;
using static DXLibrary.DevExpressForm.DXForm;
using DevExpress.XtraEditors.DXErrorProvider;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Utils.Win;

namespace CalvoVo.Forms
{
  public partial class CitationResolverForm : Form
  {
    /// <summary>
    /// Raised with the current index and the list after navigation and after each save, so a host
    /// grid can follow the form's position.
    /// </summary>
    public event TOAGlobal.UpdateGridDataSourceEvent UpdateGridDataSourceEvent;

    /// <summary>
    /// For a host grid that keeps its own lists: raised when a record is saved, the host then
    /// writing it to the document in the form's place, and after the list changed.
    /// </summary>
    public delegate void UpdateDatasourceEventHandler();
    public delegate void UpdateGridEventHandler();
    /// <summary>
    /// SaveRecord tests only whether this has subscribers: with any, the record goes to
    /// UpdateIdentifierList as it is, without passing through UpdateCitation.
    /// </summary>
    public event UpdateDatasourceEventHandler OnUpdateDatasource;
    /// <summary>
    /// Raised last in SaveRecord, after the record is removed and the next one displayed.
    /// </summary>
    public event UpdateGridEventHandler OnUpdateGridDatasource;

    private readonly TOAGlobal Global;
    private readonly TOACommon Common;
    /// <summary>
    /// Set by ResolveException. Cancel makes UpdateScreenProposedChange do nothing, Ignore marks
    /// exceptions as ignored, and only Resolve lets ShowStatusScreen show or hide the process
    /// screen.
    /// </summary>
    private ResolveState m_ResolveState;
    /// <summary>
    /// Set by UpdateScreenProposedChange and cleared by ResetResolutionCitation. While it is true,
    /// PromptSave asks before the form moves to another record.
    /// </summary>
    private bool m_CurrentRecordModified;
    /// <summary>
    /// Accumulates replacements across several exceptions of one record, so a second fix applies to
    /// the text already changed by the first.
    /// </summary>
    private string m_ProposedChange = "";
    /// <summary>
    /// Index of the pane being handled. It is used both as the pane's Name key and as the index
    /// passed to GetResolutionIndexException.
    /// </summary>
    private int m_ActiveControlIndex;
    private int m_CurrentRecordIndex;
    /// <summary>
    /// Always Count - 1 after SetValidRange, so it is 0 for a single record and -1 for an empty
    /// list.
    /// </summary>
    private int m_MaximumRecordIndex;
    /// <summary>
    /// Running counter that names panes. SetFields bumps it once between the two loaders, so two
    /// exception panes get "0" and "1" and the first title pane gets "3".
    /// </summary>
    private int m_CurrentControlIndex;

    /// <summary>
    /// None is the starting value. Apply, coming from title panes, and Resolve, coming from
    /// exception panes, both mark an exception resolved; they differ only in whether the status
    /// screen is shown.
    /// </summary>
    private enum ResolveState
    {
      None,
      Ignore,
      Apply,
      Resolve,
      Cancel
    }

    /// <summary>
    /// InitializeComponent must run before Initialize, which enables and disables
    /// ButtonApplyChanges. IdentifierResults must be assigned before SetValidRange reads its count.
    /// The list passed here is held as given, so removals made by SaveRecord are visible to the
    /// caller.
    /// </summary>
    public CitationResolverForm(TOAGlobal global, int gridIndex, BindingList<IdentifierResult> identifierResults)
    {
      InitializeComponent();
      Global = global;
      Common = global.Common;
      IdentifierResults = identifierResults;
      Initialize(gridIndex);
    }

    /// <summary>
    /// Works on a copy of the caller's list: a grid that refreshes clears its own list.
    /// </summary>
    public CitationResolverForm(TOAGlobal global, List<IdentifierResult> identifierResults)
      : this(global, 0, new BindingList<IdentifierResult>(identifierResults.ToList()))
    {
    }

    /// <summary>
    /// Shrinks as records are saved; SaveRecord removes each saved record.
    /// </summary>
    public BindingList<IdentifierResult> IdentifierResults { get; }

    /// <summary>
    /// Null until the form loads. DisplayCurrentRecord sets it, and it is left unchanged when the
    /// list is empty.
    /// </summary>
    public IdentifierResult CurrentRecord { get; private set; }


    #region Navigation Procedures

    /// <summary>
    /// Jumps to index 0 and rebuilds the display. The document is positioned in the finally block,
    /// so it happens even when an exception is being rethrown.
    /// </summary>
    private void MoveFirst()
    {
      try
      {
        Global.ScreenState(false);
        m_CurrentRecordIndex = 0;
        UpdateGridDataSourceEvent?.Invoke(m_CurrentRecordIndex, IdentifierResults);
        MoveButtonState();
        ResetResolutionCitation();
        DisplayCurrentRecord();
      }
      catch (Exception ex)
      {
        LogMessage("MoveFirst", ex);
        throw;
      }
      finally
      {
        Global.ScreenState(true);
        PositionDocument();
      }
   }

    private void MoveForward()
    {
      try
      {
        Global.ScreenState(false);
        // Yes means SaveRecord ran. Once SaveRecord has removed the record, the next one has slid
        // into the current index, so the index is not incremented.
        if (PromptSave() == StatusCode.Yes)
        {
          m_CurrentRecordModified = false;
        }
        else if (m_CurrentRecordModified == false)
        {
          // Only moves when nothing was modified. If the user declines to save, the index stays
          // put and the same record is rebuilt with its flag cleared. Example: at index 4 of 5
          // records, ++ gives 5, which is clamped back to 4.
          SetValidRange(++m_CurrentRecordIndex);
          UpdateGridDataSourceEvent?.Invoke(m_CurrentRecordIndex, IdentifierResults);
        }
        MoveButtonState();
        ResetResolutionCitation();
        DisplayCurrentRecord();
      }
      catch (Exception ex)
      {
        LogMessage("MoveForward", ex);
        throw;
      }
      finally
      {
        Global.ScreenState(true);
        PositionDocument();
      }
    }

    private void MoveBackward()
    {
      try
      {
        Global.ScreenState(false);
        if (PromptSave() == StatusCode.Yes)
        {
          m_CurrentRecordModified = false;
        }
        else if (m_CurrentRecordModified == false)
        {
          // From index 0, -- gives -1, which SetValidRange clamps back to 0.
          SetValidRange(--m_CurrentRecordIndex);
          UpdateGridDataSourceEvent?.Invoke(m_CurrentRecordIndex, IdentifierResults);
        }
        MoveButtonState();
        ResetResolutionCitation();
        DisplayCurrentRecord();
      }
      catch (Exception ex)
      {
        LogMessage("MoveBackward", ex);
        throw;
      }
      finally
      {
        Global.ScreenState(true);
        PositionDocument();
      }
    }

    #endregion

    #region Private Procedures

    /// <summary>
    /// Guarded on count because SetValidRange leaves the index at -1 for an empty list.
    /// </summary>
    private void PositionDocument()
    {
      // Goto IdentifierResult
      Global.ScreenState(true);
      if (IdentifierResults.Count > 0)
      {
        IdentifierResult identifierResult = IdentifierResults[m_CurrentRecordIndex];
        Global.GotoBookmark(BookmarkType.Table, identifierResult.AuthorityType, identifierResult.BookmarkNumber);
      }
    }

    /// <summary>
    /// Returns Ok when nothing was modified, Yes after saving and No when the user declines. The
    /// movers use all three values to decide whether to step.
    /// </summary>
    private StatusCode PromptSave()
    {
      try
      {
        if (m_CurrentRecordModified)
        {
          var result = ConfirmationMessage("Save modified citation?", false,
              MessageBoxDefaultButton.Button1, MessageBoxButtons.YesNo, "Confirmation");
          if (result == DialogResult.Yes)
          {
            SaveRecord();
            return StatusCode.Yes;
          }

          return StatusCode.No;
        }

        return StatusCode.Ok;
      }
      catch (Exception ex)
      {
        LogMessage("PromptSave", ex);
        throw;
      }
    }

    /// <summary>
    /// Also disables Apply, so any move needs a fresh proposed change first. Example: with 3
    /// records at index 2, Next is disabled and focus goes to Previous. When both or neither button
    /// is enabled, focus is left where it is.
    /// </summary>
    private void MoveButtonState()
    {
      try
      {
        UpdateApplyButtonState(false);
        var recordExists = m_MaximumRecordIndex > 0;
        ButtonNextCitation.Enabled = recordExists && m_CurrentRecordIndex < m_MaximumRecordIndex;
        ButtonPreviousCitation.Enabled = recordExists && m_CurrentRecordIndex > 0;

        if (ButtonNextCitation.Enabled == false && ButtonPreviousCitation.Enabled)
        {
          ButtonPreviousCitation.Focus();
        }

        if (ButtonNextCitation.Enabled && ButtonPreviousCitation.Enabled == false)
        {
          ButtonNextCitation.Focus();
        }
      }
      catch (Exception ex)
      {
        LogMessage("MoveButtonState", ex);
        throw;
      }
    }

    /// <summary>
    /// The index is clamped again because a removal may have left it past the end. Example: saving
    /// the last of 3 records at index 2 leaves 2 records, and the index becomes 1.
    /// </summary>
    private void DisplayCurrentRecord()
    {
      try
      {
        if (IdentifierResults.Count == 0)
        {
          return;
        }

        SetValidRange(m_CurrentRecordIndex);
        MoveButtonState();
        CurrentRecord = IdentifierResults[m_CurrentRecordIndex];
        SetFields();
      }
      catch (Exception ex)
      {
        LogMessage("DisplayCurrentRecord", ex);
        throw;
      }
    }

    /// <summary>
    /// Max is applied before Min. With an empty list the maximum is -1, so Min(0, -1) yields -1,
    /// not 0.
    /// </summary>
    private void SetValidRange(int gridIndex)
    {
      m_MaximumRecordIndex = IdentifierResults.Count - 1;
      m_CurrentRecordIndex = Math.Min(Math.Max(0, gridIndex), m_MaximumRecordIndex);
    }

    /// <summary>
    /// Decides which loader builds the pane for an exception id.
    /// </summary>
    private ExceptionControl SelectExceptionControl(int exceptionType)
    {
      switch (exceptionType)
      {
        // Only TitleDoesNotExist selects the title-not-found pane; every other id, listed or not,
        // maps to None.
        case TOAAddInGlobals.ResolutionExceptionType.CitationNotFound:
        case TOAAddInGlobals.ResolutionExceptionType.TitleDoesNotMatch:
        case TOAAddInGlobals.ResolutionExceptionType.CitationMisspelled:
          return ExceptionControl.None;
        case TOAAddInGlobals.ResolutionExceptionType.TitleDoesNotExist:
          return ExceptionControl.TitleNotFound;
        default:
          return ExceptionControl.None;
      }
    }

    /// <summary>
    /// Each pane's Name is the counter's string, which lets ResolutionException find it later by
    /// key.
    /// </summary>
    private void LoadExceptionPanes()
    {
      LogMessage("LoadExceptionPanes", null);
      try
      {
        foreach (ResolutionException resolutionException in CurrentRecord.ResolutionExceptions)
        {
          var controlSelector = SelectExceptionControl(resolutionException.ExceptionId);

          // Only exceptions without a dedicated pane and with an ErrorLevel of Warning or more
          // are shown; lower levels get no pane.
          if (controlSelector == ExceptionControl.None && resolutionException.ErrorLevel >= (int)TOAAddInGlobals.ResolutionExceptionLevel.Warning)
          {
            CitationExceptionControl citationExceptionControl = new CitationExceptionControl(m_CurrentControlIndex, resolutionException) { Name = $"{m_CurrentControlIndex}" };
            m_CurrentControlIndex++;
            citationExceptionControl.OnIgnoreEvent += CitationExceptionControl_OnIgnoreEvent;
            citationExceptionControl.OnReplaceEvent += CitationExceptionControl_OnReplaceEvent;
            citationExceptionControl.OnShowViewer += CitationExceptionControl_OnShowViewer;
            citationExceptionControl.Dock = DockStyle.Top;
            citationExceptionControl.Width = StackPanel.Width;
            StackPanel.Controls.Add(citationExceptionControl);
          }
        }
      }
      catch (Exception ex)
      {
        LogMessage("LoadExceptionPanes", ex);
        throw;
      }
    }

    /// <summary>
    /// Unlike LoadExceptionPanes, this adds a pane whatever the exception's ErrorLevel is. These
    /// panes also receive Global and CurrentRecord.
    /// </summary>
    private void LoadTitleNotFoundPanes()
    {
      LogMessage("LoadTitleNotFoundPanes", null);
      try
      {
        foreach (ResolutionException resolutionException in CurrentRecord.ResolutionExceptions)
        {
          var controlSelector = SelectExceptionControl(resolutionException.ExceptionId);

          if (controlSelector == ExceptionControl.TitleNotFound)
          {
            TitleNotFoundExceptionControl titleNotFoundExceptionControl = new TitleNotFoundExceptionControl(Global, CurrentRecord, m_CurrentControlIndex, resolutionException) { Name = $"{m_CurrentControlIndex}" };
            m_CurrentControlIndex++;
            titleNotFoundExceptionControl.InvalidTitleEvent += TitleNotFoundException_InvalidTitle;
            titleNotFoundExceptionControl.ApplyEvent += TitleNotFoundException_ApplyEvent;
            titleNotFoundExceptionControl.IgnoreEvent += TitleNotFoundException_IgnoreEvent;
            titleNotFoundExceptionControl.Dock = DockStyle.Top;
            titleNotFoundExceptionControl.Width = StackPanel.Width;
            StackPanel.Controls.Add(titleNotFoundExceptionControl);
          }
        }

      }
      catch (Exception ex)
      {
        LogMessage("LoadTitleNotFoundPanes", ex);
        throw;
      }
    }

    private void SetFields()
    {

      // The earlier record's panes are disposed, not only taken off the panel.
      foreach (Control pane in StackPanel.Controls.Cast<Control>().ToArray()) pane.Dispose();
      StackPanel.Controls.Clear();
      // SuspendLayout pairs with the ResumeLayout in the finally block, so layout resumes even if
      // a loader throws.
      StackPanel.SuspendLayout();

      try
      {
        m_CurrentControlIndex = 0;

        LoadExceptionPanes();
        m_CurrentControlIndex++;
        LoadTitleNotFoundPanes();
      }
      finally
      {
        StackPanel.ResumeLayout();
        StackPanel.Refresh();
      }

      // The memos are filled after the panes, and the proposed text starts empty for every record
      // shown.
      MemoCitedInBriefText.Text = CurrentRecord.FullTitle;
      MemoProposedChangesText.Text = "";
    }

    /// <summary>
    /// Runs in the constructor, before Load. It clamps the starting index and keeps Apply disabled
    /// until a change is proposed.
    /// </summary>
    private void Initialize(int gridIndex)
    {
      SetValidRange(gridIndex);
      UpdateApplyButtonState(false);
      Refresh();
    }

    private void PaneStatus()
    {
      // Save/ignore as valid and remove pane from control
      try
      {
        if (StackPanel.Controls.Count > 0)
        {
          // This call removes the active pane as a side effect. Only an ignored exception triggers
          // SaveRecord here; resolved ones wait for Apply.
          ResolutionException activeResolutionException = ResolutionException();
          if (activeResolutionException?.ManuallyIgnored == true)
          {
            SaveRecord();
          }
        }
      }
      catch (Exception ex)
      {
        LogMessage("PaneStatus", ex);
        throw;
      }
    }

    /// <summary>
    /// Removes the pane named by m_ActiveControlIndex, then returns its exception. If no pane has
    /// that name, IndexOfKey gives -1, RemoveAt throws, and the catch logs it and returns null.
    /// </summary>
    private ResolutionException ResolutionException()
    {
      try
      {
        var paneIndex = StackPanel.Controls.IndexOfKey($"{m_ActiveControlIndex}");
        StackPanel.Controls.RemoveAt(paneIndex);

        return Global.GetResolutionIndexException(CurrentRecord, m_ActiveControlIndex);
      }
      catch (Exception ex)
      {
        LogMessage("ResolutionException", ex);
        return null;
      }
    }

    /// <summary>
    /// Ignore sets ManuallyIgnored on both the record and the exception. Any other state marks the
    /// exception resolved, which fills the memo and enables Apply. CurrentRecord.ManuallyIgnored
    /// reflects only the latest action.
    /// </summary>
    private void UpdateScreenProposedChange(string customTitle = "")
    {
      try
      {
        if (m_ResolveState == ResolveState.Cancel) return;

        var manualResolutionException = Global.GetResolutionIndexException(CurrentRecord, m_ActiveControlIndex);

        if (manualResolutionException == null) return;

        CurrentRecord.ManuallyIgnored = m_ResolveState == ResolveState.Ignore;
        manualResolutionException.ManuallyIgnored = CurrentRecord.ManuallyIgnored;
        manualResolutionException.ManuallyResolved = !CurrentRecord.ManuallyIgnored;
        m_CurrentRecordModified = true;

        if (manualResolutionException.ManuallyResolved)
        {
          if (!manualResolutionException.UseSelectedTitleOverride)
          {
            var asCited = manualResolutionException.AsCited;
            var asFound = manualResolutionException.AsFound;
            // With an empty customTitle the title is unchanged. With "Roe", FullTitle becomes
            // "Roe, " followed by the old title, and m_ProposedChange is left as it was.
            CurrentRecord.FullTitle = PrependTitle(customTitle);

            if (string.IsNullOrEmpty(customTitle))
            {
              // Example: with FullTitle "Smith v. Jonse", AsCited "Jonse" and AsFound "Jones", an
              // empty m_ProposedChange becomes "Smith v. Jones". A later exception is applied to
              // that text.
              m_ProposedChange = string.IsNullOrWhiteSpace(m_ProposedChange)
                  ? CurrentRecord.FullTitle.Replace(asCited, asFound)
                  : m_ProposedChange.Replace(asCited, asFound);
            }

          }
          else
          {
            // With a title override, only the proposed text gets the prefix and the record's title
            // is left as it is.
            m_ProposedChange = PrependTitle(customTitle);
          }

          MemoProposedChangesText.Text = m_ProposedChange;
          UpdateApplyButtonState(true);
        }
      }
      catch (Exception ex)
      {
        LogMessage("UpdateScreenProposedChange", ex);
        throw;
      }
    }

    /// <summary>
    /// With no record given, a blank title returns CurrentRecord.FullTitle alone. With a record
    /// given, the title is always prefixed, so an empty title yields ", " followed by that record's
    /// title.
    /// </summary>
    private string PrependTitle(string title, IdentifierResult identifierResult = null)
    {
      return identifierResult == null
          ? (!string.IsNullOrWhiteSpace(title) ? title + ", " + CurrentRecord.FullTitle : CurrentRecord.FullTitle)
          : title + ", " + identifierResult.FullTitle;
    }

    private void UpdateApplyButtonState(bool state)
    {
      ButtonApplyChanges.Enabled = state;
    }

    /// <summary>
    /// The hide path waits 300 ms before hiding the process screen.
    /// </summary>
    private void ShowStatusScreen(bool mode, bool force = false, string message = "")
    {
      if (m_ResolveState != ResolveState.Resolve)
      {
        return;
      }

      if (mode)
      {
        Global.ProcessScreen(true, message, true);
        return;
      }

      System.Threading.Thread.Sleep(300);
      Global.ProcessScreen(false, "", true);
    }

    #endregion

    #region Grid Procedures

    private void SaveRecord()
    {
      try
      {
        // Nothing is written while any pane remains. The reset, the Apply disable and the
        // empty-list check still run.
        if (StackPanel.Controls.Count == 0)
        {
          ShowStatusScreen(true, message: "Resolving Citation...");
          IdentifierResult currentRecord = IdentifierResults[m_CurrentRecordIndex];
          OnUpdateDatasource?.Invoke();
          // UpdateCitation returns null for a record with no exceptions, so null reaches
          // UpdateIdentifierList in that case.
          Global.UpdateIdentifierList(OnUpdateDatasource == null ? UpdateCitation(currentRecord) : currentRecord);
          // Removal must come before DisplayCurrentRecord so the clamp sees the new count.
          IdentifierResults.RemoveAt(m_CurrentRecordIndex);
          DisplayCurrentRecord();
          UpdateGridDataSourceEvent?.Invoke(m_CurrentRecordIndex, IdentifierResults);
          OnUpdateGridDatasource?.Invoke();
        }

        if (IdentifierResults.Count == 0)
        {
          // Setting DialogResult on a form shown with ShowDialog closes it; here that happens once
          // every record is handled.
          DialogResult = DialogResult.OK;
        }

        ResetResolutionCitation();
        UpdateApplyButtonState(false);
      }
      catch (Exception ex)
      {
        LogMessage("SaveRecord", ex);
        throw;
      }
      finally
      {
        ShowStatusScreen(false);
      }
    }

    #endregion

    #region LoadCitationResolver

    /// <summary>
    /// Runs on Load. It shows the record at the clamped start index and moves the document to it.
    /// </summary>
    private void LoadCitationResolver()
    {
      try
      {
        MoveButtonState();
        DisplayCurrentRecord();
        PositionDocument();
      }
      catch (Exception ex)
      {
        LogMessage("LoadCitationResolver", ex);
        throw;
      }
    }

    /// <summary>
    /// Returns null when the record has no exceptions and returns it untouched when none are at
    /// Error level. Otherwise it rewrites the record and the document for each exception not
    /// manually ignored.
    /// </summary>
    private IdentifierResult UpdateCitation(IdentifierResult currentRecord)
    {
      if (currentRecord.ResolutionExceptions.Count == 0)
      {
        return null;
      }

      try
      {
        List<ResolutionException> resolutionExceptions = Global.GetResolutionErrorLevelExceptions(currentRecord, TOAAddInGlobals.ResolutionExceptionLevel.Error);
        if (resolutionExceptions.Count == 0)
        {
          return currentRecord;
        }

        // calculate once for each citation
        Word.Bookmark parentBookmark = Global.GotoBookmark(currentRecord.AuthorityType, currentRecord.BookmarkNumber);
        Word.Field field = Global.GetFieldByBookmarkNumber(currentRecord.AuthorityType, currentRecord.BookmarkNumber);

        // cycle through the resolution exceptions
        foreach (ResolutionException resolutionException in resolutionExceptions)
        {
          if (!resolutionException.ManuallyIgnored)
          {
            // Requires at least one occurrence holding at least one authority; an empty list
            // throws, which is logged and rethrown.
            Occurrence occurrence = currentRecord.Occurrences[0];
            Authority authority = occurrence.Authorities[0];

            var asCited = resolutionException.AsCited;
            var asFound = resolutionException.AsFound;

            if (!string.IsNullOrWhiteSpace(resolutionException.AsCited))
            {
              // Ordinary String.Replace, so every occurrence of the cited text in each field is
              // replaced, not just the first.
              currentRecord.FullTitle = currentRecord.FullTitle.Replace(asCited, asFound);
              currentRecord.Identifier = currentRecord.Identifier.Replace(asCited, asFound);
              currentRecord.TOAEntryTitle = currentRecord.TOAEntryTitle.Replace(asCited, asFound);
              currentRecord.OriginalIdentifier = currentRecord.OriginalIdentifier.Replace(asCited, asFound);
              currentRecord.TitleOnBrief = currentRecord.TitleOnBrief.Replace(asCited, asFound);

              authority.AsCited = asFound;
              authority.CleanText = asFound;
              authority.CorrectAuthority = asFound;
              authority.LookupText = asFound;
              authority.RawText = asFound;

              Global.FindReplaceText(parentBookmark, asCited, asFound);

              Global.UpdateFieldText(field, currentRecord.AuthorityType, currentRecord.BookmarkNumber, asCited, asFound);
            }
            else
            {
              if (resolutionException.UseSelectedTitleOverride)
              {
                // The old title is kept so UpdateFieldTitle can find the TOA entry field that
                // still carries it.
                var oldTitle = currentRecord.FullTitle;
                currentRecord.FullTitle = PrependTitle(resolutionException.SelectedTitle, currentRecord);
                
                currentRecord.TOAEntryTitle =
                  currentRecord.FullTitle;

                currentRecord.TitleOnBrief = resolutionException.SelectedTitle;
                Global.UpdateFieldTitle(Word.WdFieldType.wdFieldTOAEntry, oldTitle,
                  currentRecord.TOAEntryTitle);
              }
            }

            occurrence.FullTitle = currentRecord.FullTitle;

            if (resolutionException.UpdateDocument)
            {
              asCited = currentRecord.Identifier;
              asFound = currentRecord.FullTitle;

              // Update the Field Title
              Word.Range documentTitleRange = Global.GetAuthorityBookMarkRange(BookmarkType.Table, currentRecord.AuthorityType, currentRecord.BookmarkNumber).Duplicate;
              Global.UpdateFieldTitle(Word.WdFieldType.wdFieldTOAEntry, asCited, asFound);
              Global.AddItalicsToLongCitation(Global.GetFieldByBookmarkNumber(currentRecord.AuthorityType, currentRecord.BookmarkNumber), true, false);

              Global.FindReplaceText(parentBookmark, asCited, asFound);

              // Update the Document Title
              Word.Bookmarks bookmarks = Common.Document.Bookmarks;
              var bookmarkName = Global.BookmarkName(BookmarkType.Table, currentRecord.AuthorityType, currentRecord.BookmarkNumber);
              object range = documentTitleRange;
              // The bookmark is re-added under the same name over the captured range.
              bookmarks.Add(bookmarkName, ref range);
              // Example: a SelectedTitle of " Roe v. Wade " trims to 11 characters, so italics and
              // underline apply to the first 11 characters from the range start.
              documentTitleRange.End = documentTitleRange.Start + resolutionException.SelectedTitle.Trim().Length;
              documentTitleRange.Select();
              documentTitleRange.Font.Italic = resolutionException.IsItalic ? 1 : 0;
              documentTitleRange.Font.Underline = resolutionException.IsUnderline
                  ? Word.WdUnderline.wdUnderlineSingle
                  : Word.WdUnderline.wdUnderlineNone;
            }
          }
        }

        return currentRecord;
      }
      catch (Exception ex)
      {
        LogMessage("UpdateCitation", ex);
        throw;
      }
    }

    #endregion

    #region Public Procedures

    public void ShowCaseDocument(PaneState paneState)
    {
      // Always passes PaneState.Update with CurrentRecord, whatever paneState is given.
      BenchlyTOA.Processing.ShowCaseDocument(PaneState.Update, CurrentRecord, true);
    }

    /// <summary>
    /// State and index must be set before UpdateScreenProposedChange reads them. PaneStatus runs
    /// after, removing the pane and saving ignored records.
    /// </summary>
    private void ResolveException(ResolveState resolveState, int index, string customTitle = "")
    {
      m_ResolveState = resolveState;
      m_ActiveControlIndex = index;
      UpdateScreenProposedChange(customTitle);
      PaneStatus();
    }

    private void ResetResolutionCitation()
    {
      m_ProposedChange = "";
      m_CurrentRecordModified = false;
    }

    /// <summary>
    /// Display numbers are reassigned from a copy of the list after the pane is handled.
    /// </summary>
    private void ApplyControlClickEvent(int index, string title)
    {
      ResolveException(ResolveState.Apply, index, title);
      Global.AssignDisplayNumbers(IdentifierResults.ToList());
    }

    private void UpdateDocument(int index, bool updateDocument)
    {
      var resolutionException = Global.GetResolutionIndexException(CurrentRecord, index);
      if (resolutionException == null) return;
    }

    private void IgnoreClickEvent(int index)
    {
      ResolveException(ResolveState.Ignore, index);
      Global.AssignDisplayNumbers(IdentifierResults.ToList());
    }

    #endregion


    #region Buttons

    /// <summary>
    /// After saving, the next record sits at the current index, so the document is moved to it.
    /// </summary>
    private void Apply()
    {
      SaveRecord();
      PositionDocument();
    }

    #endregion

    #region Event Procedures

  /// <summary>
  /// Entry logs pass a null exception.
  /// </summary>
  private void LogMessage(string procedureName, Exception ex = null)
  {
    TOAAddInGlobals.TOAGlobal.LogMessage(@"CitationResolverForm.cs", @"CitationResolverForm", procedureName, ex);
  }

    private void ButtonNextCitation_Click(object sender, EventArgs e)
    {
      MoveForward();
    }

    private void ButtonPreviousCitation_Click(object sender, EventArgs e)
    {
      MoveBackward();
    }

    private void ButtonApplyChanges_Click(object sender, EventArgs e)
    {
      Apply();
    }

    private void ButtonCancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
    }

    private void CitationResolverForm_Load(object sender, EventArgs e)
    {
      LoadCitationResolver();
    }

    private void CitationExceptionControl_OnShowViewer()
    {
      ShowCaseDocument(PaneState.Update);
    }

    /// <summary>
    /// Exception panes map ignore to the Ignore state and replace to Resolve; only Resolve brings
    /// up the status screen during a save.
    /// </summary>
    private void CitationExceptionControl_OnIgnoreEvent(int index)
    {
      ResolveException(ResolveState.Ignore, index);
    }

    private void CitationExceptionControl_OnReplaceEvent(int index)
    {
      ResolveException(ResolveState.Resolve, index);
    }

    private void TitleNotFoundException_IgnoreEvent(int index)
    {
      IgnoreClickEvent(index);
    }

    private void TitleNotFoundException_ApplyEvent(int index, string customTitle)
    {
      ApplyControlClickEvent(index, customTitle);
    }

    /// <summary>
    /// Shows the message the title pane supplies in an information box.
    /// </summary>
    private void TitleNotFoundException_InvalidTitle(string message)
    {
      InformationMessage(message, false, MessageBoxButtons.OK, "Information");
    }
    #endregion
  }
}
